/*
 * Window that shows daily tasks in four tabs, with jump links to the windows where each task is
 * done. OnStart builds the UI, registers DailyTaskMediator and asks for task data. When the reply
 * is stored, the mediator calls SetListData, which fills the list with the current type's tasks
 * and refreshes the tab tips. Tab names are "100" plus the type, and curType is the tab name mod
 * 100. A row link reaches JumpToOtherWindow, which closes this window and then opens the target
 * module or shows an alert.
 */
using AssemblyCSharp;
using Proto;
using UnityEngine;
public class TaskDailyWindow : Window
{
	/// <summary>
	/// Current tab type, 1 to 4. Example: tab "103" gives 3.
	/// </summary>
	private int curType = 1;
	private DragList dragList;
	private LuaButtonList buttonList;

	protected override void OnStart()
	{
		this.InitUI();
		AppFacade.getInstance().RegisterMediator(new DailyTaskMediator(this));
		// Sent after the mediator is registered, so the resulting "rDailyTaskInfo" finds a
		// listener.
		AppFacade.getInstance().SendNotification("SGetDailyTaskInfo");
	}

	private void InitUI()
	{
		base.setSize(1000, 570);
		// SetListData applies this same clip rectangle again.
		this.dragList = new DragList(base.gameObject, new Vector4(2f, -178f, 956f, 482f), DragList.Horizontal, "dragList");
		this.dragList.setLocation(500, -150, -1);
		this.dragList.setCell<DailyTaskListCell>(130, 915, 1, 1, 2f, 0);
		this.dragList.setBarVisible(false);
		this.dragList.depth = base.getParentDepth() + 1;
		// Opens on the first type from 1 to 4 with a claimable reward, using whatever voList holds
		// now; an empty list gives 101, so type 1.
		this.curType = this.getAwardIndex() % 100;
		this.buttonList = UICreate.create<LuaButtonList>(this.content, -132f, -75f, 0f);
		this.buttonList.setType(2, this.getAwardIndex().ToString(), "ButtonSwitch");
		this.buttonList.setSelected();
		DailyTaskUtil.GetInstance();
	}

	/// <summary>
	/// Example: if only a type-3 task is claimable, this returns 103.
	/// </summary>
	public int getAwardIndex()
	{
		for (int i = 1; i < 5; i++)
		{
			if (DailyTaskUtil.GetInstance().isHasReward(i))
			{
				return 100 + i;
			}
		}
		return 101;
	}

	/// <summary>
	/// type is a tab name such as "102". int.Parse throws on text that is not numeric.
	/// </summary>
	public void setType(string type)
	{
		this.buttonList.setType(2, type, "ButtonSwitch");
		this.buttonList.setSelected();
		this.curType = int.Parse(type) % 100;
		this.SetListData();
	}

	/// <summary>
	/// Unloads the dailyTask atlas and removes the mediator, so no further notifications reach this
	/// destroyed window.
	/// </summary>
	public override void destroy()
	{
		LoadManager.getInstance().removeResource(UrlManager.ModelPath("dailyTask", "uiatlas"));
		AppFacade.getInstance().RemoveMediator(DailyTaskMediator.NAME);
		base.destroy();
	}

	/// <summary>
	/// Destroys the window first, so every id closes it, including 1 and unknown ids. A closed
	/// feature check falls to break, and this method opens nothing else for it. Level-gated cases
	/// show an alert text instead.
	/// </summary>
	public void JumpToOtherWindow(int id)
	{
		this.destroy();
		switch (id)
		{
		case 1:
			return;
		case 2:
			AppFacade.getInstance().SendNotification("menuOpen", new ModuleParam("ChargeWindow", 0, 0, null, null));
			return;
		case 3:
			if (MainWinUtil.IsOpenedFunction("equipintensify", true))
			{
				AppFacade.getInstance().SendNotification("menuOpen", new ModuleParam("equipintensify", 0, 0, null, null));
				return;
			}
			break;
		case 4:
			if (MainWinUtil.IsOpenedFunction("EquipResolve", true))
			{
				AppFacade.getInstance().SendNotification("menuOpen", new ModuleParam("EquipResolve", 0, 0, null, null));
				return;
			}
			break;
		case 5:
			if (MainWinUtil.IsOpenedFunction("equipwash", true))
			{
				AppFacade.getInstance().SendNotification("menuOpen", new ModuleParam("equipwash", 0, 0, null, null));
				return;
			}
			break;
		case 6:
			if (MainWinUtil.IsOpenedFunction("PetGrowUp", true))
			{
				// Pet cases 6 to 8 preselect panel pages 1 to 3 through PackUtil statics before
				// opening the shared panel.
				PackUtil.isPackUse = true;
				PackUtil.PetPanelIndex = 1;
				AppFacade.getInstance().SendNotification("menuOpen", new ModuleParam("PetInfomationsPanel", 0, 0, null, null));
				return;
			}
			break;
		case 7:
			if (MainWinUtil.IsOpenedFunction("PetForgeSoul", true))
			{
				PackUtil.isPackUse = true;
				PackUtil.PetPanelIndex = 2;
				AppFacade.getInstance().SendNotification("menuOpen", new ModuleParam("PetInfomationsPanel", 0, 0, null, null));
				return;
			}
			break;
		case 8:
			if (MainWinUtil.IsOpenedFunction("PetFuse", true))
			{
				PackUtil.isPackUse = true;
				PackUtil.PetPanelIndex = 3;
				AppFacade.getInstance().SendNotification("menuOpen", new ModuleParam("PetInfomationsPanel", 0, 0, null, null));
				return;
			}
			break;
		case 9:
			if (MainWinUtil.IsOpenedFunction("mount", true))
			{
				AppFacade.getInstance().SendNotification("menuOpen", new ModuleParam("mount", 0, 0, null, null));
				return;
			}
			break;
		case 10:
			if (MainWinUtil.IsOpenedFunction("Treasure", true))
			{
				AppFacade.getInstance().SendNotification("menuOpen", new ModuleParam("Treasure", 0, 0, null, null));
				return;
			}
			break;
		case 11:
			AppFacade.getInstance().SendNotification("menuOpen", new ModuleParam("Mall", 0, 0, null, null));
			return;
		case 12:
			if (MainWinUtil.IsOpenedFunction("area", true))
			{
				AppFacade.getInstance().SendNotification("menuOpen", new ModuleParam("area", 0, 0, null, null));
				return;
			}
			break;
		case 13:
		case 14:
			// Level 32 or higher opens the window; lower levels get an alert.
			if (PlayerData.getInstance().data.lvl >= 32)
			{
				AppFacade.getInstance().SendNotification("menuOpen", new ModuleParam("SacrificeWindow", 0, 0, null, null));
				return;
			}
			OperateAlert.getInstance().show(LanUtil.getValue(102130));
			return;
		case 15:
			if (MainWinUtil.IsOpenedFunction("chooseTaskWindow", true))
			{
				this.toChooseTaskPosition();
				return;
			}
			break;
		case 16:
			if (MainWinUtil.IsOpenedFunction("loopTaskWindow", true))
			{
				this.toLookTaskPosition();
				return;
			}
			break;
		case 17:
			if (MainWinUtil.IsOpenedFunction("20400", true))
			{
				// Instance cases store the instance to select in FuBenListWindow.SelectFuBenId
				// before opening the list.
				FuBenListWindow.SelectFuBenId = 20400;
				AppFacade.getInstance().SendNotification("menuOpen", new ModuleParam("fuBenList", 0, 0, null, null));
				return;
			}
			break;
		case 18:
			if (MainWinUtil.IsOpenedFunction("20500", true))
			{
				FuBenListWindow.SelectFuBenId = 20500;
				AppFacade.getInstance().SendNotification("menuOpen", new ModuleParam("fuBenList", 0, 0, null, null));
				return;
			}
			break;
		case 19:
			if (MainWinUtil.IsOpenedFunction("20500", true))
			{
				FuBenListWindow.SelectFuBenId = 20600;
				AppFacade.getInstance().SendNotification("menuOpen", new ModuleParam("fuBenList", 0, 0, null, null));
				return;
			}
			break;
		case 20:
			if (MainWinUtil.IsOpenedFunction("20700", true))
			{
				FuBenListWindow.SelectFuBenId = 20700;
				AppFacade.getInstance().SendNotification("menuOpen", new ModuleParam("fuBenList", 0, 0, null, null));
				return;
			}
			break;
		case 21:
			if (MainWinUtil.IsOpenedFunction("20700", true))
			{
				FuBenListWindow.SelectFuBenId = 20800;
				AppFacade.getInstance().SendNotification("menuOpen", new ModuleParam("fuBenList", 0, 0, null, null));
				return;
			}
			break;
		case 22:
			if (MainWinUtil.IsOpenedFunction("20100", true))
			{
				FuBenListWindow.SelectFuBenId = 20100;
				AppFacade.getInstance().SendNotification("menuOpen", new ModuleParam("fuBenList", 0, 0, null, null));
				return;
			}
			break;
		case 23:
			if (MainWinUtil.IsOpenedFunction("20200", true))
			{
				FuBenListWindow.SelectFuBenId = 20200;
				AppFacade.getInstance().SendNotification("menuOpen", new ModuleParam("fuBenList", 0, 0, null, null));
				return;
			}
			break;
		case 24:
			if (MainWinUtil.IsOpenedFunction("fuBenZhanYao", true))
			{
				AppFacade.getInstance().SendNotification("menuOpen", new ModuleParam("fuBenZhanYao", 0, 0, null, null));
				return;
			}
			break;
		case 25:
			if (PlayerData.getInstance().data.lvl >= 30)
			{
				// Activity cases store the activity id in ActivityWindow.activityId before opening
				// it.
				ActivityWindow.activityId = 100000002;
				AppFacade.getInstance().SendNotification("menuOpen", new ModuleParam("activity", 0, 0, null, null));
				return;
			}
			OperateAlert.getInstance().show(LanUtil.getValue(102125));
			return;
		case 26:
			if (PlayerData.getInstance().data.lvl >= 30)
			{
				ActivityWindow.activityId = 100000030;
				AppFacade.getInstance().SendNotification("menuOpen", new ModuleParam("activity", 0, 0, null, null));
				return;
			}
			OperateAlert.getInstance().show(LanUtil.getValue(102136));
			return;
		case 27:
			if (PlayerData.getInstance().data.lvl >= 30)
			{
				ActivityWindow.activityId = 100000031;
				AppFacade.getInstance().SendNotification("menuOpen", new ModuleParam("activity", 0, 0, null, null));
				return;
			}
			OperateAlert.getInstance().show(LanUtil.getValue(102137));
			return;
		case 28:
			if (MainWinUtil.IsOpenedFunction("faction", false))
			{
				FactionUtil.clickFactionIcon();
				return;
			}
			OperateAlert.getInstance().show(LanUtil.getValue(102112));
			return;
		case 29:
			if (PlayerData.getInstance().data.lvl >= 25)
			{
				ActivityWindow.activityId = 100000006;
				AppFacade.getInstance().SendNotification("menuOpen", new ModuleParam("activity", 0, 0, null, null));
				return;
			}
			OperateAlert.getInstance().show(LanUtil.getValue(102123));
			return;
		case 30:
			if (PlayerData.getInstance().data.lvl >= 25)
			{
				ActivityWindow.activityId = 100000004;
				AppFacade.getInstance().SendNotification("menuOpen", new ModuleParam("activity", 0, 0, null, null));
				return;
			}
			OperateAlert.getInstance().show(LanUtil.getValue(102126));
			return;
		case 31:
			// Boss tabs do not follow id order: 31 opens 1, 32 opens 3, 33 opens 2 and 34 opens 4.
			this.openBoss(1);
			return;
		case 32:
			this.openBoss(3);
			return;
		case 33:
			this.openBoss(2);
			return;
		case 34:
			this.openBoss(4);
			return;
		case 35:
			if (PlayerData.getInstance().data.lvl >= 25)
			{
				ActivityWindow.activityId = 100000005;
				AppFacade.getInstance().SendNotification("menuOpen", new ModuleParam("activity", 0, 0, null, null));
				return;
			}
			OperateAlert.getInstance().show(LanUtil.getValue(102122));
			break;
		default:
			return;
		}
	}

	/// <summary>
	/// Stores the boss tab in a static field that the boss window reads when it opens.
	/// </summary>
	private void openBoss(int index)
	{
		BossMainWindow.currentSelect = index;
		AppFacade.getInstance().SendNotification("menuOpen", new ModuleParam("BossMainWindow", 0, 0, null, null));
	}

	/// <summary>
	/// Dragging is on only with more than three rows. The scroll position and clip are reset so a
	/// refilled list starts at the top. Tab tips for types 1 to 4 are refreshed even when voList is
	/// null.
	/// </summary>
	internal void SetListData()
	{
		if (DailyTaskUtil.GetInstance().voList != null)
		{
			this.dragList.setListData(DailyTaskUtil.GetInstance().getList(this.curType));
			this.dragList.dragable(this.dragList.getTileList.items.Count > 3);
			this.dragList.myDragScrollList.transform.localPosition = new Vector3(1f, 1f, 0f);
			this.dragList.updateClipRange(new Vector4(2f, -178f, 956f, 482f));
		}
		for (int i = 1; i < 5; i++)
		{
			this.buttonList.GetTab((100 + i).ToString()).ShowTips(DailyTaskUtil.GetInstance().isHasReward(i));
		}
	}

	/// <summary>
	/// Both paths stop the hook first. VIP level above 0 teleports straight to the position and
	/// opens the window; otherwise the player auto-routes to talk to the NPC at the same
	/// coordinates.
	/// </summary>
	private void toLookTaskPosition()
	{
		if (VipInfoVO.getInstance().vipLevel > 0)
		{
			HookControl.Instance.Stop();
			BaseVo baseVo = new BaseVo();
			baseVo.sceneId = 10400;
			baseVo.posX = 2170;
			baseVo.posY = 4890;
			AppFacade.getInstance().SendNotification("sTransferToSpecialPosition", baseVo);
			AppFacade.getInstance().SendNotification("menuOpen", new ModuleParam("loopTaskWindow", 0, 0, null, null));
			return;
		}
		HookControl.Instance.Stop();
		WorldMapUtil.endPoint = new AutoRouteVO
		{
			action = RolePlayer.NPC_TALK,
			thingId = 801040012,
			sceneId = 10400,
			absolute = new Vector2(2170f, 4890f)
		};
		WorldMapUtil.moveTo(WorldMapUtil.endPoint);
	}

	/// <summary>
	/// Same pattern as toLookTaskPosition, with a different NPC, coordinates and target window.
	/// </summary>
	private void toChooseTaskPosition()
	{
		if (VipInfoVO.getInstance().vipLevel > 0)
		{
			HookControl.Instance.Stop();
			BaseVo baseVo = new BaseVo();
			baseVo.sceneId = 10400;
			baseVo.posX = 1880;
			baseVo.posY = 5222;
			AppFacade.getInstance().SendNotification("sTransferToSpecialPosition", baseVo);
			AppFacade.getInstance().SendNotification("menuOpen", new ModuleParam("chooseTaskWindow", 0, 0, null, null));
			return;
		}
		HookControl.Instance.Stop();
		WorldMapUtil.endPoint = new AutoRouteVO
		{
			action = RolePlayer.NPC_TALK,
			thingId = 801040022,
			sceneId = 10400,
			absolute = new Vector2(1880f, 5222f)
		};
		WorldMapUtil.moveTo(WorldMapUtil.endPoint);
	}
}
