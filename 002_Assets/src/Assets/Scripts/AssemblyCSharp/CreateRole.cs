/*
 * Builds the role-creation UI: two career buttons, a name input, a random-name dice and a create
 * button. The static fields hold scene models shared with role selection; this script toggles them
 * but does not load them. Every server request goes through the ServerProxy on the "Panel"
 * GameObject, which is looked up on each call, and the random name comes back through
 * setRandomName. Start initialises ConfigManager, and Update drives it every frame.
 */
using System.Collections.Generic;
using UnityEngine;
using AssemblyCSharp;

/// <summary>
/// 创建角色面板 (ServerProxy.rolePanel): 选职业, 取随机名, 创建角色;
/// 静态的是选角/创角共用的场景模型 (RoleChoose 加载)
/// </summary>
public class CreateRole : MonoBehaviour
{
	/// <summary>选角场景模型 CJ_all</summary>
	public static GameObject avatar;
	/// <summary>各职业站着的模型 cj_u1..</summary>
	public static List<GameObject> modelList = new List<GameObject>();
	/// <summary>各职业待机的模型 cj_d1..</summary>
	public static List<GameObject> daiModelList = new List<GameObject>();
	/// <summary>切换职业时的特效</summary>
	public static GameObject effevtGo;

	private UIInput nameInput;
	private int career = 1;

	void Start()
	{
		for (int i = 1; i <= 2; i++)
		{
			UISprite sp = UICreate.createUISprite(gameObject, "career_" + i, -400f, 170 - (i - 1) * 120, onCareer, Loginregister.atlas);
			// onCareer parses this name as the career number, 1 or 2.
			sp.name = i.ToString();
		}
		nameInput = UICreate.createUIInput(gameObject, true, -150, -200, 300, 40);
		UICreate.createUISprite(gameObject, "dice", 180f, -200f, onRandom, Loginregister.atlas);
		UICreate.createUISprite(gameObject, "serverStart", 400f, -260f, onCreate, Loginregister.atlas);
		getProxy().getRandomName(career);
		ConfigManager.getInstance().init();
	}

	void Update()
	{
		ConfigManager.getInstance().OnFrame();
	}

	private ServerProxy getProxy()
	{
		return GameObject.Find("Panel").GetComponent<ServerProxy>();
	}

	private void onCareer(GameObject go)
	{
		career = int.Parse(go.name);
		AudioUtil.playBeginClickBtnSound("btn_1");
		if (effevtGo != null)
		{
			effevtGo.SetActive(false);
			// The effect is switched off and on so that it is re-enabled on every career click.
			effevtGo.SetActive(true);
		}
		for (int i = 0; i < modelList.Count; i++)
			modelList[i].SetActive(i == career - 1);
		getProxy().getRandomName(career);
	}

	private void onRandom(GameObject go)
	{
		getProxy().getRandomName(career);
	}

	private void onCreate(GameObject go)
	{
		string roleName = nameInput.value.Trim();
		// A name that is empty after trimming is not sent.
		if (roleName.Length == 0) return;
		getProxy().createRole(ServerConfig.ip, 0, roleName, career);
	}

	/// <summary>服务器给的随机名</summary>
	public void setRandomName(string roleName)
	{
		if (nameInput != null)
			nameInput.value = roleName;
	}
}
