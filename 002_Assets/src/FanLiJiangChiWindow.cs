/*
 * Runs a lucky-draw window. InitUI builds a scrolling list of winner records, a minute countdown,
 * the gold total, a pointer assembly, a draw button and a skip checkbox. SetUIData then rebuilds
 * the prize cells. Clicking the button checks the time, gold and remaining count and sends
 * "buyluckprize". The result arrives in BackGiveLucky, which stores the award and marks the
 * matching cell. It then either spins the pointer through TweenPlayBonus, AnimationEnd1,
 * AnimationEnd2 and ShowBonueWindow, or skips straight to the record and reward. setRotate,
 * effectList_go, Giveaward and isanimation carry state between these steps.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using PureMVC.Interfaces;
using UnityEngine;
using msg;
using System.Linq;
using PureMVC.Patterns;
using AssemblyCSharp;

public class FanLiJiangChiWindow : HintWindow  { 
	//王子派对
	private FanLiJiangChiMediator mediator;

	public SimpleBg bgCurrent;
	/// <summary>
	/// Set in OnStart and cleared in destroy, so it is non-null only while a window is open.
	/// </summary>
	public static FanLiJiangChiWindow instance;

	private UILabel msgLab;
	private GameObject rotateParent;				//光晕
	private GameObject startActive;
	private FanLiJiangChiManager data_instance;

	/// <summary>
	/// Used negated as the z amount of the first, three-second linear spin.
	/// </summary>
	public float rotateSatrt = 7200f;			//开始转360×20=7200
	public float overTime = 4f;
	/// <summary>
	/// AnimationEnd1 resets this to 1440 before every use, so any value set in the inspector never
	/// takes effect.
	/// </summary>
	public float overRoatet = 1440f;

	private UILabel timeTxt;				//时间
	private long endTime;

	private UILabel myGold;

	private TweenPosition tweenPos;

	private UILabel labbtn;
	private UISprite imgRotate;				//光效
	private UISprite getBonusBtn;			//领取按钮
	private CheckBox dotEffect;

	private Hashtable args;
	/// <summary>
	/// Filled by Change_SetRotateAngle from the matched cell's Angles_Z, and lowered by one in
	/// AnimationEnd1.
	/// </summary>
	public float setRotate;					//指针要转动的角度
	public float totleTime;
	public ActivityAwardList GiveLucky_data = new ActivityAwardList();
	private ActivityAward Giveaward = new ActivityAward();

	private FloprewardView m_view;

    private List<GameObject> effectList_go;			//效果

	private List<FanLiJiangChiBonusUnit> luckyItemCells = new List<FanLiJiangChiBonusUnit>();
	private UILabel VIPtext;

	/// <summary>
	/// Guards AddGiveMsgList. The two reward paths set it just before calling that method, and the
	/// method clears it.
	/// </summary>
	private bool isanimation = false;
	private int onceGold;
	private UILabel Gold1;
	/// <summary>
	/// The mediator is registered before the UI is built; destroy removes it again by its name.
	/// </summary>
	protected override void OnStart() {
		instance = this;
		hideBg = true;
		mediator = new FanLiJiangChiMediator(this);
		AppFacade.getInstance().RegisterMediator(mediator);
		gameObject.name = "FanLiJiangChiWindow";
		InitUI();
	}
	
	private void InitUI() {
		isAnyKey = false;
		data_instance = FanLiJiangChiManager.getInstance();

		bgCurrent = UICreate.createSimpleBg(content, UrlManager.GetImagesPath("bg/xydjc_diban.png"), 0, 0, 1136, 549);
		bgCurrent.depth = 0;
		bgCurrent.gameObject.AddComponent<BoxCollider>().size = new Vector3(854, 564, 0);
		//窗口关闭按钮
		UICreate.createUISprite(bgCurrent.gameObject, "WindowBtn_close2", 482f, 180f, CloseWindow).depth = bgCurrent.depth + 1;
		UICreate.createLabel(bgCurrent.gameObject, "[82460a]"+LanUtil.getValue(292002), 40, 137,100, 30, 24).depth = bgCurrent.depth + 1;	//活动介绍
		UICreate.createUISprite(bgCurrent.gameObject, "yiwen", 465, -145f, ShowActivetyMsg).depth = bgCurrent.depth + 1; //活动说明		//中奖名单规则
		UIScrollView scrollView_Msg = UICreate.create<UIScrollView>(bgCurrent.gameObject, 190f, -5f, 0f);
		scrollView_Msg.gameObject.name = "scrollView_Msg";
		// The clip region is 128 high, while StartPlayAnimation only scrolls once the label is
		// taller than 160.
		scrollView_Msg.panel.baseClipRegion = new Vector4(18, 38f, 340f, 128f);
		scrollView_Msg.panel.clipping = UIDrawCall.Clipping.SoftClip;
		scrollView_Msg.movement = UIScrollView.Movement.Vertical;
		scrollView_Msg.panel.depth = getParentDepth() + 1;
		
		string str = "";
		if (data_instance.msgList != null) {
			for (int i = 0; i < data_instance.msgList.Count; i++) {
				LuckyPriceRecord msg = data_instance.msgList[i];
				// Each record adds one formatted line ending in "\n", so the text keeps a trailing
				// newline that AddGiveMsgList relies on when it splits.
				str = str + string.Format(LanUtil.getValue(287029), msg.name, msg.cost, msg.prize, msg.num) + "\n";
			}
		}

		msgLab = UICreate.createLabel(scrollView_Msg.gameObject, str, -145, 95, 100, 30, 16);
		// ResizeHeight lets the label height grow with the line count, and StartPlayAnimation
		// tests that height.
		msgLab.overflowMethod = UILabel.Overflow.ResizeHeight;
		msgLab.width = 325;
		msgLab.pivot = UIWidget.Pivot.TopLeft;
		msgLab.transform.localPosition = new Vector2(-145, 95);
		msgLab.spacingY = 10;												//间距

		// Must run after the record text is set, since it reads the label height.
		StartPlayAnimation();

		// Seconds left, with the current tick divided by 1000 to match closeTm. For example,
		// closeTm 100000 and a tick of 99000000 give 1000, and the next line cuts that to 990.
		endTime = data_instance.baseInfo.closeTm - TimeUtil.getNowTick() / 1000;
		endTime -= 10;
		timeTxt = UICreate.createLabel(bgCurrent.gameObject, "[00ff00]", -93, -187, 100, 30, 20);			//时间
		timeTxt.depth = bgCurrent.depth + 1;
		// Fires at once and then every 60 seconds. Each tick lowers endTime by 60, so the label
		// counts down in whole minutes.
		InvokeRepeating("UpdateLuckyTime", 0, 60);

		UISprite luckytBg = UICreate.createUISprite(bgCurrent.gameObject, "btnsmall_kuang", 400f, 137f, null);				//剩余金币背景
		luckytBg.depth = bgCurrent.depth + 1;
		luckytBg.SetDimensions(150, 25);
		UISprite luckytGold = UICreate.createUISprite(luckytBg.gameObject, "money_3", -70f, 0f, null);
		luckytGold.depth = luckytBg.depth + 1;
		myGold = UICreate.createLabel(luckytGold.gameObject, PlayerData.getInstance().data.moneyData.gold.ToString(), 20, 0, 100, 30, 20);
		myGold.depth = luckytGold.depth + 1;
		CreateRotateImg();
		

		startActive = UICreate.createGameObject(this.bgCurrent.gameObject, 177f, -50f, 0f); //转转
		startActive.name = "startActive";

		UISprite xydcj_cj = UICreate.createUISprite(bgCurrent.gameObject, "xydcj_cj", -275f, 3f, null);						//标志
		xydcj_cj.SetDimensions(131, 72);
		xydcj_cj.depth = 6;

		GameObject moneyBackGorund = UICreate.createGameObject(startActive, 0, -75, 0);	//Gold1


		UISprite luckyGold = UICreate.createUISprite(moneyBackGorund.gameObject, "money_3", 20, -7, null);//金币图标
		luckyGold.depth = bgCurrent.depth +3;
		Gold1 = UICreate.createLabel(luckyGold.gameObject, "[82460a]"+data_instance.oneGold.ToString(), 20, 0, 100, 30, 20);	//托
		Gold1.depth = bgCurrent.depth + 3;
		dotEffect = UICreate.createCheckBox(bgCurrent.gameObject, "[82460a]" + LanUtil.getValue("292008"), 350, -59);
		dotEffect.setDepth(bgCurrent.depth+1);
		dotEffect.styleName = "CheckBox";
		

		getBonusBtn = UICreate.createUISprite(bgCurrent.gameObject, "btn6", 90f, -130f, GetBonusClick);		//领取按钮
		getBonusBtn.SetDimensions(154, 56);													//设置大小
		getBonusBtn.depth = bgCurrent.depth + 1;									//深度
		getBonusBtn.name = "gonow";
		labbtn = UICreate.createLabel(getBonusBtn.gameObject, "", -35, 0, 100, 30, 20);
		labbtn.fontSize = 28;
		labbtn.text = LanUtil.getValue(310137);
		labbtn.depth = 6;
		int times = data_instance.info.remainCount;
        VIPtext = UICreate.createLabelType(labbtn.gameObject, "", 107024, -30, 65, 300, 48, 24);
        // The remaining count is coloured red when it is zero and pale yellow otherwise.
        // updatelabel and SetUIData repeat this rule.
        VIPtext.text = string.Format(LanUtil.getValue("3112006"), times == 0 ? "[e61e1e]" + times : "[fffc98]" + times);
		VIPtext.depth = 6;
        VIPtext.overflowMethod = UILabel.Overflow.ShrinkContent;
        VIPtext.SetDimensions(300, 48);

	}

	//更新提示文字
	private void updatelabel()
	{
		int times = data_instance.info.remainCount;
		VIPtext.text = string.Format(LanUtil.getValue("3112006"),times == 0 ? "[e61e1e]" + times : "[fffc98]" + times);
	}

	private void StartPlayAnimation() {
		// The first time, a looping 100-second TweenPosition is added from y -30 up to the label
		// height plus 128. For example, a height of 400 ends at y 528. Later calls only move the
		// end point and replay the tween.
		if (msgLab.height > 160) {//超过vlues.Height控件高度
			if (tweenPos == null) {
				tweenPos = msgLab.gameObject.AddComponent<TweenPosition>();
				tweenPos.from = new Vector2(-145, -30);
				tweenPos.to = new Vector2(-145, msgLab.localSize.y + 128);
				tweenPos.duration = 100;
				tweenPos.style = UITweener.Style.Loop;
			}
			else {
				tweenPos.to = new Vector2(-145, msgLab.localSize.y + 128);   //tweenpos物品上移
				tweenPos.PlayForward();
			}
		}
	}

	private void UpdateLuckyTime() {																		//剩余时间
		// Once the time runs out, the end text is shown and the repeat stops. CloseActive uses
		// this by setting endTime to zero first.
		if (endTime <= 0) {
			timeTxt.text = LanUtil.getValue("292018");
			CancelInvoke("UpdateLuckyTime");
		}
		else {
			ChangeTimeLab();
			endTime -= 60;
		}
	}
	/// <summary>
	/// Days, hours and minutes are each used only when positive and shown as 0 otherwise.
	/// </summary>
	private void ChangeTimeLab() {
		TimeSpan ts = TimeUtil.getLimitTime(endTime);
		int day = 0;
		int hour = 0;
		int minute = 0;
		if (ts.Days > 0)                    // 取相差的天数 
			day = ts.Days;
		if (ts.Hours > 0)                 // 取相差的小时数 
			hour = ts.Hours;

		if (ts.Minutes > 0)                 // 取相差的分钟数 
			minute = ts.Minutes;
		timeTxt.text = string.Format(LanUtil.getValue(292001), day, hour, minute);
	}
	private void CreateRotateImg() {
		rotateParent = UICreate.createGameObject(bgCurrent.gameObject, -275f, 0f, 0f);
		rotateParent.name = "rotateParent";
		imgRotate = UICreate.createUISprite(rotateParent, "xydcj_zz", 0f, 40f, null);		//转转转
		imgRotate.SetDimensions(153, 218);
		imgRotate.depth = 5;
		imgRotate.gameObject.AddComponent<Rigidbody>().useGravity = false;
		imgRotate.gameObject.name = "imgRotate";
		BoxCollider bc = imgRotate.gameObject.AddComponent<BoxCollider>();
		bc.size = new Vector3(5, 50, 5);
		// TweenPlayBonus and AnimationEnd2 set this same collider size and centre again.
		bc.center = new Vector3(-3, 110, 600);
	}
	private void ShowActivetyMsg(GameObject go) {			//中间文字
		AppFacade.getInstance().SendNotification("menuOpen", new ModuleParam("SystemMsgWindow", 0, 0, null, new SystemMsgData(LanUtil.getValue(292017), LanUtil.getValue(287014), "SubWindowActvity", 580, 363)));
	}

	public bool IsSend() {
		if (endTime <= 0) {
			FloatTextControl.addCenterMulti(LanUtil.getValue("292018"));
			return false;
		}
		return true;
	}



	private void GetBonusClick(GameObject go) {//进入转圈操作
        // While a draw is running the button is named "cancel", so further clicks do nothing until
        // a reward path renames it "gonow".
        if (!IsSend() || go.name == "cancel")
            return;
		
		int money=data_instance.oneGold;
		// If gold minus the price would go below zero, the charge prompt opens with that price.
		// For example, 50 gold against a price of 100 gives -50.
		if (PlayerData.getInstance().data.moneyData.gold - money < 0) {
			ChargePromptWindow.getInstance().ShowWindow(money, 1);
		}
		else if(data_instance.info.remainCount > 0)
		{
			// The button switches to its "cancel" look and name until the result is shown.
			AppFacade.getInstance().SendNotification("buyluckprize");
			getBonusBtn.spriteName = "btn19";
			labbtn.text = LanUtil.getValue(310138);
			getBonusBtn.name = "cancel";
		}
		else
		{
			FloatTextControl.addCenterMulti(LanUtil.getValue("287030"));
		}

	}

    //开始转圈
	private void TweenPlayBonus() {//光条转圈
		BoxCollider bc = imgRotate.gameObject.GetComponent<BoxCollider>();
		bc.size = new Vector3(5, 50, 5);
		bc.center = new Vector3(-3, 110, 600);
		// The pointer is reset to zero so both spins are measured from the same start.
		rotateParent.transform.localEulerAngles = Vector3.zero;
		startActive.gameObject.SetActive(false);
		// Adds 7200 degrees over 3 seconds at a steady speed, then calls AnimationEnd1 on this
		// object.
		args = iTween.Hash("x", 0, "y", 0, "LoopType", "loop", "islocal", true, "easetype", iTween.EaseType.linear, "z", -rotateSatrt, "time", 3, "oncomplete", "AnimationEnd1", "oncompleteparams", "end", "oncompletetarget", base.gameObject);
		//光条旋转 x,y,z,time：旋转的单位值，loopType旋转方式，easetype速度类型  time时间 AnimationEnd1动画完成方法名
		iTween.RotateAdd(rotateParent.gameObject, args);
	}
	
    //转圈的部分
	private void AnimationEnd1() {//减速旋转
		// The total is 1440 - (setRotate - 1) degrees, and 7200 and 1440 are whole turns. The
		// pointer therefore stops at z = setRotate - 1, modulo 360. For example, Angles_Z 91 gives
		// 1350 more degrees, so z = -8550, which is 90.
		args.Clear();
		overRoatet = 1440;
		setRotate -= 1;
		overRoatet = overRoatet - setRotate;
		args = iTween.Hash("x", 0, "y", 0, "z", -overRoatet, "time", overTime, "islocal", true, "oncomplete", "AnimationEnd2", "oncompleteparams", "end", "oncompletetarget", base.gameObject, "onupdate", "AnimationUpdate", "onupdatetarget", base.gameObject);
		iTween.RotateAdd(rotateParent.gameObject, args);
	}

	private void AnimationEnd2() {//旋转结束，效果
		totleTime = 0;
		// effectList_go holds at most the one matched cell. Its effect is destroyed after 2
		// seconds.
		for (int i = 0; i < effectList_go.Count; i++) {

			UIEffect prefab = UICreate.createEffect(effectList_go[i], UrlManager.ModelPath("GUI_kuangbao", "effects/mainUI"), 10f, -25f, 0f);
		
			Destroy(prefab.gameObject, 2);
		}

		BoxCollider bc = imgRotate.gameObject.GetComponent<BoxCollider>();
		bc.size = new Vector3(5, 50, 5);
		bc.center = new Vector3(-3, 110, 600);
		
		// The reward appears half a second after the pointer stops.
		Invoke("ShowBonueWindow", 0.5f);
	}
	/// <summary>
	/// Updates the record list, opens the reward view, restores the button to "gonow", shows the
	/// price assembly again and resets the pointer.
	/// </summary>
	private void ShowBonueWindow() {
		isanimation = true;
		AddGiveMsgList();
		OpenAwaredWindow();
		getBonusBtn.spriteName = "btn6";
		labbtn.text = LanUtil.getValue(310137);
		getBonusBtn.name = "gonow";						//按钮变回gonow状态
		startActive.gameObject.SetActive(true);			//显示托
		rotateParent.transform.localEulerAngles = Vector3.zero;
	}
	private void OpenAwaredWindow () {
		if (m_view== null) {
            m_view = FloprewardView.getInstance();
		}
		m_view.SetData(GiveLucky_data.awardList);
	}

	private void CloseWindow(GameObject go) {  
		destroy();
	}

	protected override void OnLaterStart() {
		base.OnLaterStart();
		SetUIData();
	}

	public override void destroy() {
		instance = null;
		AppFacade.getInstance().RemoveMediator(mediator.MediatorName);
		base.destroy();
	}

	/// <summary>
	/// The same Giveaward object is reused on every draw, so removing it first keeps it listed only
	/// once before it is updated and added again.
	/// </summary>
	internal void BackGiveLucky(object body) {
		if (GiveLucky_data.awardList.Count != 0) {
			GiveLucky_data.awardList.Remove(Giveaward);
		}
		effectList_go = new List<GameObject>();
		ActivityLuckyPrizeAward msg = body as ActivityLuckyPrizeAward;
		Giveaward.index = msg.index;
		Giveaward.itemId = 3990040000003;
		GiveLucky_data.awardList.Add(Giveaward);
		// Only the first cell whose index matches the result gets the effect.
		for (int i = 0; i < luckyItemCells.Count; i++) {
			if (luckyItemCells[i].vo.index == msg.index) {
				effectList_go.Add(luckyItemCells[i].gameObject);
				break;
			}
		}

			// With the checkbox unticked the pointer spins. With it ticked, the record and reward
			// are shown at once without resetting the pointer.
			if (!dotEffect.Selected) {
				int index = msg.index;                           //奖励物品
				Change_SetRotateAngle(index); //设置转角度
				TweenPlayBonus();
			}
			else{                          //跳过按钮
				isanimation = true;
				AddGiveMsgList();
				OpenAwaredWindow();
				getBonusBtn.spriteName = "btn6";
				labbtn.text = LanUtil.getValue(310137);
				getBonusBtn.name = "gonow";		//按钮变回gonow状态
			}
	}

    //算出转动的角度
	public void Change_SetRotateAngle(int index) {
		// When several cells match, the last one wins; with no match, setRotate keeps its old
		// value.
		for (int i = 0; i < luckyItemCells.Count; i++) {
			if (luckyItemCells[i].vo.index == index)
			{
				setRotate = luckyItemCells[i].vo.Angles_Z;
			}
		}
	}

	/// <summary>
	/// Destroys the existing cells and creates one per prize, passing the list position i.
	/// Change_SetRotateAngle and BackGiveLucky search these cells.
	/// </summary>
	internal void SetUIData() {
		data_instance = FanLiJiangChiManager.getInstance();
		Gold1.text = "[82460a]" + data_instance.oneGold.ToString();
		VIPtext.text = string.Format(LanUtil.getValue("3112006"), data_instance.info.remainCount == 0 ? "[e61e1e]" + data_instance.info.remainCount : "[fffc98]" + data_instance.info.remainCount);
		for (int i = 0; i < luckyItemCells.Count; i++) {
			Destroy(luckyItemCells[i].gameObject);
		}
		luckyItemCells.Clear();

		for (int i = 0; i < data_instance.prizeList.Count; i++) {
			FanLiJiangChiBonusUnit bonusItem = UICreate.create<FanLiJiangChiBonusUnit>(bgCurrent.gameObject, 0f, 0f, 0f);
			bonusItem.SetUI(data_instance.prizeList[i], i);
			luckyItemCells.Add(bonusItem);
		}
	}

	internal void CloseActive() {
		endTime = 0;
		UpdateLuckyTime();
	}

	/// <summary>
	/// Appends the newest record, the last entry of msgList, and copies its num into
	/// Giveaway.count. Once the list holds 50 or more, the first displayed line is dropped. For
	/// example, "a\nb\n" splits into a, b and an empty entry, keeps "b\n", then adds the new line.
	/// </summary>
	internal void AddGiveMsgList() {
		if (isanimation) {
			data_instance = FanLiJiangChiManager.getInstance();
			LuckyPriceRecord msg = data_instance.msgList[data_instance.msgList.Count - 1];	//list数组最后一个
			Giveaward.count = msg.num;
			string str = string.Format(LanUtil.getValue(287029), msg.name, msg.cost, msg.prize, msg.num) + "\n";
			string str2 = msgLab.text;
			if (data_instance.msgList.Count >= 50) {								//50条取消多余的
				string[] arr = str2.Split(new string[] { "\n" }, StringSplitOptions.None);
				str2 = "";
				for (int i = 1; i < arr.Length; i++) {
					if (!string.IsNullOrEmpty(arr[i])) {
						str2 = str2 + arr[i] + "\n";
					}
				}
			}
			str2 += str;
			msgLab.text = str2;
			StartPlayAnimation();
			isanimation = false;
		}
	}


	/// <summary>
	/// Refreshes the gold label and the remaining-count text.
	/// </summary>
	internal void UpdateMoney() {
		myGold.text = PlayerData.getInstance().data.moneyData.gold.ToString();
		updatelabel();
	}
}
