/*
 * Main faction battle window. After the faction battle atlas loads, it builds the layout and sends
 * "sGetFactionBattleMainInfo". Results come back through FactionBattleMainMediator as rUpdateInfo,
 * rUpdateRedPoint and rUpdateRoleShow. These fill in the leader name, the strongest-player text,
 * the streak count, the 3D model of the strongest role and two red point states. Buttons are
 * routed through onButton by GameObject name to open the streak, win-end or faction views, or to
 * request the daily reward. On destroy, FactionBattleMgr.curOpenHandleType decides whether the
 * faction module is reopened.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using AssemblyCSharp;
public class FactionBattleMainWindow : Window
{
    UIAtlas _atlas;
    UILabel lblRoleName;
    UILabel lblStreakTimes;
    RotationPlayer role;
    UILabel lblStrongest;
    CameraModelContainer modelContainer;
    protected override void OnStart()
    {
        this.setSize(870, 520);
        LoadManager.getInstance().LoadModuleResource(UrlManager.ModuleAtlasPath("factionBattle").Replace("?", ""), loadAtlas, null, null, null, 2);

        AppFacade.getInstance().RegisterMediator(new FactionBattleMainMediator(this));
    }

    public override void destroy()
    {
        base.destroy();
        
        AppFacade.getInstance().RemoveMediator("FactionBattleMainMediator");
        // Handle type 1 reopens the faction module and resets the flag. Handle type 2 is set by
        // the view button, which has already opened the faction module, so it only resets the
        // flag.
        if (FactionBattleMgr.getInstance().curOpenHandleType == 1)
        {
            FactionBattleMgr.getInstance().curOpenHandleType = 0;
            AppFacade.getInstance().SendNotification("menuOpen", new ModuleParam("faction", 0, 0, null, 3));
        }
        else if (FactionBattleMgr.getInstance().curOpenHandleType == 2)
        {
            FactionBattleMgr.getInstance().curOpenHandleType = 0;
        }
    }

    void loadAtlas(LoadParam param)
    {
        FactionBattleMgr.getInstance().atlas = _atlas = param.uiatlas;
        initUI();
    }

    /// <summary>
    /// Clicking the leader name opens the strongest player's info only when one exists, that player
    /// is not the local player, and the id is non-zero.
    /// </summary>
    void onRole(GameObject obj)
    {        
        if (FactionBattleMgr.getInstance().isMainHasStrongest())
        {
            if (PlayerData.getInstance().data.roleId != FactionBattleMgr.getInstance().getMainStrongestRoleID() && FactionBattleMgr.getInstance().getMainStrongestRoleID() != 0)
            { 
                OtherPlayerData.GetOtherPlayerInfo(FactionBattleMgr.getInstance().getMainStrongestRoleID().ToString());
            }
        }
    }

    void initUI()
    {
        setBglistbgActive(false);
        UISprite bg4 = UICreate.createUISprite(content, "board2", 431, -200, null);
        bg4.SetDimensions(825, 485);

        UISprite bg5 = UICreate.createUISprite(content, "window_jiange", 525, -197, null);
        bg5.SetDimensions(40, 482);
        SimpleBg bg1 = UICreate.createSimpleBg(content, UrlManager.GetImagesPath("bg/bgdb_3.png"), 258, -329, 247, 73, 0);
        bg1.depth = 2;
        SimpleBg bg2 = UICreate.createSimpleBg(content, UrlManager.GetImagesPath("bg/bgdb_4.png"), 258, -179, 400, 300, 0);
        bg2.depth = 3;
        bg5.transform.localEulerAngles = new Vector3(0, 0, 180);

        UISprite spLeaderName = UICreate.createUISprite(content, "board2", 681, 5, null, MyUISettings.atlas4);
        spLeaderName.depth = 2;
        spLeaderName.SetDimensions(208, 50);

        lblStrongest = UICreate.createLabelType(spLeaderName.gameObject, "", 107024, 0, -52, 1, 1, 20);
        lblStrongest.depth = 3;
        lblStrongest.effectStyle = UILabel.Effect.None;

        UILabel lblStrongestTitle = UICreate.createLabelType(spLeaderName.gameObject, LanUtil.getValue(310354), 107, 0, 0, 1, 1, 20);
        lblStrongestTitle.fontSize = 24;
        lblStrongestTitle.depth = 3;
        lblStrongestTitle.effectStyle = UILabel.Effect.None;

        UISprite spStreakTimes = UICreate.createUISprite(content, "board2", 681, -116, null, MyUISettings.atlas4);
        spStreakTimes.depth = 2;
        spStreakTimes.SetDimensions(208, 50);

        UILabel lblStreakTimesTitle = UICreate.createLabelType(spStreakTimes.gameObject, LanUtil.getValue(108235), 107, 0, 0, 1, 1, 24);
        lblStreakTimesTitle.effectStyle = UILabel.Effect.None;

        List<object> list = FactionBattleConfig.getInstance().getConfigDataByKey("privilegeRewards");
        // Centres the reward icons on the 208-wide board with 90-unit spacing; list.Count / 2 is
        // already integer division.
        int index = Mathf.FloorToInt(list.Count / 2);
        // For 4 rewards, index is 2 and startX is (1-2)*90-40 = -130, giving -130, -40, 50 and
        // 140. For 3 rewards, startX is -10-90 = -100, giving -100, -10 and 80.
        float startX = list.Count % 2 == 0 ? (1 - index) * 90 - 40 : -10 - 90 * index;
        for (int i = 0; i < list.Count; i++)
        {
            createItem(spStreakTimes.gameObject, list[i].ToString(), startX + i * 90, -78);
        }

        UISprite spDailyTimes = UICreate.createUISprite(content, "board2", 684, -288, null, MyUISettings.atlas4);
        spDailyTimes.depth = 2;
        spDailyTimes.SetDimensions(208, 50);

        UILabel lblDailyTimesTitle = UICreate.createLabelType(spDailyTimes.gameObject, LanUtil.getValue(108236), 107024, 0, 0, 1, 1, 20);

        list = FactionBattleConfig.getInstance().getConfigDataByKey("dailyRewards");
        index = Mathf.FloorToInt(list.Count / 2);
        startX = list.Count % 2 == 0 ? (1 - index) * 90 - 40 : -10 - 90 * index;
        for (int i = 0; i < list.Count; i++)
        {
            createItem(spDailyTimes.gameObject, list[i].ToString(), startX + i * 90, -77);
        }

        lblDailyTimesTitle.effectStyle = lblStreakTimesTitle.effectStyle = UILabel.Effect.None;

        UISprite spNameBox = UICreate.createUISprite(content, "renwu_icon_xgbg", 9, 0, null);
        spNameBox.transform.localPosition = new Vector3(268, 0, -400);
        spNameBox.SetDimensions(304, 37);

        lblRoleName = UICreate.createLabelType(spNameBox.gameObject, "", 107024, 0, 0, 1, 1, 20);
        lblRoleName.depth = 3;
        // The BoxCollider is what lets the label receive clicks, and autoResizeBoxCollider keeps
        // it matched to the current name text.
        UIEventListener.Get(lblRoleName.gameObject).onClick = onRole;
        BoxCollider rolebox = lblRoleName.gameObject.AddComponent<BoxCollider>();
        lblRoleName.autoResizeBoxCollider = true;

        GameObject objStreakTimes = UICreate.createGameObject(content, 0, 0, 0);
        objStreakTimes.transform.localPosition = new Vector3(268, -406, -400);
        // Shows a streak count of 0 until rUpdateInfo replaces the text.
        lblStreakTimes = UICreate.createLabelType(objStreakTimes.gameObject, String.Format(LanUtil.getValue(108240), 0), 107024, 0, 0, 1, 1, 20);
        lblStreakTimes.depth = 3;

        CustomInlayButton cib = UICreate.createCustomInlayButton(content, "btnWin", "zqxm_icon1", "click_Mask", "", 440, -408);
        cib.setDepth(3);
        cib.onClick = onButton;
        cib.setLocation(103, -387, -400);
        // This red point, keyed "factionBattleMainReward", sits on the streak-reward button that
        // opens the streak panel.
        UICreate.createRedPoint(cib.gameObject, "factionBattleMainReward", 25, 29).depth = 4;

        cib = UICreate.createCustomInlayButton(content, "btnOver", "zqxm_icon2", "click_Mask", "", 730, -408);
        cib.setDepth(3);
        cib.onClick = onButton;
        cib.setLocation(435, -383, -400);

        UISprite yiwen = UICreate.createUISprite(content, "yiwen", 40, -480, yiwenClick);
        yiwen.name = "yiwen";
        yiwen.depth = bg4.depth + 1;
        UILabel lblshuoming = UICreate.createLabelType(content, LanUtil.getValue(108237), 107024, 196, -476, 1, 1, 22);
        lblshuoming.transform.localPosition = new Vector3(250, -480, -400);
        Button btn = UICreate.createButton(content, LanUtil.getValue(108239), 767, -480, 154, 56, 28);  //领取
        btn.name = "btnGet";
        btn.styleName = "ButtonOrange";
        btn.onClick = onButton;
        btn.setLocation(767, -480, -400);
        btn.effectStyle(UILabel.Effect.None, Color.white);
        UICreate.createRedPoint(btn.gameObject, "factionBattleGetDaily", 68, 20).depth = 4;


        btn = UICreate.createButton(content, LanUtil.getValue(108238), 613, -488, 154, 56, 28);  //查看军团
        btn.name = "btnView";
        btn.styleName = "ButtonCancel";
        btn.onClick = onButton;
        btn.setLocation(600, -480, -400);
        btn.effectStyle(UILabel.Effect.None, Color.white);
        // The info request is sent only after the labels exist, because rUpdateInfo writes into
        // them.
        AppFacade.getInstance().SendNotification("sGetFactionBattleMainInfo");

        modelContainer = UICreate.create<CameraModelContainer>(this.gameObject, 257, -127, 0);
        modelContainer.SetSize(610, 600);
        modelContainer.SetColliderSize(0f, 0f, 0f);
        CameraModelContainer.textureDepth = 4;
    }

    void yiwenClick(GameObject go)
    {
        AppFacade.getInstance().SendNotification("menuOpen", new ModuleParam("SystemMsgWindow", 0, 0, null, new SystemMsgData(LanUtil.getValue(108418), LanUtil.getValue(109306), "SubWindowActvity", 600, 350, 0)));
    }

    /// <summary>
    /// Buttons are told apart by GameObject name. Any name other than the three checked, in this
    /// window the "btnOver" inlay button, opens the win-end panel. Both panel-opening paths first
    /// broadcast rFactionBattleMainRoleShow false, which reaches rUpdateRoleShow through the
    /// mediator and hides the 3D role.
    /// </summary>
    void onButton(GameObject go)
    {
        if (go.name == "btnWin")
        {
            AppFacade.getInstance().SendNotification("rFactionBattleMainRoleShow", false);
            AppFacade.getInstance().SendNotification("menuOpen", new ModuleParam("FactionBattleStreakPanel", 0, 0, null));
        }
        else if (go.name == "btnView")
        {
            // Marking handle type 2 makes destroy only clear the flag instead of opening the
            // faction module a second time.
            AppFacade.getInstance().SendNotification("menuOpen", new ModuleParam("FactionBattleMain", -1, 0, null));
            FactionBattleMgr.getInstance().curOpenHandleType = 2;
            AppFacade.getInstance().SendNotification("menuOpen", new ModuleParam("faction", 0, 0, null, 3));
        }
        else if (go.name == "btnGet")
        {
            AppFacade.getInstance().SendNotification("rFactionBattleGetDaily");
        }
        else
        {
            AppFacade.getInstance().SendNotification("rFactionBattleMainRoleShow", false);
            AppFacade.getInstance().SendNotification("menuOpen", new ModuleParam("FactionBattleWinEndPanel", 0, 0, null));
        }
    }
    void createItem(GameObject parent, string id, float x, float y)
    {
        ToolImage icon = UICreate.create<ToolImage>(parent, 0, 0, 0);
        icon.Value = MoreUtil.PackVo(id);
        icon.cellType = PackConfig.cellClickType.DEFAULT;
        icon.setPackImageDepth(2);
        icon.setLocation(x, y, 0);
    }

    public void rUpdateInfo()
    {
        // The [u]...[-] markup underlines the name, matching its clickable collider.
        lblRoleName.text = "[u]" + FactionBattleMgr.getInstance().getMainLeaderName() + "[-]";
        lblStrongest.text = FactionBattleMgr.getInstance().getMainStrongest();
        lblStreakTimes.text = FactionBattleMgr.getInstance().getMainStreakTimes(108240);

        if (FactionBattleMgr.getInstance().isMainHasStrongest())
        {
            // The model is created on first need and then reused. Later calls only change its
            // appearance and visibility, and it is hidden rather than destroyed when there is no
            // strongest player.
            if (role == null)
            {
                role = new RotationPlayer(modelContainer.GetContentGo(), "");
                role.setLocation(1, -46, -150);
                role.setLocalScale(0.8f, 0.8f, 0.8f);
                role.setColliderCenter(0f, -2596, 0f);
                role.setColliderSize(300, 350f);
                role.avatar.transform.parent.localEulerAngles = Vector3.zero;
                modelContainer.GetContentGo().transform.localPosition = new Vector3(0f, 2000, 0f);
            }
            role.updateModel(FactionBattleMgr.getInstance().getMainLeaderData());
            role.SetVisible(true);
        }
        else
        {
            if (role != null)
            {
                role.SetVisible(false);
            }
        }

        // Red point 195 is lit only when getMainDailyReward returns 1. rUpdateRedPoint then
        // refreshes red point 214 as well.
        RedPointManager.GetInstance().SetState(195, FactionBattleMgr.getInstance().getMainDailyReward() == 1);
        rUpdateRedPoint();
    }

    public void rUpdateRedPoint()
    {
        RedPointManager.GetInstance().SetState(214, FactionBattleMgr.getInstance().isHaveAssign());
        // When the manager holds a current streak item, its button is refreshed too, so it
        // reflects the same allocation update.
        if (FactionBattleMgr.getInstance().curStreakItem != null)
        {
            FactionBattleMgr.getInstance().curStreakItem.rUpdateBtnInfo();
        }
    }

    /// <summary>
    /// Does nothing before the model has been created; the streak and win-end buttons call this
    /// with false.
    /// </summary>
    public void rUpdateRoleShow(bool b)
    {
        if (role != null)
        {
            role.SetVisible(b);
        }
    }
}
