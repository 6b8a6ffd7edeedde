/*
 * Shows a two-tier first-recharge bonus popup and keeps its buttons in step with the claim state
 * of each tier. OnStart reads the bonus config, registers a mediator and starts an asynchronous
 * atlas load. The load callback builds the whole UI, selects the lower tier, and sends
 * "sGetFirstChargeInfo". rSetFirstInfo applies the per-tier state data it is given, then picks a
 * tab. The two tab handlers share the minShow/maxShow flags, and OnChargeClick reads those flags
 * with getMinId/getMaxId to either claim an award or open the charge window. RepetRechargeData is
 * a separate lazily created singleton holding day-by-day recharge state.
 */
using System;
using System.Collections.Generic;
using AssemblyCSharp;
using UnityEngine;

public class FirstChargeWindow : HintWindow
{

	private FirstChargeMediator mediator;
	private SimpleBg bgCurrent;

	/// <summary>
	/// Assigned in InitUI rather than OnStart, so it stays unset until the atlas load has finished
	/// and the UI exists.
	/// </summary>
	public static FirstChargeWindow instance;
	private RotationPlayer model;

	private UIEffect modelpeo;

	/// <summary>
	/// Filled before the atlas load starts, so it is ready when InitUI runs. InitUI and the tab
	/// handlers index money_LvRecharge[0] and [1], so the config must hold at least two tiers.
	/// </summary>
	private RechargeBonusData rechargeBonus;


	private UIAtlas chargeAtlas;

	private UISprite minRechargeBtn;
	private UISprite maxRechargeBtn;
	private UILabel chargeMoneyIcon_min;
	private UILabel chargeMoneyIcon_max;
	private UILabel chargeMoneyminIcon_lab;
	private UILabel chargeMoneymaxIcon_lab;
	private Button chargeBtn_Min;
	private Button chargeBtn_Max;
	private RotationPlayer m_rotationPlayer;
	private UsData modelData;
	private UILabel inverstUI;
	private List<UnityEngine.GameObject> effectList = new List<UnityEngine.GameObject>();

	private UIEffect effFinger;
	

	private UISprite attackIcon_min;
	private UISprite attackIcon_max;
	private UILabel msgLab;
	private List<ToolVO> itemList_10;
	private List<ToolVO> itemList_30;

	private DragList dragList_10;
	private DragList dragList_30;

	private UIEffect effectWeapon;
	private string effectName;

	private UISprite minred;
	private UISprite redmax;
	private UIEffect effectMin;
	private UIEffect effectMax;

	/// <summary>
	/// Stays 0 until rSetFirstInfo sees state 1 for the matching tier, then becomes 1 (lower tier)
	/// or 2 (upper tier). OnChargeClick sends that value as the award id.
	/// </summary>
	private int getMinId = 0;
	private int getMaxId = 0;
	/// <summary>
	/// Tab flags. Each tab handler clears the other flag before setting its own, so at most one is
	/// true at a time.
	/// </summary>
	private bool minShow = false;
	private bool maxShow = false;
	private bool isJump = false;

	/// <summary>
	/// Last state reported for the entry with index 1 (firstState) and for every other entry
	/// (continueState). State 2 is the one where the button is greyed out and the glow effect is
	/// hidden.
	/// </summary>
	private int firstState = 0;
	private int continueState = 0;
	/// <summary>
	/// ReadConfigData must run before the load request, because the load callback goes on to build
	/// UI from rechargeBonus.
	/// </summary>
	protected override void OnStart ()
	{
		hideBg = true;
		mediator = new FirstChargeMediator (this);
		AppFacade.getInstance ().RegisterMediator (mediator);
		ReadConfigData ();
		LoadManager.getInstance().LoadModuleResource(UrlManager.ModuleAtlasPath("charge", "").Replace("?",""), loadAtlas,null,null,null, 2);
	}

	/// <summary>
	/// Runs when the charge atlas has loaded. The atlas is stored first, because later state
	/// updates reassign it to the charge buttons.
	/// </summary>
	void loadAtlas(LoadParam param)
	{
		chargeAtlas = param.uiatlas;
		updateReaderQ (3409);
		InitUI ();
	}

	private void ReadConfigData()
	{
		rechargeBonus = FirstChargeUtil.ReadFirstChargeConfig ();
	}
	private void onLoadEffFinish(UnityEngine.GameObject go){
		EffectUtil.SetRenderQueue (go.transform,3590);
	}
	/// <summary>
	/// Both charge buttons sit at the same spot, and only one is active per tab. Order matters
	/// here: the model, the red dots, the attack icons and the item lists must all exist before the
	/// closing RechargeMinClick call, because that call reads every one of them.
	/// </summary>
	void InitUI ()
	{
		instance = this;
		isAnyKey = false;
		UISprite closeBtn1 = UICreate.createUISprite (content, "VIP_bg8_close", 766, -38, OnCloseClick, null);
		closeBtn1.SetDimensions(51,52);
		closeBtn1.depth = 3;
		bgCurrent = UICreate.createSimpleBg (content, UrlManager.GetImagesPath ("bg/UI_shouchong5.png"), 520, -205, 774,585);
		bgCurrent.depth = 2;
		bgCurrent.gameObject.AddComponent<BoxCollider> ().size = new Vector3 (820, 510, 0);

		chargeBtn_Min = UICreate.createButton (bgCurrent.gameObject, LanUtil.getValue(LanUtil.getValue(310369)), -50, -222, 191, 61,30);
		chargeBtn_Min.SetStyleName("ButtonOrange");
		chargeBtn_Min.setDepth (bgCurrent.depth+1);
		chargeBtn_Min.onClick = OnChargeClick;
		chargeBtn_Max = UICreate.createButton (bgCurrent.gameObject, LanUtil.getValue(LanUtil.getValue(310369)), -50, -222, 191, 61,30);
		chargeBtn_Max.SetStyleName("ButtonOrange");
		chargeBtn_Max.setDepth (bgCurrent.depth+1);
		chargeBtn_Max.onClick = OnChargeClick;
		// The guide finger is added only when isCopyChargeEnter is set. The flag is consumed here,
		// and the effect goes on the first tier not yet complete, checking the ten tier before the
		// thirty tier.
		if(!ChargeData.getInstance ().isChargeComplete (ChargeData.CHARGE_TEN)){
			if (GameCopyManager.getInstance ().isCopyChargeEnter) {
				GameCopyManager.getInstance ().isCopyChargeEnter = false;
				chargeBtn_Min.setText(LanUtil.getValue(181065));
				effFinger = UICreate.createEffect(chargeBtn_Min.gameObject,UrlManager.ModelPath("GUI_xinshou_zhiyin","effects"),0,0,0,lodinfinish,true);
			}
		}else if(!ChargeData.getInstance ().isChargeComplete (ChargeData.CHARGE_THIRTY)){
			if (GameCopyManager.getInstance ().isCopyChargeEnter) {
				GameCopyManager.getInstance ().isCopyChargeEnter = false;
				chargeBtn_Max.setText(LanUtil.getValue(181065));
				effFinger = UICreate.createEffect(chargeBtn_Max.gameObject,UrlManager.ModelPath("GUI_xinshou_zhiyin","effects"),0,0,0,lodinfinish,true);
			}
		}

		createWeapons();

		chargeMoneyIcon_max = UICreate.createLabel (bgCurrent.gameObject, LanUtil.getValue(310370), -240, 112, 100, 30);
		chargeMoneyIcon_max.depth = bgCurrent.depth + 1;
		chargeMoneyIcon_max.effectStyle = UILabel.Effect.None;
		chargeMoneyIcon_max.fontSize = 30;

		chargeMoneyIcon_min = UICreate.createLabel (bgCurrent.gameObject, LanUtil.getValue(310371), -253, 108, 100, 30);
		chargeMoneyIcon_min.depth = bgCurrent.depth + 1;
		chargeMoneyIcon_min.effectStyle = UILabel.Effect.None;
		chargeMoneyIcon_min.fontSize = 28;

		UILabel miniLab = UICreate.createLabelType(chargeMoneyIcon_min.gameObject,LanUtil.getValue(310372),139050, 94, 10, 1, 1,20);

		string invstStr = LanUtil.getValue(310373);
		int invstPosx = -26;
		int invstSize = 26;
		// On this first build maxShow is still false, so the lower-tier text is used. The tab
		// handlers later overwrite this label's text, size and position.
		if(maxShow){
			invstStr = LanUtil.getValue(310374);
			invstPosx = -4;
			invstSize = 30;
		}
		inverstUI = UICreate.createLabel (bgCurrent.gameObject,invstStr, invstPosx, 108, 100, 30);
		inverstUI.depth = bgCurrent.depth + 1;
		inverstUI.effectStyle = UILabel.Effect.None;
		inverstUI.fontSize = invstSize;
		inverstUI.color = new UnityEngine.Color32 (180,200,210,255);

		msgLab = UICreate.createLabel (bgCurrent.gameObject, "", -52, -155, 100, 30,24);
		msgLab.effectStyle = UILabel.Effect.None;
		msgLab.pivot = UIWidget.Pivot.Center;
		msgLab.depth = bgCurrent.depth + 1;

		//--------档位选择
		minRechargeBtn = UICreate.createUISprite (bgCurrent.gameObject, "Scdl_btn1", -300f, 51f, RechargeMinClick);
		minRechargeBtn.depth = bgCurrent.depth + 3;
		minred = UICreate.createUISprite(minRechargeBtn.gameObject,"hongdian",24f,45f,null);
		minred.gameObject.SetActive(false);
		minred.depth = minRechargeBtn.depth + 1;

		chargeMoneyminIcon_lab = UICreate.createLabelType (minRechargeBtn.gameObject, LanUtil.getValue(310375), 101024, -25, 0, 48,96,20);
		chargeMoneyminIcon_lab.depth = minRechargeBtn.depth + 1;

		maxRechargeBtn = UICreate.createUISprite (bgCurrent.gameObject, "Scdl_btn2", -300f, -80, RechargeMaxClick);
		maxRechargeBtn.depth = bgCurrent.depth + 3;
		chargeMoneymaxIcon_lab = UICreate.createLabelType (maxRechargeBtn.gameObject, LanUtil.getValue(310376), 101024, -25, 0, 48,96,20);
		chargeMoneymaxIcon_lab.depth = maxRechargeBtn.depth + 3;

		redmax = UICreate.createUISprite(maxRechargeBtn.gameObject,"hongdian",24f,45f,null);
		redmax.gameObject.SetActive(false);
		redmax.depth = maxRechargeBtn.depth + 1;


		// Each tier's attack value is turned into a digit string and drawn as one sprite per
		// digit.
		string atk = rechargeBonus.money_LvRecharge[0].attack.ToString();
		CreateAtkIcon(ref attackIcon_min,atk);

		string max =  rechargeBonus.money_LvRecharge[1].attack.ToString();
		CreateAtkIcon(ref attackIcon_max,max);

		itemList_10 = rechargeBonus.money_LvRecharge[0].itemList;
		itemList_30 = rechargeBonus.money_LvRecharge[1].itemList;
		// Selects the lower tier as the default tab, which leaves minShow true. After that, a
		// later RechargeMinClick only clears maxShow and returns early.
		RechargeMinClick (null);
		AppFacade.getInstance ().SendNotification ("sGetFirstChargeInfo");
	}

	private void HideName(){
		// Hides the name node found under the rotation player's child path, which assumes that
		// exact hierarchy exists.
		this.gameObject.transform.FindChild("rotationPlayer/0/0/root/root_zhixing/name").gameObject.SetActive(false);

	}
	/// <summary>
	/// The ref parameter writes the new background sprite back into the caller's field. The sprite
	/// gets its own UIPanel, with its render queue starting at the same 3460 that lodinfinish gives
	/// effects.
	/// </summary>
	private void CreateAtkIcon(ref UISprite atkSpr, string atk)
	{
		atkSpr = UICreate.createUISprite (bgCurrent.gameObject, "Scdl_bg2", 225f, -210, null);
		atkSpr.depth = bgCurrent.depth + 1;
		atkSpr.SetDimensions (290,110);
		UIPanel panel = atkSpr.gameObject.AddComponent<UIPanel>();
		panel.renderQueue = UIPanel.RenderQueue.StartAt;
		panel.startingRenderQueue = 3460;
		panel.depth = PopupUtil.getNewDepth() + 3;
		GameObject item = atkSpr.gameObject;

		// Each digit is parented to the previous digit, so offsets add up. For example, "1250"
		// puts digit sprites at x 5, 26, 47 and 68 relative to the background, with only the first
		// lowered by 1.
		for(int i = 0; i <atk.Length; i++){
			int ducker = 21;
			int numKer = 0;
			if(i == 0){
				ducker = 5;
				numKer = -1;
			}
			UISprite atkicon = UICreate.createUISprite (item, "Num_zhandouli_"+atk [i], ducker, numKer, null, AssemblyCSharp.MyUISettings.number);
			atkicon.SetDimensions (25,31);
			atkicon.depth = bgCurrent.depth + 3;
			item = atkicon.gameObject;
		}
	}

	/// <summary>
	/// Switches to the lower tier: it toggles the buttons, attack icons and labels, shows the
	/// player model, and hides the weapon effect. Its item list is built the first time only.
	/// </summary>
	private void RechargeMinClick(UnityEngine.GameObject go)
	{
		// maxShow is cleared before the early return, so a repeat click still leaves the upper tab
		// marked as closed.
		maxShow = false;
		if (minShow) {
			return;
		}
		minShow = true;
		chargeBtn_Max.gameObject.SetActive (false);
		chargeBtn_Min.gameObject.SetActive (true);

		// Once the lower tier is in state 2, its claim glow stays hidden whenever this tab is
		// shown.
		if (firstState == 2) {
			if(effectMin != null){
				effectMin.gameObject.SetActive(false);
			}
		
		}
		minRechargeBtn.spriteName = "Scdl_btn1";
		chargeMoneyminIcon_lab.color = Color.white;
		chargeMoneymaxIcon_lab.color = new UnityEngine.Color32 (180,200,210,255);
		maxRechargeBtn.spriteName = "Scdl_btn2";
		attackIcon_max.gameObject.SetActive(false);
		attackIcon_min.gameObject.SetActive(true);

		chargeMoneyIcon_max.gameObject.SetActive(false);
		chargeMoneyIcon_min.gameObject.SetActive(true);

		inverstUI.text = LanUtil.getValue(310373);
		inverstUI.fontSize = 26;
		inverstUI.transform.localPosition = new Vector3(26f,108f,0f);

		// The lower tab shows the rotating player model, while the upper tab shows the modelpeo
		// effect instead.
		model.getPlayerModel().setActive(true);
		modelpeo.gameObject.SetActive (false);

		string message = LanUtil.getValue ("109449");
		msgLab.text = message;

		// The list is created once. Later visits only reactivate its scroll object, and the other
		// tier's list is hidden below.
		if (dragList_10 == null) {
			dragList_10 = new DragList(bgCurrent.gameObject,new Vector4(87,-45,274,180),DragList.Horizontal,"dragList");
			dragList_10.depth = getParentDepth () + 1;
			dragList_10.setLocation(-147,22,0);
			dragList_10.getTileList.maxPerLine = 3;
			dragList_10.getTileList.cellHeight = 90;
			dragList_10.getTileList.cellWidth = 90;
			dragList_10.getTileList.sorting = UIGrid.Sorting.Horizontal;

			List<ToolVO> list = itemList_10;
			if (maxShow) {
				list = rechargeBonus.money_LvRecharge[1].itemList;
			}


			for (int i = 0; i < list.Count; i++) {
				GameObject item =  UICreate.createGameObject(dragList_10.getTileList.gameObject);
				ToolImage toolImage = item.AddComponent<ToolImage>();
				toolImage.Value = list[i];
				item.name = list[i].id;
				toolImage.cellType = PackConfig.cellClickType.DEFAULT;
				item.AddComponent<UIDragPanelContents>();
				toolImage.SetHotActive(true,0.8f,"tab_bq1","외형",-11f,11f,-2f,25f);
				
				// Only items with a non-empty effectName get an extra scaled effect on their cell.
				if(list[i].effectName != ""){
					UIEffect effectItem = UICreate.createEffect(toolImage.gameObject,UrlManager.ModelPath(list[i].effectName,"effects/mainUI"),0,0,0,lodinfinish,true);
					effectItem.SetScale(0.9f,0.9f,0.9f);
					effectItem.setLocation(-160,-140,0);
				}


			}
		} else {
			dragList_10.myDragScrollList.SetActive(true);
		}
		if (dragList_30 != null) {
			dragList_30.myDragScrollList.SetActive(false);

		}
	}

	/// <summary>
	/// Mirror of RechargeMinClick for the upper tier. It hides the player model and shows the
	/// weapon effect, and uses continueState to decide whether the claim glow is hidden.
	/// </summary>
	private void RechargeMaxClick(UnityEngine.GameObject go)
	{
		minShow = false;
		if (maxShow) {
			return;
		}
		maxShow = true;
		chargeBtn_Min.gameObject.SetActive (false);
		chargeBtn_Max.gameObject.SetActive (true);
		if (continueState == 2) {
			if(effectMax != null){
				effectMax.gameObject.SetActive(false);
			}

		}
		string message = LanUtil.getValue ("109450");
		msgLab.text = message;
		attackIcon_max.gameObject.SetActive (true);
		attackIcon_min.gameObject.SetActive (false);

		minRechargeBtn.spriteName = "Scdl_btn2";
		maxRechargeBtn.spriteName = "Scdl_btn1";

		chargeMoneymaxIcon_lab.color = Color.white;
		chargeMoneyminIcon_lab.color = new UnityEngine.Color32 (180,200,210,255);

		chargeMoneyIcon_min.gameObject.SetActive(false);
		chargeMoneyIcon_max.gameObject.SetActive(true);

		inverstUI.text = LanUtil.getValue(310374);
		inverstUI.fontSize = 30;
		inverstUI.transform.localPosition = new Vector3(-4f,112f,0f);

		model.getPlayerModel().setActive(false);
		modelpeo.gameObject.SetActive (true);
		
		// Built on first visit from the upper tier's item list, then only toggled afterwards.
		if (dragList_30 == null) {
			dragList_30 = new DragList(bgCurrent.gameObject,new Vector4(100,-45,300,180),DragList.Horizontal,"dragList");
			dragList_30.depth = getParentDepth () + 1;
			dragList_30.setLocation(-147,22,0);
			dragList_30.getTileList.maxPerLine = 3;
			dragList_30.getTileList.cellHeight = 90;
			dragList_30.getTileList.cellWidth = 90;
			dragList_30.getTileList.sorting = UIGrid.Sorting.Horizontal;
			
			List<ToolVO> list = itemList_30;
			if (maxShow) {
				list = rechargeBonus.money_LvRecharge[1].itemList;
			}
			
			
			for (int i = 0; i < list.Count; i++) {
				GameObject item =  UICreate.createGameObject(dragList_30.getTileList.gameObject);
				ToolImage toolImage = item.AddComponent<ToolImage>();
				toolImage.Value = list[i];
				item.name = list[i].id;
				toolImage.cellType = PackConfig.cellClickType.DEFAULT;
				item.AddComponent<UIDragPanelContents>();
				toolImage.SetHotActive(true,0.8f,"tab_bq1","외형",-11f,11f,-2f,25f);
				
				if(list[i].effectName != ""){
					UIEffect effectItem = UICreate.createEffect(toolImage.gameObject,UrlManager.ModelPath(list[i].effectName,"effects/mainUI"),0,0,0,lodinfinish,true);
					effectItem.SetScale(0.9f,0.9f,0.9f);
					effectItem.setLocation(-160,-140,0);
				}
				
				
			}
		} else {
			dragList_30.myDragScrollList.SetActive(true);
		}
		if (dragList_10 != null) {
			dragList_10.myDragScrollList.SetActive(false);
		}
	}

	/// <summary>
	/// Clips the loaded effect and sets its render queue. It is not passed as a load callback
	/// anywhere in this file.
	/// </summary>
	private void loadFinish(UnityEngine.GameObject go)
	{
		EffectUtil.SetClip (go);
		EffectUtil.SetRenderQueue (go.transform,3460);
	}

	/// <summary>
	/// Career 1 gets the same values as the defaults; any other career gets the second set of ids
	/// and positions. The model wears the chosen fashion and a single weapon, and also carries the
	/// player's own career, talisman and category data.
	/// </summary>
	void createWeapons()
	{
		Vector3 peoScale=new Vector3(1.5f,1.5f,1.5f);
		Vector3 peoLocation=new Vector3(918,-208f,-300);
		Vector3 peoEuler=new Vector3(25,90,90);
		string weaponId = "1011050411001";
		string effectName = "3141040010012_weapon_11000";
		string Fashion ="3141040010011";

		Vector3 modelScale=new Vector3(1.3f,1.3f,1.3f);
		Vector3 modelLocation=new Vector3(747f,-404f,-56);
		Vector3 modelEuler=new Vector3(25,90,90);


		if(PlayerData.getInstance ().data.career == 1){
			peoScale=new Vector3(1.5f,1.5f,1.5f);
			peoLocation=new Vector3(918,-208f,-300);
			peoEuler=new Vector3(25,90,90);
			effectName = "3141040010012_weapon_11000";
			weaponId = "1011050411001";
			Fashion ="3141040010011";
			modelScale=new Vector3(1.3f,1.3f,1.3f);
			modelLocation=new Vector3(747f,-404f,-56);


		}else{
			peoScale=new Vector3(1.5f,1.5f,1.5f);
			peoLocation=new Vector3(734,-312f,-300);
			peoEuler=new Vector3(0,0,0);
			effectName = "3142040010012_weapon_21000";
			weaponId = "1012050411001";
			Fashion ="3142040010011";
			modelScale=new Vector3(1.3f,1.3f,1.3f);
			modelLocation=new Vector3(755f,-385f,-56);
		}



		string erosURL = UrlManager.ModelPath (effectName,"effects/mainUI");

		// hp 1 and IsUI true describe a display-only figure. dir 0 sets its starting facing.
		UsData usData = new UsData ();
		usData.fashionList = FashionManager.GetInstance ().GetFashionList (Fashion, 1);
		usData.occCareer = PlayerData.getInstance ().data.occCareer;
		usData.srcCid = PlayerData.getInstance ().data.srcCid;
		usData.category = PlayerData.getInstance ().data.category;
		usData.nickname = "";
		usData.hp = 1;
		usData.isShowFahion = true;
		usData.equipList = new System.Collections.Generic.Dictionary<int, EquipVO>();
		// MoreUtil.getVoById(weaponId) is cast with as, so an id that is not an EquipVO puts null
		// into the weapon slot.
		usData.equipList.Add(ToolUtil.PART_WEAPON_1,MoreUtil.getVoById(weaponId) as EquipVO);
		usData.talismanId = PlayerData.getInstance().data.talismanId;
		usData.talismanGrade = PlayerData.getInstance().data.talismanGrade;
		usData.IsUI = true;
		usData.dir = 0;
		model = LuaUtil.getRotationPlayer(this.gameObject, usData);
		model.setLocation(modelLocation.x,modelLocation.y,modelLocation.z);
		model.setLocalScale(modelScale.x,modelScale.y,modelScale.z);
		model.setColliderCenter (-15,125,0);
		model.setColliderSize (280,300);
		modelpeo = UICreate.createEffect (this.gameObject, erosURL, peoLocation.x, peoLocation.y, peoLocation.z,lodinfinish,true);
		modelpeo.transform.localScale = peoScale;
		modelpeo.transform.localEulerAngles = peoEuler;
		UIEffect effect1 = UICreate.createEffect(this.gameObject,UrlManager.ModelPath("shouchong_nan_dz","effects/mainUI"),558,-162,-300,lodinfinish,true);
	}



	/// <summary>
	/// Used as the load callback for every effect in this window, putting each loaded effect on
	/// render queue 3460.
	/// </summary>
	private void lodinfinish(UnityEngine.GameObject go){
		EffectUtil.SetRenderQueue (go.transform,3460);
	}
	/// <summary>
	/// Reads the item from a PackImage component. The cells built here carry ToolImage, so this
	/// only works on objects that also have PackImage.
	/// </summary>
	void openDetail(UnityEngine.GameObject go)
	{
		ToolVO it = go.GetComponent<PackImage> ().Value as ToolVO;
		ItemDetailUtil.openDetail (PackConfig.cellClickType.DEFAULT, it);
	}

	/// <summary>
	/// Disables the parent's collider while the window is open. OnCloseClick turns it back on.
	/// </summary>
	protected override void OnLaterStart ()
	{
		base.OnLaterStart ();
		getParent().GetComponent<BoxCollider>().enabled = false;
		this.gameObject.transform.localPosition = new Vector2 (-487,215);
	}
	/// <summary>
	/// Re-enables the parent collider before destroy, so the window behind accepts input again.
	/// </summary>
	void OnCloseClick(UnityEngine.GameObject go)
	{
		if (getParent ().GetComponent<BoxCollider> () != null) {
			getParent ().GetComponent<BoxCollider> ().enabled = true;
		}
		destroy();
	}

	/// <summary>
	/// Finds the first tier whose money equals the argument and returns whether the pack can take
	/// that tier's item count. A money value matching no tier returns true, so the claim goes
	/// ahead.
	/// </summary>
	private bool isGiftItem(int money){
		for (int i = 0; i < rechargeBonus.money_LvRecharge.Count; i++) {
			if(rechargeBonus.money_LvRecharge[i].money == money){
				return ItemCommand.PackCountsIsAdd(rechargeBonus.money_LvRecharge[i].itemList.Count);
			}
		}
		return true;
	}

	public bool getMaxOpen(){
		return maxShow;
	}
	/// <summary>
	/// Marks the lower tier as claimed: it hides the red dot and sets the button's text and grey
	/// state. The upper-tier version is identical.
	/// </summary>
	public void setminred(){
		minred.gameObject.SetActive(false);
		chargeBtn_Min.atlas = chargeAtlas;
		chargeBtn_Min.setText (LanUtil.getValue(109426));
		chargeBtn_Min.SetBtnGrayAndLabel (true);
	}
	public void setmaxred(){
		redmax.gameObject.SetActive (false);
		chargeBtn_Max.atlas = chargeAtlas;
		chargeBtn_Max.setText (LanUtil.getValue(109426));
		chargeBtn_Max.SetBtnGrayAndLabel (true);
	}
	/// <summary>
	/// Returns true only when both red dots exist and both are hidden. It returns false if either
	/// one is still missing, for example before InitUI runs.
	/// </summary>
	public bool GetRedAtice(){
		bool red = false;
		if (minred == null || redmax == null) {
			return red;
		}
		if (!minred.gameObject.activeSelf && !redmax.gameObject.activeSelf) {
			red = true;
		} else {
			red = false;
		}
		return red;
	}
	public bool getMinOpen(){
		return minShow;
	}
	/// <summary>
	/// On the upper tab with a claimable award, it checks pack space and then claims id 2. On the
	/// lower tab it does the same with id 1, also sets isJump when no invest month card is held,
	/// and removes the guide finger. With nothing to claim, it opens ChargeWindow and closes this
	/// window.
	/// </summary>
	void OnChargeClick(UnityEngine.GameObject go)
	{
		if (maxShow && getMaxId != 0) {
			if(isGiftItem(rechargeBonus.money_LvRecharge[1].money)){
				AppFacade.getInstance().SendNotification("sGetChargeAward", getMaxId);
			}
		} else if (minShow && getMinId != 0) {
			if(! VipProxy.isInvestMonthcard){
				isJump = true;
			}
			if(isGiftItem(rechargeBonus.money_LvRecharge[0].money)){
				AppFacade.getInstance().SendNotification("sGetChargeAward", getMinId);
			}
			if(effFinger != null){
				UnityEngine.Object.Destroy(effFinger.gameObject);
				effFinger = null;
			}
		} else {
			AppFacade.getInstance ().SendNotification ("menuOpen",new ModuleParam("ChargeWindow",0,0,null,null));
		
			destroy();
		}
		
	}

	/// <summary>
	/// Tears down the model and weapon effect, unregisters the mediator, and releases the atlas
	/// resource before the base cleanup.
	/// </summary>
	override public void destroy()
	{
		if(model != null)
		{
			model.destroy();
		}
		if(modelpeo != null){
			UnityEngine.Object.Destroy(modelpeo);
		}
		AppFacade.getInstance().RemoveMediator(mediator.MediatorName);
		LoadManager.getInstance().removeResource(UrlManager.ModelPath("charge","uiatlas"));
		base.destroy();
	}

	internal void rGetAward()
	{
	}
		
	/// <summary>
	/// Each entry with index 1 updates the lower tier, and every other index updates the upper
	/// tier. checkMinState decides the final tab. For example, lower state 2 with upper state 0
	/// leaves it false, so the upper tab is shown. Lower state 1 keeps it true, and because minShow
	/// is already set, RechargeMinClick then returns early.
	/// </summary>
	internal void rSetFirstInfo(object data){
		bool checkMinState = true;
		msg.FirstRechareInfo  firstInfo = data as msg.FirstRechareInfo;
		for (int i = 0; i < firstInfo.stateList.Count; i++) {
			if(firstInfo.stateList[i].index == 1){
				firstState = firstInfo.stateList[i].state;
				// State 1 makes the lower tier claimable: the button is restyled, getMinId is set,
				// the glow is added only once, and the red dot is shown.
				if(firstInfo.stateList[i].state == 1){
					chargeBtn_Min.atlas = chargeAtlas;
					chargeBtn_Min.SetStyleName ("ButtonOrange");
					chargeBtn_Min.setText (LanUtil.getValue(266069));
					getMinId = 1;
					if(effectMin == null){
						effectMin = UICreate.createEffect(chargeBtn_Min.gameObject,UrlManager.ModelPath("GUI_Dlingqu","effects/mainUI"),-10,-8,0,lodinfinish,true);
					}
					minred.gameObject.SetActive(true);
					chargeBtn_Max.gameObject.SetActive (false);
				}else if(firstInfo.stateList[i].state == 0){
					chargeBtn_Max.gameObject.SetActive (false);
				}else if(firstInfo.stateList[i].state == 2){
					chargeBtn_Min.atlas = chargeAtlas;
					chargeBtn_Min.setText (LanUtil.getValue(109426));
					chargeBtn_Min.ReSetBtnState (true);
					chargeBtn_Min.SetBtnGrayAndLabel (true);
					if(minred != null){
						minred.gameObject.SetActive(false);
					}
					checkMinState = false;
				}

			}else{
				// continueState holds the state of the last non-index-1 entry seen. With several
				// such entries, the last one wins.
				continueState = firstInfo.stateList[i].state;
				if(firstInfo.stateList[i].state == 1){
					chargeBtn_Max.atlas = chargeAtlas;
					chargeBtn_Max.SetStyleName ("ButtonOrange");
					chargeBtn_Max.setText (LanUtil.getValue(266069));
					getMaxId = 2;
					if(effectMax == null){
						effectMax = UICreate.createEffect(chargeBtn_Max.gameObject,UrlManager.ModelPath("GUI_Dlingqu","effects/mainUI"),-10,-8,0,lodinfinish,true);
					}
					redmax.gameObject.SetActive(true);

				}else if(firstInfo.stateList[i].state == 2){
					chargeBtn_Max.atlas = chargeAtlas;
					chargeBtn_Max.setText (LanUtil.getValue(109426));
					chargeBtn_Max.ReSetBtnState (true);
					chargeBtn_Max.SetBtnGrayAndLabel (true);
					if(redmax != null){
						redmax.gameObject.SetActive(false);
					}
					// This reads firstState as set so far, so the result depends on whether the
					// index-1 entry came earlier in stateList. If both tiers are in state 2, the
					// upper tab stays selected.
					if(firstState != 2){
						checkMinState = true;
					}
					if(effectMax != null){
						effectMax.gameObject.SetActive(false);
					}
				}
			}
		}
		if(checkMinState){
			RechargeMinClick(null);
		}else{
			RechargeMaxClick(null);
		}
	}

	void SetEnable(){
	}
	/**
	 * 跳转到月卡购买界面
	 */
	private void jumpToMonthCardWindow()
	{
		// The flag is set before the menu request so MonthCardWindow can read it when it opens.
		MonthCardWindow.isAutoEnter = true;
		AppFacade.getInstance ().SendNotification ("menuOpen",new ModuleParam("MonthCardWindow",0,0,null,null));
	}
}
/// <summary>
/// Lazily created singleton with a private constructor, so getInstance is the only way to obtain
/// it. ListRecharge stays null until it is assigned; currentDay starts at 1 and number at 0.
/// </summary>
public class RepetRechargeData
{
	private static RepetRechargeData instance;
	public struct everDayData{
		public int day;
		public int state;
	};
	private bool isfristover = false;
	public int number = 0;
	public int currentDay = 1;
	public List<everDayData> ListRecharge;
	/// <summary>
	/// Creates the instance on first call and returns the same object afterwards.
	/// </summary>
	public static RepetRechargeData getInstance()
	{
		if (instance == null) {
			instance = new RepetRechargeData();
		}
		
		return instance;
	}
	private RepetRechargeData() {

	}
	public void setIsFristOver(bool isover){
		isfristover = isover;
	}
	public bool getFristOver(){
		return isfristover;
	}
}
