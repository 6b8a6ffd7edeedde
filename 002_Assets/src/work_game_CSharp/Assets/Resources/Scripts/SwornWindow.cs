/*
 * Hosts the sworn tabs: SwornPanel at index 0 and SwornMissionPanel at index 1, opening on
 * SwornUtil.openIndex. OnStart builds the UI and then registers SwornMediator. The set methods
 * pass server replies to the matching tab's component. destroy undoes the setup: it cleans both
 * panels' atlas sprites, unloads the sworn atlas, removes the mediator and resets openIndex.
 */
using UnityEngine;
using System.Collections.Generic;

using AssemblyCSharp;
using PureMVC.Interfaces;
using PureMVC.Patterns;

public class SwornWindow : Window
{
	public TabbedPane tab;
	private UISprite tipsSprite;
	private bool isHasTips;
	
	private bool isCreateSwornUI = false;
	
	protected override void OnStart()
	{
		initUI();
		AppFacade.getInstance().RegisterMediator(new SwornMediator(this));
	}
	
	private void initUI()
	{
		setSize(1000, 570);

		tab = UICreate.createTabbedPane(content);
		tab.setLocation(40, -47);
		tab.setSize(937, 429);
		tab.appendTab<SwornPanel>();
		tab.appendTab<SwornMissionPanel>();
		tab.setBgVisible(true);
		tab.selectedIndex = SwornUtil.openIndex;

		showTips();

		// Graying runs 0.1 s later through Invoke, which finds the method by name, so renaming
		// setTabBtnGray would stop it without any error.
		Invoke("setTabBtnGray", 0.1f);
		
		//右按钮
		GameObject btnContainer = new GameObject();
		LuaButtonList buttonList = btnContainer.AddComponent<LuaButtonList>();
		btnContainer.name = "ButtonList";
		btnContainer.layer = content.layer;
		btnContainer.transform.parent = content.transform;
		buttonList.gameObject.transform.localPosition = new Vector3(-127, -7, 0);
		buttonList.setType(7, "Sworn", "ButtonSwitch");
		isCreateSwornUI = true;
	}

	private void setTabBtnGray()
	{
		// Only tab 1 is grayed; the position in the list matches the tab index.
		if (!SwornUtil.isSworned)
			tab.SetTabBtnGray(new List<bool>{false, true});
	}

	internal void setSwornPanel(Proto.Proto50101702 data)
	{
		GameObject bag = tab.getPanelByIndex(0);
		SwornPanel panel = bag.GetComponent<SwornPanel>();
		if (panel != null) {
			panel.setData(data);
		}
	}

	internal void setSwornMissionPanel(Proto.Proto50101707 msg)
	{
		GameObject bag = tab.getPanelByIndex(1);
		SwornMissionPanel panel = bag.GetComponent<SwornMissionPanel>();
		if (panel != null) {
			panel.setData(msg);
		}
	}

	public override void destroy() 
	{
		if (SwornChestPreview.instance != null)
			SwornChestPreview.getInstance().dispose();
		// Resetting openIndex to 0 makes the next open start on the first tab unless something
		// sets it again.
		SwornUtil.openIndex = 0;

		List<UIAtlasSimpleBg> list = tab.getPanelByIndex(0).GetComponent<SwornPanel>().cleanList;
		for (int i=0;i<list.Count;i++) {
			list[i].Clean();
		}
		list.Clear();
		list = tab.getPanelByIndex(1).GetComponent<SwornMissionPanel>().cleanList;
		for (int i=0;i<list.Count;i++) {
			list[i].Clean();
		}
		list.Clear();
		LoadManager.getInstance().removeResource(UrlManager.ModelPath("sworn", "uiatlas"));
		AppFacade.getInstance().RemoveMediator("SwornMediator");
		
		base.destroy();	
	}
	
	/// <summary>
	/// The mission panel's init sends returnSwornPanel when the player is not sworn. This switches
	/// back to the first tab and shows a notice.
	/// </summary>
	internal void returnSwornPanel()
	{
		tab.selectedIndex = 0;
		OperateAlert.getInstance().show(LanUtil.getValue(110704));
	}

	public void showTips()
	{
		// Any nonzero status for key 1045 counts as having a tip. The sprite is created once and
		// destroyed when the status clears.
		bool result = !(TipsIconVo.tipsStatue[1045] == 0);

		if (result)
		{
			// 红点出创建图标
			if (tipsSprite == null)
			{
				isHasTips = true;
				tipsSprite = UICreate.createUISprite( content,"tipsIcon", 282, -50);
				tipsSprite.name = "tipsSprite";
				tipsSprite.depth = 3;
				tipsSprite.SetDimensions(15, 15);
			}
		}
		else
		{
			isHasTips = false;
			if (tipsSprite != null)
			{
				Destroy(tipsSprite.gameObject);
				tipsSprite = null;
			}
		}
	}
}
