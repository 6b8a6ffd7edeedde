/*
 * Shows the continuous-recharge window: a row of day tabs, a model and effect per day, a bonus
 * item list per day, and a claim or recharge button. OnStart registers ContinueRechargeMediator,
 * builds the fixed widgets and sends "sGetWorldLevel". SetWorldLevel reads the continueRecharge
 * config for the player's career and world level, then calls SetUIData. SetUIData builds every
 * day's widgets hidden and sends "sGetContinueRecharge". SetContinueRechargeData then reads
 * RepetRechargeData, picks the day to show and draws the recharge-count digits and the extra
 * reward. Every day switch goes through ChangeTabDay.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System;
using msg;
using AssemblyCSharp;

public class ContinueRechargeWindow : HintWindow
{
	private ContinueRechargeMediator mediator;

	private SimpleBg bgCurrent;
	/// <summary>
	/// Callback kept so bgCurrent can run CreateOver once its image exists.
	/// </summary>
	private ExecuteFanction createOver;

	private UIAtlasImage dayImg;
	private List<UIAtlasImage> dayImgs = new List<UIAtlasImage>();



	/// <summary>
	/// One entry per configured day, indexed by the 0-based day; ChangeTabDay indexes it directly.
	/// </summary>
	private List<UIData> dayUi;
	private UIPanel dayListPanel;

	private UILabel modelName;

	private UISprite RechargeBtn;
	private UILabel BtnLab;

	private PackImage rewardItem;

	/// <summary>
	/// Day entry now on screen; null until the first ChangeTabDay call.
	/// </summary>
	private UIData currentDayUi;

	/// <summary>
	/// Set by ChangeBtnState state 1, cleared by state 3 and after a claim is sent; while true,
	/// EnterRecharge claims instead of recharging.
	/// </summary>
	private bool isGive = false;

	private UIEffect effect;

	// 连续充值
	private List<ContinueRechargeFreeData> continueRechargeFree_items;
	// 连续充值奖励
	private List<ContinueRechargeData> continueRecharge_data;
	/// <summary>
	/// Day numbers parsed from the config's dayEffect list.
	/// </summary>
	private int[] effectDay;
	private List<object> effecDataList;

	/// <summary>
	/// Per-day model folders from the config's path list, used only when it has an entry for every
	/// day.
	/// </summary>
	private List<object> pathDataList;
	/// <summary>
	/// Per-day effect folders from the config's effpath list, with the same every-day rule as
	/// pathDataList.
	/// </summary>
	private List<object> effpathDataList;
	/// <summary>
	/// Recharge progress from RepetRechargeData; ChangeTabDay reads its per-day state, so it must
	/// be set before a tab is selected.
	/// </summary>
	private RepetRechargeData dayState;
    private PackImage bonusItem;

	protected override void OnStart ()
	{
		isAnyKey = false;
		hideBg = true;
        mediator = new ContinueRechargeMediator(this);
		AppFacade.getInstance().RegisterMediator(mediator);

		InitUI();

		// The world level decides which bonus tier each day shows, so the rest of the build waits
		// for SetWorldLevel.
		AppFacade.getInstance().SendNotification("sGetWorldLevel");
	}

	/**
	 * 初始化界面数据
	 **/
	private void InitUI(){
		bgCurrent = UICreate.createSimpleBg(content,UrlManager.GetImagesPath("bg/UI_chongzhilianxu.jpg"),0,0,0,0,0);
		bgCurrent.depth = 1;
        // Sized to the screen here; CreateOver later anchors the image itself to the parent.
        bgCurrent.setSize(Screen.width, Screen.height);
        createOver = CreateOver;
        bgCurrent.ExecuteOver(createOver);

		UISprite closeTarget = UICreate.createUISprite(bgCurrent.gameObject,"btn_close",538,290,OnCloseClick);
		closeTarget.depth = bgCurrent.depth + 1;
		closeTarget.SetDimensions(58,58);
		// All four anchors are relative 1, i.e. the parent's top-right corner. The offsets give a
		// 58x58 box inset by 2: left -60 to right -2, bottom -60 to top -2.
		closeTarget.SetAnchor(getParent().gameObject);
		closeTarget.topAnchor.relative = 1f;
		closeTarget.rightAnchor.relative = 1f;
		closeTarget.leftAnchor.relative = 1f;
		closeTarget.bottomAnchor.relative = 1f;	
		closeTarget.topAnchor.absolute = -2;
		closeTarget.rightAnchor.absolute = -2;
		closeTarget.leftAnchor.absolute = -60;
		closeTarget.bottomAnchor.absolute = -60;
        
		UISprite titleTarget = UICreate.createUISprite(bgCurrent.gameObject,"wxhl_htd",0,177,null);
		titleTarget.SetDimensions(940,24);
		titleTarget.depth = bgCurrent.depth + 1;

		CustomInlayButton nextPage = UICreate.createCustomInlayButton(bgCurrent.gameObject,"nextpage","xz","xz","",534,183,NextPageClick);
		nextPage.onPress = PressState;
		nextPage.depth = bgCurrent.depth + 1;

		CustomInlayButton prvPage = UICreate.createCustomInlayButton(bgCurrent.gameObject,"prvPage","xz","xz","",-520,183,PrvPageClick);
		// Rotated 180 degrees so the same xz arrow sprite points the other way.
		prvPage.transform.localEulerAngles = new Vector3(0,0,180);
		prvPage.onPress = PressState;
		prvPage.depth = bgCurrent.depth + 1;

		// Parent for the digit images that SetContinueRechargeData adds.
		dayImg = UICreate.createUIAtlasImage(bgCurrent.gameObject,UrlManager.ModuleAtlasPath("ContinueRecharge","UI_chongzhilianxu_txt"),195,35,50,50);
		dayImg.setDepth(bgCurrent.depth + 1);
		dayImg.setSize(454,138);

		Image dyx_jld = UICreate.createImage(bgCurrent.gameObject,UrlManager.GetImagesPath("bg/wxhl_jld.png"),260,-135,490,110);
		dyx_jld.setDepth(bgCurrent.depth + 1);

		RechargeBtn = UICreate.createUIAtlasSimpleBg(bgCurrent.gameObject,UrlManager.ModuleAtlasPath("activity","wxhl_icon1"),297,-255,1,1,0);
		RechargeBtn.depth = bgCurrent.depth + 1;
		// The sprite needs a collider sized to itself to receive clicks.
		RechargeBtn.gameObject.AddComponent<BoxCollider>().size = new Vector2(RechargeBtn.width,RechargeBtn.height);
		UIEventListener.Get(RechargeBtn.gameObject).onClick = EnterRecharge;


		BtnLab = UICreate.createLabel(RechargeBtn.gameObject,"",0,0,100,30,28);
		BtnLab.pivot = UIWidget.Pivot.Center;
		BtnLab.depth = RechargeBtn.depth + 1;
		BtnLab.transform.localPosition = Vector2.zero;
		BtnLab.name = "btnTxt";

		modelName = UICreate.createLabel(bgCurrent.gameObject,"",0,0,100,30,30);
		modelName.depth = bgCurrent.depth + 1;
		modelName.pivot = UIWidget.Pivot.TopLeft;
		modelName.transform.localPosition = new Vector3(-490,85,0);
		modelName.effectStyle = UILabel.Effect.None;
	}

	private void CreateOver()
	{
        bgCurrent.getImgBg().SetAnchor(getParent().gameObject, 0, 0, 0, 0);
	}

	private void PrvPageClick(GameObject go){
		// May produce -1; ChangeTabDay clamps it to the first day.
		int day = currentDayUi.day - 1;
		ChangeTabDay(day,null);
	}

	/// <summary>
	/// Shrinks a page button to 80% while pressed and restores full size on release.
	/// </summary>
	private void PressState(GameObject go,bool state){
		if (state)  go.transform.localScale = new Vector3(0.8f,0.8f,0.8f);
		else go.transform.localScale = Vector3.one;
	}

	private void NextPageClick(GameObject go){
		// May run past the last day; ChangeTabDay clamps it.
		int day = currentDayUi.day + 1;
		ChangeTabDay(day,null);
	}

	/**
	 * 填充数据
	 **/
	private void SetUIData(){

		// Day tabs sit in cells 111 units wide; ChangeTabDay's scroll math uses the same width.
		DragList dayList = new DragList(bgCurrent.gameObject,new Vector4(437,0,1000,130),DragList.Vertical,"dayList");
		dayList.setLocation(-428,183,0);
		dayList.depth = getParentDepth() + 1;
		dayList.getTileList.maxPerLine = 1;
		dayList.isHorizontalPage = false;
		dayList.getTileList.cellHeight = 90;
		dayList.getTileList.cellWidth = 111;
		dayListPanel = dayList.myDragScrollList.GetComponent<UIPanel>();
		dayUi = new List<UIData>();
		for (int i = 0;i<continueRecharge_data.Count;i++){
			UIData data = new UIData();
			// 0-based index; the values sent to the server and shown to the player add 1.
			data.day = i;
			
			GameObject go = UICreate.createGameObject(dayList.getTileList.gameObject,0,0,0);
			go.name = "DayTabBtn";
			ContinueDayTab dayTab = go.AddComponent<ContinueDayTab>();
			data.tabImg = dayTab.SetUI(continueRecharge_data[i]);
			BoxCollider daybox = go.AddComponent<BoxCollider>();
			daybox.size = new Vector3(115,115);
			go.AddComponent<UIDragPanelContents>();
			UIEventListener.Get(go).onClick = ChangeDay;

			// Selection frame on the tab stays hidden until ChangeTabDay selects this day.
			data.selectedImg = UICreate.createUIAtlasSimpleBg(data.tabImg.gameObject,UrlManager.ModuleAtlasPath("activity","wxhl_xk"),0,0,1,1,0);
			data.selectedImg.depth = 4;
			data.selectedImg.gameObject.SetActive(false);

			data.modelName = continueRecharge_data[i].modelName;
			// The configured folder is used only when path has at least one entry per day;
			// otherwise every model loads from effects/mainUI.
			if(pathDataList != null&&pathDataList.Count >= continueRecharge_data.Count)
			data.model = UICreate.createEffect(bgCurrent.gameObject,UrlManager.ModelPath(continueRecharge_data[i].modelResource,pathDataList[i].ToString()),0,0,0,LoadOK).gameObject;
			else
				data.model = UICreate.createEffect(bgCurrent.gameObject,UrlManager.ModelPath(continueRecharge_data[i].modelResource,"effects/mainUI"),0,0,0,LoadOK).gameObject;
			data.model.transform.localScale = continueRecharge_data[i].scl;
			data.model.transform.localPosition = continueRecharge_data[i].pos;
			data.model.transform.localEulerAngles = continueRecharge_data[i].rot;

			// Models and effects start hidden; ChangeTabDay shows only the selected day's.
			data.model.gameObject.SetActive(false);
				
			if(effpathDataList != null&&effpathDataList.Count >= continueRecharge_data.Count)
				data.effmodel = UICreate.createEffect(bgCurrent.gameObject,UrlManager.ModelPath(continueRecharge_data[i].effResourceName,effpathDataList[i].ToString()),0,0,0,LoadOK).gameObject;
			else
				data.effmodel = UICreate.createEffect(bgCurrent.gameObject,UrlManager.ModelPath(continueRecharge_data[i].effResourceName,"effects/mainUI"),0,0,0,LoadOK).gameObject;
			data.effmodel.transform.localScale = continueRecharge_data[i].effsca;
			data.effmodel.transform.localPosition = continueRecharge_data[i].effpos;
			data.effmodel.transform.localEulerAngles = continueRecharge_data[i].effrot;
			data.effmodel.SetActive(false);

			// Each day gets its own bonus list at the same spot; only the selected day's list is
			// active.
			DragList bonusList = new DragList(bgCurrent.gameObject,new Vector4(150,0,400,105),DragList.Vertical,"bonusItems");
			bonusList.setLocation(134,-134,0);
			bonusList.depth = getParentDepth() + 1;
			bonusList.getTileList.maxPerLine = 1;
			bonusList.isHorizontalPage = false;
			bonusList.getTileList.cellHeight = 90;
			bonusList.getTileList.cellWidth = 92;


			// Compared with bag space in GiveBonusClick before a claim is sent.
			data.itemCount = continueRecharge_data[i].itemList.Count;
			for (int j = 0;j<continueRecharge_data[i].itemList.Count;j++){
				GameObject go1 = UICreate.createGameObject(bonusList.getTileList.gameObject,0,0,0);
				PackImage bonusItem = go1.AddComponent<PackImage>();
				bonusItem.Value = continueRecharge_data[i].itemList[j];
				bonusItem.cellType = PackConfig.cellClickType.DEFAULT;
				bonusItem.SetHotActive(true,0.8f,"tab_bq1","외형",-11,11,-2,25);
				bonusItem.setHoteffActive(true,LoadOK,1);
				// The first reward item gets an 86-unit frame, the others 70.
				if(j != 0)
				bonusItem.ChangeItemFramSize(70,70);
				else
					bonusItem.ChangeItemFramSize(86,86);
				go1.AddComponent<UIDragPanelContents>();

			}

            bonusList.getTileList.gameObject.SetActive(false);
			data.bonusList = bonusList.getTileList;
			dayUi.Add(data);
		}
		// Sent only after dayUi is filled, because SetContinueRechargeData selects a tab through
		// it.
		AppFacade.getInstance().SendNotification("sGetContinueRecharge");
	}

	private void EnterRecharge(GameObject go){
		// While a reward is claimable the button claims it; otherwise it opens ChargeWindow only
		// for the server's current day.
		if(isGive)
			GiveBonusClick();
		else
		{
			// Tabs are 0-based and currentDay is 1-based: tab 2 matches currentDay 3. Any other
			// tab shows a message carrying its 1-based day number.
			if(dayState.currentDay == (currentDayUi.day + 1))
			{
				AppFacade.getInstance().SendNotification("menuOpen",new ModuleParam("ChargeWindow"));
				FloatTextControl.addCenterMulti(string.Format(LanUtil.getValue("109429")));
			}
			else
				FloatTextControl.addCenterMulti(string.Format(LanUtil.getValue("109428"),currentDayUi.day + 1));
		}
	}

	private void ChangeDay(GameObject go){
		
		// Uses the day stored on the clicked tab's ContinueDayTab.
		ChangeTabDay(go.GetComponent<ContinueDayTab>().day,go);
	}

	/// <summary>
	/// go is the clicked tab, or null when the change comes from code (page buttons or data load).
	/// </summary>
	private void ChangeTabDay(int day,GameObject go){
		// Clicking the tab already shown does nothing; calls from code pass through so they can
		// refresh.
		if (currentDayUi != null && day == currentDayUi.day && go != null) return;
		// Out-of-range days are clamped: -1 becomes 0 and Count becomes Count-1, so the page
		// buttons stop at the ends.
		if (day < continueRecharge_data.Count) {
			if (day < 0) {
				day = 0;
			}
		} 
		else {
			day = continueRecharge_data.Count - 1;
		}
		
		if(currentDayUi != null)
		{
			currentDayUi.model.SetActive(false);
			currentDayUi.effmodel.SetActive(false);
			currentDayUi.bonusList.gameObject.SetActive(false);
			currentDayUi.selectedImg.gameObject.SetActive(false);
		}
		
		currentDayUi = dayUi[day];
		currentDayUi.model.SetActive(true);
		currentDayUi.effmodel.SetActive(true);
		currentDayUi.bonusList.gameObject.SetActive(true);
		currentDayUi.selectedImg.gameObject.SetActive(true);
		modelName.text = currentDayUi.modelName;

		ChangeBtnState(dayState.ListRecharge[day].state);

		// Only code-driven changes scroll the tab list; a clicked tab is already visible.
		if(go == null){

			// The list scrolls so the day is first when at least 9 tabs remain from it; otherwise
			// it stops at Count-9. With 12 days, day 2 gives offset 222 and day 5 gives 333 (3 x
			// 111), keeping the last 9 in view.
			if(continueRecharge_data.Count - day >= 9){
				dayListPanel.transform.localPosition = new Vector2(-day * 111,dayListPanel.transform.localPosition.y);
				dayListPanel.clipOffset = new Vector2(day * 111,dayListPanel.clipOffset.y);
			}
			else
			{
				dayListPanel.transform.localPosition = new Vector2(-(continueRecharge_data.Count - 9) * 111,dayListPanel.transform.localPosition.y);
				dayListPanel.clipOffset = new Vector2((continueRecharge_data.Count - 9) * 111,dayListPanel.clipOffset.y);

			}
			// Clip region reset to the size the list was built with.
			dayListPanel.baseClipRegion = new Vector4(437,0,1000,130);
		}
	}

	/// <summary>
	/// 1 lights the button with the effect and makes a click claim. 3 lights it, but a click takes
	/// the recharge branch. 0 and 2 grey it out and disable its collider, differing only in label
	/// text.
	/// </summary>
	private void ChangeBtnState(int state){
		
		
		if(state == 0){
			if(effect != null)
			{
				effect.gameObject.SetActive(false);
				isGive = false;
			}
			RechargeBtn.color = Color.cyan;
			BtnLab.text = LanUtil.getValue(109427);
			BtnLab.applyGradient = true;
			BtnLab.gradientTop = new Color(240f / 255,240f / 255,240f / 255);
			BtnLab.gradientBottom = new Color(170f / 255,170f/ 255,170f / 255);
			BtnLab.effectStyle = UILabel.Effect.Outline;
			BtnLab.effectDistance = new Vector2(1.3f,1.3f);
			BtnLab.effectColor = new Color(110f / 255,110f / 255,110f / 255);
			RechargeBtn.gameObject.GetComponent<BoxCollider>().enabled = false;
		}else if(state == 1){
			if(effect == null)
			{
				// The button effect is created once and afterwards only toggled.
				effect = UICreate.createEffect(RechargeBtn.gameObject,UrlManager.ModelPath("GUI_anTY","effects/mainUI"),0,0,0,LoadOK);
			}
			else effect.gameObject.SetActive(true);

			isGive = true;
			RechargeBtn.color = Color.white;
			BtnLab.text = LanUtil.getValue(109307);
			BtnLab.applyGradient = true;
			BtnLab.gradientTop = new Color(255f / 255,250f / 255,220f / 255);
			BtnLab.gradientBottom = new Color(255f / 255,170f/ 255,50f / 255);
			BtnLab.effectStyle = UILabel.Effect.Outline;
			BtnLab.effectDistance = new Vector2(1.3f,1.3f);
			BtnLab.effectColor = new Color(160f / 255,30f / 255,10f / 255);
			RechargeBtn.gameObject.GetComponent<BoxCollider>().enabled = true;
		}else if(state == 2){
			if(effect != null)
			{
				effect.gameObject.SetActive(false);
				isGive = false;
			}
			RechargeBtn.color = Color.cyan;
			BtnLab.text = LanUtil.getValue(109426);
			BtnLab.applyGradient = true;
			BtnLab.gradientTop = new Color(240f / 255,240f / 255,240f / 255);
			BtnLab.gradientBottom = new Color(170f / 255,170f/ 255,170f / 255);
			BtnLab.effectStyle = UILabel.Effect.Outline;
			BtnLab.effectDistance = new Vector2(1.3f,1.3f);
			BtnLab.effectColor = new Color(110f / 255,110f / 255,110f / 255);
			RechargeBtn.gameObject.GetComponent<BoxCollider>().enabled = false;
		}else if(state == 3){
			if(effect == null)
			{
				effect = UICreate.createEffect(RechargeBtn.gameObject,UrlManager.ModelPath("GUI_anTY","effects/mainUI"),0,0,0,LoadOK);
			}
			else effect.gameObject.SetActive(true);
			
			isGive = false;
			RechargeBtn.color = Color.white;
			BtnLab.text = LanUtil.getValue(266067);
			BtnLab.applyGradient = true;
			BtnLab.gradientTop = new Color(255f / 255,250f / 255,220f / 255);
			BtnLab.gradientBottom = new Color(255f / 255,170f/ 255,50f / 255);
			BtnLab.effectStyle = UILabel.Effect.Outline;
			BtnLab.effectDistance = new Vector2(1.3f,1.3f);
			BtnLab.effectColor = new Color(160f / 255,30f / 255,10f / 255);
			RechargeBtn.gameObject.GetComponent<BoxCollider>().enabled = true;
		}
	}

	/// <summary>
	/// Raises loaded effects 20 render-queue steps above the parent panel's starting queue so they
	/// render after its widgets.
	/// </summary>
	private void LoadOK(GameObject go){
		//Set UI Render Queue
		EffectUtil.SetRenderQueue_Test(go.transform, GetParentUIPanel().startingRenderQueue + 20);
	}

	private void openDetail(GameObject go){
		ToolVO vo = go.GetComponent<PackImage>().Value as ToolVO;
		ItemDetailUtil.openDetail(PackConfig.cellClickType.DEFAULT,vo);
	}

	private void GiveBonusClick(){
		// Sends the claim only when the bag has room for all of the day's items; the day is sent
		// 1-based.
		if(ItemCommand.PackCountsIsAdd(currentDayUi.itemCount) && isGive){
			AppFacade.getInstance().SendNotification("sGetContinueRechargeReward",currentDayUi.day + 1);
			
			
			if(continueRecharge_data.Count <= currentDayUi.day){
				ChangeBtnState(2);
			}
			// Cleared at once so later clicks take the recharge branch instead of sending the
			// claim again.
			isGive = false;
		}
		
	}

	private void OnCloseClick(GameObject go){
		destroy();
	}

	protected override void OnLaterStart(){
		base.OnLaterStart();
		// The parent's collider stays off while the window is open; destroy turns it back on and
		// removes the mediator before HintWindow's own teardown.
		getParent().GetComponent<BoxCollider>().enabled = false;
	}

	public override void destroy(){
		
		getParent().GetComponent<BoxCollider>().enabled = true;
		AppFacade.getInstance().RemoveMediator(mediator.MediatorName);
		base.destroy();
	}
	
	/// <summary>
	/// Builds all per-day data from the VIP config's firstRecharge.continueRecharge section, then
	/// builds the UI. Nothing past the null check runs if that section is missing.
	/// </summary>
	internal void SetWorldLevel(object body)
	{
		WorldLevel worldLevel = body as WorldLevel;
		object firstRecharge = JsonUtil.getMiniObject(VipConfig.getVipConfig(), "firstRecharge") as Dictionary<string, object>;
		Dictionary<string, object> continueRecharge = JsonUtil.getMiniObject(firstRecharge, "continueRecharge") as Dictionary<string, object>;
		this.effecDataList = JsonUtil.getMiniObject(continueRecharge, "dayEffect") as List<object>;
		this.pathDataList = JsonUtil.getMiniObject(continueRecharge, "path") as List<object>;
		this.effpathDataList = JsonUtil.getMiniObject(continueRecharge, "effpath") as List<object>;
		if (this.effecDataList != null)
		{
			this.effectDay = new int[this.effecDataList.Count];
			for (int i = 0; i < this.effecDataList.Count; i++)
			{
				// Each dayEffect entry is converted to int through its string form.
				this.effectDay[i] = Convert.ToInt32(this.effecDataList[i].ToString());
			}
		}
		if (continueRecharge != null)
		{
			List<object> continueRechargeDatas = JsonUtil.getMiniObject(continueRecharge, "reward") as List<object>;
			this.continueRecharge_data = new List<ContinueRechargeData>();
			this.continueRechargeFree_items = new List<ContinueRechargeFreeData>();
			// One free-reward slot per number entry. extraReward fills these slots by index, so it
			// must not have more entries than number.
			List<object> item = JsonUtil.getMiniObject(continueRecharge, "number") as List<object>;
			for (int j = 0; j < item.Count; j++)
			{
				ContinueRechargeFreeData crt = new ContinueRechargeFreeData();
				crt.number = int.Parse(item[j].ToString());
				this.continueRechargeFree_items.Add(crt);
			}
			for (int j = 0; j < continueRechargeDatas.Count; j++)
			{
				ContinueRechargeData crData = new ContinueRechargeData();
				string day = JsonUtil.getString(continueRechargeDatas[j], "day");
				for (int k = 0; k < day.Length; k++)
				{
					// Each character gets a newline, so "abc" becomes a vertical column a, b, c
					// with a trailing newline.
					crData.dayStr = crData.dayStr + day[k] + "\n";
				}
				crData.day = j;
				// Each reward day holds a separate block per career, keyed by career number.
				Dictionary<string, object> zhiYe = JsonUtil.getMiniObject(continueRechargeDatas[j], "ZhiYe" + PlayerData.getInstance().data.career) as Dictionary<string, object>;
				crData.dayItemId = JsonUtil.getString(zhiYe, "titleImg");
				crData.dayTitleMsg = JsonUtil.getString(zhiYe, "titleMsg");
				string modelStr = JsonUtil.getString(zhiYe, "modelName");
				for (int k = 0; k < modelStr.Length; k++)
				{
					crData.modelName = crData.modelName + modelStr[k] + "\n";
				}
				crData.modelResource = JsonUtil.getString(zhiYe, "modelResource");
				List<object> pos1 = JsonUtil.getMiniObject(zhiYe, "modelPos") as List<object>;
				// Position, rotation and scale lists must each hold three numbers.
				crData.pos = new Vector3(float.Parse(pos1[0].ToString()), float.Parse(pos1[1].ToString()), float.Parse(pos1[2].ToString()));
				List<object> pos2 = JsonUtil.getMiniObject(zhiYe, "modelRot") as List<object>;
				crData.rot = new Vector3(float.Parse(pos2[0].ToString()), float.Parse(pos2[1].ToString()), float.Parse(pos2[2].ToString()));
				List<object> pos3 = JsonUtil.getMiniObject(zhiYe, "modelScale") as List<object>;
				crData.scl = new Vector3(float.Parse(pos3[0].ToString()), float.Parse(pos3[1].ToString()), float.Parse(pos3[2].ToString()));

				crData.effResourceName = JsonUtil.getString(zhiYe, "effResources");
				List<object> pos4 = JsonUtil.getMiniObject(zhiYe, "effPos") as List<object>;
				crData.effpos = new Vector3(float.Parse(pos4[0].ToString()), float.Parse(pos4[1].ToString()), float.Parse(pos4[2].ToString()));
				List<object> pos5 = JsonUtil.getMiniObject(zhiYe, "effRot") as List<object>;
				crData.effrot = new Vector3(float.Parse(pos5[0].ToString()), float.Parse(pos5[1].ToString()), float.Parse(pos5[2].ToString()));
				List<object> pos6 = JsonUtil.getMiniObject(zhiYe, "effScale") as List<object>;
				crData.effsca = new Vector3(float.Parse(pos6[0].ToString()), float.Parse(pos6[1].ToString()), float.Parse(pos6[2].ToString()));
				List<object> bonusItems = JsonUtil.getMiniObject(zhiYe, "bonusItems") as List<object>;
				// Tiers are scanned from last to first, and the first tier the world level meets
				// wins. With worldLv 0, 50, 100 and world level 70, the 50 tier is picked; if none
				// is met, no item list is set for the day.
				for (int k = bonusItems.Count - 1; k >= 0; k--)
				{
					if (worldLevel.worldLevel >= JsonUtil.getInt(bonusItems[k], "worldLv"))
					{
						crData.itemList = new List<ToolVO>();
						List<object> tools = JsonUtil.getMiniObject(bonusItems[k], "itemList") as List<object>;
						for (int l = 0; l < tools.Count; l++)
						{
							List<object> tool = tools[l] as List<object>;
							// Each tool entry is an [id, count] pair.
							ToolVO vo = MoreUtil.PackVo(tool[0].ToString());
							vo.counts = int.Parse(tool[1].ToString());
							crData.itemList.Add(vo);
						}
						break;
					}
				}
				this.continueRecharge_data.Add(crData);
			}
			List<object> extraRewards = JsonUtil.getMiniObject(continueRecharge, "extraReward") as List<object>;
			for (int m = 0; m < extraRewards.Count; m++)
			{
				List<object> extraReward = extraRewards[m] as List<object>;
				for (int i = extraReward.Count - 1; i >= 0; i--)
				{
					if (worldLevel.worldLevel >= JsonUtil.getInt(extraReward[i], "worldLv"))
					{
						List<object> itemListsss = JsonUtil.getMiniObject(extraReward[i], "itemList") as List<object>;
						// One [id, count] pair per career: index 0 by default, 1 for career 2, 2
						// for career 3.
						List<object> itemList = itemListsss[0] as List<object>;
						if (PlayerData.getInstance().data.career == 2)
						{
							itemList = itemListsss[1] as List<object>;
						}
						else if (PlayerData.getInstance().data.career == 3)
						{
							itemList = itemListsss[2] as List<object>;
						}
						ToolVO vo = MoreUtil.PackVo(itemList[0].ToString());
						vo.counts = int.Parse(itemList[1].ToString());
						this.continueRechargeFree_items[m].ContinueRechargeItem_one = vo;
						break;
					}
				}
			}
			// The UI is built only after every day's data is complete.
			this.SetUIData();
		}
	}

	/// <summary>
	/// Needs dayUi from SetUIData. Shows the first day in state 1 if there is one; otherwise shows
	/// the server's 1-based currentDay, hence the -1.
	/// </summary>
	internal void SetContinueRechargeData()
	{
		this.dayState = RepetRechargeData.getInstance();
		bool isSelect = false;
		for (int i = 0; i < this.dayState.ListRecharge.Count; i++)
		{
			if (this.dayState.ListRecharge[i].state == 1)
			{
				this.ChangeTabDay(i, null);
				isSelect = true;
				break;
			}
		}
		if (!isSelect)
		{
			this.ChangeTabDay(this.dayState.currentDay - 1, null);
		}
		int size = this.dayState.number;
		// dayState.number indexes the free-reward slots from the config's number list, so it must
		// be below that list's count.
		ContinueRechargeFreeData crfd = this.continueRechargeFree_items[size];
		string s = crfd.number.ToString();
		// Digit spacing: 40 for a one-digit count, 60 for longer ones.
		int j = 40;
		if(s.Length > 1)
		{
			j = 60;
		}
		for (int i = 0; i < this.dayImgs.Count; i++)
		{
			// Earlier digit images are destroyed before the count is drawn again.
			if (this.dayImgs[i] != null)
			{
				UnityEngine.Object.Destroy(this.dayImgs[i].gameObject);
				this.dayImgs[i] = null;
			}
		}
		for (int i = 0; i < s.Length; i++)
		{
			string begin = "UI_chongzhilianxu_txt";
			// Each digit uses the atlas sprite named by the base name plus that digit character.
			begin = begin + s[i];
			// x = j*(i-1) - 20*i + 60. A single digit (j 40) sits at 20; two digits (j 60) sit at
			// 0 and 40.
			UIAtlasImage img = UICreate.createUIAtlasImage(this.dayImg.gameObject, UrlManager.ModuleAtlasPath("ContinueRecharge", begin), j * (i - 1) - 20 * i + 40 + 20, -20, 50, 50);
			img.setDepth(this.bgCurrent.depth + 2);
			this.dayImgs.Add(img);
		}
		// Shows the extra reward tied to the current recharge count.
		GameObject go1 = UICreate.createGameObject(this.bgCurrent.gameObject, 470f, 15f, 0f);
		this.bonusItem = go1.AddComponent<PackImage>();
		this.bonusItem.cellType = PackConfig.cellClickType.DEFAULT;
		this.bonusItem.Value = crfd.ContinueRechargeItem_one;
		this.bonusItem.setPackImageDepth(this.bgCurrent.depth + 1);
		this.bonusItem.SetHotActive(true, 0.8f, "tab_bq1", "외형", -11f, 11f, -2f, 25f);
		this.bonusItem.setHoteffActive(true, new ToolImage.ConeffCallback(this.LoadOK), 1f);
	}

	/// <summary>
	/// Per-day widgets and values made by SetUIData and switched on or off by ChangeTabDay.
	/// </summary>
	public class UIData
	{
		public UISprite tabImg;
		public int day;
		public string modelName;
		public GameObject model;
		public GameObject effmodel;
		public TileList bonusList;
		public int itemCount;
		public UISprite selectedImg;
	}
}
