/*
 * Popup where the player picks a role name. Start builds the background, a six-character name
 * input with a character validator, a random-name button and a confirm button, then sends
 * "sGetPlayerRandomName". SetRoleName writes a received name into the input or asks again if that
 * name fails the filter. Confirm cleans the typed text and sends "sChangeRoleName". destroy copies
 * the confirmed name into PlayerData and refreshes the player's display name. show and destroy
 * switch a shared "transparentBg" sprite between alpha 0.8 and 0.5. getInstance lazily creates the
 * single instance.
 */
using UnityEngine;
using AssemblyCSharp;

public class CreateRolePanel : Popup
{
    /// <summary>
    /// Set by getInstance and never cleared in this class.
    /// </summary>
    private static CreateRolePanel instance;

    private UISprite transparentBg;
    private UIAtlasSimpleBg createRoleBG;
    private UISprite randomNameBtn;
    private UISprite nameBG;
    private UIInput nameInput;

    private string roleName;
    private int gender;


    void Start()
    {
        transform.localPosition = new Vector3(0, 50, 0);
        transform.localScale = Vector3.one;
        createRoleBG = UICreate.createUIAtlasSimpleBg(this.gameObject, UrlManager.ModuleAtlasPath("taskTrackingAtlas", "createRoleBG"), 0, 0, 489, 388, 0);
        nameBG = UICreate.createUISprite(this.gameObject, "select_role_bg", 0, -210, null, null);
        // Both buttons share OnClick, which switches on the GameObject name. The names assigned
        // below must match its case labels exactly.
        randomNameBtn = UICreate.createUISprite(this.gameObject, "random_bg2", 170, -210, OnClick, null);

        UIButton btn = randomNameBtn.gameObject.AddComponent<UIButton>();
        btn.hoverSprite = "random_bg2";


        randomNameBtn.name = "RandoomButton";
        randomNameBtn.depth = MainWinUtil.getMainPanelNextDepth();

        GameObject buttonContainer = UICreate.createGameObject(this.gameObject, 0, -280, 0);
        buttonContainer.name = "Button";
        UISprite button = UICreate.createUISprite(buttonContainer, "ConfirmButton", 0, 0, OnClick, null);
        button.name = "ConfirmButton";
        button.depth = 1;
        button.gameObject.AddComponent<UIButtonColor>();
        UILabel label = UICreate.createLabel(buttonContainer, LanUtil.getValue("22"), 0, 0, 100, 30, 20);
        label.pivot = UIWidget.Pivot.Center;
        label.transform.localPosition = Vector3.zero;
        label.depth = 2;

        int maxWidth = 200;
        int maxHeight = 30;
        nameInput = UICreate.create<UIInput>(this.gameObject, -70, -210, 0);
        nameInput.name = "roleNameInput";
        // Caps input at six characters after validation.
        nameInput.characterLimit = 6;
        UILabel lb = UICreate.create<UILabel>(nameInput.gameObject, 0, 0);
        lb.name = "label";
        lb.transform.localPosition = Vector3.one;
        lb.maxLineCount = 1;
        nameInput.label = lb;
        BoxCollider boxC = nameInput.gameObject.AddComponent<BoxCollider>();
        // The label's pivot is Left, so centring the box at half the width makes the clickable
        // area run from x 0 to 200 over the text.
        boxC.center = new Vector3(maxWidth / 2, 0, 1);
        boxC.size = new Vector3(maxWidth, maxHeight, 1);

        lb.font = MyUISettings.font;
        lb.pivot = UIWidget.Pivot.Left;
        lb.SetDimensions(maxWidth, maxHeight);
        lb.transform.localPosition = Vector3.zero;
        lb.transform.localScale = Vector3.one;
        lb.transform.localEulerAngles = Vector3.zero;
        lb.depth = MainWinUtil.getMainPanelNextDepth();
        gender = PlayerData.getInstance().data.gender;
        // The input stays empty until something calls SetRoleName with a name that passes the
        // filter.
        AppFacade.getInstance().SendNotification("sGetPlayerRandomName");

        nameInput.onValidate = OnRoleNameValidate;
    }

    /// <summary>
    /// 验证输入字符是否含有特殊字符，返回不含有特殊字符的字符
    /// </summary>
    /// <param name="text"></param>
    /// <param name="charIndex"></param>
    /// <param name="addedChar"></param>
    /// <returns></returns>
    private char OnRoleNameValidate(string text, int charIndex, char addedChar)
    {
        // Only CJK unified ideographs (U+4E00 to U+9FA5), ASCII letters and digits pass. A space
        // or '_' returns '\0' instead.
        if (addedChar >= '\u4e00' && addedChar <= '\u9fa5')     //验证输入中文
            return addedChar;
        else if (addedChar >= 'A' && addedChar <= 'Z')          //验证输入字母
            return addedChar;
        else if (addedChar >= 'a' && addedChar <= 'z')
            return addedChar;
        else if (addedChar >= '0' && addedChar <= '9')          //验证输入数字
            return addedChar;
        else return '\0';   //去掉所有不符合的字符
    }

    public void OnClick(GameObject go)
    {
        switch (go.name)
        {
            case "RandoomButton":
                AppFacade.getInstance().SendNotification("sGetPlayerRandomName");
                break;
            case "ConfirmButton":
                // Reads the label rather than a stored value, passes it through
                // ChatUtil.filterColor, then removes every space, so "ab c" becomes "abc".
                roleName = ChatUtil.filterColor(nameInput.label.text);
                roleName = roleName.Replace(" ","");
                // A name that FilterText flags, or one containing a backslash, shows an alert and
                // is not sent.
                if( 
                    !FilterText.GetInstance().IsInvalid(roleName, true, 3) 
                    && !roleName.Contains("\\")
                  )
                    AppFacade.getInstance().SendNotification("sChangeRoleName", roleName);
                else
                    OperateAlert.getInstance().show(LanUtil.getValue(100686));
                break;
        }
    }

    public override void destroy()
    {
        // roleName is set only by a confirm click, so it is still null here if confirm was never
        // pressed.
        PlayerData.getInstance().data.nickname = roleName;
        AppFacade.getInstance().SendNotification("refreshRoleData");
        GlobalVar.player.updateDisplayName(nameInput.label.text);
        // transparentBg is found only in show, and destroy returns it from 0.8 to 0.5 alpha.
        if (transparentBg != null)
        {
            transparentBg.color = new Color(0, 0, 0, 0.5f);
        }
        base.destroy();
    }

    public override void show()
    {
        // Returns early if already shown, so a repeated call does not look up or re-tint the
        // background again.
        if (isShow)
        {
            return;
        }
        base.show();

        GameObject go = GameObject.Find("transparentBg");
        if (go != null)
        {
            transparentBg = go.GetComponent<UISprite>();
            transparentBg.color = new Color(0, 0, 0, 0.8f);
        }
    }

    public void SetRoleName(string roleName)
    {
        // A name that fails the filter triggers another random-name request instead of being
        // shown. This repeats until an acceptable name arrives.
        if(FilterText.GetInstance().IsInvalid(roleName, true, 3))
            AppFacade.getInstance().SendNotification("sGetPlayerRandomName");
        else
            nameInput.label.text = roleName;
    }

    /// <summary>
    /// Creates a new GameObject on first use. Unity runs Start later, so the widgets exist only
    /// after that.
    /// </summary>
    public static CreateRolePanel getInstance()
    {
        if (instance == null)
        {
            GameObject gameObject = new GameObject();
            instance = gameObject.AddComponent<CreateRolePanel>();
            gameObject.name = "CreateRolePanel";
        }
        return instance;
    }
}
