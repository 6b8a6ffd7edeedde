/*
 * Builds and refreshes an NGUI tab panel for the player's marriage: both partners' portraits,
 * intimacy, the current and next titles, the keepsake item ringed by ten heart gauges, upgrade
 * costs and action buttons. init starts a coroutine that loads the "wedding" atlas, and on success
 * the panel builds the married view when MarryUtil.isMarried is set, or otherwise a single
 * instruction screen. CreateUI asks for fresh info with "sJieYuanInfo" and then marks the panel
 * created. SetData stores the Proto50101407 reply but fills widgets only once IsCreated is true,
 * so data that arrives early is applied at the end of CreateUI.
 */
using System.Collections;
using System;
using System.Collections.Generic;
using UnityEngine;
using AssemblyCSharp;
using Proto;
public  class MarriageKeepsakePanel:MonoBehaviour,ITabbed
{
	/// <summary>
	/// Last reply passed to SetData, kept as object and cast back to Proto50101407 where it is
	/// read; null until SetData first runs.
	/// </summary>
	private object data = null;
	/// <summary>
	/// Set at the end of CreateUI; while it is false, SetData stops after storing the data and init
	/// starts the atlas load.
	/// </summary>
	private bool IsCreated=false;
	/// <summary>
	/// Wedding module atlas assigned by LoadAtlasSuccess before CreateUI runs; the heart, intimacy
	/// and foreground sprites are drawn from it.
	/// </summary>
	private UIAtlas uiAtlas = null;
	private UISprite bg1 = null;
	private UISprite bg2 = null;
	private UILabel xijielianliLabel = null;
	private UISprite leftSprite = null;
	private UISprite rightSprite = null;
	private UISprite intimacyImage = null;
	private UILabel intimacyLabel = null;
	private UIAtlasSimpleBg currentNameSprite = null;
	private UISprite currentSprite = null;

	private UISprite nextSprite = null;
	private UILabel nonLabel = null;
	private UILabel currentNameLabel = null;
	private UIAtlasSimpleBg canObtainNameSprite = null;
	private UILabel canObtainNameLabel = null;
	
	private Button divorceButton = null;
	private Button mendMarriageButton =null;
	private Button upgradeMarriageKeepsakeButton = null;
	private Button obtainIngredientButton = null;
	/// <summary>
	/// Only used for the obtain button's first caption; SetData replaces that text with
	/// left_script_times.
	/// </summary>
	private int obtainIngredientTimes = 1;
	private UISprite sweetHeartBigBg = null;
	private ToolImage keepsakeSprite = null;
	private UILabel keepsakeNameLabel = null;
	/// <summary>
	/// Pink fill sprites of the ten heart gauges, kept in the same order as sweetHeartPositionList.
	/// </summary>
	private List<UISprite> sweetHeartList = null;
	private List<Vector2> sweetHeartPositionList = null;
	
	
	private ProgressBar progressBar = null;
	private UILabel consumeProp = null;
	
	private MoneyLabel moneyLabel = null;
	
	private int moneyType = 0;
	
	/// <summary>
	/// Item for the next upgrade's consumable, rebuilt by SetData; OnConsumePropTextClick does
	/// nothing while it is null.
	/// </summary>
	private ToolVO toolVo = null;
	
	
	private UILabel keepsakelevellbl=null;
	void Start(){
		gameObject.name =  "MarriageKeepsakePanel";
		transform.localScale=UnityEngine.Vector3.one;
	}

	/// <summary>
	/// Builds the married view at fixed local positions, then asks for fresh keepsake info and
	/// replays any data stored before the widgets existed.
	/// </summary>
	protected  void CreateUI()
	{
		if ( bg1 == null) {
			
			bg1 = UICreate.createUISprite(gameObject,	"defaultBaseboard9",204,-222);
			
			bg1.SetDimensions(402, 414);
			bg1.name = "bg1";
			
			bg1.depth=1;
		}
		if ( bg2 == null) {
			bg2 = UICreate.createUISprite(gameObject,	"defaultBaseboard6",665,-195);
			
			bg2.name = "bg2";
			
			bg2.SetDimensions(504, 360);
			// Negative depth keeps this board behind widgets at default or higher depth.
			bg2.depth=-1;
			
		}
		
		if (xijielianliLabel == null) {
			xijielianliLabel = UICreate.createLabel(gameObject, "*", 14, -45, 100, 30, 20);
			xijielianliLabel.name = "xijielianliLabel";
			xijielianliLabel.overflowMethod=UILabel.Overflow.ShrinkContent;
			xijielianliLabel.alignment=NGUIText.Alignment.Center;
						xijielianliLabel.SetDimensions(380, 24);
		}
		
		if (leftSprite == null) {
			
			// The BoxCollider added below is what lets UIEventListener receive clicks on this
			// portrait.
			GameObject leftObj = new  GameObject ();
			leftSprite = leftObj.AddComponent<UISprite> ();
			
			leftObj.layer = gameObject.gameObject.layer;
			
			leftObj.transform.parent = gameObject.transform;
			
			leftSprite.transform.localScale=new Vector3(1, 1, 1);
			
			leftSprite.atlas = MyUISettings.atlas3;

			leftSprite.transform.localPosition = new UnityEngine.Vector3 (82, -107, 0);
			leftSprite.gameObject.name = "leftSprite";
			
			leftSprite.SetDimensions (80, 80);
			
			BoxCollider leftCollider = leftObj.AddComponent<BoxCollider> ();
			
			leftCollider.size = new UnityEngine.Vector3 (80, 80);
			
			// Opens the player info window on the local player's own role; the static
			// OtherPlayerData fields are how the target is passed to that window.
			UIEventListener.Get(leftObj).onClick=(UnityEngine.GameObject g)=>{
				
				OtherPlayerData.currentWantLookRoleID=PlayerData.getInstance().data.roleId;
				
				OtherPlayerData.lookType=2;
				
				AppFacade.getInstance().SendNotification ("menuOpen", new ModuleParam("otherPlayerInfo"));
				
				
				
			};
		}
		
		if (rightSprite == null) {
			
			GameObject rightObj = new  GameObject ();
			
			rightSprite = rightObj.AddComponent<UISprite> ();
			
			rightObj.layer = gameObject.gameObject.layer;
			
			rightObj.transform.parent = gameObject.transform;
			
			rightSprite.transform.localScale=new Vector3(1, 1, 1);
			
			rightSprite.atlas = MyUISettings.atlas3;
			
			rightSprite.transform.localPosition = new UnityEngine.Vector3 (306, -107, 0);
			rightSprite.gameObject.name = "rightSprite";
			
			rightSprite.SetDimensions (80, 80);
			
			
			BoxCollider rightCollider = rightObj.AddComponent<BoxCollider> ();
			
			rightCollider.size = new UnityEngine.Vector3 (80, 80);
			
			UIEventListener.Get(rightObj).onClick=(UnityEngine.GameObject g)=>{
				
				// Clicks before SetData has supplied a partner id do nothing.
				if (data == null) {
					
					return;
					
				}
				
				
				
				OtherPlayerData.currentWantLookRoleID=(data as Proto50101407).partner_id;
				
				OtherPlayerData.lookType=2;
				
				AppFacade.getInstance().SendNotification ("menuOpen", new ModuleParam("otherPlayerInfo"));
				
				
				
			};
		}
		
		// 爱心度
		if (intimacyImage == null) {
			
			intimacyImage = UICreate.createUISprite(gameObject,"red",198,-107,null,uiAtlas);
			intimacyImage.name = "intimacyImage";
			BoxCollider intimacyCollider=intimacyImage.gameObject.AddComponent<BoxCollider>();
			
			intimacyCollider.size = new UnityEngine.Vector3 (80, 80);
			UIEventListener.Get(intimacyImage.gameObject).onClick=(UnityEngine.GameObject g)=>{

				// Stores the partner as the target for the flower window opened next.
				MarryUtil.selectedUserId=(data as Proto50101407).partner_id;
				AppFacade.getInstance().SendNotification("menuOpen",new ModuleParam("chooseFlowerWindow"));
			};
			
		}
		
		if (intimacyLabel == null) {
			
			intimacyLabel=UICreate.createLabel(gameObject,"0", 167, -109, 100, 30, 20);
			
			intimacyLabel.overflowMethod=UILabel.Overflow.ShrinkContent;
			
			intimacyLabel.alignment=NGUIText.Alignment.Center;
			
			intimacyLabel.SetDimensions(60, 18);
			
			intimacyLabel.name = "intimacyLabel";
		}
		
		UISprite 	currentShow = UICreate.createUISprite(gameObject,	"defaultBaseboard5",204,-202);
		currentShow.SetDimensions (372, 100);

		if (currentSprite == null) {
			
			// SetData replaces this sprite name with the current label_id, or hides the sprite
			// when there is no title.
			currentSprite = UICreate.createUISprite(gameObject,	"1000050",185,-211);
			
			 
			currentSprite.transform.localScale = new Vector3 (1.2f, 1.2f, 1);
			
			currentSprite.depth = 1;
		}
		
		if (nextSprite == null) {
			
			nextSprite = UICreate.createUISprite (gameObject, "1000050", 185, -317);
			
			nextSprite.transform.localScale = new Vector3 (1.2f, 1.2f, 1);
			
			nextSprite.depth = 1;
		}
		
		if (nonLabel == null) {
			
			// Hidden at first; SetData shows it in place of currentSprite when label_id is not
			// positive.
			nonLabel = UICreate.createLabel (gameObject, LanUtil.getValue (110384), 165, -210);
			
			nonLabel.fontSize = 24;

			nonLabel.name = "nonLabel";

			nonLabel.gameObject.SetActive (false);
		}

		if (currentNameLabel == null) {
			// 当前称号
			
			
			currentNameLabel =UICreate.createNormalLabel(gameObject,LanUtil.getValue(110385),50,-163);
			currentNameLabel.SetDimensions(265,18);
			currentNameLabel.overflowMethod = UILabel.Overflow.ShrinkContent;
			currentNameLabel.alignment = NGUIText.Alignment.Center;
			currentNameLabel.name = "currentName"; 
			
		}
		
		UISprite 	obtainableTitle = UICreate.createUISprite(gameObject,	"defaultBaseboard5",204,-310);
		obtainableTitle.SetDimensions (372, 100);
		
		
		// 可获得称号
		if (canObtainNameLabel == null) {
			
			canObtainNameLabel = UICreate.createNormalLabel(gameObject,"",50,-273);
			canObtainNameLabel.SetDimensions(270,18);
			canObtainNameLabel.overflowMethod = UILabel.Overflow.ShrinkContent;
			canObtainNameLabel.alignment = NGUIText.Alignment.Center;
			canObtainNameLabel.name = "ObtainName";
		}
		
		if (divorceButton == null) {
			divorceButton = UICreate.createButton(gameObject,LanUtil.getValue(110386),84,-393,154,56,28);
			divorceButton.FontSize=20;
			divorceButton.setSize(105,48);
			divorceButton.name="divorceButton";
			// Divorce goes through a confirmation alert first; the request itself is sent only
			// from ConfirmDivorce.
			divorceButton.onClick=OnDivorceButton;
			
		}
		
		if (mendMarriageButton == null) {

			mendMarriageButton = UICreate.createButton(gameObject,LanUtil.getValue(110387),310,-393,154,56,28);
			mendMarriageButton.FontSize=20;
			mendMarriageButton.setSize(105,48);	
			mendMarriageButton.onClick = OnMendMarriageButton;
		}
		
		if (upgradeMarriageKeepsakeButton == null) {

			upgradeMarriageKeepsakeButton = UICreate.createButton(gameObject,LanUtil.getValue(110388),527,-406,154,56,28);
			upgradeMarriageKeepsakeButton.setSize(105,48);
			upgradeMarriageKeepsakeButton.FontSize = 20;
			upgradeMarriageKeepsakeButton.name = "upgradeMarriageKeepsakeButton";
			upgradeMarriageKeepsakeButton.onClick = OnUpgradeKeepsakeButton;
		}
		
		if (obtainIngredientButton == null) {
			
			obtainIngredientButton = UICreate.createButton(gameObject,LanUtil.getValue(110389)+obtainIngredientTimes.ToString(),799,-406,154,56,28);
			obtainIngredientButton.setSize(105,50);
			obtainIngredientButton.FontSize=18;
			obtainIngredientButton.name="obtainIngredientButton";
			obtainIngredientButton.onClick=OnObtainIngredientButton;
		}
		
		// 甜心度部分
		if (sweetHeartBigBg == null) {
			
			sweetHeartBigBg = UICreate.createUISprite (gameObject, "foreground", 649, -168, null, uiAtlas);
			
			sweetHeartBigBg.name = "sweetHeartBig";
		}
		
		if (keepsakeSprite == null) {
			
			// Created at the origin and then moved with setLocation into the ring of heart
			// positions, with the bind mark shown and the item count hidden.
			keepsakeSprite = UICreate.create<ToolImage> (gameObject, 0, 0, 0);
			
			keepsakeSprite.setSize (PackUtil.packImageWidth, PackUtil.packImageHeight);
			
			keepsakeSprite.name = "keepsakeSprite";
			
			keepsakeSprite.showBind = true;
			
			keepsakeSprite.showItemCount = false;
			
			keepsakeSprite.cellType = PackConfig.cellClickType.DEFAULT;
			
			keepsakeSprite.setLocation (656, -198, 0);
			keepsakeSprite.setPackImageDepth(3);
		}
		
		//道具等级
		if (keepsakelevellbl == null) {
			keepsakelevellbl = UICreate.createLabel(gameObject, "", 643, -215);
			keepsakelevellbl.SetDimensions(30,18);
			keepsakelevellbl.depth=3;
			keepsakelevellbl.overflowMethod = UILabel.Overflow.ShrinkContent;
			keepsakelevellbl.alignment = NGUIText.Alignment.Center;
			keepsakelevellbl.name = "keepsakelevellbl";
		}
		
		if (keepsakeNameLabel == null) {
			
			keepsakeNameLabel = UICreate.createLabel (gameObject, LanUtil.getValue(110390), 605, -145);
			keepsakeNameLabel.SetDimensions (100, 18);
			keepsakeNameLabel.overflowMethod = UILabel.Overflow.ShrinkContent;
			keepsakeNameLabel.alignment = NGUIText.Alignment.Center;
			
			
			keepsakeNameLabel.name = "keepsakeNameLabel";
		}
		
		// Ten positions laid out in a ring around the keepsake image; the heart loop below reads
		// exactly ten entries.
		if (sweetHeartPositionList == null) {
			
			sweetHeartPositionList = new List<Vector2> ();
			
			Vector3 pos= new Vector3 (653, -100);
			
			sweetHeartPositionList.Add (pos);
			
			pos=new Vector3(729,-56);
			
			sweetHeartPositionList.Add (pos);
			
			pos=new Vector3(806,-100);
			
			sweetHeartPositionList.Add (pos);
			
			pos=new Vector3(797,-177);
			
			sweetHeartPositionList.Add (pos);
			
			pos=new Vector3(726,-232);
			
			sweetHeartPositionList.Add (pos);
			
			pos=new Vector3(652,-278);
			
			sweetHeartPositionList.Add (pos);
			
			pos=new Vector3(578,-228);
			
			sweetHeartPositionList.Add (pos);
			
			pos=new Vector3(503,-178);
			
			sweetHeartPositionList.Add (pos);
			
			pos=new Vector3(491,-98);
			
			sweetHeartPositionList.Add (pos);
			
			pos=new Vector3(563,-55);
			
			sweetHeartPositionList.Add (pos);
			
		}
		
		if (sweetHeartList == null) {
			
			sweetHeartList = new List<UISprite> ();
			
			// The bound of 10 must match the ten positions added above, or the index runs past the
			// list.
			for(int i = 0;i < 10;i++){
				
				GameObject sweetHeartObj = UICreate.createGameObject(gameObject,sweetHeartPositionList[i].x,sweetHeartPositionList[i].y,0);
				
				sweetHeartObj.name = "sweetheart"+i;
				
				// Each heart stacks a background and a pink sprite filled vertically; only the
				// pink one is kept, and SetData moves its fillAmount between 0 and 1.
				UISprite  backSprite = UICreate.createUISprite (sweetHeartObj,	"background",0,0,null,uiAtlas);
				
				UISprite forePinkSprite = UICreate.createUISprite (sweetHeartObj, "pink",0,0,null,uiAtlas);
				
				
				forePinkSprite.type = UISprite.Type.Filled;
				
				forePinkSprite.fillDirection = UISprite.FillDirection.Vertical;
				
				forePinkSprite.fillAmount = 0;
				
				sweetHeartList.Add(forePinkSprite);
			}
			
		}
		

		
		//进度条
		if (progressBar == null) {
			
			// The bar runs from 0 to 100, the same scale SetData uses for keepsake_progress.
			progressBar = UICreate.createProgressBar (gameObject);
			
			progressBar.name = "progressbar";
			
			progressBar.setSize (450, 25);

			progressBar.setLocation(442,-319);

			progressBar.styleName = "ProgressBarGreen";	
			progressBar.setMax(100);
			
			progressBar.setValue(0);
			
			progressBar.setText("0/100");
		}
		
		if (consumeProp == null) {

			consumeProp=UICreate.createLabel(gameObject,LanUtil.getValue(110391), 484, -350);
			consumeProp.SetDimensions(180,18);
			// The collider covers a 90 by 18 area centered 90 units to the right of the label's
			// origin, so only that stretch of the text opens the item details.
			BoxCollider  colllider=consumeProp.gameObject.AddComponent<BoxCollider>();
			colllider.size=new Vector3(90,18,0);
			colllider.center=new Vector3(90,0,0);
			consumeProp.gameObject.AddComponent<UIEventListener>().onClick=OnConsumePropTextClick;
			consumeProp.overflowMethod=UILabel.Overflow.ShrinkContent;
			consumeProp.alignment=NGUIText.Alignment.Left;
			consumeProp.name = "consumeProp";
		}
		
		if (moneyLabel == null) {
			
			moneyLabel = UICreate.createMoneyLabel(gameObject,moneyType,699,-348,-0.01f);
			
			moneyLabel.name = "moneylabel";
		}
		
		// Asks for fresh info before the panel is marked created; data already stored is applied
		// right below.
		AppFacade.getInstance ().SendNotification ("sJieYuanInfo");
		IsCreated = true;
		
		// Replays data that SetData stored before the widgets existed.
		if (data != null) {
			SetData (data);
		}
	}
	
	/// <summary>
	/// Unmarried view: one wide board and a multi-line instruction label with HreflLabel attached,
	/// whose collider is the label's size and centered at half its width.
	/// </summary>
	private void initAnotherUI(){
		
		UISprite bg=UICreate.createUISprite(gameObject,	"defaultBaseboard9",461,-221);
		
		bg.SetDimensions(902, 406);
		
		bg.depth=1;
		
		UILabel instructionable =  UICreate.createLabel(gameObject,LanUtil.getValue(107918),73,-149);

			instructionable.effectStyle=UILabel.Effect.None;
		
		instructionable.spacingY=10;
		
		instructionable.fontSize=24;

		instructionable.name="instruction";

		BoxCollider collider=instructionable.gameObject.AddComponent<BoxCollider>();
		collider.size=new Vector3(instructionable.width,instructionable.height);
		collider.center=new Vector3(instructionable.width/2f,0);

			instructionable.gameObject.AddComponent<HreflLabel>();
	}

	/// <summary>
	/// The load is asynchronous and the work continues in LoadAtlasSuccess; any "?" characters are
	/// stripped from the path first.
	/// </summary>
	private IEnumerator LoadAtlas(){
		
		LoadManager.getInstance().LoadModuleResource(UrlManager.ModuleAtlasPath("wedding","").Replace("?",""), LoadAtlasSuccess, null, null, null, LoadProtoType.ET_FROM_RELATIVE);
		
		yield return null;
	}
	
	private void LoadAtlasSuccess(LoadParam param){
		
		uiAtlas = param.uiatlas;
		
		// The married state is read when the atlas arrives, so the panel shows whichever view
		// matches MarryUtil.isMarried at that moment.
		if (MarryUtil.isMarried)
			CreateUI ();
		else
			initAnotherUI ();
	}
	
	private void OnUpgradeKeepsakeButton(GameObject go){
		
		AppFacade.getInstance().SendNotification("sUpgradeKeepsake");
	}
	
	private void OnObtainIngredientButton(GameObject go){
		
		
		// With no attempts left an alert is shown and no challenge request is sent; otherwise the
		// list 21201, 0, 1 is passed on as is.
		if (((data as Proto50101407).left_script_times == 0)) {
			
			OperateAlert.getInstance().show(LanUtil.getValue(108207));
			
			return;
			
		}
		
		
		AppFacade.getInstance().SendNotification("sExchallengeFuben",new List<int>(){21201,0,1});
	}
	
	// 离婚
	private void OnDivorceButton(GameObject go){
		
		// MyAlert is configured through static fields before showWindow, so these settings shape
		// this alert.
		MyAlert.align = NGUIText.Alignment.Left;
		MyAlert.cancelEnable = true;
		MyAlert.txtHeight = 150;
		MyAlert.txtYOffset = 30;
		MyAlert.spaceY=15;
		MyAlert.cancelEnable = true;
		
		MyAlert.getInstance().showWindow(LanUtil.getValue(107912),
		                               ConfirmDivorce,"",null,0,true,30,500,250,480,true);
	}
	
	private void ConfirmDivorce(){
		//确定离婚
		
		double copper = PlayerData.getInstance().data.moneyData.copper;
		
		// Sends the divorce request and opens GodsentMarriageWindow at once without waiting for
		// the reply; the proxy clears the marriage state when a successful reply comes back.
		AppFacade.getInstance().SendNotification("sDivorce");
		
		AppFacade.getInstance().SendNotification("menuOpen",new ModuleParam("GodsentMarriageWindow",0,2));
		
	}
	
	// 修缮婚姻
	private void OnMendMarriageButton(GameObject go){
		
		// The static flag is set before the window opens so it is already in place when that
		// window starts.
		GodsentMarriageWindow.isMendMarry = true;
		
		AppFacade.getInstance().SendNotification("menuOpen",new ModuleParam("GodsentMarriageWindow",0,1));
	}
	

	
	private void OnConsumePropTextClick(GameObject go){
		
		if ( toolVo==null) return ;
		
		AudioUtil.playClickBtnSound ();
		//单击查看详情
		ItemDetailUtil.openDetail(PackConfig.cellClickType.DEFAULT,toolVo);
	}
	
	/// <summary>
	/// Stores the reply and keepsakeId even before the UI exists, then fills every widget from the
	/// reply and two config tables.
	/// </summary>
	public void SetData(object d){
		data = d;
		
		Proto50101407 dataProto = d as Proto50101407;
		
		MarryUtil.keepsakeId = dataProto.keepsake_id ;
		
		if(!IsCreated)
			return;
		
		
		Dictionary<string,object> marryConsumeToolJson = ConfigManager.getInstance().getMiniJson("marryconsumetool") as Dictionary<string , object>;
		
		// The config key is the level after the current one, except that exactly level 10 reads
		// "10": level 3 reads "4.id", "4.num" and "4.copper".
		string jsonString =  (dataProto.keepsake_level == 10? 10:(dataProto.keepsake_level +1)) + "";
		
		//消耗品Id
		
		string consumePropId = JsonUtil.getString(marryConsumeToolJson,jsonString+".id" );
		
		//消耗品数量
		
		int propNum = JsonUtil.getInt(marryConsumeToolJson,jsonString+".num" );
		
		//消耗铜钱数量
		
		int consumeCopper = JsonUtil.getInt(marryConsumeToolJson,jsonString+".copper" );
		
		double hasCopper = PlayerData.getInstance().data.moneyData.copper;
		
		long progress = dataProto.keepsake_progress;
		
		
		//根据纪念物和纪念物等级的不同显示不同的属性
		Dictionary<string,object> keepsakePropertiesJson = ConfigManager.getInstance().getMiniJson("keepsakeproperties") as Dictionary<string , object>;
		
		// Properties are looked up by keepsake id and then by the same level key: keepsake_id 5 at
		// level 3 reads "4.defence" inside entry "5".
		Dictionary<string,object> everyKeepsakePropertyJson = JsonUtil.getMiniObject(keepsakePropertiesJson,dataProto.keepsake_id+"") as Dictionary<string , object>;
		
		string defence = JsonUtil.getString(everyKeepsakePropertyJson,jsonString+".defence" );
		
		string tenacity = JsonUtil.getString(everyKeepsakePropertyJson,jsonString+".tenacity" );
		
		string dodge = JsonUtil.getString(everyKeepsakePropertyJson,jsonString+".dodge" );
		
		ToolVO keepsakeVo = MoreUtil.PackVo(dataProto.keepsake_id.ToString() );
		
		// info supplies the owned count of the consumable, which is compared with propNum below.
		PackInfoVO info = PackListUtil.getInstance().getDragInfoVO(consumePropId,true);
		
		 toolVo = MoreUtil.PackVo(consumePropId);
		
		KeepsakeVO keepsakeVO = new KeepsakeVO(defence,tenacity,dodge,keepsakeVo);
		
		keepsakeSprite.Value = keepsakeVO;
		
		
		keepsakeNameLabel.text = keepsakeVo.name;

		keepsakelevellbl.text = "+"+dataProto.keepsake_level.ToString();
		
		intimacyLabel.text = dataProto.intimacy+"";
		
		obtainIngredientButton.setText(LanUtil.getValue(110389)+dataProto.left_script_times);
		
		// A label_id of zero or less means there is no title yet, so nonLabel is shown instead of
		// the title sprite.
		if (!(dataProto.label_id > 0)) {
			
			currentSprite.gameObject.SetActive(false);
			
			nonLabel.gameObject.SetActive(true);
			
		} else {
			
			nonLabel.gameObject.SetActive(false);
			
			
			currentSprite.gameObject.SetActive(true);
			
			currentSprite.spriteName = dataProto.label_id + "";
			
			currentSprite.MakePixelPerfect();
		}
		
		
		
		Dictionary<string,object> titles = ConfigManager.getInstance().getMiniJson("marryconsumetool") as Dictionary<string , object>;
		
		List<object> arrays = JsonUtil.getMiniObject(titles,"titles") as List<object>;
		
		
		// Titles are compared as strings. If label_id is not in the list, IndexOf returns -1, and
		// the else branch then shows the first entry and reads "intimacy.0".
		int nowIndex = arrays.IndexOf(dataProto.label_id+"");
		
		//可获得称号
		if (nowIndex == arrays.Count - 1) {
			
			canObtainNameLabel.text = LanUtil.getValue(110392);
			
			
			canObtainNameLabel.fontSize=24;
			
			canObtainNameLabel.transform.localPosition=new Vector3(50,-300,0);
			
			nextSprite.gameObject.SetActive(false);
			
		} else {
			
			
			// The next title is the following list entry, and its required intimacy is read from
			// "intimacy." plus that index: nowIndex 2 reads "intimacy.3".
			nextSprite.spriteName=arrays[nowIndex+1]+"";

				//文案显示亲密度
			canObtainNameLabel.text=string.Format(LanUtil.getValue(110393),JsonUtil.getMiniObject(titles,"intimacy."+(nowIndex+1)));	
		}
		
		
		// Number of hearts to draw full, capped at 10.
		int sweetHeartSpriteNum =  dataProto.keepsake_level > 10? 10:dataProto.keepsake_level;
		
		// Hearts below the level count are filled. The first heart after them shows
		// keepsake_progress out of 100, and the loop stops there, so later hearts keep their
		// previous fill. Level 3 with progress 40 fills hearts 0 to 2 and sets heart 3 to 0.4.
		for (int i = 0; i < sweetHeartList.Count; i++) {
			
			if (i < sweetHeartSpriteNum) {
				
				
				sweetHeartList [i].fillAmount = 1;
				
			} else {
				
				sweetHeartList [i].fillAmount = (float)dataProto.keepsake_progress / 100;
				break;
			}
			
		}
		
		
		// Zero or positive intimacy shows the red image; negative intimacy shows green.
		if (!(dataProto.intimacy < 0)) {
			
			
			intimacyImage.spriteName="red";
			
		} else {
			
			
			intimacyImage.spriteName="green";
		}
		
		
		// Portrait names come from career minus one: career 2 gives "u1_f".
		leftSprite.spriteName = "u"+(PlayerData.getInstance().data.career - 1) + "_f";
		
		rightSprite.spriteName = "u"+(dataProto.partner_career - 1) +"_f";
		
		leftSprite.gameObject.SetActive(true);
		
		rightSprite.gameObject.SetActive(true);
		
		
		
		
		// The wedding time is formatted by transSeconds9 and put into a localized template
		// together with the partner's name.
		xijielianliLabel.text =  string.Format(LanUtil.getValue(107905), TimeTransform.transSeconds9(dataProto.wedding_tick),dataProto.partner_name);
		
		
		// The mend button is enabled only while left_day_times is positive.
		if (!((data as Proto50101407).left_day_times > 0 )) {
			
			
			mendMarriageButton.enable = false;
			
		} else {
			
			mendMarriageButton.enable = true;
			
		}
		
		
		
		// Below ten full hearts the costs and progress are shown. At the cap, the money label and
		// progress bar are hidden and consumeProp shows localized text 110393 instead.
		if (!(sweetHeartSpriteNum >= 10)) {
			
			//道具数量
			if (propNum > info.counts) {
				
				// The text shows needed/owned counts, with NGUI color markup turning them red when
				// the player owns too few: propNum 5 with 2 owned gives " [FF0000]5/2[-]".
				consumeProp.text = string.Format(LanUtil.getValue(107914), toolVo.name) + string.Format(" [FF0000]{0}/{1}[-]",propNum, info.counts);
				
			} else {
				
				consumeProp.text = string.Format(LanUtil.getValue(107914), toolVo.name)+string.Format(" {0}/{1}",propNum, info.counts);
			}
			
			
			//铜钱数
			if (consumeCopper > hasCopper) {
				
				// Same check for copper: needing 1000 with 800 owned shows "1000/800" in red.
				moneyLabel.setLabelColor(Color.red);
				
				moneyLabel.setText(consumeCopper + "/" + hasCopper);
				
			} else {
				
				moneyLabel.setLabelColor(Color.white);
				
				moneyLabel.setText(consumeCopper + "/" + hasCopper);
				
			}
			
			progressBar.setValue(progress);
			
			progressBar.setText(progress + "/100");
			
		} else {
			
			consumeProp.text = LanUtil.getValue(110393);
			consumeProp.SetDimensions(460,-300);
			moneyLabel.gameObject.SetActive(false);
			progressBar.gameObject.SetActive(false);
		}
		
		
	}
	
	/// <summary>
	/// The atlas load starts only while the married view has not been built.
	/// </summary>
	public void init()  
	{
		if (!IsCreated)
			StartCoroutine(LoadAtlas());
		
	}
	
	public void dispose(){
		
		// Releases the wedding atlas resource by its model path.
		LoadManager.getInstance().removeResource(UrlManager.ModelPath("wedding","uiatlas"));
	}
	
	public bool isCreated()
	{
		// Returns true whatever the state of IsCreated.
		return true;
	}
	
	public string getTitle(){
		
		return LanUtil.getValue(107904);
		
	}
	
	public string getEnglishTitle(){
		
		// Fixed English title string for the tab, next to the localized title from getTitle.
		return "GoodMarriageKeepsake";
	}
}
