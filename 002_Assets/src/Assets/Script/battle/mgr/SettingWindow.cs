/*
 * Hosts the settings window and its four tab panels, plus a small helper for a hook-time item
 * button. Awake starts loading the window's atlas, and LoadAtlas stores it in the static
 * settingAtlas. OnStart registers the mediator and starts initUI, which waits for that atlas
 * before it builds one panel per entry in tabPannelType. Tabs are switched by button name, panel
 * type name or numeric name, and each route goes through the shared static tabIndex. On destroy
 * the window saves the system settings, sends the hook options if offline hook is open, and
 * disposes every panel.
 */
using System;
using System.Collections;
using msg;
using UnityEngine;
using AssemblyCSharp;

public class SettingWindow : Window
{
	/// <summary>
	/// Static, so it keeps its value across window instances; initUI cannot build panels until it
	/// is set.
	/// </summary>
	public static UIAtlas settingAtlas;
	/// <summary>
	/// The array order fixes the tab indices (0 hook, 1 system, 2 VIP, 3 chat), and the name
	/// switches, the index reads and the casts in destroy all rely on it.
	/// </summary>
	private Type[] tabPannelType = new Type[] { 
		typeof(HookPanel),
		typeof(SystemPanel),
		typeof(VIPPanel),
		typeof(ChatPanel)
	};

	/// <summary>
	/// Shared across instances, so OnStart resets it to 0 each time the window opens.
	/// </summary>
	public static int tabIndex = 0; //tab页签的下标

	public static int depth = 20;

	private CustomInlayButton[] tab;
	private BasePanel[] tabPanel;
	private LuaButtonList buttonList;

	/**导航按钮定义 */
	private CustomInlayButton guaJi;
	private UILabel guaJiLab;

	void Awake()
	{
		LoadManager.getInstance().LoadModuleResource(UrlManager.ModuleAtlasPath("setting").Replace("?", ""), LoadAtlas, null, null, null, enResType.UIAtlas);
	}

	private void LoadAtlas(LoadParam param)
	{
		settingAtlas = param.uiatlas;
	}


	protected override void OnStart()
	{
		z = -600;
		setSize(870, 520);
		tabIndex = 0;
		AppFacade.getInstance().RegisterMediator(new SettingMediator(this));
		setParentDepth(getParentDepth() + 1);
		// Panels are built only inside the coroutine, so tabPanel stays null until the atlas has
		// arrived.
		StartCoroutine(initUI());
	}

	protected IEnumerator initUI()
	{
		// Waits in 0.1 s steps until LoadAtlas has stored the atlas.
		while (settingAtlas == null)
		{
			yield return new WaitForSeconds(0.1f);
		}

		int tabLen = tabPannelType.Length;
		tab = new CustomInlayButton[tabLen];

		tabPanel = new BasePanel[tabLen];

		// This local shadows the static depth field, so panels get parent depth + 1, while
		// OnLaterStart later sets the static field to parent depth + 2.
		int depth = getParentDepth() + 1;
		for (int i = 0; i < tabLen; i++)
		{
			if (i < tabPannelType.Length)
			{
				GameObject obj = UICreate.createGameObject(content, 0, 0, 0);
				tabPanel[i] = obj.AddComponent(tabPannelType[i]) as BasePanel;
				tabPanel[i].depth = depth;
				obj.name = tabPanel[i].panelName;//pannelName
				// Only the panel at tabIndex stays active, which is 0 right after OnStart.
				if (SettingWindow.tabIndex != i)
					tabPanel[i].gameObject.SetActive(false);
			}
		}
		yield return new WaitForSeconds(0.1f);
	}

	private void SettingTittleClick(GameObject go)
	{
		// An unmatched name leaves tabIndex unchanged, and ChangeTab then just re-applies the
		// current tab.
		switch (go.name)
		{
			case "GuaJi":
				tabIndex = 0;
				break;
			case "System":
				tabIndex = 1;
				break;
			case "SiRen":
				tabIndex = 2;
				break;
			case "LiaoTian":
				tabIndex = 3;
				break;
		}
		ChangeTab();
	}

	private void ChangeTab()
	{
		for (int i = 0; i < 4; i++)
		{
			if (i < tabPannelType.Length)
			{
				if (tabIndex == i)
				{
					tabPanel[i].gameObject.SetActive(true);
				}
				else
				{
					tabPanel[i].gameObject.SetActive(false);
				}
			}
		}

	}

	protected override void OnLaterStart()
	{
		base.OnLaterStart();
		titlenameUILabel.gameObject.SetActive(true);
		ChangeSprTitleTxt(LanUtil.getValue(LanUtil.getValue(310726)));

		GameObject btnListGo = UICreate.createGameObject(content, 0, 0, 0);
		buttonList = btnListGo.AddComponent<LuaButtonList>();
		buttonList.setType(18, "HookPanel", "ButtonSwitch");
		depth = getParentDepth() + 2;

	}

	void CheckNewbie()
	{
	}

	private void OnAllClick(GameObject go)
	{
		// The button's name must be a numeric tab index, because int.Parse throws FormatException
		// otherwise; only the old and new panels are toggled.
		int index = int.Parse(go.name);
		if (index == tabIndex) return;

		tabPanel[tabIndex].gameObject.SetActive(false);
		tabIndex = index;
		tabPanel[tabIndex].gameObject.SetActive(true);
	}

	public void GetPerformaceSet()
	{
		if (tabPanel[0] != null)
			tabPanel[0].setData(null);
	}

	public override void destroy()
	{
		if (buttonList != null)
		{
			GameObject.Destroy(buttonList.gameObject);
		}

		SettingVO.IsOpenAnnouncement = false;

		LoadManager.getInstance().removeResource(UrlManager.ModelPath("setting", "uiatlas"));
		LoadManager.UnloadUnusedAssets();

		AppFacade.getInstance().RemoveMediator("SettingMediator");

		SettingVO.SaveSysSetting();
		// HookUtil stores 0 for "on", so each "== 0" becomes true; for example autoPick[1] == 0
		// sets blueEquip to true. The three NoJC values are copied unchanged.
		if (FunctionManager.GetInstance().IsOpenedFunction("OfflineHook"))
		{
			OfflineSetting setting = new OfflineSetting();
			setting.isOpenHook = true;
			HookUtil.isOpen = true;
			setting.setLifeCount = (uint)(HookUtil.lifeAndMagic[0]);
			setting.setMagicCount = (uint)(HookUtil.lifeAndMagic[1]);
			setting.hookRange = (uint)(HookUtil.HangRange);
			setting.autoPick.isOpen = HookUtil.autoPickAll == 0;
			setting.autoPick.whiteEquip = HookUtil.autoPick[0] == 0;//白色装备
			setting.autoPick.blueEquip = HookUtil.autoPick[1] == 0;//蓝色装备
			setting.autoPick.ingots = HookUtil.autoPick[2] == 0;//金锭
			setting.autoPick.potion = HookUtil.autoPick[3] == 0;//药品
			setting.autoPick.necklace = HookUtil.autoPick[4] == 0;//项链坠子
			setting.autoPick.gold = HookUtil.autoPick[5] == 0;//金币
			setting.autoPick.other = HookUtil.autoPick[6] == 0;//其他道具

			setting.autoBuyPotion = HookUtil.autoBuyDrug == 0;
			setting.autoSell = HookUtil.autoSell == 0;
			setting.autoBuyRelive = HookUtil.autoRevive == 0;
			setting.autoSwallow = HookUtil.autoDevour == 0;
			setting.autoSwallowBySoul = HookUtil.SoulDevour == 0;
			setting.autoSellNoJC = HookUtil.autoSellNoJC;
			setting.autoSwallowBySoulNoJC = HookUtil.autoSwallowBySoulNoJC;
			setting.autoSwallowNoJC = HookUtil.autoSwallowNoJC;

			AppFacade.getInstance().SendNotification("sEditHookingInfo", setting);
		}
		// Each cast matches the type at that index in tabPannelType.
		for (int i = 0; tabPanel != null && i < tabPannelType.Length; ++i)
		{
			if (i == 0)
			{
				(tabPanel[i] as HookPanel).dispose();
			}
			else if (i == 1)
			{
				(tabPanel[i] as SystemPanel).dispose();
			}
			else if (i == 2)
			{
				(tabPanel[i] as VIPPanel).dispose();
			}
			else if (i == 3)
			{
				(tabPanel[i] as ChatPanel).dispose();
			}
		}
		base.destroy();
	}

	#region 公告

	internal void rGetAnnouncement(object body)
	{
		//返回公告内容
		if (tabPanel[2] != null)
			tabPanel[2].setData(body);
	}
	internal void setSetTingType(string type)
	{
		switch (type)
		{
			case "HookPanel":
				tabIndex = 0;
				break;
			case "SystemPanel":
				tabIndex = 1;
				break;
			case "VIPPanel":
				tabIndex = 2;
				break;
			case "ChatPanel":
				tabIndex = 3;
				break;
		}
		ChangeTab();
	}
	#endregion
}

public class AddHookTime
{
	public static void AddTimeClick(GameObject go)
	{
		string id = "3090030010105";//挂机时间道具

		// Quick-buys the item when the mall allows it; otherwise it opens the item's detail view
		// in GETURL mode.
		if (MallConfig.IsQuickBuyItem(id))
		{
			MallConfig.QuickBuy(id);
			return;
		}

		ToolVO toolVo = MoreUtil.PackVo(id);
		toolVo.packType = 4;
		ItemDetailUtil.openDetail(PackConfig.cellClickType.GETURL, toolVo);
	}

	public static void BtnPress(GameObject go, bool state)
	{
		if (state)
		{
			// Tints the sprite yellow while it is pressed and restores white on release.
			go.GetComponent<UISprite>().color = new Color(1, 1, 0.5f);
		}
		else
		{
			go.GetComponent<UISprite>().color = Color.white;
		}
	}

}
