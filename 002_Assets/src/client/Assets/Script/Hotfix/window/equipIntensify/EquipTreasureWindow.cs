/*
 * Builds and runs a treasure-draw window. OnStart registers a mediator, reads one activity's
 * config and lays out the UI, then sends "sGetEquipAward". Public methods such as SetUIData,
 * SetAffiche and SetLotteryData take data objects and fill labels, lists and views. SetUIData
 * keeps the draw info in the static cjInfo and starts a one-second UpdateTime countdown toward the
 * free draw. The draw buttons compare the bag count of the cost item with the per-draw cost, then
 * either send a draw notification or open a quick-buy window. Two tabs switch the message list
 * between server-wide and personal entries, with the active tab held in showType.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using AssemblyCSharp;

public class EquipTreasureWindow : Window {

	private EquipTreasureMediator mediator;
	private Dictionary<string, object> activityData;
	/// <summary>
	/// Set in OnStart, so it points at the most recently started window.
	/// </summary>
	public static EquipTreasureWindow instance;
    /// <summary>
    /// Used as the cost icon's atlas sprite name and passed to QuickBuyWindow when the player lacks
    /// items.
    /// </summary>
    public const string costItemID = "3340040010002";
    /// <summary>
    /// Filled in InitUI from costItemID before the cost icons read its url. It is static, so every
    /// instance shares it.
    /// </summary>
    public static ToolVO costVo;

    // *****************************表现层相关的变量*****************************
	Button oneLottery;				// 一次抽奖
	UILabel oneGold;				// 单抽抽奖币
	UILabel tenGold;				// 十连抽抽奖币
	SimpleBg bg1;					// 背景图
	UILabel scoreTxt;				// 抽奖分数
	UILabel moneyTxt;				// 道具数
	Button tenLottery;				// 十次抽奖
	UIEffect effFinger;				// 神器特效

	private LuaButtonList buttonList;

    GameObject effectGo;

	#region 	嵌套功能
	/// <summary>
	/// ChangeTabBtn, ShowMyMsg and ShowServerMsg read this to ignore clicks on the tab that is
	/// already active.
	/// </summary>
	int showType = 0;//0.全服消息、1.我的消息
	#endregion

	DragList cjMsgScroll;

	GameObject MsgGo;

	public float speed = 10f;//移动的速度

	/// <summary>
	/// Message labels built by SetAffiche. They are destroyed and the list is cleared on every
	/// rebuild, so old entries never pile up.
	/// </summary>
	private List<GameObject> afficheGo = new List<GameObject>();

    private int index = -1; // 记录上次作用的一个cell

    #region 消息公告模块
    private UISprite serverMsgBtn; // 全服消息
    private UISprite myMsgBtn;       // 我的消息
    #endregion

    /// <summary>
    /// Load callback for effects. It puts the effect's render queue 20 above the parent panel's
    /// starting queue so it draws over the panel's widgets.
    /// </summary>
    void OnLoadEffFinish(GameObject go)
    {
        EffectUtil.SetRenderQueue_Test(go.transform, GetParentUIPanel().startingRenderQueue + 20);
    }
    /// <summary>
    /// description
    /// </summary>
    protected override void OnStart()
    {
        instance = this;
        this.styleName = styleType;
        // The mediator is registered here and removed by name in destroy, so the two must stay
        // paired.
        this.mediator = new EquipTreasureMediator(this);
        AppFacade.getInstance().RegisterMediator(this.mediator);

        // InitUI reads "nonsuchItems" from activityData, so this lookup must run before InitUI.
        this.activityData = JsonUtil.getMiniObject(ActivityConfig.getConfig(), "100000011") as Dictionary<string, object>;
        this.setSize(870, 525);
        this.InitUI();
    }

	private UILabel TreasureMsg;

	public static int cjScoreTotle;

	public static msg.EquipCJInfo cjInfo;

	void InitUI()
    {
		 // A helper object under content, on the same layer, that holds the activity-switch button
		 // list.
		 GameObject buttonlist = new GameObject("ButtonList");
        buttonList = buttonlist.AddComponent<LuaButtonList>();
        buttonlist.layer = content.layer;
        buttonlist.transform.parent = content.transform;
        buttonList.setType(27, "EquipTreasureWindow", "ButtonSwitchActivity");
		 
        UISprite boardBg = UICreate.createUISprite(this.content, "board2", 440, -228);
        boardBg.depth = -3;
        boardBg.SetDimensions(876 - 50, 500 - 58);

        // bg1 is the parent of the draw buttons, the cost icons and every equipment preview cell,
        // so their positions are relative to it.
        bg1 = UICreate.createSimpleBg(content, UrlManager.GetImagesPath("bg/xunbao_bg2.jpg"), 296, -228, 534, 438);
        bg1.depth = this.abu.depth + 1;

        // 一次抽奖按钮
        this.oneLottery = UICreate.createButton(bg1.gameObject, LanUtil.getValue(231011), -90, -190, 154, 56, 25);
        this.oneLottery.onClick = this.OneLotteryClick;
        this.oneLottery.setSize(115, 45);
        this.oneLottery.styleName = "ButtonCheng";
        this.oneLottery.effectStyle(UILabel.Effect.Outline, Color.black);

        // 十次抽奖
        this.tenLottery = UICreate.createButton(bg1.gameObject, LanUtil.getValue(231012), 90, -190, 154, 56, 25);
        this.tenLottery.SetStyleName("ButtonOrange");
        this.tenLottery.onClick = this.TenLotteryClick;
        this.tenLottery.setSize(115, 45);
        // The finger guide effect appears only when isCopyChargeEnter is set. The first ten-draw
        // click destroys it, and destroy clears the flag.
        if (GameCopyManager.getInstance().isCopyChargeEnter)
        {
            this.effFinger = UICreate.createEffect(this.tenLottery.gameObject, UrlManager.ModelPath("GUI_xinshou_zhiyin", "effects"), 0, 0, 0, OnLoadEffFinish, true);
        }
        GameObject mGo1 = UICreate.createGameObject(bg1.gameObject, -91, -150, 0);
		// costVo has to be assigned here because mIcon.Url on the next lines reads costVo.url.
		costVo = MoreUtil.getVoById(costItemID);
        UIAtlasImage mIcon = UICreate.createUIAtlasImage(mGo1.gameObject, "", -23, 0, 37, 37);
        mIcon.Url = costVo.url;

        // Starts empty. SetUIData and UpdateMoney later write the single-draw cost or the
        // free-draw text.
        this.oneGold = UICreate.createLabel(mIcon.gameObject, "", 0, 0, 100, 30, 25);
        this.oneGold.pivot = UIWidget.Pivot.Left;
        this.oneGold.transform.localPosition = new Vector2(25, 0);
        this.oneGold.effectStyle = UILabel.Effect.None;

        GameObject mGo12 = UICreate.createGameObject(bg1.gameObject, 91, -150, 0);
        UIAtlasImage mIcon2 = UICreate.createUIAtlasImage(mGo12, "", -23, 0, 37, 37);
        mIcon2.Url = costVo.url;

        this.tenGold = UICreate.createLabel(mIcon2.gameObject, "", 0, 0, 100, 30, 25);
        this.tenGold.pivot = UIWidget.Pivot.Left;
        this.tenGold.transform.localPosition = new Vector2(25, 0);
        this.tenGold.effectStyle = UILabel.Effect.None;



        // 抽奖积分
        UISprite boardBg2 = UICreate.createUISprite(content, "board2", 170, -468);
        boardBg2.SetDimensions(165, 31);
        UISprite iconScore = UICreate.createUISprite(boardBg2.gameObject, "money_4", -80, 0);
        iconScore.depth = boardBg2.depth + 1;
        iconScore.SetDimensions(35, 32);
        // Shows "0" until SetUIData writes cjInfo.score.
        scoreTxt = UICreate.createLabelType(boardBg2.gameObject, "0", 124, 4, 0, 1, 1, 25);
        scoreTxt.pivot = UIWidget.Pivot.Center;
        scoreTxt.gameObject.transform.localPosition = new Vector2(4, 0);
        scoreTxt.depth = boardBg2.depth + 1;
        scoreTxt.effectStyle = UILabel.Effect.None;

        // 我拥有的抽奖币
        UISprite boardBg3 = UICreate.createUISprite(content, "board2", 410, -468);
        boardBg3.SetDimensions(165, 31);

        UIAtlasImage iconGold = UICreate.createUIAtlasImage(boardBg3.gameObject, UrlManager.ModuleAtlasPath("daoju2", costItemID), -85, 0, 40, 47);
        iconGold.setDepth(boardBg2.depth + 1);

        this.moneyTxt = UICreate.createLabelType(boardBg3.gameObject, "0", 124, 4, 0, 1, 1, 25);
        this.moneyTxt.pivot = UIWidget.Pivot.Center;
        moneyTxt.gameObject.transform.localPosition = new Vector2(4, 0);
        moneyTxt.depth = boardBg2.depth + 1;
        moneyTxt.effectStyle = UILabel.Effect.None;



		GameObject cjGO = UICreate.createGameObject(content, 715, -230, 0);

		// Both tab sprites get a BoxCollider sized to their dimensions so UIEventListener receives
		// clicks on them.
		serverMsgBtn = UICreate.createUISprite(cjGO, "btn10", -80, 195, null, MyUISettings.atlas2); // 全服消息
        serverMsgBtn.SetDimensions(142, 50);
		serverMsgBtn.gameObject.AddComponent<BoxCollider>().size = new Vector2(serverMsgBtn.width, serverMsgBtn.height);
        UIEventListener.Get(serverMsgBtn.gameObject).onClick = ShowServerMsg;

        // The text comes from a nested lookup: the value returned for 310809 is used as the key of
        // a second lookup.
        UILabel serverMsgNameTxt = UICreate.createLabel (serverMsgBtn.gameObject, LanUtil.getValue (LanUtil.getValue(310809)), 7, 0, 100, 30, 25);
		serverMsgNameTxt.name = "BtnTxt";
        serverMsgNameTxt.effectStyle = UILabel.Effect.None;
        serverMsgNameTxt.pivot = UIWidget.Pivot.Center;
        serverMsgNameTxt.transform.localPosition = new Vector3(10, 0, 0);
        // This colour matches the active-tab colour in ChangeTabBtn, so the server tab starts out
        // active, in step with showType 0.
        serverMsgNameTxt.color = new Color(60/255f, 100/255f, 110/255f, 1);
		
		myMsgBtn = UICreate.createUISprite(cjGO, "btn9", 64, 195, null, MyUISettings.atlas2); // 我的消息
		// The sprite is mirrored on Y. The label below is mirrored back at 174 so its text still
		// reads correctly.
		myMsgBtn.transform.localEulerAngles = new Vector3(0, 180, 0);
        myMsgBtn.SetDimensions(135, 50);
		myMsgBtn.gameObject.AddComponent<BoxCollider>().size = new Vector2(myMsgBtn.width, myMsgBtn.height);
        UIEventListener.Get(myMsgBtn.gameObject).onClick = ShowMyMsg;

        UILabel myMsgNameTxt = UICreate.createLabelType(myMsgBtn.gameObject, LanUtil.getValue(LanUtil.getValue(310810)), 127, 7, 0, 1, 1, 25);
		myMsgNameTxt.name = "BtnTxt";
        myMsgNameTxt.transform.localEulerAngles = new Vector3(0, 180, 0);
        myMsgNameTxt.color = new Color(255 / 255f, 145 / 255f, 65 / 255f, 1);
        myMsgNameTxt.effectStyle = UILabel.Effect.None;
        myMsgNameTxt.pivot = UIWidget.Pivot.Center;
        myMsgNameTxt.transform.localPosition = new Vector3(10, 0, 0);
        // This last colour assignment wins; it is the inactive-tab grey used in ChangeTabBtn.
        myMsgNameTxt.color = new Color(130 / 255f, 130 / 255f, 130 / 255f, 1);



        // The preview equipment list is chosen by career key "ZhiYe"+career. The list is scanned
        // from the end, and the loop takes the last entry in list order whose "lv" is at most the
        // player level. Example: entries with lv 1, 30, 60 and player level 45 fail at 60, match
        // at 30, and stop.
        var MsgArr = JsonUtil.getMiniObject(activityData, "nonsuchItems") as Dictionary<string, object>;
        var copyArr = JsonUtil.getMiniObject(MsgArr, "ZhiYe" + PlayerData.getInstance().data.career.ToString()) as List<object>;
        var works = new List<ToolVO>();
        for (int i = copyArr.Count - 1; i >= 0; i--)
        {
			if (PlayerData.getInstance().data.lvl >= JsonUtil.getInt(copyArr[i], "lv"))
            {
                var tmp = JsonUtil.getMiniObject(copyArr[i], "equips") as List<object>;
                for (int j = 0; j < tmp.Count; j++)
                {
                    // Entries added here may be null. The cell loop checks for null and leaves
                    // such a cell empty.
                    works.Add(PackListUtil.getInstance().getVoInBag (tmp[j].ToString(), false));
                   
                }
                break;
            }
        }


        // 消息滚动条
		this.cjMsgScroll = new DragList (cjGO, new Vector4(0, -180, 270, 380), DragList.Horizontal, "dragList");
		cjMsgScroll.setLocation (0, 155,0);
		cjMsgScroll.depth = getParentDepth()+1;
		
		// MsgGo is the parent of all message labels. SetAffiche later gives it the collider and
		// drag component.
		MsgGo = UICreate.createGameObject(cjMsgScroll.myDragScrollList, 0, 0, 0);
        MsgGo.name = "MsgParent";

     
        for (int i = 0; i < works.Count; i++)
        {
            GameObject cloneGo;

            // Cell layout by index. Cells 0-1 form a centre pair at y 45 (x -74, 74) with an
            // effect. Cells 2-6 form the top row at y 160 from x -224 in steps of 112. Cells 7-8
            // sit at y 45 (x -225, 225). Cells 9 and up form the bottom row at y -67. Example: i=8
            // gives x = -225 + 450 = 225.
            if (i >= 9) {
                cloneGo = UICreate.createGameObject(bg1.gameObject, -224 + 112 * (i - 9), -67, 0);
            }else if(i >= 7){
				cloneGo = UICreate.createGameObject(bg1.gameObject, -225 + 450 * (i - 7), 45, 0);

			}
			else if(i >= 2){
				cloneGo = UICreate.createGameObject(bg1.gameObject, -224 + 112 * (i - 2), 160, 0);
			}
			else{
				cloneGo = UICreate.createGameObject(bg1.gameObject, -74 + 148 * i, 45, 0);
				// effectGo is overwritten on each pass, so only the effect of the last cell in
				// this branch stays referenced.
				effectGo = UICreate.createEffect(cloneGo, UrlManager.ModelPath("GUI_bag", "effects/mainUI"),0,0,0, OnLoadEffFinish, true).gameObject;
			}
            cloneGo.name = "ReadEquip";
            PackImage mPackImage = UICreate.createGameObject(cloneGo, 0, 0, 0).AddComponent<PackImage>();
            if (works[i]!=null)
            {
                // The item id becomes the object name because openDetail rebuilds the item from
                // go.name.
                cloneGo.name = works[i].id;
                mPackImage.showItemCount = false;
                mPackImage.Value = works[i];
                mPackImage.cellType = PackConfig.cellClickType.NONE;
                mPackImage.onClick = openDetail;
                mPackImage.gameObject.name = works[i].id;

            }

			// Every cell except the first two centre ones is drawn at 0.8 scale.
			if (i >= 2) { 
				cloneGo.transform.localScale = new Vector3(.8f, .8f, .8f);

			}
			
        }
		

		 // 抽奖仓库
        Button warehouseBtn = UICreate.createButton(content, LanUtil.getValue(231013), 610, -483, 154, 56, 28);
        warehouseBtn.onClick = OpenLotteryWarehouse;
        warehouseBtn.styleName = "ButtonCheng";

        // 抽奖兑换
        Button exchangeButton = UICreate.createButton(content, LanUtil.getValue(231002), 780, -483, 154, 56, 28);
        exchangeButton.onClick = OpenCreditsShop;
        exchangeButton.styleName = "ButtonOrange";
		
			 //发送装备抽奖请求
		AppFacade.getInstance().SendNotification("sGetEquipAward");


       // TreasureMsg shows the free-draw status. SetUIData and UpdateTime overwrite its text.
       TreasureMsg = UICreate.createLabelType(this.content, LanUtil.getValue(231018), 101, 75, -498, 1, 1, 20);
        TreasureMsg.depth = boardBg.depth + 3;
        TreasureMsg.pivot = UIWidget.Pivot.Left;
        TreasureMsg.transform.localPosition = new Vector3(75, -498, 0);

        // 右下角的活动说明
        UICreate.createCustomInlayButton(content, "MsgBtn", "yiwen", "yiwen", "", 48, -483, ShpwMsgWindow, "MyUISettings", false).depth = abu.depth + 1;
       
    }


    void ShpwMsgWindow(GameObject go)
    {
        // Opens the activity help popup through the generic "menuOpen" notification.
        SystemMsgData data = new SystemMsgData(LanUtil.getValue(231024), "", "SubWindowActvity", 580, 363, 0);
        AppFacade.getInstance().SendNotification("menuOpen",  new ModuleParam("SystemMsgWindow", 0, 0, null, data));
    }
	
	#region 嵌套功能函数

	 /// <summary>
	 /// Ignores a click on the already active personal tab. Otherwise it restyles the tabs and
	 /// requests the personal message list.
	 /// </summary>
	 void ShowMyMsg(GameObject go)
     {
		if (showType == 1) {
			return;
		}
		
		ChangeTabBtn(1);
		AppFacade.getInstance().SendNotification("sEquipCJPerson");
	}

	/// <summary>
	/// Type 0 selects the server tab and any other value selects the personal tab. A repeat of the
	/// current type returns early. The active tab gets sprite "btn10" and the teal label, and the
	/// other gets "btn9" and grey. GetComponentInChildren finds the first UILabel under each tab.
	/// </summary>
	public void ChangeTabBtn(int type){
		if (type == 0) {
			if (showType == 0) {
				return;
			}
			showType = 0;

			// 切换按钮的显示
            serverMsgBtn.spriteName = "btn10";
			serverMsgBtn.transform.GetComponentInChildren<UILabel>().color = new Color(60/255f, 100/255f, 110/255f, 1);
			
			myMsgBtn.spriteName = "btn9";
			myMsgBtn.transform.GetComponentInChildren<UILabel>().color = new Color(130 / 255f, 130 / 255f, 130 / 255f, 1);
		
			
		}else{
			if (showType == 1) {
				return;
			}

			showType = 1;

			// 切换按钮的显示
			serverMsgBtn.spriteName = "btn9";
			serverMsgBtn.transform.GetComponentInChildren<UILabel>().color = new Color(130 / 255f, 130 / 255f, 130 / 255f, 1);
			
			myMsgBtn.spriteName = "btn10";
			myMsgBtn.transform.GetComponentInChildren<UILabel>().color = new Color(60/255f, 100/255f, 110/255f, 1);
		}
		
	}

     /// <summary>
     /// Mirror of ShowMyMsg for the server tab, requesting the server-wide message list.
     /// </summary>
     void ShowServerMsg(GameObject go)
     {
		if (showType == 0) {
			return;
		}
		ChangeTabBtn(0);
		AppFacade.getInstance().SendNotification("sGetEquipCJAffiche");
		
	}

    #endregion


     void openDetail(GameObject go)
     {
        ToolVO vo;
        // Cell names are item ids. Ids starting with "314" are resolved through FashionManager and
        // all others through MoreUtil.PackVo. The name needs at least three characters for
        // Substring.
        if(go.name.Substring(0,3) == "314" )
        {
            vo = FashionManager.GetInstance().ReturnFashionVo(go.name);
        }
        else
        {
            vo = MoreUtil.PackVo(go.name);
        }
        ItemDetailUtil.openDetail(PackConfig.cellClickType.READ_EQUIP, vo);

    
    }



	protected override void OnUpdate()
    {
        base.OnUpdate();
    }

    public void SetUIData(object data)
    {
        // Stored statically so UpdateTime, the money methods and the draw handlers can read it.
        cjInfo = data as msg.EquipCJInfo;
        
        // freeTm is compared with getNowTick()/1000, giving the remaining wait to the free draw.
        // UpdateTime then counts it down by 1 per second. Example: freeTm 1000100 and a tick of
        // 1000000000 give 100.
        freeTime = (long)cjInfo.freeTm - TimeUtil.getNowTick() / 1000;

        // Free draw is available. The countdown stops, the status and single-cost labels show
        // free-draw text, and a red-dot sprite goes on the single-draw button.
        if (freeTime <= 0) {
            base.CancelInvoke("UpdateTime");
            TreasureMsg.text = LanUtil.getValue(231019);
			oneGold.text = LanUtil.getValue(231021);
			UISprite ss = UICreate.createUISprite (oneLottery.gameObject, "hongdian", 55, 15);
			ss.depth = 2;

            // The free-draw effect is created once and then only toggled, here and in the else
            // branch.
            if (freeEffect == null)
            {
                freeEffect = UICreate.createEffect(oneLottery.gameObject, UrlManager.ModelPath("GUI_anTY", "effects/mainUI"), 0, 0, 0, OnLoadEffFinish, true);
                freeEffect.transform.localScale = new Vector3(0.74f, 0.8f, 1);
            }
            else
            {
                freeEffect.gameObject.SetActive(true);
            }
		} else {
            if (freeEffect != null)
            {
                freeEffect.gameObject.SetActive(false);
            }
            // Cancelling before InvokeRepeating keeps repeated SetUIData calls from stacking
            // several countdown timers.
            base.CancelInvoke("UpdateTime");
            InvokeRepeating("UpdateTime", 1f, 1f);

            // The "[ff0000]" NGUI colour tag turns the cost red when the bag holds fewer cost
            // items than one draw needs.
            if (PackListUtil.getInstance().getDragInfoVO(cjInfo.propItemId.ToString(), true).counts < cjInfo.onceProp){
				oneGold.text = "[ff0000]"+cjInfo.onceProp;
			}
			else{
				oneGold.text = cjInfo.onceProp.ToString ();
			}
        }

		
		// The ten-draw cost label is refreshed whether or not the free draw is available.
		if (PackListUtil.getInstance().getDragInfoVO(cjInfo.propItemId.ToString(), true).counts < cjInfo.tenTimesProp){
			tenGold.text = "[ff0000]"+cjInfo.tenTimesProp;
		}
		else{
			tenGold.text = cjInfo.tenTimesProp.ToString ();
		}

        scoreTxt.text = cjInfo.score.ToString();

        moneyTxt.text = PackListUtil.getInstance().getDragInfoVO(cjInfo.propItemId.ToString(), true).counts.ToString();


		// A static copy of the score that other code can read without the window.
		cjScoreTotle = cjInfo.score;

        // showEffect is a one-shot static flag. The guide effect goes on the single button when
        // the draw is free and on the ten button otherwise. The flag is cleared so later refreshes
        // don't add another effect.
        if(showEffect)
        {
            if(freeTime <= 0)
            {
                 effect = UICreate.createEffect(oneLottery.gameObject, UrlManager.ModelPath("GUI_xinshou_zhiyin", "effects"), 0, 0, 0, setRenderQ, true);
            }
            else
            {
                effect = UICreate.createEffect(tenLottery.gameObject, UrlManager.ModelPath("GUI_xinshou_zhiyin", "effects"), 0, 0, 0, setRenderQ, true);
            }
            
            showEffect = false;
        }

	}

	private UIEffect freeEffect;
    
	private long freeTime;

	/// <summary>
	/// Runs every second. When the count reaches zero, it calls SetUIData(cjInfo), which recomputes
	/// freeTime from freeTm and the clock, switches to the free state and cancels this timer.
	/// </summary>
	private void UpdateTime()
	{
		freeTime--;
		if (freeTime <= 0) {
			SetUIData(cjInfo);
			return;
		}
		TreasureMsg.text = "[3c646e]"+TreasureUtil.GetTimeTxt(freeTime)+LanUtil.getValue(231020)+"[-]";
	}

	/// <summary>
	/// Refreshes only the owned-count label from the bag.
	/// </summary>
	public void UpdateMoneyText()
	{
		moneyTxt.text = PackListUtil.getInstance().getDragInfoVO(cjInfo.propItemId.ToString(), true).counts.ToString ();
	}

	/// <summary>
	/// Recolours both cost labels against the current bag count, using the same rule as SetUIData.
	/// </summary>
	public void UpdateMoney()
	{
		if (PackListUtil.getInstance().getDragInfoVO(cjInfo.propItemId.ToString(), true).counts < cjInfo.onceProp){
			oneGold.text = "[ff0000]"+cjInfo.onceProp.ToString ();
		}
		else{
			oneGold.text = cjInfo.onceProp.ToString ();
		}
		
		
		if (PackListUtil.getInstance().getDragInfoVO(cjInfo.propItemId.ToString(), true).counts < cjInfo.tenTimesProp)
		{
			tenGold.text = "[ff0000]"+cjInfo.tenTimesProp;
		}
		else{
			tenGold.text = cjInfo.tenTimesProp.ToString ();
		}
	}
    /// <summary>
    /// Forwards data to CreditsShopWindow.instance, so that window must already exist.
    /// </summary>
    public void SetCreditsShopData(object data)
    {
        CreditsShopWindow.instance.SetData(data);
    }

	/// <summary>
	/// data's string form is parsed with int.Parse as the tab type (0 for server, otherwise
	/// personal). The tabs are switched, old labels destroyed, and scroll position and clipping
	/// reset before the labels are rebuilt.
	/// </summary>
	public void SetAffiche(object data){
		PlayerCJMsg playerMsg = PlayerCJMsg.getInstance();

		int type1 = int.Parse(data.ToString ());
		this.ChangeTabBtn(type1);
        for (int i = 0; i < afficheGo.Count; i++)
        {

            Destroy(afficheGo[i]);
        }
        afficheGo.Clear();

		int y = 0;
		int iy = 0;
		cjMsgScroll.myDragScrollList.transform.localPosition = Vector2.zero;
        cjMsgScroll.uiPanel.clipOffset = Vector2.zero;
        cjMsgScroll.uiPanel.baseClipRegion = new Vector4(0, -180, 270, 380);
		if (type1 == 0) {
			for (int i = 0; i < playerMsg.cjMsg_server.Count; i++) {
                string _str = "[007819]" + playerMsg.cjMsg_server[i].playerName + "[-]" +"[3c646e]"+ LanUtil.getValue(231014) + "[" + playerMsg.cjMsg_server[i].equipName + "][-]";
                UILabel label = UICreate.createLabelType(MsgGo, _str, 101, 0, 0, 1, 1, 20);
                label.overflowMethod = UILabel.Overflow.ResizeHeight;
                label.effectStyle = UILabel.Effect.None;
                label.MakePixelPerfect();
                label.depth = 0;
                label.width = 264;
				label.pivot = UIWidget.Pivot.TopLeft;
                label.spacingY = 5;

                // y drops by each label's height plus 15, and every label is shifted a further
                // i*10 while iy sums those shifts. Example: two 20-high labels land at 0 and -45,
                // ending with y = -70 and iy = 10.
                iy += i * 10;
                label.transform.localPosition = new Vector2(-130, y - i * 10);

                // A divider line sits 15 units under each label's bottom edge.
                UISprite sprite = UICreate.createUISprite(label.gameObject, "Line", 130, -label.height - 15, null, null);
                sprite.depth = 1;
                sprite.SetDimensions(260, 3);

                y -= label.height + 15;
                afficheGo.Add(label.gameObject);
			}
		} else {
			
			for (int i = 0; i < playerMsg.cjMsg_my.Count; i++) {
				

                // Personal entries use the player's own nickname instead of a name stored in the
                // message.
                string str = "[007819]" + PlayerData.getInstance().data.nickname + "[-]" + "[3c646e]" + LanUtil.getValue(231014) + "[" + playerMsg.cjMsg_my[i].equipName + "][-]";
                    UILabel label = UICreate.createLabel(MsgGo, str, 0, 0, 100, 30, 20);
                label.overflowMethod = UILabel.Overflow.ResizeHeight;
                label.effectStyle = UILabel.Effect.None;
                label.MakePixelPerfect();
                label.depth = 0;
                label.width = 264;
				label.pivot = UIWidget.Pivot.TopLeft;
                label.spacingY = 5;

                iy += i * 10;
                label.transform.localPosition = new Vector2(-130, y - i * 10);

                UISprite sprite = UICreate.createUISprite(label.gameObject, "Line", 130, -label.height - 15, null, null);
                sprite.depth = 1;
                sprite.SetDimensions(260, 3);

                y -= label.height + 15;
                afficheGo.Add(label.gameObject);
			}
		}

        // The collider is reused and resized to cover every label: height |y|+iy, centred halfway
        // down. UIDragPanelContents is added once so dragging over the text scrolls the list.
        BoxCollider box = MsgGo.GetComponent<BoxCollider>();
        if (box == null)
        {
            box = MsgGo.AddComponent<BoxCollider>();
        }
        box.size = new Vector2(264, Math.Abs(y) + iy);
        box.center = new Vector2(0, -(Math.Abs(y) + iy) / 2);
        if (MsgGo.GetComponent<UIDragPanelContents>() == null)
        {
            MsgGo.gameObject.AddComponent<UIDragPanelContents>();
        }
	}

	private TreasureGiveEquipView view;
	/// <summary>
	/// Passes the draw results to the TreasureGiveEquipView singleton, fetched on first use.
	/// </summary>
	public void SetLotteryData(object data){
		msg.EquipCJList cj = data as msg.EquipCJList;
		if (view == null) {
			view = TreasureGiveEquipView.getInstance();
		}
		view.SetData (cj);
	}

	public void SetEquipAwardBagData(){
		lotteryWarehouseWindow.instance.setData();
	}

    /// <summary>
    /// Shows a centred float message and then refreshes the credits display of the open
    /// CreditsShopWindow.
    /// </summary>
    public void ScoreExchange(){
		FloatTextControl.addCenterMulti(LanUtil.getValue(231015));
		CreditsShopWindow.instance.SetCredits();
	}
	
    UIEffect effect;

	/// <summary>
    /// 十次抽奖
    /// </summary>
    void TenLotteryClick(GameObject go)
    {
        if (effect != null)
        {
            Destroy(effect.gameObject);
        }
        if(effFinger!=null)
        {
            Destroy(effFinger.gameObject);
            effFinger = null;
        }

        if (PackListUtil.getInstance().getDragInfoVO(cjInfo.propItemId.ToString(), true).counts >= cjInfo.tenTimesProp)
        {

            // 神器寻宝10连抽
            AppFacade.getInstance().SendNotification("EquipTenLottery");
        }
        else
        {
            var config = new List<object>();
            config.Add("10");
            config.Add(costItemID);
            AppFacade.getInstance().SendNotification("menuOpen", 
                new ModuleParam("QuickBuyWindow", 0, 0, null, config));
            MallConfig.type = 10;
        }
    }
	/// <summary>
	/// Follows the same path as TenLotteryClick but takes no GameObject and leaves MallConfig.type
	/// unchanged.
	/// </summary>
	public void  BuyTenLottery(){

		if (effect != null)
		{
			Destroy(effect.gameObject);
		}
		if(effFinger!=null)
		{
			Destroy(effFinger.gameObject);
			effFinger = null;
		}
		
		if (PackListUtil.getInstance().getDragInfoVO(cjInfo.propItemId.ToString(), true).counts >= cjInfo.tenTimesProp)
		{
			
			// 神器寻宝10连抽
			AppFacade.getInstance().SendNotification("EquipTenLottery");
		}
		else
		{
			var config = new List<object>();
			config.Add("10");
			config.Add(costItemID);
			AppFacade.getInstance().SendNotification("menuOpen", 
			                                         new ModuleParam("QuickBuyWindow", 0, 0, null, config));
		}
	}

    /// <summary>
    /// 一次抽奖
    /// </summary>
    void OneLotteryClick(GameObject go)
    {
        if (effect != null)
        {
            Destroy(effect.gameObject);
        }

        if(oneLottery.transform.FindChild("hongdian") != null)
        {
            oneLottery.transform.FindChild("hongdian").gameObject.SetActive(false);
        }

        if (freeTime <= 0)
        {
            // 抽奖
            AppFacade.getInstance().SendNotification("EquipOneLottery");
        }
		else if (PackListUtil.getInstance().getDragInfoVO(cjInfo.propItemId.ToString(), true).counts >= cjInfo.onceProp)
		{
			
			// 抽奖
			AppFacade.getInstance().SendNotification("EquipOneLottery");
		}
        else
        {
            // 打开商城的快速购买
            AppFacade.getInstance().SendNotification("menuOpen", 
                new ModuleParam("QuickBuyWindow", 0, 0, null, costItemID));
            MallConfig.type = 1;
        }
    }
	/// <summary>
	/// Follows the same checks and notifications as OneLotteryClick but is callable without a
	/// GameObject.
	/// </summary>
	public void BuyOneLottery(){
		if (effect != null)
		{
			Destroy(effect.gameObject);
		}
		
		if (oneLottery.transform.FindChild("hongdian") != null)
		{
			oneLottery.transform.FindChild("hongdian").gameObject.SetActive(false);
		}
		
		if (freeTime <= 0)
		{
			// 抽奖
			AppFacade.getInstance().SendNotification("EquipOneLottery");
		}
		else if (PackListUtil.getInstance().getDragInfoVO(cjInfo.propItemId.ToString(), true).counts >= cjInfo.onceProp)
		{
			
			// 抽奖
			AppFacade.getInstance().SendNotification("EquipOneLottery");
		}
		else
		{
			// 打开商城的快速购买
			AppFacade.getInstance().SendNotification("menuOpen", 
			                                         new ModuleParam("QuickBuyWindow", 0, 0, null, costItemID));
			MallConfig.type = 1;
		}
	}
	
    /// <summary>
    /// 打开积分兑换窗口
    /// </summary>
    void OpenCreditsShop(GameObject go)
    {
        AppFacade.getInstance().SendNotification("menuOpen", new ModuleParam("CreditsShopWindow", 0, 0, null, null));
    }

    /// <summary>
    /// 打开抽奖仓库窗口
    /// </summary>
    void OpenLotteryWarehouse(GameObject go)
    {
        AppFacade.getInstance().SendNotification("menuOpen", new ModuleParam("lotteryWarehouseWindow", 0, 0, null, null));
    }

    /// <summary>
    /// A static flag set outside this window and read once in SetUIData. destroy resets it.
    /// </summary>
    public static bool showEffect = false;

    protected override void OnLaterStart()
    {
        base.OnLaterStart();
        // The title uses the same nested lookup as the tab labels. The popup render-queue ceiling
        // then takes the message panel's starting queue.
        this.ChangeSprTitleTxt(LanUtil.getValue(LanUtil.getValue(310811)));
        Popup.SetMaxRenderQ(cjMsgScroll.uiPanel.startingRenderQueue);
    }

    void setRenderQ(GameObject go)
    {
        // The guide effect gets a fixed absolute render queue rather than one relative to the
        // panel, as OnLoadEffFinish uses.
        EffectUtil.SetRenderQueue(go.transform, 4910);
    }

    public override void destroy()
    {
        // Clears the mediator and both flags, so the next opening starts without the finger or
        // guide effects.
        AppFacade.getInstance().RemoveMediator(mediator.MediatorName);
        GameCopyManager.getInstance().isCopyChargeEnter = false;
        EquipTreasureWindow.showEffect = false;
        base.destroy();
    }
}
