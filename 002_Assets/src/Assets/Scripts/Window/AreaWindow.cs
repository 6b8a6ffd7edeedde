/*
 * Builds and runs a full-screen arena window over a host object that must also carry a MainMap
 * component, which stays disabled while the window is open. OnStart registers an AreaMediator and
 * starts the initUI coroutine. After one frame, initUI requests area data with "sGetAreaInfo". The
 * public r-prefixed methods read the static fields of AreaUtil and fill the labels, the buttons
 * and the ranking list. rAreaInfo hooks onTime into TimeManager, and onTime counts the cooldown
 * and the reward timer down. Double-kill texts wait in a queue that a repeating invoke shows one
 * at a time, and destroy reverses all of this setup.
 */
using System.Collections.Generic;
using UnityEngine;
using System.Collections;
using System;
using AssemblyCSharp;

[RequireComponent(typeof(MainMap))]
public class AreaWindow : Window
{
	/// <summary>
	/// True from OnStart until destroy, so other code can test whether this window is open.
	/// </summary>
	public static bool isWindowShow = false;
    private UISprite closeBtn;

    private UISprite headImage;               //头像
    private UILabel goldText;                 //元宝数量
    private UILabel bindGoldText;			  //绑定元宝数量
	private UISprite lingliIcon;              //灵力数量
    private UISprite bindCopperIcon;          //铜币数量
    private UILabel rankText;                 //排名
    private UILabel fightingText;             //战力
    private UILabel leftTimeText;             //剩余挑战次数
    private UILabel coolTimeLabel;            //冷却时间label
    private UILabel rewardLabel;              //发奖倒计时label
	
	private UILabel rewardTimeLabel;          //发奖倒计时时间
	private UILabel leftTimeLabel;   		  //剩余次数倒计时
	private UILabel coolTimeText;             //剩余冷却时间
    private UILabel reward1Text;			  //奖励1数量（铜钱）
	private UILabel reward2Text;			  //奖励2数量（灵力）
	private UILabel nextrewardTimeText;		  //下一次发奖倒计时时间
								
    private Button addTimeBtn;                //增加次数按钮
    private Button clearCoolTimeBtn;          //清除CD按钮
    private Button rewardBtn;                 //立即领取按钮
    private DragList dragList;
    private UILabel topTipText;               //顶部的提示文字
    private UILabel bottomTipText;            //底部的滚屏信息

    /// <summary>
    /// First-in, first-out queue of formatted double-kill messages. rDoubleKillInfo appends to it
    /// and showDoubleKillInfo removes one entry per call.
    /// </summary>
    private List<string> doubleWinList;

    private UIAtlasSimpleBg leftBg;           //左侧信息背景

    private UISprite bottomBg;
    private UISprite topBg;
    private UIAtlasSimpleBg bottomRecord;
    private UISprite infoBg;
    private SimpleBg myBg;
    private UIAtlasSimpleBg infoTitle;
    private UISprite blackBg;
    private SimpleBg centerBg;
    private UISprite bg1;//用于排名战力等
    private UISprite geBg;
    private UILabel bottomLabel;//餐风饮露

    private UISprite separatorSprite1;
    private UISprite separatorSprite2;
    private UISprite separatorSprite3;
	
    private SimpleBg allBg;
	private SimpleBg theBg;//我这一列的背景
    private UISprite moneybg1;
    private UISprite lingbg1;
	
    /// <summary>
    /// Reward effect instance that freeLoad creates when a reward is waiting; onRewardClick
    /// destroys it.
    /// </summary>
    private GameObject freeEffect;

    /// <summary>
    /// Sets up the window: it marks the window as shown, registers the mediator, sizes it to the
    /// full screen, starts building widgets in a coroutine and disables the host's MainMap.
    /// </summary>
    protected override void OnStart()
	{
        isWindowShow = true;

        doubleWinList = new List<string>();

        this.setWidgetsAreStatic(false);

        AppFacade.getInstance().RegisterMediator(new AreaMediator(this));

        this.setSize((int)GlobalVar.fullScreenWidth, (int)GlobalVar.fullScreenHeight);

        this.isScale = false;

        StartCoroutine(initUI());
        // RequireComponent guarantees that MainMap is present, so this GetComponent call finds it;
        // destroy turns it back on.
        this.GetComponent<MainMap>().enabled = false;
        this.z = 16;
    }
    protected override void OnLaterStart()
    {
        base.OnLaterStart();
        // Moving the window by half the screen to the left and up puts the window's origin at the
        // top-left corner, which is why child widgets use positive x and negative y coordinates.
        setLocation(-GlobalVar.fullScreenWidth / 2f, GlobalVar.fullScreenHeight / 2f, -10);
        SetBGLocation(-GlobalVar.fullScreenWidth / 2f, GlobalVar.fullScreenHeight / 2f, -10);

        btnClose.gameObject.transform.localPosition = new Vector3((int)GlobalVar.fullScreenWidth - 35, -35, 0);
        setCloseBtnDepth(getParentDepth() + 1);

        // Scales a layout drawn for a 1136x640 design to the real screen; for example, a 2272x1280
        // screen gives a scale of (2, 2, 1).
        this.gameObject.transform.localScale = new Vector3(GlobalVar.fullScreenWidth / 1136, GlobalVar.fullScreenHeight / 640, 1);
    }

    /// <summary>
    /// Creates every widget in fixed design coordinates. After a one-frame wait it asks for area
    /// data and starts showing double-kill messages.
    /// </summary>
    private IEnumerator initUI()
	{
        if (this.allBg == null)
        {
            this.allBg = UICreate.createSimpleBg(this.gameObject, UrlManager.GetImagesPath("area/allBg.png"), 568, -319, 1138, 640);
            this.allBg.setLocation(568, -319, 0);
            this.allBg.depth = 2;
        }
        int posX = (int)(GlobalVar.fullScreenWidth / 2);
        int posY = (int)(-GlobalVar.fullScreenHeight / 2);
        // A full-screen sprite centred on the screen, white at half alpha, at depth -2 so that it
        // sits below the other widgets.
        this.blackBg = UICreate.createUISprite(this.gameObject, "black_bg", posX, posY);
        blackBg.SetDimensions((int)GlobalVar.fullScreenWidth, (int)GlobalVar.fullScreenHeight);
        blackBg.color = new Color(1, 1, 1, 0.5f);
        blackBg.depth = -2;
        blackBg.transform.localPosition = new Vector3(posX, posY, 0);

        if (this.theBg == null)
        {
            // The player's career number picks which my_{career}.png background image is loaded.
            int career = PlayerData.getInstance().data.career;
            this.theBg = UICreate.createSimpleBg(this.gameObject, UrlManager.GetImagesPath(string.Format("area/my_{0}.png", career)), 163, -267, 316, 432);
            this.theBg.setLocation(163, -267, 0);
            this.theBg.depth = 3;
        }

		this.geBg = UICreate.createUISprite (this.gameObject, "single_grid", 71,-185);
        this.geBg.depth = 2;
        geBg.SetDimensions(72, 72);
		
		//元宝显示
		this.goldText = UICreate.createNormalLabel(this.content,"label",0,0,100,30,20);
		goldText.name = "goldText";
		goldText.pivot = UIWidget.Pivot.Left;
		goldText.transform.localPosition = new Vector3(120,-502,0 );
		goldText.depth =4;
        // The gold and bound-gold labels are built but hidden, and nothing in this class shows
        // them.
        this.goldText.gameObject.SetActive(false);
		
		//绑定元宝显示
		this.bindGoldText = UICreate.createNormalLabel(this.content,"label",0,0,100,30,20);
		bindGoldText.name = "bindGoldText";
		bindGoldText.pivot = UIWidget.Pivot.Left;
		bindGoldText.transform.localPosition = new Vector3(251,-502,0);
		bindGoldText.depth =4;
        this.bindGoldText.gameObject.SetActive(false);
		
		this.lingliIcon = UICreate.createUISprite(this.content, "lingli", 389, -534);
		lingliIcon.depth = 4;
        this.lingliIcon.SetDimensions(32, 26);
		this.bindCopperIcon = UICreate.createUISprite(this.content, "money_0", 392, -494);
        this.bindCopperIcon.depth = 4;

        this.moneybg1 = UICreate.createUISprite(this.content, "CheckBox_defaultImage", 450, -494);
        this.moneybg1.depth=3;
        this.moneybg1.SetDimensions(158, 32);
		
        this.lingbg1 = UICreate.createUISprite(this.content, "CheckBox_defaultImage", 450, -534);
        this.lingbg1.depth = 3;
        this.lingbg1.SetDimensions(158, 32);

        // Clickable help text; onTipClick opens the arena description.
        UILabel tipLabel = UICreate.createHyLabel(this.content, LanUtil.getValue("101629"), 969, 13, onTipClick); 
        tipLabel.effectStyle = UILabel.Effect.Outline8;//Outline8

		this.rankText = UICreate.createNormalLabel(this.content,"label",0,0,100,30,20);
		rankText.name = "rankText";
		rankText.pivot = UIWidget.Pivot.Left;
		rankText.transform.localPosition = new Vector3(41,-467,0);
		rankText.depth =3;
		rankText.text = "";
		rankText.fontSize = 20;
		rankText.overflowMethod = UILabel.Overflow.ResizeFreely;
		
		this.fightingText = UICreate.createNormalLabel(this.content,"label",0,0,100,30,20);
		fightingText.name = "fightingText";
		fightingText.pivot = UIWidget.Pivot.Left;
		fightingText.transform.localPosition = new Vector3(41,-509,0);
		fightingText.depth =3;
		fightingText.text = "";
        this.fightingText.overflowMethod = UILabel.Overflow.ResizeHeight;
        fightingText.SetDimensions(195, 40);
		fightingText.fontSize = 20;

		this.leftTimeText = UICreate.createNormalLabel(this.content,"label",0,0,100,30,20);
		leftTimeText.name = "leftTimeText";
		leftTimeText.pivot = UIWidget.Pivot.Left;
		leftTimeText.transform.localPosition = new Vector3(232,-509,0);
		leftTimeText.depth =3;
        leftTimeText.text = "";
		leftTimeText.color = Color.white;
		leftTimeText.fontSize = 20;
		leftTimeText.overflowMethod = UILabel.Overflow.ResizeFreely;
		
		
		this.coolTimeText = UICreate.createNormalLabel(this.content,"label",0,0,100,30,20);
		coolTimeText.name = "coolTimeText";
		coolTimeText.pivot = UIWidget.Pivot.Left;
		coolTimeText.transform.localPosition = new Vector3(203,-467,0);
		coolTimeText.depth =3;
		coolTimeText.text = "00:00";
        coolTimeText.text = "";
		coolTimeText.color = Color.white;
        coolTimeText.fontSize = 20;
		coolTimeText.overflowMethod = UILabel.Overflow.ResizeFreely;
		
        this.reward1Text = UICreate.createNormalLabel(this.content, "label", 0, 0, 100, 30, 20);
        reward1Text.name = "reward1Text";
        reward1Text.pivot = UIWidget.Pivot.Left;
        reward1Text.transform.localPosition = new Vector3(421, -526, 0);
        reward1Text.depth = 4;
        reward1Text.text = "";
        reward1Text.fontSize = 22;
		
        this.reward2Text = UICreate.createNormalLabel(this.content, "label", 0, 0, 100, 30, 20);
        reward2Text.name = "reward2Text";
        reward2Text.pivot = UIWidget.Pivot.Left;
        reward2Text.transform.localPosition = new Vector3(421, -484, 0);
        reward2Text.depth = 4;
        reward2Text.text = "";
        reward2Text.fontSize = 22;
		
		this.nextrewardTimeText = UICreate.createNormalLabel(this.content,"label",0,0,100,30,20);
		nextrewardTimeText.name = "nextrewardTimeText";
		nextrewardTimeText.pivot = UIWidget.Pivot.Left;
        nextrewardTimeText.transform.localPosition = new Vector3(384, -452, 0);
		nextrewardTimeText.depth = 3;
		nextrewardTimeText.text = "00:00";
		nextrewardTimeText.color = Color.white;
		nextrewardTimeText.fontSize = 22;
		nextrewardTimeText.overflowMethod = UILabel.Overflow.ResizeFreely;

        this.topTipText = UICreate.createNormalLabel(this.content, "label", 0, 0, 100, 30, 20);
        topTipText.name = "topTipText";
        topTipText.pivot = UIWidget.Pivot.Bottom;
        topTipText.transform.localPosition = new Vector3(651, -20, 0);
        topTipText.depth = 3;
        topTipText.SetDimensions(800, 30);
        topTipText.text = "";
        topTipText.fontSize = 20;
		
        this.bottomTipText = UICreate.createNormalLabel(this.content, "label", 0, 0, 100, 30, 20);
        bottomTipText.name = "bottomTipText";
        bottomTipText.pivot = UIWidget.Pivot.Left;
        bottomTipText.alignment = NGUIText.Alignment.Center;
        bottomTipText.transform.localPosition = new Vector3(665, -459, 0);
        bottomTipText.overflowMethod = UILabel.Overflow.ResizeHeight;
        bottomTipText.SetDimensions(449, 84);
        bottomTipText.depth = 3;
        bottomTipText.spacingY = 10;
        bottomTipText.text = "";
        bottomTipText.fontSize = 20;
		
        if (this.clearCoolTimeBtn == null)
        {
            this.clearCoolTimeBtn = UICreate.createButton(this.content, "button", 0, 0, 154, 56, 28);
            this.clearCoolTimeBtn.setText(LanUtil.getValue("101617"));
            clearCoolTimeBtn.name = "clearCoolTimeBtn";
            this.clearCoolTimeBtn.setSize(95, 53);
            this.clearCoolTimeBtn.setLocation(239, -338, -10);
            this.clearCoolTimeBtn.onClick = new UIEventListener.VoidDelegate(onclearCoolTimeBtnClick);
            this.clearCoolTimeBtn.effectStyle(UILabel.Effect.Outline8, new Color(0.3764706f, 0.14117648f, 0, 1));
            this.clearCoolTimeBtn.setDepth(3);
            this.clearCoolTimeBtn.FontSize = 24;
            // The clear-cooldown button is created disabled; onTime later sets its enable flag
            // from the remaining cooldown.
            this.clearCoolTimeBtn.enabled = false;
        }
		
        if (this.rewardBtn == null)
        {
            this.rewardBtn = UICreate.createButton(this.content, "button", 0, 0, 154, 56, 28);
            this.rewardBtn.setText(LanUtil.getValue("101618"));
            rewardBtn.name = "rewardBtn";
            this.rewardBtn.setSize(95, 53);
            this.rewardBtn.setLocation(596, -521, -10);
            this.rewardBtn.onClick = new UIEventListener.VoidDelegate(onRewardClick);
            this.rewardBtn.effectStyle(UILabel.Effect.Outline8, new Color(0.3764706f, 0.14117648f, 0, 1));
            this.rewardBtn.setDepth(3);
            this.rewardBtn.FontSize = 24;
        }

        if (this.dragList == null)
        {
            // Vertical scrolling list that shows AreaListItem cells; rAreaInfo fills it with
            // AreaUtil.listData.
            this.dragList = new DragList(this.content, new Vector4(346, -81, 945, 442), DragList.Vertical, "dragList");
            this.dragList.setCell<AreaListItem>(417, 228, 1, 1, -7f, -82);
            this.dragList.setLocation(336, -141, 0);
            this.dragList.setBarVisible(false);
            this.dragList.depth = this.getParentDepth() + 1;
        }

        // Waits one frame, so every widget above exists before any notification is sent.
        yield return 0;

        AppFacade.getInstance().SendNotification("lRefreshAreaMainIcon", false);

        AppFacade.getInstance().SendNotification("sGetAreaInfo");

        // The scale is applied again after the one-frame wait, with the same 1136x640 ratio as
        // OnLaterStart.
        this.gameObject.transform.localScale = new Vector3(GlobalVar.fullScreenWidth / 1136, GlobalVar.fullScreenHeight / 640, 1);
		
		//显示双杀信息
		
		InvokeRepeating ("showDoubleKillInfo",2.0f,5.0f);
        // A double kill that was already stored in AreaUtil before the window opened gets queued
        // here.
        if (AreaUtil.doubleSkillVo != null)
        {
            this.rDoubleKillInfo(AreaUtil.doubleSkillVo);
        }
        PopupUtil.setBgShow(false);        
    }

    /// <summary>
    /// Shows the oldest queued message in bold at the top. When the queue is empty, the text
    /// already shown stays.
    /// </summary>
    private void showDoubleKillInfo()
    {
        if (doubleWinList.Count > 0)
        {
            string text = doubleWinList[0];
            doubleWinList.RemoveAt(0);
            this.topTipText.text = HtmlUtil.blod(text);
        }
    }
    #region 点击立即领取按钮
    private void onRewardClick(GameObject go)
    {
        // The button is disabled straight away; rAreaInfo enables it again from
        // AreaUtil.have_reward.
        this.rewardBtn.enable = false;
        if (this.freeEffect != null)
        {
            Destroy(freeEffect);
            this.freeEffect = null;
        }
        AppFacade.getInstance().SendNotification("sAreaReward");
    }
    #endregion	

    /// <summary>
    /// Copies rank, fighting power, remaining tries, cooldown, reward amounts and the reward
    /// countdown from AreaUtil into the labels. It then pads and fills the ranking list, writes the
    /// battle log and starts the per-call timer.
    /// </summary>
    public void rAreaInfo()
    {
        this.rankText.text = LanUtil.getValue("110500") + AreaUtil.rank.ToString();
        this.fightingText.text = LanUtil.getValue("110501") + AreaUtil.fighting.ToString();
        this.leftTimeText.text = LanUtil.getValue("110502") + AreaUtil.left_times.ToString();
        this.coolTimeText.text = LanUtil.getValue("110503") + TimeTransform.getInstance().transSeconds5(AreaUtil.left_coolTime);
        this.reward1Text.text = AreaUtil.anima.ToString();
        this.reward2Text.text = AreaUtil.bind_copper.ToString();
        this.nextrewardTimeText.text = LanUtil.getValue("110504") + "[ff0000]" + TimeTransform.getInstance().transSeconds6(AreaUtil.next_time) + "[-]";

        this.rewardBtn.enable = AreaUtil.have_reward;
        
        // The reward effect is loaded only while a reward is waiting; freeLoad places it once
        // loading finishes.
        if (AreaUtil.have_reward) LoadManager.getInstance().LoadSceneUnity3d(UrlManager.ModelPath("GUI_tianDiBaoKu", "effects"), freeLoad, null, null, null, 2);
		
        AreaVo vo = null;
        int tempDataLen = AreaUtil.listData.Count;
	
        // Pads the list to at least four rows with empty entries. For example, with 2 rows it adds
        // entries ranked 3 and then 4, because each rank is Count + 1 taken just before that row
        // is added.
        if (tempDataLen < 4)
        {
            for (int num = 1; num <= (4 - tempDataLen); num++)
            {
                vo = new AreaVo();
                vo.data = new UsData();
                vo.rank = AreaUtil.listData.Count + 1;
                vo.isEmptyData = true;
                AreaUtil.listData.Add(vo);
            }
        }
        // Reverses AreaUtil.listData itself, not a copy, so the padded rows come before the real
        // ones in the list.
        AreaUtil.listData.Reverse();
        this.dragList.setListData(AreaUtil.listData);

        this.updateBottomData();

        // Registers onTime with TimeManager; destroy removes it.
        TimeManager.add(onTime);
    }

    /// <summary>
    /// Creates the loaded effect under this window and places it near the reward button. It then
    /// releases the loaded resource by its URL.
    /// </summary>
    public void freeLoad(LoadParam param)
    {
        this.freeEffect = Instantiate(param.assetbundle.Load("GUI_tianDiBaoKu")) as GameObject;
        freeEffect.transform.parent = this.gameObject.transform;
        freeEffect.transform.localPosition = new Vector3(695, -456, -10);
        freeEffect.transform.localScale = new Vector3(0.7f, 1, 1);		
        EffectUtil.resetShader(freeEffect.transform, false, true);
        int i = 0, count = freeEffect.transform.childCount;
        for (; i < count; ++i)
        {
            // A render queue of 4000 puts each child in Unity's Overlay range, so it draws after
            // materials that use lower queues.
            freeEffect.transform.GetChild(i).renderer.material.renderQueue = 4000;
        }
        // Only the first child gets this extra offset and scale; the loop above needs at least one
        // child for this to work.
        Transform child = freeEffect.transform.GetChild(0);
        child.localPosition = new Vector3(-142, -114, 0);
        child.localScale = new Vector3(143, 139, 100);

        LoadManager.getInstance().removeResource(param.url);
    }

    /// <summary>
    /// Writes up to three battle records, one per line. The record type (0 or other), the win flag
    /// and the rank-changed flag together pick one of eight text keys, and each key is formatted
    /// with the elapsed time, the opponent's name and the rank. When there are no records, the
    /// previous text stays.
    /// </summary>
    void updateBottomData()
    {
        if (AreaUtil.bottomData.Count > 0)
        {
            AreaBottomVo vo = null;
            string tempText = "";
            string hyText = "";
            for (int i = 0; i < AreaUtil.bottomData.Count && i < 3; i++)
            {
                vo = AreaUtil.bottomData[i];
                string time = TimeTransform.getInstance().transSeconds2(vo.passTime);
                if (vo.type == 0)
                {
                    if (vo.isWin)
                    {
                        if (vo.rankChange)
                            tempText = string.Format(LanUtil.getValue("101604"), time, vo.name, vo.rank);
                        else
                            tempText = string.Format(LanUtil.getValue("101607"), time, vo.name, vo.rank);
                    }
                    else
                    {
                        if (vo.rankChange)
                            tempText = string.Format(LanUtil.getValue("101605"), time, vo.name, vo.rank);
                        else
                            tempText = string.Format(LanUtil.getValue("101608"), time, vo.name, vo.rank);
                    }
                }
                else
                {
                    if (vo.isWin)
                    {
                        if (vo.rankChange)
                            tempText = string.Format(LanUtil.getValue("101606"), time, vo.name, vo.rank);
                        else
                            tempText = string.Format(LanUtil.getValue("101610"), time, vo.name, vo.rank);
                    }
                    else
                    {
                        if (vo.rankChange)
                            tempText = string.Format(LanUtil.getValue("101603"), time, vo.name, vo.rank);
                        else
                            tempText = string.Format(LanUtil.getValue("101609"), time, vo.name, vo.rank);
                    }
                }
                hyText = hyText + tempText + "\n";
            }
            this.bottomTipText.text = hyText;
        }
    }
    #region 计时器计算
    /// <summary>
    /// Each call lowers the cooldown and the reward countdown by one unit and redraws them.
    /// </summary>
    private void onTime()
	{
        if (AreaUtil.left_coolTime > 0)
        {
            AreaUtil.left_coolTime--;
            this.coolTimeText.text = LanUtil.getValue("110505") + TimeTransform.getInstance().transSeconds5(AreaUtil.left_coolTime);;
        }
        // The clear-cooldown button is enabled only while some cooldown is left.
        this.clearCoolTimeBtn.enable = (AreaUtil.left_coolTime > 0);


        if (AreaUtil.next_time > 0)
        {
            AreaUtil.next_time--;
            this.nextrewardTimeText.text = LanUtil.getValue("110506") + "[ff0000]" + TimeTransform.getInstance().transSeconds6(AreaUtil.next_time) + "[-]";
        }
        else
        {
            // Once the reward countdown reaches 0, every later call sends a new info request,
            // until a reply sets next_time above 0 again.
            AppFacade.getInstance().SendNotification("sGetAreaInfo");
        }

        

    }
    #endregion

    //元宝购买玩家
    public void rByTimeMoneyInfo(int glod)
    {
        // TryGetValue overwrites this value. A popup is shown when the "arealefttime" key is
        // missing or stored as false; only a stored true skips straight to the purchase request.
        bool noPrompting = true;
        if (!NoMoreTipsWindow.tipsDic2.TryGetValue("arealefttime", out noPrompting) || !noPrompting)
        {
            NoMoreTipsWindow.boxShow = true;
            NoMoreTipsWindow.showPopup("arealefttime", string.Format(LanUtil.getValue("110507"), glod)
               , onBuyCallBack, null,
                 LanUtil.getValue("110508"), LanUtil.getValue("110509")
                );
        }
        else
        {
            // The player earlier chose not to be asked again, so the purchase request goes out
            // with no prompt.
            this.onBuyCallBack();
        }
    }

    private void onBuyCallBack()
    {
        AppFacade.getInstance().SendNotification("sGetAreaTime");
    }

    //购买次数
    public void rByTime()
    {
        // Shows the new number of tries. If a cooldown is still running, it offers to clear it,
        // using the same skip-prompt rule under the "cooltime" key; otherwise it starts
        // AreaUtil.autoFight at once.
        this.leftTimeText.text = LanUtil.getValue("110502") + AreaUtil.left_times.ToString();
        if (AreaUtil.left_coolTime > 0)
        {
            bool noPrompting = true;
            if(!NoMoreTipsWindow.tipsDic2.TryGetValue("cooltime",out noPrompting) || !noPrompting)
            {
                NoMoreTipsWindow.boxShow = true;
                NoMoreTipsWindow.showPopup("cooltime", LanUtil.getValue("101620")
                , onClearCallBack, null,
                  LanUtil.getValue("110508"), ""
                 );
            }
            else
            {
                this.onClearCallBack();
            }
        }
        else
        {
            AreaUtil.autoFight();
        }


    }

    #region 点击消除冷却时间按钮
    private void onClearCallBack()
    {
        AppFacade.getInstance().SendNotification("sGetAreaCoolTime");
    }
    #endregion	

    #region 消除挑战CD
    /// <summary>
    /// Redraws the cooldown label from AreaUtil and then starts AreaUtil.autoFight.
    /// </summary>
    public void rClearCoolTime()
    {
        this.coolTimeText.text = LanUtil.getValue("110503") + TimeTransform.getInstance().transSeconds5(AreaUtil.left_coolTime); ;
        AreaUtil.autoFight();
    }
    #endregion

    #region 创角之后立即挑战对方
    /// <summary>
    /// Same cooldown prompt as in rByTime, but it does nothing when there is no cooldown left.
    /// </summary>
    public void judgeTime()
    {
        if (AreaUtil.left_coolTime > 0)
        {
            bool noPrompting = true;
            if (!NoMoreTipsWindow.tipsDic2.TryGetValue("cooltime", out noPrompting) || !noPrompting)
            {
                NoMoreTipsWindow.boxShow = true;
                NoMoreTipsWindow.showPopup("cooltime", LanUtil.getValue("101620")
                , onClearCallBack, null,
                  LanUtil.getValue("110508"), ""
                 );
            }
            else
            {
                this.onClearCallBack();

            }
            
        }
    }
    #endregion

    public void rDoubleKillInfo(DoubleKillVo vo)
    {
        string tempText = "";
        // A count of 1 uses a text with only the two names; any other count uses a text that also
        // includes the count.
        if (vo.count == 1)
        {
            tempText = string.Format(LanUtil.getValue("101601"), vo.winNmae, vo.loseName);

        }
        else
        {
            tempText = string.Format(LanUtil.getValue("101600"), vo.winNmae, vo.loseName, vo.count);
        }
        // Clears the stored value so that initUI does not queue the same message again.
        AreaUtil.doubleSkillVo = null;

        this.doubleWinList.Add(tempText);
    }
    

    #region 点击清除CD按钮
    private void onclearCoolTimeBtnClick(GameObject go)
    {
        // Clicks are ignored while the beginner guide is running.
        if (NewBieUtil.IsGuiding())
            return;
        if (AreaUtil.left_coolTime > 0)
        {
			// Bound gold and gold are added together, and at least 5 is needed. For example, 3
			// bound gold plus 1 gold makes 4, which shows the alert and turns off auto-buy.
			if(PlayerData.getInstance().data.moneyData.bind_gold+PlayerData.getInstance().data.moneyData.gold<5)
			{
				OperateAlert.getInstance().show(LanUtil.getValue("101619"));
				AreaUtil.isAutoBuy= false;
				return;
			}
			// Asks for confirmation, and confirming sends the clear-cooldown request; with no
			// cooldown left, the click does nothing.
			MyAlert.getInstance().showWindow(LanUtil.getValue("101620"),onClearCallBack,"",null,0,false,24,450,250,480,true);
        }
    } 
	/// <summary>
	/// Lets other code run the same checks as a real click on the clear-cooldown button.
	/// </summary>
	public void clickCoolTimeBtn()
	{
		onclearCoolTimeBtnClick(this.clearCoolTimeBtn.gameObject);
	}
    #endregion	
    private void onTipClick(GameObject go)
    {
        // The description text comes from the "areaDesc" entry in FactionUtil.config.
        IntroduceWindow.getInstance(FactionUtil.config["areaDesc"].ToString(), -1).show();
    }    
    #region 点击关闭按钮
    void onCloseBtnClick(GameObject btn)
    {
        destroy();
    }
    #endregion

	public override void destroy()
    {
        // Undoes OnStart and rAreaInfo first: it re-enables MainMap, stops the message invoke and
        // the timer, tells others the arena is closing and removes the mediator.
        isWindowShow = false;
        GetComponent<MainMap>().enabled = true;
        this.CancelInvoke("showDoubleKillInfo");
        TimeManager.remove(onTime);
        AppFacade.getInstance().SendNotification("sCloseArea");
        AppFacade.getInstance().RemoveMediator("AreaMediator");

        if (myBg != null)
        {
            this.myBg.Unload();
            myBg = null;
        }
        if (centerBg != null)
        {
            this.centerBg.Unload();
            centerBg = null;
        }
        if (infoTitle != null)
        {
            this.infoTitle.Unload();
            infoTitle = null;
        }
        if (dragList != null)
        {
            this.dragList.dispose();
            this.dragList = null;
        }

        if (leftBg != null)
        {
            this.leftBg.Clean();
        }
        if (bottomRecord != null)
        {
            this.bottomRecord.Clean();
        }
        if (infoTitle != null)
        {
            this.infoTitle.Clean();
        }

        // Resets the shared arena data in AreaUtil, which the r-methods read, once the widgets
        // above are released.
        AreaUtil.clear();
        if (this.closeBtn != null)
            Destroy(this.closeBtn.gameObject);
        this.closeBtn = null;


        // Releases the area UI atlas by its model path.
        LoadManager.getInstance().removeResource(UrlManager.ModelPath("area", "uiatlas"));

        base.destroy();
        // The mini map is shown only after the base window is destroyed.
        AppFacade.getInstance().SendNotification("showMiniMap", true);

        TaskAndTeamPanel.instance.Hide(false);

    }
}
