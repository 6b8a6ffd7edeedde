/*
 * Builds the arena PK screen: the player's own stats, a scrolling battle log, a rank-reward button
 * and a row of challenger cards with 3D models. OnStart registers an ArenaPKMediator and builds
 * the fixed widgets, then requests the gameCopy atlas. Only when loadAtlas fires does init set the
 * background, create the model container and send the info, record and challenge-list requests.
 * The public rUpdate methods repaint from GameCopyManager state, and rUpdateChangeList needs the
 * container that init creates. destroy removes the mediator that OnStart registered.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class ArenaPKWindow : FullWindow
{
    /// <summary>
    /// Static, so it holds whichever atlas loadAtlas received last, shared by every instance.
    /// </summary>
    public static UIAtlas atlas;
    private Image imgTitleBg;
    
    private UILabel lblMyInfo;      // 基本信息
    private GameObject goScrollView;
    private UILabel lblHistory;     // 战斗记录
    private BoxCollider boxHistory;
	UIPanel historyPanel;

    private UILabel lblFreeTime;    // 剩余挑战次数
    private UISprite spYuanBao;     // 元宝图标
    private CameraModelContainer modelContainer;                // 对手

    /// <summary>
    /// Card i matches challenger i and model i in modelContainer, so rUpdateChangeList can reuse
    /// cards by index.
    /// </summary>
    private List<ArenaPKRoleItem> roleListUI = new List<ArenaPKRoleItem>();
    /// <summary>
    /// Stays false until the first rUpdateChangeList pass finishes, so that pass creates every
    /// card.
    /// </summary>
    private bool isCreate = false;

    public override void destroy()
    {
        // Removes, by the same name, the mediator registered in OnStart.
        AppFacade.getInstance().RemoveMediator("ArenaPKMediator");
        base.destroy();
    }
    protected override void OnStart()
	{
        FuBenManager.getInstance().isshangxianbang = true;

        AppFacade.getInstance().RegisterMediator(new ArenaPKMediator(this));

        name = "ArenaPKWindow";
        transform.localPosition = new Vector3(0, 0, -10);
		
        // 帮助
        UICreate.createUISprite(gameObject, "yiwen", -547, 303, onHelp).depth = 0;

        #region    自身信息
        GameObject topGo = UICreate.createGameObject(gameObject, -340, -274, 0);
        lblMyInfo = UICreate.createLabelType(topGo.gameObject, LanUtil.getValue(310179), 101, 0, 0, 300, 1, 22);
        lblMyInfo.overflowMethod = UILabel.Overflow.ResizeHeight;
        lblMyInfo.pivot = UIWidget.Pivot.Left;
        lblMyInfo.spacingY = 10;
        lblMyInfo.transform.localPosition = new Vector3(-200, -6);

        // 购买挑战次数
        CustomInlayButton btnBuy = UICreate.createCustomInlayButton(topGo.gameObject, "btnAdd", "btnsmall_add", "click_Mask", "", 0, -32);
        btnBuy.onClick = onButton;
        btnBuy.setDepth(3);
        // The buy button is shown only when ServerConfig.rvtype is 0.
        if (ServerConfig.rvtype != 0)
        {
            btnBuy.gameObject.SetActive(false);
        }

        // 剩余挑战次数
        lblFreeTime = UICreate.createLabelType(topGo.gameObject, String.Format(LanUtil.getValue(181157), 3), 101, 136, 22, 1, 1, 20);

        spYuanBao = UICreate.createUISprite(topGo.gameObject, "money_2", 120, 22);
        // The cost text is set once here and is not refreshed later.
        UILabel lblRefreshGold = UICreate.createLabelType(spYuanBao.gameObject, GameCopyManager.getInstance().getPKRefreshGold().ToString(), 101, 32, -2, 1, 1, 20);
        lblRefreshGold.depth = 5;
        spYuanBao.depth = 4;
        // Hidden at first; rUpdateCopyInfo shows it only when no free refreshes remain.
        spYuanBao.gameObject.SetActive(false);

        UISprite btnRefresh = UICreate.createUISprite(topGo.gameObject, "hy_btn_shuaxin", 122, -24, onButton);
        btnRefresh.name = "btnRefresh";
        btnRefresh.SetDimensions(47, 47);
        btnRefresh.depth = 2;
        #endregion

        #region    战报记录
        GameObject midGo = UICreate.createGameObject(gameObject, 266, -270, 0);
        // The drag panel sits one depth above the window so the log draws on top.
        goScrollView = GameCopyUtil.initDragPanel(midGo.transform, "", 588, 100, getParentDepth() + 1);
        goScrollView.transform.localPosition = new Vector3(0, 150);
        historyPanel = goScrollView.GetComponent<UIPanel>();

        lblHistory = UICreate.createLabelType(goScrollView, LanUtil.getValue(310180), 124, 0, 0, 540, 1, 22);
        lblHistory.overflowMethod = UILabel.Overflow.ResizeHeight;
        lblHistory.pivot = UIWidget.Pivot.TopLeft;
        lblHistory.spacingY = 10;
        lblHistory.transform.localPosition = new Vector3(-276, -108);
        // rUpdateRecord sizes this collider to the label so that dragging the text scrolls the
        // view.
        boxHistory = lblHistory.gameObject.AddComponent<BoxCollider>();
        lblHistory.gameObject.AddComponent<UIDragScrollView>().scrollView = goScrollView.GetComponent<UIScrollView>();
        #endregion

		// 排行榜奖励
        CustomInlayButton btnRankReward = UICreate.createCustomInlayButton(gameObject, "btnWin", "sxb_icon1", "click_Mask", "", -74, -276);
        btnRankReward.setDepth(5);
        btnRankReward.onClick = onOpenRewardPanel;
		btnRankReward.setSize(79, 79);

        UICreate.createRedPoint(btnRankReward.gameObject, "RedArenaPKReward", 25, 29).depth = 8;

        // init runs only inside this callback, so no server data is requested before the atlas is
        // ready.
        LoadManager.getInstance().LoadModuleResource(UrlManager.ModuleAtlasPath("gameCopy", "").Replace("?", ""), loadAtlas, null, null, null, 2);
    }

    // 刷新次数
    private void onButton(GameObject go)
    {
        // Handles both the refresh and buy buttons; any object not named btnRefresh opens the
        // buy-times window.
        if (go.name == "btnRefresh")
        {
            int needGold = GameCopyManager.getInstance().getPKRefreshGold();
            // Free refreshes skip every gold check; with none left, a failed isNewEnoughGold opens
            // the charge prompt, a failed isEnoughMoney asks for confirmation, and otherwise the
            // list refreshes at once.
            if (GameCopyManager.getInstance().pkCopyInfo.refreshTimes <= 0 && !MoneyConfig.isNewEnoughGold(needGold))
            {
                ChargePromptWindow.getInstance().ShowWindow(needGold);
            }
            else
            {
                if (GameCopyManager.getInstance().pkCopyInfo.refreshTimes > 0)
                {
                    updateview();
                    return;
                }

                if (!MoneyConfig.isEnoughMoney(needGold))
                {
                    // The alert shows the amount from MoneyConfig.needGold and runs updateview
                    // only if the player confirms.
                    MyAlert.getInstance().showWindow(String.Format(LanUtil.getValue(110105), MoneyConfig.needGold(needGold)),
                        updateview, "", null, 0, false, 24,
                        520, 325, 480, false);
                }
                else
                {
                    updateview();
                }
            }
        }
        else
        {
            AppFacade.getInstance().SendNotification("menuOpen", new ModuleParam("GameCopyVipBuyTimesWindow", 0, 0, null, "3026000"));
        }
    }

    // 更新界面
    private void updateview()
    {
        AppFacade.getInstance().SendNotification("rRefreshChallengeList");
    }

    // 领取排名奖励
    private void onOpenRewardPanel(GameObject go)
    {
        AppFacade.getInstance().SendNotification("menuOpen", new ModuleParam("ArenaPKReward"));
    }

    private void loadAtlas(LoadParam param)
    {
        atlas = param.uiatlas;
        // The atlas must be stored before init, because init builds the atlas-dependent parts.
        init();
    }

    void init()
    {
        changeBg("bg", "sxb_bg");
        createRoleList();

        // Each reply comes back through the mediator to one of the rUpdate methods below.
        AppFacade.getInstance().SendNotification("sGetPKCopyInfo");
        AppFacade.getInstance().SendNotification("sGetPKRecord");
        AppFacade.getInstance().SendNotification("sGetPKChallengeList");
    }

    private void onHelp(GameObject go)
    {
        AppFacade.getInstance().SendNotification("menuOpen", new ModuleParam("fieldDesView", 0, 0, null, new RuleData() { m_des = LanUtil.getValue(181146) }));
    }

    #region 挑战人列表

    private void createRoleList()
    {
        // textureDepth is static, so it is set before the container that reads it is created.
        CameraModelContainer.textureDepth = 1;
        modelContainer = UICreate.create<CameraModelContainer>(gameObject, 0, 30, 0);
        modelContainer.SetSize(1190, 490);
        modelContainer.SetColliderSize(0, 0, 0);
    }

    public void rUpdateCopyInfo()
    {
        // NGUI colour tags show a count of 0 in red and any other count in green.
        string res = GameCopyManager.getInstance().pkCopyInfo.times == 0 ? "[e61e1e]0[-]" : "[007819]" + GameCopyManager.getInstance().pkCopyInfo.times + "[-]";
        // A rank of 0 shows the text for key 201021 instead of a number.
        lblMyInfo.text = String.Format(LanUtil.getValue(181148), GameCopyManager.getInstance().pkCopyInfo.rank == 0 ? LanUtil.getValue(201021) : GameCopyManager.getInstance().pkCopyInfo.rank.ToString(),
            GameCopyManager.getInstance().pkCopyInfo.power, res, GameCopyManager.getInstance().pkCopyInfo.totalTimes);
        if (GameCopyManager.getInstance().pkCopyInfo.refreshTimes > 0)      // 免费
        {
            lblFreeTime.gameObject.SetActive(true);
            lblFreeTime.text = String.Format(LanUtil.getValue(181157), GameCopyManager.getInstance().pkCopyInfo.refreshTimes);

            spYuanBao.gameObject.SetActive(false);
        }
        else
        {
            lblFreeTime.gameObject.SetActive(false);
            spYuanBao.gameObject.SetActive(true);
        }

        // Red point 286 follows isPKRewardCanGet on every info update.
        RedPointManager.GetInstance().SetState(286, GameCopyManager.getInstance().isPKRewardCanGet());
    }

    public void rUpdateRecord()
    {
        lblHistory.text = GameCopyManager.getInstance().getPKRecord();

        // The panel and clip both follow the label height. For a height of 200, the panel moves to
        // y 260 and clipOffset becomes y -110.
        historyPanel.transform.localPosition = new Vector3(0, lblHistory.height + 60);
        historyPanel.clipOffset = new Vector3(0, 90 - lblHistory.height);

		// The TopLeft pivot makes the label grow right and down. A 540×200 label therefore needs
		// its centre at (270, -100).
		boxHistory.size = new Vector3(540, lblHistory.height);
		boxHistory.center = new Vector3(270, -lblHistory.height / 2);
    }
	
    public void rUpdateChangeList()
    {
        List<msg.PkChallenge> data = GameCopyManager.getInstance().getPkChallenge();
        for (int i = 0; i < data.Count; i++)
        {
            // A card is created on the first pass or when there are more challengers than cards.
            // Going from 3 to 4 challengers adds only card 3. With fewer challengers, the extra
            // cards are left as they are.
            if (!isCreate || i >= roleListUI.Count)
            {
                modelContainer.GetContentGo().transform.localPosition = new Vector3(0, 2000, 0);
                // Cards are 295 apart from x -395: -395, -100, 195 for i = 0..2.
                ArenaPKRoleItem item = UICreate.create<ArenaPKRoleItem>(content, -395 + i * 295, 35, 10);
                item.name = "roleUI" + i;
                item.createUI();
                item.setData(data[i]);
                roleListUI.Add(item);
                RotationPlayer player = new RotationPlayer(modelContainer.GetContentGo(), "", FactionBattleMgr.getInstance().getUsData(data[i].baseInfo, data[i].humanShow));
                // Models are spaced 240 apart from x -370, and colliders 60 apart from x -100. The
                // collider centre is set before and after AddModel.
                player.colliderCenter = new Vector3(-100 + i * 60, -2250, 0);
                player.setLocation(-370 + i * 240, 10, 10);
                player.setLocalScale(0.9f, 0.9f, 0.9f);
                player.content.transform.localEulerAngles = Vector3.zero;
                modelContainer.AddModel(player);
                player.setColliderCenter(-100 + i * 60, -2250, 0);
            }
            else
            {
                // Assumes model i in the container belongs to card i, which holds because both
                // lists grow together above.
                RotationPlayer _player = modelContainer.getModelList(i) as RotationPlayer;
                roleListUI[i].setData(data[i]);
                _player.updateModel(FactionBattleMgr.getInstance().getUsData(data[i].baseInfo, data[i].humanShow));
            }
        }
        isCreate = true;
    }

    private void StartRotationModel(GameObject go, Vector2 delta)
    {
        DebugManager.Log(delta.x + "——————————" + delta.y);
        go.transform.GetComponentsInChildren<Transform>()[0].localEulerAngles = new Vector3(0, delta.y, 0);
    }

    /// <summary>
    /// Repaints the info label from info's times and totalTimes, but takes rank and power from
    /// pkCopyInfo.
    /// </summary>
    public void rUpdateTimes(msg.CopyInfo info)
    {
        string res = info.times == 0 ? "[ff1400]0[-]" : "[41ff00]" + info.times + "[-]";
        lblMyInfo.text = String.Format(LanUtil.getValue(181148), GameCopyManager.getInstance().pkCopyInfo.rank, GameCopyManager.getInstance().pkCopyInfo.power, res, info.totalTimes);
    }

    #endregion
}
