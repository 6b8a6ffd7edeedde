/*
 * Builds and runs a lottery activity window. OnStart registers a mediator and calls initUI, which
 * creates the widgets and then calls initdata to fill them from ActivityManager's activity config
 * and player progress. A one-second Gettime countdown sets isOpen, and isOpen gates the free, paid
 * and auto draw buttons. Draws are requested by sending "freeJianbao" or "goldJianbao"
 * notifications. ToUpdatadata refreshes progress, free-draw state and the winners text, and
 * is_getTop stops auto drawing and hands the top prize to goldLottorewardView. freeneedGold,
 * isOpen and ActivityManager.autoState are shared across these handlers.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using AssemblyCSharp;
using msg;

public class goldLottoWindow : ActvityBaseWindow
{
	/// <summary>
	/// Registered in OnStart and removed by name in destroy, so the two calls must stay paired.
	/// </summary>
	private goldLottoMediator mediator;
	
	private Button autoLottoBtn;
	private CustomInlayButton freeLottoBtn;
	private CustomInlayButton goldLottoBtn;
	private UILabel Timelabel;
	private UILabel freeTips;
	private UILabel tips;
	private UILabel progressLab;

	/// <summary>
	/// Seconds left until the activity's closeTm, counted down once per Gettime tick; isOpen is
	/// derived from it.
	/// </summary>
	private long time;
	
	private DragList itemdragList;
	private DragList NamedragList;
	/// <summary>
	/// Holds TopPrizeValue entries as object; SetAffiche and OnUpdate use its Count to lay out and
	/// scroll the winners label.
	/// </summary>
	private List<object> Namelist = new List<object>();
	
	/// <summary>
	/// Price of one paid draw, taken from temp.gold and checked with MoneyConfig.isEnoughMoney
	/// before every paid or auto draw.
	/// </summary>
	private int needmoney;

	/// <summary>
	/// Stays false until the first Gettime tick, so any draw pressed before initdata starts the
	/// timer is reported as closed.
	/// </summary>
	private bool isOpen = false;
	
	private PackImage bigreward;
	private UILabel valuelabel;

	private UIAtlasUIFilledSprite Progres;

	public UIEffect Effect1;
	
	/// <summary>
	/// Set to true only in SetAffiche, when there are more than three winners, and never set back
	/// to false in this class.
	/// </summary>
	private bool StartCJ = false;
	
	protected UILabel goldTxt;
	protected UILabel goldNum;
	
	protected UILabel freeGoldTxt;
	protected UILabel freeGoldNum;

	protected UILabel freegoldtips;
	
	/// <summary>
	/// Gold still to spend before the free draw unlocks: freeGold minus curGold. Zero or less means
	/// the free draw is available; freeGold 500 and curGold 320 give 180, which is shown on the
	/// free button.
	/// </summary>
	private int freeneedGold;
	protected UISprite moneyImg;
	protected UISprite freeMoneyImg;
	
	private ToolVO ToolVo;
	
	private UILabel lab;
	/// <summary>
	/// Static handle to the live window, set in OnStart and cleared in destroy.
	/// </summary>
	public static goldLottoWindow _goldLottoWindow;

	private DragList dragList;
	private LuaActvityButtonList buttonList;
	private UIEffect effect;
	private goldLottorewardView view;
	
	protected override void OnStart()
	{
		// The static handle is set before any UI is built.
		_goldLottoWindow = this;
		gameObject.name = "goldLottoWindow";
		mediator = new goldLottoMediator(this);
		AppFacade.getInstance().RegisterMediator(mediator);
		styleName = styleType;
		setSize(1000,570);
		initUI();	
	}
	public void initUI()
	{	//标题
		titleRes = LanUtil.getValue(LanUtil.getValue(310140));
		
		//标签
		var toplab = new GameObject("ButtonList");
		buttonList = toplab.AddComponent<LuaActvityButtonList>();
		toplab.layer = content.layer;
		toplab.transform.parent = content.transform;
		buttonList.setType(5, "goldLottoWindow", "");
		
		//载入背景
		UISprite boardbg = UICreate.createUISprite(content, "board2_cheng", 613, -234);
		boardbg.depth = bg.depth+1;
		boardbg.SetDimensions(736, 442);

		Image bgImage = UICreate.createImage(gameObject, UrlManager.GetImagesPath("bg/Jianbao_bg.png"), 613 , -305, 732, 440);
		bgImage.setEnable(false,false);
		///规则
		UISprite contentbg = UICreate.createUISprite(gameObject, "board1", 127 , -105);
		contentbg.SetDimensions(237, 40);
		UILabel titlelab = UICreate.createLabel(contentbg.gameObject, LanUtil.getValue(276001), 0,0,100,30,20);
		titlelab.depth = 2;
		titlelab.name = "titlelab";
		titlelab.fontSize = 22;
		titlelab.pivot =UIWidget.Pivot.Center;
        titlelab.transform.localPosition= new Vector3(0, 0);
        contentbg.depth = 1;
		//九宫格
		UISprite board2 = UICreate.createUISprite(gameObject, "board2", 491 , -306);
		board2.SetDimensions(968, 442);
        UISprite lab2 = UICreate.createUISprite(gameObject, "xyjb_zi", 318 , -407);
		lab2.SetDimensions(90, 33);
		lab2.depth = 3;
		//时间文本
		UISprite timebg = UICreate.createUISprite(content, "yiwen", 37 , -488, yiwenonclik, null);
		timebg.depth = 1;
		//倒计时
		Timelabel = UICreate.createLabelType(timebg.gameObject,LanUtil.getValue(276009),107,20,0,1,1,20);
		Timelabel.depth = 2;
		Timelabel.name = "djsLab";
		Timelabel.fontSize = 22;
		Timelabel.transform.localPosition= new Vector3(227, 0);

		
		freeTips = UICreate.createLabel(gameObject, LanUtil.getValue(276006), 0, 0, 100, 30, 20);
		freeTips.depth = 2;
		freeTips.name = "freeTips";
		freeTips.transform.localPosition= new Vector3(369, -370);

		progressLab = UICreate.createLabelType(gameObject, "", 107,0, 0, 1,1,20);
		progressLab.depth = 3;
		progressLab.name = "progressLab";
		progressLab.pivot =UIWidget.Pivot.Center;
		progressLab.transform.localPosition= new Vector3(369+211, -408);
		
		// initdata renames this object to the prize's item id, and onAllClick reads that name back
		// to look the item up.
		bigreward = UICreate.createGameObject(gameObject,369+213,-147,0).AddComponent<PackImage>();
		bigreward.setPackImageDepth(3);
	    bigreward.setSize(70, 70);
		bigreward.setFrameSize(82, 82);
	    bigreward.onClick = onAllClick;
		
		valuelabel = UICreate.createLabelType(content, "", 101020,-96,40, 1, 1, 20);
		valuelabel.pivot= UIWidget.Pivot.Left;
		valuelabel.depth = 3;
		valuelabel.effectStyle = UILabel.Effect.Outline;
		
		// Both draw buttons share OneBtnClick, which switches on the GameObject name, so the names
		// "freeLottoBtn" and "goldLottoBtn" must match its case labels.
		freeLottoBtn = UICreate.createCustomInlayButton(gameObject,"freeLottoBtn", "btn3", "btn3", "", 434 , -488, OneBtnClick,"MyUISettings",false);
		freeLottoBtn.setSize(150, 56);
		freeLottoBtn.setDepth(1);
		freeGoldTxt = UICreate.createLabel(freeLottoBtn.gameObject, LanUtil.getValue(276002), 0, 0, 100, 30, 25);
		freeGoldTxt.pivot = UIWidget.Pivot.Center;
		freeGoldTxt.transform.localPosition = new Vector2(0,0);
		freeGoldTxt.depth = 2;
		freegoldtips = UICreate.createLabel(freeLottoBtn.gameObject, LanUtil.getValue(276004), 0, 0, 100, 30, 20);
		freegoldtips.transform.localPosition = new Vector2(-72, 44);
		freegoldtips.depth = 2;
		freeMoneyImg = UICreate.createUISprite(freeLottoBtn.gameObject, "money_3", 24, 44);
        freeMoneyImg.SetDimensions(37, 26);
		freeMoneyImg.depth = 2;
		freeGoldNum = UICreate.createLabel(freeLottoBtn.gameObject, "", 0, 0, 100, 50, 22);
        freeGoldNum.transform.localPosition = new Vector2(40, 44);
		freeGoldNum.depth = 2;
		
		goldLottoBtn = UICreate.createCustomInlayButton(gameObject,"goldLottoBtn", "btn3", "btn3", "", 816, -488, OneBtnClick,"MyUISettings",false);
		goldLottoBtn.setSize(150, 56);
		goldLottoBtn.setDepth(1);
		goldTxt = UICreate.createLabel(goldLottoBtn.gameObject, LanUtil.getValue(276003), 0, 0, 100, 30, 25);
		goldTxt.pivot = UIWidget.Pivot.Center;
		goldTxt.transform.localPosition = new Vector2(0,0);
		goldTxt.depth = 2;
        moneyImg = UICreate.createUISprite(goldLottoBtn.gameObject, "money_3", -20, 44);
        moneyImg.SetDimensions(37, 26);
		moneyImg.depth = 2;
        goldNum = UICreate.createLabel(goldLottoBtn.gameObject, "", 0, 0, 100, 30, 22);
		goldNum.transform.localPosition = new Vector2(0,44);
		goldNum.depth = 2;
		
		
		
		// The fill amount is set to curLuckyValue / maxLuckyValue in initdata and ToUpdatadata.
		Progres = UICreate.createUIAtlasUIFilledSprite(gameObject, UrlManager.ModuleAtlasPath("Intensify","qianghua_2"), 0, 0, 442, 21, 0);
		Progres.name="Progres";
		Progres.setPivot(UIWidget.Pivot.Left);
		Progres.setLocation(369f+224, -408);
		Progres.setFillDirection(UISprite.FillDirection.Horizontal);
		Progres.setDepth(2);
		
		var btnbg = UICreate.createUISprite(Progres.gameObject, "jinducao", 0, 0);
		btnbg.SetDimensions(442, 24);
		btnbg.depth = 1;
		
		autoLottoBtn = UICreate.createButton(gameObject, LanUtil.getValue(276005),369+534, -556, 154, 56, 28);
		autoLottoBtn.onClick = autoLotto;
		autoLottoBtn.name = "autoLottoBtn";
		autoLottoBtn.styleName = "ButtonOrange";
		autoLottoBtn.enable =true;
        autoLottoBtn.setSize(152, 56);
		autoLottoBtn.setDepth(NGUITools.CalculateNextDepth(gameObject));
        autoLottoBtn.FontSize = 25;
		//列表
		itemdragList = new DragList (content, new Vector4 (54, -144, 220, 390), DragList.Horizontal, "dragList");
		itemdragList.setCell<RechargeitemCell>((96), (110), 2, 1, 0);
		itemdragList.setLocation(70, -111, 0);
		itemdragList.setBarVisible(false);
		itemdragList.depth = getParentDepth() + 1;
		
		NamedragList = new DragList (content, new Vector4 (242, -26, 628, 100), DragList.Horizontal, "dragList");
		NamedragList.setLocation(367, -187, 0);
		NamedragList.setBarVisible(false);
		NamedragList.depth = getParentDepth() + 1;
		
		Effect1 = UICreate.createEffect(this.gameObject, UrlManager.ModelPath("wupin_shanguang", "effects/mainUI"), 433, -369);
		
		// A child of the name list's tile list; it holds the winners text, and OnUpdate moves it
		// to scroll.
		lab = UICreate.createLabel(NamedragList.getTileList.gameObject,"",0,0,100,20,20);
	    lab.transform.localPosition = new Vector2(-180, -40);
		
		// Must run after every widget above exists, since initdata writes into them.
		initdata();
	}
	private void yiwenonclik(GameObject go){
		AppFacade.getInstance().SendNotification("menuOpen",new ModuleParam("SystemMsgWindow",0,0,null,new SystemMsgData(LanUtil.getValue(287027),LanUtil.getValue(287014),"SubWindowActvity",580,363,0)));
	}
	protected override void OnLaterStart()
	{
		base.OnLaterStart();
	}
	
	/// <summary>
	/// Does nothing if either activity object is null: widgets keep their defaults and the timer
	/// never starts, so isOpen stays false.
	/// </summary>
	public void initdata()
	{
		if(ActivityManager.GetInstance().ActivityJianbao == null || ActivityManager.GetInstance().ActivityJianbaoValue == null)
		{
			
		}else
		{
			ActivityJianbaoValue value = ActivityManager.GetInstance().ActivityJianbaoValue;
			ActivityJianbao temp =  ActivityManager.GetInstance().ActivityJianbao;
			
			setFreeOrGoldState(temp);
			freeneedGold = temp.freeGold - value.curGold;
			progressLab.text = value.curLuckyValue + "/" + temp.maxLuckyValue;
			
			needmoney = temp.gold;
			goldNum.text = needmoney.ToString();
			
			freeTips.text = string.Format(LanUtil.getValue(276006),temp.freeGold);
			
			// The cast to double avoids integer division; 30 lucky points of 100 give a fill of
			// 0.3.
			double N = value.curLuckyValue / (double)temp.maxLuckyValue;
			
			Progres.setFillAmount((float)N );
			
			ActivityAwardList alist;
			// Career 1–3 selects award_1 to award_3, and any other value falls back to award_1.
			// Only the first award entry is used, so the list is expected to hold at least one.
			switch (PlayerData.getInstance().data.career) {
			case 1:		alist = temp.topPrize.award_1;		break;
			case 2:		alist = temp.topPrize.award_2;		break;
			case 3:		alist = temp.topPrize.award_3;		break;
			default:	alist = temp.topPrize.award_1;		break;
			}
			
			bigreward.Value = MoreUtil.getVoById(alist.awardList[0].itemId.ToString());
			bigreward.name = alist.awardList[0].itemId.ToString ();
			bigreward.counts=alist.awardList[0].count;
			ToolVo=MoreUtil.getVoById(alist.awardList[0].itemId.ToString());
			// The coloured prize name is stored on ActivityManager for other code to read.
			ActivityManager.GetInstance().rewardName = ToolUtil.getItemNameWithColor(ToolVo);
			valuelabel.text =JsonUtil.getString(PackConfig.getItemByID(alist.awardList[0].itemId.ToString()), "Exprice");
			
			setFreeLottoBtn();
			switch (PlayerData.getInstance().data.career) {
			case 1:		alist = temp.prizeList;		break;
			case 2:		alist = temp.prizeList;		break;
			case 3:		alist = temp.prizeList;		break;
			default:	alist = temp.prizeList;		break;
			}
			
			// Prize entries are copied into an object list because the drag list takes
			// List<object>.
			List<object> list = new List<object> ();
			foreach (ActivityAward award in alist.awardList) {
				list.Add (award);
			}
			
			itemdragList.setListData (list);
			// Cleared before refilling, so repeated calls don't duplicate winners.
			Namelist.Clear();
			foreach(TopPrizeValue TPV in temp.topPrizeValue)
			{
				Namelist.Add(TPV);
			}
			
			SetAffiche();
			
			// Cancelling first keeps repeated initdata calls from stacking timers. The zero delay
			// makes the first tick run immediately.
			CancelInvoke("Gettime");
			// The tick is divided by 1000 to match closeTm's units; closeTm 10,000 and a tick of
			// 9,400,000 give 600 seconds.
			time = temp.baseInfo.closeTm - TimeUtil.getNowTick() / 1000;
			InvokeRepeating("Gettime", 0f,1f);
		}
	}
	public void Gettime()
	{
		// Decrements before the check, so from 600 the first immediate tick shows 599.
		time --;
		if( (int)time <= 0 )
		{
			CancelInvoke("Gettime");
			isOpen = false;
			Timelabel.text = LanUtil.getValue(266125);
		}else
		{
			isOpen = true;
			Timelabel.text = LanUtil.getValue(266126) + TimeTransform.getInstance().transSeconds1((int)time);
		}
	}
	/// <summary>
	/// When the free draw is unlocked, the glow effect on the free button is recreated (any old one
	/// destroyed first) and the cost tips are hidden. Otherwise the remaining gold is shown and the
	/// effect is removed.
	/// </summary>
	private void setFreeLottoBtn(){
		if(freeneedGold <= 0)
		{
			if(effect !=null)
			{
				Destroy(effect.gameObject);
			}
			effect = UICreate.createEffect(freeLottoBtn.gameObject, UrlManager.ModelPath("GUI_anTY", "effects/mainUI"), 0, 0, 0);
			freegoldtips.gameObject.SetActive(false);
			freeMoneyImg.gameObject.SetActive(false);
			freeGoldNum.gameObject.SetActive(false);
		}else
		{
			freegoldtips.gameObject.SetActive(true);
			freeMoneyImg.gameObject.SetActive(true);
			freeGoldNum.gameObject.SetActive(true);
			
			freeGoldNum.text = freeneedGold.ToString();
			
			if(effect !=null)
			{
				Destroy(effect.gameObject);
			}
		}
		
		
	}
	
	/// <summary>
	/// Type 1 shows only the paid and auto buttons, type 2 only the free button and tips, and type
	/// 3 all of them; any other value leaves visibility unchanged.
	/// </summary>
	private void setFreeOrGoldState(ActivityJianbao mActivityJianbao)
	{
		if(mActivityJianbao.type ==1){//不能享受免费宝匣抽奖
			freeTips.gameObject.SetActive(false);
			freeLottoBtn.gameObject.SetActive(false);
			goldLottoBtn.gameObject.SetActive(true);
			autoLottoBtn.gameObject.SetActive(true);
		}
		else if(mActivityJianbao.type ==2){//不能享受收费宝匣抽奖
			freeTips.gameObject.SetActive(true);
			freeLottoBtn.gameObject.SetActive(true);
			goldLottoBtn.gameObject.SetActive(false);
			autoLottoBtn.gameObject.SetActive(false);
		}
		else if(mActivityJianbao.type ==3){//能享受收费和免费宝匣抽奖
			freeTips.gameObject.SetActive(true);
			freeLottoBtn.gameObject.SetActive(true);
			goldLottoBtn.gameObject.SetActive(true);
			autoLottoBtn.gameObject.SetActive(true);
			
		}
	}
	
	//宝匣抽奖后的更新数据
	public void ToUpdatadata()
	{
		// Refreshes only progress, free-draw state and winners; the timer and prize list from
		// initdata are left as they are.
		if(ActivityManager.GetInstance().ActivityJianbao ==null )
		{
			return;
		}else
		{
			ActivityJianbaoValue value = ActivityManager.GetInstance().ActivityJianbaoValue;
			ActivityJianbao temp =  ActivityManager.GetInstance().ActivityJianbao;
			
			progressLab.text = value.curLuckyValue + "/" + temp.maxLuckyValue;
			
			double N = value.curLuckyValue / (double)temp.maxLuckyValue;
			
			Progres.setFillAmount((float)N);
			
			freeneedGold = temp.freeGold - value.curGold;
			
			setFreeLottoBtn();
			
			Namelist.Clear();
			foreach(TopPrizeValue TPV in temp.topPrizeValue)
			{
				Namelist.Add(TPV);
			}
			
			SetAffiche();
		}
	}
	
	private void OneBtnClick(GameObject go)
	{
		string clickType = go.gameObject.name;
		switch(clickType)
		{
		case "freeLottoBtn":
			// The checks run in order: closed activity first, then remaining gold, and only then
			// the request is sent.
			if(!isOpen)
			{
				FloatTextControl.addCenterMulti( LanUtil.getValue(275010));
				return;
			}
			if(freeneedGold>0) 
			{
				FloatTextControl.addCenterMulti(string.Format(LanUtil.getValue(276012),freeneedGold));
				return;
			}	
			AppFacade.getInstance().SendNotification("freeJianbao");
			break;
		case "goldLottoBtn":
			if(isOpen)
			{
				// If the balance is short of needmoney, a message is shown and the charge window
				// opens instead of drawing.
				if(!MoneyConfig.isEnoughMoney(needmoney,3))
				{
					FloatTextControl.addCenterMulti(LanUtil.getValue(266127));
					AppFacade.getInstance().SendNotification("menuOpen",new ModuleParam("ChargeWindow",0,0,null));
					return;
				}
				AppFacade.getInstance().SendNotification("goldJianbao");
			}else
			{
				FloatTextControl.addCenterMulti(LanUtil.getValue(275010));
			}
			break;
		}
	}

	/// <summary>
	/// Passed as the alert's confirm callback, so auto drawing starts only after the player
	/// confirms.
	/// </summary>
	private void callback()
	{
		InvokeRepeating("autotime",0F,1f);
	}
	/// <summary>
	/// Toggles on autoState: 0 starts auto drawing and 1 stops it; other values do nothing. While a
	/// free draw is available, the player is asked to confirm before starting.
	/// </summary>
	private void autoLotto(GameObject go)
	{
		if(!isOpen)
		{
			FloatTextControl.addCenterMulti( LanUtil.getValue(275010));
			return;
		}
		if(ActivityManager.GetInstance().autoState == 0)
		{
			if(freeneedGold<=0) 
			{
				MyAlert.getInstance().showWindow(LanUtil.getValue(276015), callback,"", null, 0, false, 24, 400, 250, getParentDepth() + 1, true);
				return;
			}	
			// The zero delay sends the first paid request at once and then one each second.
			InvokeRepeating("autotime",0F,1f);
		}else if(ActivityManager.GetInstance().autoState == 1)
		{
			ActivityManager.GetInstance().autoState = 0;
			FloatTextControl.addCenterMulti(LanUtil.getValue(276013));
			autoLottoBtn.setText(LanUtil.getValue(276005));
			CancelInvoke("autotime");
			return;
		}
	}
	
	/// <summary>
	/// Runs each second while auto drawing. If the player can't afford a draw, auto mode stops and
	/// the charge window opens; otherwise autoState becomes 1, the button is relabelled and a paid
	/// draw is requested. autoState turns 1 on the first tick, not on the click.
	/// </summary>
	public void autotime(){
		if( !MoneyConfig.isEnoughMoney(needmoney,3) )
		{
			FloatTextControl.addCenterMulti(LanUtil.getValue(266127));
			AppFacade.getInstance().SendNotification("menuOpen",new ModuleParam("ChargeWindow",0,0,null));
			ActivityManager.GetInstance().autoState = 0;
			FloatTextControl.addCenterMulti(LanUtil.getValue(276013));
			autoLottoBtn.setText(LanUtil.getValue(276005));
			CancelInvoke("autotime");
		}else
		{
			ActivityManager.GetInstance().autoState = 1;
			autoLottoBtn.setText(LanUtil.getValue(276011));
			AppFacade.getInstance().SendNotification("goldJianbao");
		}
	}
	public void onAllClick(GameObject go) 
	{
         // The clicked object's name is the item id set on bigreward in initdata.
         ToolVO vo = MoreUtil.getVoById(go.name);
		ItemDetailUtil.openDetail(PackConfig.cellClickType.GETURL, vo );
	}
	/// <summary>
	/// Stops any auto drawing, hides both effects and shows the career's top prize in the reward
	/// view. seteffvisible turns the effects back on, and the reward view's destroy sends a
	/// notification of that name.
	/// </summary>
	public void is_getTop(){
		ActivityJianbaoValue value = ActivityManager.GetInstance().ActivityJianbaoValue;
		ActivityJianbao temp =  ActivityManager.GetInstance().ActivityJianbao;
		if(ActivityManager.GetInstance().autoState == 1 )
		{
			ActivityManager.GetInstance().autoState = 0;
			FloatTextControl.addCenterMulti(LanUtil.getValue(276013));
			autoLottoBtn.setText(LanUtil.getValue(276005));
			CancelInvoke("autotime");
		}
		if(view== null)
			view = goldLottorewardView.getInstance();
		ActivityAwardList alist;
		switch (PlayerData.getInstance().data.career) {
		case 1:		alist = temp.topPrize.award_1;		break;
		case 2:		alist = temp.topPrize.award_2;		break;
		case 3:		alist = temp.topPrize.award_3;		break;
		default:	alist = temp.topPrize.award_1;		break;
		}
		Effect1.gameObject.SetActive(false);
		if(effect != null)
			effect.gameObject.SetActive(false);
		view.SetData(alist.awardList[0]);	
	}	

	/// <summary>
	/// Recreates or reactivates Effect1, then does the same for the free-button glow if the free
	/// draw is unlocked, or destroys the glow otherwise.
	/// </summary>
	public void seteffvisible()
	{
		if(Effect1 == null)
		Effect1 = UICreate.createEffect(this.gameObject, UrlManager.ModelPath("wupin_shanguang", "effects/mainUI"), 433, -369);
		else
		Effect1.gameObject.SetActive(true);
		
		if(freeneedGold<=0) 
		{
			if(effect ==null)
			effect = UICreate.createEffect(freeLottoBtn.gameObject, UrlManager.ModelPath("GUI_anTY", "effects/mainUI"), 0, 0, 0);
			else
			effect.gameObject.SetActive(true);
		}else
		{
			if(effect !=null)
			{
				Destroy(effect.gameObject);
			}
		}
	}

	/// <summary>
	/// Builds one text line per winner; entries with itemId 0 add no line but still count in
	/// Namelist.Count for layout. With more than three entries the label starts lower, so 5 entries
	/// start at y = -(5-2)*10 = -30 and scrolling is enabled.
	/// </summary>
	public void SetAffiche()
	{
		string s = "";
		for (int i = 0; i < Namelist.Count; i++) 
		{           
			TopPrizeValue g = Namelist[i] as TopPrizeValue;
			if(g.itemId!= 0)
			{
				ToolVO vo =MoreUtil.getVoById(g.itemId.ToString());
				s += string.Format(LanUtil.getValue(276007),g.name,ToolUtil.getItemNameWithColor(vo)) + " X" + g.count + "\n";
			}   
		}
		
		if(Namelist.Count>3)
		{
			StartCJ = true;
			lab.text = s;
			lab.transform.localPosition = new Vector2(0,(-(Namelist.Count-2)*10));
		}else
		{
			lab.text = s;
			lab.transform.localPosition = new Vector2(0,0);
		}
	}
	/// <summary>
	/// Moves the label up by 0.0003 world units per frame and jumps it back when it passes a
	/// threshold. With 4 entries it resets to -30 once above -10; with n above 4 it resets to
	/// -(n-1)*10 once above 10*(n-5), so 6 entries jump back to -50 after passing 10.
	/// </summary>
	protected override void OnUpdate()
	{
		base.OnUpdate();
		if(StartCJ)
		{
			lab.transform.Translate(new Vector3(0,0.0003f,0));
			if(Namelist.Count == 4)
			{
				if(lab.transform.localPosition.y > -10)
				{
					lab.transform.localPosition = new Vector2(0,(-(Namelist.Count-1)*10));
					
				}
			}
			else if(Namelist.Count >4)
			{	
				if(lab.transform.localPosition.y > 10*(Namelist.Count-5))
				{
					lab.transform.localPosition = new Vector2(0,(-(Namelist.Count-1)*10));
				}
			}
		}
		// With fewer than four entries, a label at y 0 is placed at -(n-1)*10: two entries give
		// -10, and one entry gives 0, so it stays put.
		if(Namelist.Count < 4 )
		{
			if(lab.transform.localPosition.y == 0)
			{
				lab.transform.localPosition = new Vector2(0,(-(Namelist.Count-1)*10));
				
			}
		}
	}
	
	/// <summary>
	/// Disposes the item list, removes the mediator, clears the static handle and stops the auto
	/// timer before the base teardown.
	/// </summary>
	public override void destroy()
	{
		if(itemdragList != null)
		{
			itemdragList.dispose();
			itemdragList = null;
		}
		AppFacade.getInstance().RemoveMediator(mediator.MediatorName);
		_goldLottoWindow =null;
		CancelInvoke("autotime");
		base.destroy();
	}
	
	/// <summary>
	/// Shows or hides Effect1 if it exists.
	/// </summary>
	public void Seteffectstate(bool state)
	{
		if(Effect1!=null)
		Effect1.gameObject.SetActive(state);
	}
}
