/*
 * Creates itself under the object named "Panel". It prefills the account from PlayerPrefs, and on
 * login saves the trimmed account, sets it as ServerConfig.userID, hides itself and calls
 * ServerProxy.paltformLoginBack on that same "Panel".
 */
using UnityEngine;
using AssemblyCSharp;

/// <summary>
/// 账号登录面板 ("LoginPanel"): 输入账号后登录, 然后由 ServerProxy 打开选服面板
/// </summary>
public class Loginregister : MonoBehaviour
{
    /// <summary>登录界面的图集 (StartPanel 加载)</summary>
    public static UIAtlas atlas;

    private UIInput accountInput;

    /// <summary>在登录界面 ("Panel", ServerProxy 所在) 下建 "LoginPanel"</summary>
    public static void CreateLoginPanel()
    {
        GameObject go = UICreate.createGameObject(GameObject.Find("Panel"), 0, 0, 0);
        go.name = "LoginPanel";
        go.AddComponent<Loginregister>();
    }

    void Start()
    {
        accountInput = UICreate.createUIInput(gameObject, true, -150, -40, 300, 40);
        // PlayerPrefs.GetString returns an empty string when nothing was saved, so the first run
        // starts with an empty field.
        accountInput.value = PlayerPrefs.GetString("account");
        UICreate.createUISprite(gameObject, "loginBtn", 0, -155, onLogin, atlas);
    }

    private void onLogin(GameObject go)
    {
        string account = accountInput.value.Trim();
        // An empty or all-whitespace account is ignored with no sound or message.
        if (account.Length == 0) return;
        AudioUtil.playBeginClickBtnSound("btn_1");
        PlayerPrefs.SetString("account", account);
        ServerConfig.userID = account;
        gameObject.SetActive(false);
        // This needs a GameObject named "Panel" with a ServerProxy component. If there is none,
        // Find or GetComponent yields null and the call throws.
        GameObject.Find("Panel").GetComponent<ServerProxy>().paltformLoginBack();
    }
}
