/*
 * Runs a lucky-draw activity panel with twelve reward slots in a ring, a prize-pool counter, two
 * countdowns, rank and score labels and a paged ranking list. OnStart registers the mediator,
 * starts the asset loads and builds the widgets, and initUI ends by requesting panel data. The
 * public setters setPanelData, setGetBox, setAwardPanel and setRankDatas take incoming data,
 * mostly read from the shared OpenBoxData singleton. Each draw click sends a notification and
 * clears isCanClick, and the spin or effect that shows the result sets it again. destroy confirms
 * any pending draw, stops timers and invokes, frees every widget and effect, and resets the
 * selection fields on OpenBoxData.
 */
using System;
using System.Collections.Generic;
using Proto;
using System.Collections;
using UnityEngine;
using AssemblyCSharp;
public class OpenBoxWindow:Window
{
	/// <summary>
	/// Static, so every branch below reads it: the value 100000022 picks the weapon effect and the
	/// checkItemShenZhuang slot, and any other value picks the mount model and checkItemShenShou.
	/// </summary>
	public static int activity_id = 100000022;// 神装伊始活动id
	// 10/50次抽取对角选中状态
	private enum CheckItem
	{
		CheckNone,
		Check10,
		Check50
	}
	/// <summary>
	/// Static, so the chosen 10/50 draw mode outlives the window and is restored by initUI next
	/// time. Each activity branch keeps its own saved choice.
	/// </summary>
	private static CheckItem checkItemShenZhuang = CheckItem.CheckNone;
	private static CheckItem checkItemShenShou = CheckItem.CheckNone;
	
	 //外部数据基础容器类
	public OpenBoxMediator mediaor;
	
	/// <summary>
	/// The two boxes are kept mutually exclusive by their state handlers. Checking one clears the
	/// other.
	/// </summary>
	private CheckBox  checkBox10;// 选择10次抽奖按钮
	private CheckBox   checkBox50;// 选择50次抽奖按钮
	private Button descBtn;//规则
	private Button freeBtn;//￠
	private Button goldBtn;//￡
	
	private UISprite leftKuangBg1;//左边框1
	private UISprite leftBg1;//左1
	private UISprite leftKuangBg2;//左边框2
	private UISprite leftBg2; //左2
	private UISprite rightKuangBg1;//右边框1
	private UISprite rightKuangBg2;//右边框2
	private UISprite rightBg2;//右2
	private UISprite centerTitleBg;//中设置按钮底框
	private UISprite titleBg;//中翻牌标题
	private UISprite centerBg;//中间大底框
	private UISprite rewardIconBg;//右上肉奖励图标
	private UISprite rewardTitleBg;//右上肉标题
	private UISprite leftLineSp1;//左边线1
	private UISprite leftLineSp2;//左边线2
	private UISprite rightLineSp1;//右边线1
	private UISprite rightLineSp2;//右边线2
	private UISprite moneySp1;//￥活动金额
	private UISprite moneySp2;//￥剩余时间
	
	private UILabel leftTitleTxt1;//东皇钟活动时间
	private UILabel leftTitleTxt2;//东皇钟规则
	private UILabel stateTxt;//东皇钟未开启
	private UILabel leftTitleTxt3;//动皇钟参与
	private UILabel activeTimeTxt;//东皇钟活动时间值
	private UILabel freeTxt;//还能翻牌次数
	private UILabel rankTxt;//排行榜
	private UILabel scoreTxt;//活动积分
	private UILabel useMoneyTxt;//消耗元宝
	private UILabel joinTxt;//点击翻牌将增加积分
	private UILabel leftTimeTxt;//刷新时间：
	private UILabel moneyTxt;//一次翻牌   钱

	private DragList  dragList;//竞技榜列表

	private GameObject weaponEffectGo;//兵器特效
	private GameObject weaponEffectGo2;//兵器特效2
	/// <summary>
	/// Set by loadOwnEffectsCompleted and replaced by clickEffectHandler. roll and roll2 show it on
	/// the slot where the spin stops, and playEffect flies it from the centre to the award slot.
	/// </summary>
	private GameObject clickEffectGo;//点击特效
	private GameObject clickEffectGo2;//点击兵器特效
	private GameObject rollEffect;// 滚动特效
	
	private UIAtlas  openBoxAtlas;//皇钟图集
	
	/// <summary>
	/// Last prize_pool value drawn as digit sprites, so setPanelData rebuilds the pool digits only
	/// when the value changes, or while the value is still 0.
	/// </summary>
	private int preGOldCount;//上一次奖池中钱的数额

	//---------------------------------------存储容器-----------------------------
	private List<UISprite> spriteList = new List<UISprite>();//存储纹理的容器
	/// <summary>
	/// Digit sprites built by setPoolMoney. They are disposed and rebuilt on every change.
	/// </summary>
	private List<UISprite> goldSpList = new List<UISprite>();// 存储奖池钱的容器
	/// <summary>
	/// LockImage components for the reward items. rewardList holds their GameObjects in the same
	/// order, and initGoods and destroy dispose both lists together.
	/// </summary>
	private List<LockImage> goodsList = new List<LockImage>();//存放奖励的容器
	/// <summary>
	/// Digit and colon sprites of the activity countdown. setTime rebuilds them on every tick.
	/// </summary>
	private List<UISprite> timeSpList = new List<UISprite>();//活动剩余时间
	/// <summary>
	/// Twelve slot positions around the centre board, running clockwise from the top-left: three
	/// across the top at y -44, three down the right at x 640, three back along the bottom at y
	/// -430, and three up the left at x 310. Reward item i sits at slot i, and award_index is an
	/// index into this list.
	/// </summary>
	private List<Vector3> goodsPos = new List<Vector3>{//存放滚动的坐标
		new Vector3(380,-44,0),
		new Vector3(480,-44,0),
		new Vector3(580,-44,0),
		new Vector3(640,-130,0),
		new Vector3(640,-235,0),
		new Vector3(640,-340,0),
		new Vector3(580,-430,0),
		new Vector3(480,-430,0),
		new Vector3(380,-430,0),
		new Vector3(310,-340,0),
		new Vector3(310,-235,0),
		new Vector3(310,-130,0)
	};
	/// <summary>
	/// Gates both draw buttons. It is cleared when a draw request is sent. It is set again when
	/// roll or roll2 finishes, when setEnable fires, or when a reply brings no draw. destroy reads
	/// it to tell whether a draw is still unconfirmed.
	/// </summary>
	private bool isCanClick = true;// 是否可以点击
	/// <summary>
	/// Slot where the last single-draw spin stopped. The next spin starts from here, so the
	/// highlight continues from where it stopped.
	/// </summary>
	private int lastIndex = 0;//上次滚动的最终位置

	private List<GameObject> rewardList = new List<GameObject>();//道具容器
	/// <summary>
	/// Rank type of the last non-empty ranking reply. setRankDatas compares it with an empty reply
	/// to decide whether to clear the list.
	/// </summary>
	private int type;//排行榜类型
	/// <summary>
	/// True when the next gold draw is a single draw. setPanelData only writes the per-draw price
	/// into moneyTxt in this mode, so the total shown by a check-box handler survives a refresh.
	/// </summary>
	private bool isSingleDraws = true;//是否单次抽取
	/// <summary>
	/// Fallback per-draw price used by the check-box handlers to compute the 10/50 totals when
	/// data.per_gold is not positive.
	/// </summary>
	private int per_gold = 20;//每次快速翻牌元宝数量
	//-----------------------------------------------------------------------------

	public OpenBoxWindow(){
		// The mediator is built with a reference to this window, so it exists before OnStart
		// registers it.
		mediaor = new OpenBoxMediator(this);
		isScale = false;
	}

	//初始化
	protected override void OnStart(){
		this.gameObject.name ="OPENBOX";

		// Registered here and removed by name in destroy.
		AppFacade.getInstance().RegisterMediator(mediaor);

		setSize(960,540);//要和资源路径下的rectangle资源匹配

		// The coroutine only starts the asset loads. Their callbacks run later, so the atlas-based
		// widgets from initSprite appear after initUI has already run.
		StartCoroutine(loadAtlas());

		initUI();
	}

	// 晚一帧处理
	protected override void OnLaterStart(){
		base.OnLaterStart();
		// Runs one frame after start so the close button is placed after the base class has set up
		// its own layout. x 950 sits near the right edge of the 960-wide panel.
		btnClose.setLocation(950,-16,-10);
	}
	/// <summary>
	/// Ignores the x and y arguments and pins the window's top-left corner at (-w/2, h/2), which
	/// centres the panel on its parent. With w 960 and h 540 this gives (-480, 270). The frame
	/// keeps the same x and y but sits at z -2.
	/// </summary>
	public override void setLocation(float x, float y,float z=-10){
		x=-w/2;
		y=h/2;
		this.transform.localPosition = new Vector3(x,y,z);
		if (abu != null) {
			abu.transform.localPosition = new Vector3(x,y,z);
		}
		if (frameGo != null) {
			frameGo.transform.localPosition = new Vector3(x,y,-2);
		}
	}
	/// <summary>
	/// Builds every widget that needs no openbox atlas, wires the buttons and check boxes, restores
	/// the saved draw mode, configures the ranking list and finally sends the first requests.
	/// Widgets that use openBoxAtlas are made later by initSprite.
	/// </summary>
	protected void initUI(){
		/*********left*********/
		leftKuangBg1 = UICreate.createUISprite(this.gameObject, "defaultBaseboard2",140,-126);
		leftKuangBg1.SetDimensions(230,166);
		leftKuangBg1.depth = 1;
		leftKuangBg1.name = "leftKuangBg1";
		spriteList.Add(leftKuangBg1);

		leftKuangBg2 = UICreate.createUISprite(this.gameObject, "defaultBaseboard2",140,-315);
		leftKuangBg2.SetDimensions(230,200);
		leftKuangBg2.depth = 1;
		leftKuangBg2.name = "leftKuangBg2";
		spriteList.Add(leftKuangBg2);



		/*********right*********/
		rightKuangBg1 = UICreate.createUISprite(this.gameObject, "defaultBaseboard2",820,-165);
		rightKuangBg1.SetDimensions(240,92);
		rightKuangBg1.depth = 1;
		rightKuangBg1.name = "rightKuangBg1";
		spriteList.Add(rightKuangBg1);

		rightKuangBg2 = UICreate.createUISprite(this.gameObject, "defaultBaseboard2",820,-315);
		rightKuangBg2.SetDimensions(240,200);
		rightKuangBg2.depth = 1;
		rightKuangBg2.name = "rightKuangBg2";
		spriteList.Add(rightKuangBg2);

		/*********large********/
		leftBg1 = UICreate.createUISprite(this.gameObject, "defaultBaseboard9",140,-126);
		// The sliced type makes the inner board stretch to 220x158 while keeping its borders, on
		// top of the depth-1 frame drawn at the same centre.
		leftBg1.type = UISprite.Type.Sliced;
		leftBg1.SetDimensions(220,158);
		leftBg1.depth = 2;
		leftBg1.name = "leftBg1";
		spriteList.Add(leftBg1);

		leftBg2 = UICreate.createUISprite(this.gameObject, "defaultBaseboard9",140,-315);
		leftBg2.type = UISprite.Type.Sliced;
		leftBg2.SetDimensions(220,190);
		leftBg2.depth = 2;
		leftBg2.name = "leftBg2";
		spriteList.Add(leftBg2);
		
		rightBg2 = UICreate.createUISprite(this.gameObject, "defaultBaseboard9",820,-315);
		rightBg2.type = UISprite.Type.Sliced;
		rightBg2.SetDimensions(232,192);
		rightBg2.depth = 2;
		rightBg2.name = "rightBg2";
		spriteList.Add(rightBg2);

		/*********labels left********/
		leftTitleTxt1 = UICreate.createColorLabel(this.gameObject,LanUtil.getValue("104702"),94,-62,100,30);
		leftTitleTxt1.fontSize = 20;
		leftTitleTxt1.depth = 2;
		leftTitleTxt1.name = "leftTitleTxt1";

		leftTitleTxt2 = UICreate.createColorLabel(this.gameObject,LanUtil.getValue("104703"),40,-150,100,30);
		leftTitleTxt2.fontSize = 20;
		leftTitleTxt2.depth = 2;
		leftTitleTxt2.name = "leftTitleTxt2";

		stateTxt = UICreate.createBlackLabel(this.gameObject,LanUtil.getValue("104717"),186,-150,100,30);
		stateTxt.fontSize = 19;
		stateTxt.depth = 2;
		// Hidden until setPanelData sees data.state equal to 0.
		stateTxt.gameObject.SetActive(false);
		stateTxt.name = "stateTxt";

		leftTitleTxt3 = UICreate.createColorLabel(this.gameObject,LanUtil.getValue("104705"),80,-240,100,30);
		leftTitleTxt3.fontSize = 20;
		leftTitleTxt3.depth = 2;
		leftTitleTxt3.name = "leftTitleTxt3";

		// Starts out showing the raw format text. setPanelData fills in the begin and end times.
		activeTimeTxt = UICreate.createBlackLabel(this.gameObject,LanUtil.getValue("104704"),60,-100,100,30);
		activeTimeTxt.fontSize = 19;
		activeTimeTxt.SetDimensions(200,60);
		activeTimeTxt.depth = 2;
		activeTimeTxt.spacingY = 4;
		activeTimeTxt.overflowMethod = UILabel.Overflow.ClampContent;
		activeTimeTxt.name = "activeTimeTxt";


		/*********labels right********/
		freeTxt = UICreate.createLabel(this.gameObject,LanUtil.getValue("104706"),720,-234,100,30);
		// ClampContent cuts off any text beyond the 210x60 box.
		freeTxt.overflowMethod = UILabel.Overflow.ClampContent;
		freeTxt.pivot = UIWidget.Pivot.TopLeft;
		freeTxt.effectStyle = UILabel.Effect.None;
		freeTxt.alignment = NGUIText.Alignment.Left;
		freeTxt.SetDimensions(210,60);
		freeTxt.fontSize = 20;
		freeTxt.depth = 2;
		freeTxt.spacingY = 6;
		freeTxt.name = "freeTxt";
		
		rankTxt = UICreate.createBlackLabel(this.gameObject,LanUtil.getValue("104707"),720,-308,190,30);
		rankTxt.fontSize = 20;
		rankTxt.depth = 2;
		rankTxt.overflowMethod = UILabel.Overflow.ResizeFreely;
		rankTxt.name = "rankTxt";

		scoreTxt = UICreate.createBlackLabel(this.gameObject,LanUtil.getValue("104708"),720,-336,190,30);
		scoreTxt.fontSize = 20;
		scoreTxt.depth = 2;
		scoreTxt.overflowMethod = UILabel.Overflow.ResizeFreely;
		scoreTxt.name = "scoreTxt";

		useMoneyTxt = UICreate.createBlackLabel(this.gameObject,LanUtil.getValue("104709"),720,-364,190,30);
		useMoneyTxt.fontSize = 20;
		useMoneyTxt.depth = 2;
		useMoneyTxt.overflowMethod = UILabel.Overflow.ResizeFreely;
		useMoneyTxt.name = "useMoneyTxt";

		joinTxt = UICreate.createLabel(this.gameObject, LanUtil.getValue("104710"),720,-396,190,30);
		joinTxt.pivot = UIWidget.Pivot.TopLeft;
		joinTxt.effectStyle = UILabel.Effect.None;
		joinTxt.alignment = NGUIText.Alignment.Left;
		joinTxt.fontSize = 18;
		joinTxt.depth = 2;
		joinTxt.overflowMethod = UILabel.Overflow.ResizeFreely;
		joinTxt.name = "joinTxt";

		leftTimeTxt = UICreate.createBlackLabel(this.gameObject,LanUtil.getValue("104711"),750,-510,190,30);
		leftTimeTxt.fontSize = 20;
		leftTimeTxt.depth = 2;
		leftTimeTxt.overflowMethod = UILabel.Overflow.ResizeFreely;
		leftTimeTxt.pivot = UIWidget.Pivot.Center;
		leftTimeTxt.name = "leftTimeTxt";
		// Set again after the pivot changes to Center, so the label is centred on (750,-510).
		leftTimeTxt.transform.localPosition = new Vector3(750,-510,0);

		// The "999" placeholder is wrapped in NGUI colour markup. setPanelData or a check-box
		// handler replaces it with the real price.
		moneyTxt = UICreate.createLabel(this.gameObject,"[044D83]999[-]",860,-510,190,30);
		moneyTxt.pivot = UIWidget.Pivot.TopLeft;
		moneyTxt.effectStyle = UILabel.Effect.None;
		moneyTxt.alignment = NGUIText.Alignment.Left;
		moneyTxt.fontSize = 20;
		moneyTxt.depth = 2;
		moneyTxt.overflowMethod = UILabel.Overflow.ResizeFreely;
		moneyTxt.name = "moneyTxt";

		/*********buttion********/
		freeBtn = UICreate.createButton(this.gameObject, LanUtil.getValue("104713"), 750,-470,98,46);//￠
		freeBtn.name = "freeBtn";
		freeBtn.onClick = freeClickHandler;

		goldBtn = UICreate.createButton(this.gameObject, LanUtil.getValue("104714"), 890,-470,98,46);//￡
		goldBtn.name = "goldBtn";
		goldBtn.onClick = goldClickHandler;

		/*********check box********/
		checkBox10 = UICreate.createCheckBox(this.gameObject, string.Format(LanUtil.getValue(107553),10), 710, -430);
		checkBox10.name = "checkBox10";
		checkBox10.onStateChange = OnCheckBox10StateChange; 

		checkBox50 = UICreate.createCheckBox(this.gameObject, string.Format(LanUtil.getValue(107553),50), 835, -430);
		checkBox50.name = "checkBox50";
		checkBox50.onStateChange = OnCheckBox50StateChange;
		// Restores the saved choice for the current activity branch. isSingleDraws is true only
		// when neither box was saved as checked.
		if (activity_id == 100000022) {
			checkBox10.Selected = checkItemShenZhuang == CheckItem.Check10 ? true : false;
			checkBox50.Selected = checkItemShenZhuang == CheckItem.Check50 ? true : false;
			isSingleDraws = checkItemShenZhuang == CheckItem.CheckNone ? true : false;
		}else{
			checkBox10.Selected = checkItemShenShou == CheckItem.Check10 ? true : false;
			checkBox50.Selected = checkItemShenShou == CheckItem.Check50 ? true : false;		
			isSingleDraws = checkItemShenShou == CheckItem.CheckNone ? true : false;

		}

		/*********sprite********/
		moneySp1 = UICreate.createMoneyIcon(this.gameObject, 3, 740, -190, -0.01f);//￥
		moneySp1.depth = 1;
		moneySp1.name = "moneySp1";
		spriteList.Add(moneySp1);

		moneySp2 = UICreate.createMoneyIcon(this.gameObject, 3, 850, -510, -0.01f);//￥
		moneySp2.depth = 1;
		moneySp2.name = "moneySp2";
		spriteList.Add(moneySp2);

		
		/*********list********/
		dragList = new DragList(content,new Vector4(0,-58,220,140),DragList.Horizontal,"dragList");
		dragList.setCell<OpenBoxCellList>(27,220,1,1);
		dragList.setLocation(138,-230,0);
		dragList.setBarVisible(false);
		dragList.isNeedToLoadNextData = true;
		dragList.autoRefreshNextPageCallBack = newDataCallBack;
		int depth=this.getParentDepth()+1;
		dragList.depth=depth;

		// Asks for the panel data and then for the first ranking page, with isFirstTime 0.
		requestPanelData();
		requestRankData(0);

	}

	//加载ui图集
	private IEnumerator loadAtlas() {
		LoadManager.getInstance().LoadModuleResource(UrlManager.ModuleAtlasPath("openbox","").Replace("?",""),loadAtlasSuccess);
		if(activity_id == 100000022)
			LoadManager.getInstance().LoadSceneUnity3d(UrlManager.ModelPath("GUI_shenZhuang_wpMove", "effects"),weaponEffecHandler);
		else
			LoadManager.getInstance().LoadSceneUnity3d(UrlManager.ModelPath("70000018", "mounts"),weaponEffecHandler);
		LoadManager.getInstance().LoadSceneUnity3d(UrlManager.ModelPath("GUI_shenZhuang_smoke", "effects"),weaponEffecHandler2);
		LoadManager.getInstance().LoadSceneUnity3d(UrlManager.ModelPath("GUI_xingYun", "effects"),loadEffectsCompleted);
		LoadManager.getInstance().LoadSceneUnity3d(UrlManager.ModelPath("GUI_zhanbu_select", "effects"),loadOwnEffectsCompleted);
		yield return 0;
	}

	//ui图集加载完成
	private void loadAtlasSuccess(LoadParam param) {
		// The atlas must be stored before initSprite runs, because every openbox sprite there is
		// created from openBoxAtlas.
		openBoxAtlas = param.uiatlas;
		initSprite();
	}

	//滚动特效加载完成
	private void loadEffectsCompleted(LoadParam param) {
		// The spin highlight stays hidden until roll or roll2 moves it around goodsPos. The loaded
		// resource is removed once the instance exists.
		rollEffect = Instantiate(param.assetbundle.Load("GUI_xingYun",typeof(GameObject))) as GameObject;
		rollEffect.transform.parent = this.gameObject.transform ;
		rollEffect.transform.localScale = Vector3.one ;
		rollEffect.transform.localPosition = new Vector3(460,-260,-100);
		rollEffect.transform.localEulerAngles = Vector3.zero ;
		rollEffect.SetActive(false);
		EffectUtil.resetShader(rollEffect.transform,false,true); 
		LoadManager.getInstance().removeResource(param.url);
	}
	// 特效点击加载完成 
	private void loadOwnEffectsCompleted(LoadParam param) {
		clickEffectGo = Instantiate(param.assetbundle.Load("GUI_zhanbu_select",typeof(GameObject))) as GameObject;
		clickEffectGo.transform.parent = this.gameObject.transform ;
		clickEffectGo.transform.localScale = Vector3.one ;
		clickEffectGo.transform.localPosition = new Vector3(460,-260,-100);
		clickEffectGo.transform.localEulerAngles = Vector3.zero ;
		clickEffectGo.SetActive(false);
		EffectUtil.resetShader(clickEffectGo.transform,false,true); 
		LoadManager.getInstance().removeResource(param.url);
	}
	//加载兵器特效
	private void weaponEffecHandler(LoadParam param) {
		// Any earlier instance is destroyed first, so a repeated callback never leaves two models
		// in the window.
		if(weaponEffectGo!=null){
			GameObject.Destroy(weaponEffectGo);
			weaponEffectGo = null;
		}
		if(activity_id == 100000022){
			weaponEffectGo = Instantiate(param.assetbundle.Load("GUI_shenZhuang_wpMove",typeof(GameObject))) as GameObject;
			weaponEffectGo.transform.parent = this.gameObject.transform ;
			weaponEffectGo.transform.localScale= Vector3.one;
			weaponEffectGo.transform.localPosition= new Vector3(460,-260,-100);
			weaponEffectGo.transform.localEulerAngles=Vector3.zero;
		}else{
			// The mount model is scaled by 100, turned 120 degrees on y in world space, and plays
			// its "wait" animation at 0.8 speed.
			weaponEffectGo = Instantiate(param.assetbundle.Load("70000018", typeof(GameObject)), this.transform.localPosition,Quaternion.identity) as GameObject;
			weaponEffectGo.transform.parent = this.gameObject.transform ;
			weaponEffectGo.transform.localScale = new Vector3(100, 100, 100);
			weaponEffectGo.transform.localPosition = new Vector3(470, -365, -40);
			weaponEffectGo.transform.eulerAngles = new Vector3(0, 120, 0);
			weaponEffectGo.animation.Play("wait");
			weaponEffectGo.animation["wait"].speed = 0.8f;
		}
		EffectUtil.resetShader(weaponEffectGo.transform,false,true);
		LoadManager.getInstance().removeResource(param.url);
	}
	//加载烟雾特效
	private void weaponEffecHandler2(LoadParam param) {
		if(weaponEffectGo2!=null){
			GameObject.Destroy(weaponEffectGo2);
			weaponEffectGo2 = null;
		}
		weaponEffectGo2 = Instantiate(param.assetbundle.Load("GUI_shenZhuang_smoke",typeof(GameObject))) as GameObject;
		weaponEffectGo2.transform.parent = this.gameObject.transform ;
		weaponEffectGo2.transform.localScale= Vector3.one;
		weaponEffectGo2.transform.localPosition= new Vector3(480,-360,-100);
		weaponEffectGo2.transform.localEulerAngles=Vector3.zero;
		EffectUtil.resetShader(weaponEffectGo2.transform,false,true);
		LoadManager.getInstance().removeResource(param.url);
	}
	//加载点击选择特效
	private void clickEffectHandler(LoadParam param) {
		// Replaces clickEffectGo with a hidden instance carrying OpenBoxFly, then chains the load
		// of the boom effect. clickEffectHandler2 finishes the setup.
		if(clickEffectGo!=null){
			GameObject.Destroy(clickEffectGo);
			clickEffectGo = null;
		}
		clickEffectGo = Instantiate(param.assetbundle.Load("GUI_shenzhuang_choujiang",typeof(GameObject))) as GameObject;		
		clickEffectGo.transform.parent = this.gameObject.transform ;
		clickEffectGo.AddComponent<OpenBoxFly>();
		clickEffectGo.SetActive(false);
		clickEffectGo.transform.localScale= Vector3.one;
		clickEffectGo.transform.localPosition= new Vector3(480,-280,-100);
		clickEffectGo.transform.localEulerAngles=Vector3.zero;
		EffectUtil.resetShader(clickEffectGo.transform,false,true);		
		LoadManager.getInstance().removeResource(param.url);
		LoadManager.getInstance().LoadSceneUnity3d(UrlManager.ModelPath("GUI_shenZhuang_boom", "effects"),clickEffectHandler2);
	}
	private void clickEffectHandler2(LoadParam param) {
		if(clickEffectGo2!=null){
			GameObject.Destroy(clickEffectGo2);
			clickEffectGo2 = null;
		}
		clickEffectGo2 = Instantiate(param.assetbundle.Load("GUI_shenZhuang_boom",typeof(GameObject))) as GameObject;		
		clickEffectGo2.transform.parent = this.gameObject.transform ;
		clickEffectGo2.SetActive(false);
		clickEffectGo2.transform.localScale= Vector3.one;
		clickEffectGo2.transform.localPosition= Vector3.zero;
		clickEffectGo2.transform.localEulerAngles=Vector3.zero;
		EffectUtil.resetShader(clickEffectGo2.transform,false,true);		
		LoadManager.getInstance().removeResource(param.url);

		// If a draw is already pending when the boom effect arrives (click_type is not -1), the
		// fly animation plays at once.
		if(OpenBoxData. getInstance().click_type!=-1) {
			playEffect();
		}
	}
	// 初始化残留纹理
	private void initSprite(){
		/*********buttion********/
		descBtn = UICreate.createButton(content, "",80,-430,100,71);
		descBtn.styleName= "openboxBtn";
		descBtn.atlas = openBoxAtlas;
		descBtn.name = "descBtn";
		// The outline colour is RGB (96, 36, 0) scaled to Unity's 0 to 1 range.
		descBtn.effectStyle(UILabel.Effect.Outline, new Color(( 96.0f /   255.0f ) ,(  36.0f  /   255.0f  ) ,    0.0f / 255.0f ));
		descBtn.setDepth(1);
		descBtn.onClick = descClickHandler;
		
		centerTitleBg = UICreate.createUISprite(this.gameObject, "firstTipTitleBg",480,-40, null,MyUISettings.atlas);
		centerTitleBg.SetDimensions(289,30);
		centerTitleBg.depth = 1;
		centerTitleBg.name = "centerTitleBg";
		spriteList.Add(centerTitleBg);
		
		titleBg = UICreate.createUISprite(this.gameObject, "txt_title",480,-30,null,openBoxAtlas);
		titleBg.SetDimensions(130,33);
		titleBg.depth = 2;
		titleBg.name = "titleBg";
		spriteList.Add( titleBg);
		
		centerBg =UICreate.createUISprite(this.gameObject, "bg_goods",480,-282,null,openBoxAtlas);
		centerBg.SetDimensions(237,303);
		centerBg.depth = 1;
		centerBg.name = "centerBg";
		spriteList.Add(centerBg);
		
		rewardIconBg = UICreate.createUISprite(this.gameObject, "reward_icon",820,-80,null,openBoxAtlas);
		rewardIconBg.SetDimensions(171,121);
		rewardIconBg.depth = 2;
		rewardIconBg.name = "rewardIconBg";
		spriteList.Add(rewardIconBg);
		

		rewardTitleBg = UICreate.createUISprite (this.gameObject, "txt_money",820,-154,null,openBoxAtlas);
		rewardTitleBg.SetDimensions(127,24);
		rewardTitleBg.depth = 2;
		rewardTitleBg.name = "rewardTitleBg";
		spriteList.Add(rewardTitleBg);

		leftLineSp1 = UICreate.createUISprite(this.gameObject, "cutoffRule2",140,-128,null,null);
		leftLineSp1.SetDimensions(240,2);
		leftLineSp1.depth = 2;
		leftLineSp1.name = "leftLineSp1";
		spriteList.Add(leftLineSp1);
		
		leftLineSp2 = UICreate.createUISprite(this.gameObject, "cutoffRule2",140,-262,null,null);
		leftLineSp2.SetDimensions(240,2);
		leftLineSp2.depth = 2;
		leftLineSp2.name = "leftLineSp2";
		spriteList.Add(leftLineSp2);
		
		rightLineSp1 = UICreate.createUISprite(this.gameObject, "cutoffRule2",826,-290,null,null);
		rightLineSp1.SetDimensions(260,2);
		rightLineSp1.depth = 2;
		rightLineSp1.name = "rightLineSp1";
		spriteList.Add(rightLineSp1);
		
		rightLineSp2 = UICreate.createUISprite(this.gameObject, "cutoffRule2",826,-380,null,null);
		rightLineSp2.SetDimensions(260,2);
		rightLineSp2.depth = 2;
		rightLineSp2.name = "rightLineSp2";
		spriteList.Add(rightLineSp2);
	}

	//设置面板数据
	public void setPanelData(){
		OpenBoxData data = OpenBoxData.getInstance();

		activeTimeTxt.text = string.Format(LanUtil.getValue("104704"),TimeTransform.GetNoralTime2(data.begin_tick.ToString()) ,TimeTransform.GetNoralTime2(data.end_tick.ToString()));
		stateTxt.gameObject.SetActive(data.state==0 ? true : false);
		if(data.rank != 0){
			rankTxt.text = string.Format(LanUtil.getValue("104707"),data.rank.ToString());
		}else{
			rankTxt.text = string.Format(LanUtil.getValue("104707"),LanUtil.getValue("105310"));
		}
		scoreTxt.text = string.Format(LanUtil.getValue("104708"),data.score.ToString());
		useMoneyTxt.text = string.Format(LanUtil.getValue("104709"),data.used_gold.ToString());
		joinTxt.text = string.Format(LanUtil.getValue("104710"),data.attend_score.ToString());
		
		// In multi-draw mode moneyTxt is only overwritten when no price is set, so the 10/50 total
		// shown by the check-box handler stays visible.
		if(isSingleDraws){
			if(data.per_gold > 0){
				moneyTxt.text = string.Format("[044D83]{0}[-]",data.per_gold.ToString());
				freeTxt.text = string.Format(LanUtil.getValue("104706"),data.gold_times.ToString());
			}else{
				moneyTxt.text = string.Format("[044D83]{0}[-]",LanUtil.getValue("104712"));
				freeTxt.text = LanUtil.getValue("104718");
			}
		}else{
			if(data.per_gold > 0){
				freeTxt.text = string.Format(LanUtil.getValue("104706"),data.gold_times.ToString());
			}else{
				moneyTxt.text = string.Format("[044D83]{0}[-]",LanUtil.getValue("104712"));
				freeTxt.text = LanUtil.getValue("104718");
			}
		}
		freeTxt.transform.localPosition = new Vector3(720,-234,0);

		FrameTimerManager.getTimer("default").remove(frameHandler);
		FrameTimerManager.getTimer("default").add(1,0,frameHandler);
		frameHandler();
		
		// The pool digits are rebuilt only when prize_pool differs from the cached value, or while
		// the cache is still 0.
		if(preGOldCount == 0 || preGOldCount != data.prize_pool){
			preGOldCount = data.prize_pool;
			setPoolMoney();
		}
		// The reward icons are rebuilt on every refresh from data.item_list.
		initGoods();
		FrameTimerManager.getTimer("default").remove(setTime);
		FrameTimerManager.getTimer("default").add(1,0,setTime);
		setTime();
	}

	//请求主面板数据
	private void requestPanelData(){
		// Asks for the panel info of the current activity and starts the ranking feed. destroy
		// sends S_OPENBOX_RANK_C to end it.
		AppFacade.getInstance().SendNotification("S_OPENBOX_INFO",OpenBoxWindow.activity_id);
		AppFacade.getInstance().SendNotification("S_OPENBOX_RANK_S");
	}
	//翻牌
	public void setGetBox() {
		// A click_type of -1 means the reply carries no draw, so clicks are simply re-enabled. Any
		// other value starts the spin.
		if(OpenBoxData.getInstance().click_type!=-1) {
			StartCoroutine(roll());
		}else {
			isCanClick = true;
		}
	}
	/// <summary>
	/// Moves the highlight slot by slot every 0.03 s. It stops on award_index and then asks the
	/// server to confirm the reward. The offset (0,-50,-50) puts the highlight below the slot
	/// centre and in front of it.
	/// </summary>
	private IEnumerator roll() {
		clickEffectGo.SetActive(false);
		rollEffect.SetActive(true);
		int awardIndex = OpenBoxData.getInstance().award_index;
		Vector3 pos = Vector3.one;
		// The bound 2*12+awardIndex always ends on the award slot. For example, lastIndex 3 and
		// awardIndex 5 give i from 3 to 29, which is 27 steps or about 0.81 s, and 29 % 12 = 5.
		for(int i=lastIndex;i<=2 * goodsPos.Count + awardIndex;i++){
			pos = goodsPos[i % goodsPos.Count] +  new Vector3(0,-50,-50);
			rollEffect.transform.localPosition=pos;
			yield return new WaitForSeconds(0.03f);
		}

		// Saved so the next spin starts from this slot.
		lastIndex = awardIndex;
		rollEffect.SetActive(false);
		clickEffectGo.SetActive(true);
		clickEffectGo.transform.localPosition = pos;
		isCanClick = true;

		Hashtable sData = new Hashtable ();
		sData.Add ("activity_id", activity_id);
		// Confirms the draw with the same click_type the reply carried. destroy sends the same
		// message if the window closes before this point.
		sData.Add ("buy_type", OpenBoxData.getInstance().click_type);
		AppFacade.getInstance().SendNotification("S_OPENBOX_REWARD2", sData);
	}
	//状态复位
	private void playEffect() {
		clickEffectGo2.SetActive(false);
		Vector3 pos = goodsPos[OpenBoxData.getInstance().award_index];
		pos.y -= 48;
		clickEffectGo.transform.localPosition = new Vector3(480,-280,-100);
		clickEffectGo.SetActive(true);
		iTween.MoveTo(clickEffectGo,iTween.Hash("position",pos,"time",0.7f,"islocal" , true,"oncomplete","SwithOutEnd"));
		Invoke("playEffect2",0.7f);
		Invoke("setEnable",1f);
	}
	//点击特效
	private void playEffect2(){
		Vector3 pos = goodsPos[OpenBoxData.getInstance().award_index];
		pos.y -= 48;
		clickEffectGo2.transform.localPosition = pos;
		clickEffectGo2.SetActive(true);
	}
	//重置特效状态
	private void setEnable() {
		isCanClick = true;
		if(clickEffectGo2 != null)
			clickEffectGo2.SetActive(false);
	}

	//刷新时间
	private void frameHandler() {
		OpenBoxData data = OpenBoxData.getInstance();
		// Each call takes one unit off the shared cooldown and formats the rest with
		// transSeconds6. For example, 2 becomes 1 and is shown as a time. The next call reaches 0,
		// shows the ready text and unregisters the timer.
		data.left_free_tick  -=   1;
		int leftFreeTick = data.left_free_tick ;
		if(leftFreeTick  >  0) 
			leftTimeTxt.text  =  string.Format(LanUtil.getValue("104711"),TimeTransform.getInstance().transSeconds6(leftFreeTick));
		else 
		{
			leftTimeTxt.text   =  LanUtil.getValue("104712");
			FrameTimerManager.getTimer("default").remove(frameHandler);
		}
	}
	//设置活动剩余时间
	private void  setTime() {
		if(timeSpList!=null){
			DestoryUtil.disposeUISprite(timeSpList);
			timeSpList.Clear();
		}
		List<int> numbers = new List<int>();
		int secondTimes = OpenBoxData.getInstance().left_activity_tick;
		// The stored tick is decremented only while positive. At 0 the timer is removed, and this
		// last call still draws 00:00.
		if(secondTimes > 0){
			OpenBoxData.getInstance().left_activity_tick--;
		}else
			FrameTimerManager.getTimer("default").remove(setTime);
		// Decided from the value before the decrement. Under an hour, only mm:ss is drawn.
		bool hasH = secondTimes/(60 * 60) > 0 ? true : false;
		
		int S0 = secondTimes % 60;
		if(S0 >= 10){
			numbers.Add(S0%10);
			numbers.Add((S0-S0%10)/10);
		}else{
			numbers.Add(S0);
			numbers.Add(0);
		}
		secondTimes = secondTimes - secondTimes%60;
		secondTimes = secondTimes/60;
		S0 = secondTimes % 60;
		if(S0 >= 10){
			numbers.Add(S0%10);
			numbers.Add((S0-S0%10)/10);
		}else{
			numbers.Add(S0);
			numbers.Add(0);
		}
		if(hasH){
			// Hours are split into digits least significant first. For example, 12 hours gives S0
			// 2, then (12-2)/10 = 1, which is below 10 and ends the list with 1.
			secondTimes = secondTimes - secondTimes%60;
			secondTimes = secondTimes/60;
			if(secondTimes >= 10){
				S0 = secondTimes%10;
				while(S0>=0){
					numbers.Add(S0);
					secondTimes-=S0;
					secondTimes/=10;
					if(secondTimes < 10){
						numbers.Add(secondTimes);
						break;
					}else{
						S0 = secondTimes%10;
					}
				}
			}else{
				numbers.Add(secondTimes);
			}
		}
		int index = 0;
		int len = numbers.Count;
		UISprite sprite;
		// Each sprite moves 20 units further left. A colon is inserted after every second digit
		// unless it is the last digit, and only while fewer than six sprites exist. For example,
		// 3725 s gives digits [5,0,2,0,1], drawn as 1:02:05 from x 90 to 210.
		for(int i=0;i<len;i++){
			sprite = UICreate.createUISprite(this.gameObject, "fl"+numbers[i],210-20*index,-180,  null, MyUISettings.number);
			sprite.SetDimensions(30,30);
			sprite.depth = 2;
			sprite.name = "maohao_"+i;
			timeSpList.Add(sprite);
			index++;
			if(index <6){
				if(i%2 ==1 && i!=len-1){
					sprite = UICreate.createUISprite(this.gameObject, "maohao",210-20*index,-180,  null, MyUISettings.number);
					sprite.SetDimensions(30,30);
					sprite.depth = 4;
					sprite.name = "maohao_"+i;
					timeSpList.Add(sprite);
					index++;
				}
			}
		}
	}

	//设置奖池数量
	private void setPoolMoney(){
		if(goldSpList!=null){
			DestoryUtil.disposeUISprite(goldSpList);
			goldSpList.Clear();
		}
		List<int> numbers = new List<int>();
		int golds = preGOldCount;
		int cnt = golds%10;
		if(golds < 10){
			numbers.Add(golds);
		}else{
			while(cnt >= 0){
				numbers.Add(cnt);
				golds-=cnt;
				golds/=10;
				if(golds < 10){
					numbers.Add(golds);break;
				}else
					cnt = golds % 10;
			}
		}
		numbers.Reverse();
		int len = numbers.Count;
		UISprite sprite;
		for(int i=0;i<len;i++){
			sprite = UICreate.createUISprite(this.gameObject, "z"+numbers[i],770+16*i,-190,  null, MyUISettings.number);
			sprite.SetDimensions(15,20);
			sprite.depth = 2;
			sprite.name = "pool_"+i;
			goldSpList.Add(sprite);
		}
	}

	//初始化道具
	private void initGoods(){
		// Earlier icons are disposed here only when exactly 12 are present.
		if(goodsList!=null && goodsList.Count == 12){
			DestoryUtil.disposeLockImage(goodsList);
			goodsList.Clear();
			DestoryUtil.disposeGo(rewardList,false);
			rewardList.Clear();
		}
		// With no item_list the slots stay empty until a later refresh.
		if(OpenBoxData.getInstance().item_list==null)
			return;
		
		List<ProtoItem> items = OpenBoxData.getInstance().item_list;
		int len = items.Count;
		for(int i=0;i<len;i++){
			// Each item's amount and bind state are copied onto the ToolVO that the icon displays.
			ToolVO vo = MoreUtil.getVoById(items[i].id.ToString());
			vo.counts = items[i].amount;
			vo.bind = items[i].bind;
			GameObject go = new GameObject();
			LockImage li = go.AddComponent<LockImage>();
			go.name = LanUtil.StringProfile(new string[]{"rewardIcon",i.ToString()});
			go.layer = content.layer;
			go.transform.parent = content.transform;
			li.setSize(PackUtil.packImageWidth,PackUtil.packImageHeight);
			// Item i is placed at slot i, the slot roll stops on when award_index is i.
			li.transform.localPosition = goodsPos[i];
			li.cellType = PackConfig.cellClickType.DEFAULT;
			goodsList.Add(li);
			li.Value = vo;
			li.setPackImageDepth(2);
			rewardList.Add(go);
		}
	}

	//获取新数据
	private void newDataCallBack(){
		// Requests the next ranking page, with isFirstTime 1.
		requestRankData(1);
	}
	//请求排行榜数据
	private void requestRankData(int isFirstTime){
		Hashtable data = new Hashtable ();
		if(OpenBoxWindow.activity_id == 100000032)
			data.Add ("rankType", 10002);
		else
			data.Add ("rankType", 10001);
		data.Add ("isFirstTime", isFirstTime);
	}
	//设置排行榜数据
	public void setRankDatas(object obj){
		Hashtable ht = obj as Hashtable;
		if (ht ["list"] == null || ((List<object>)ht ["list"]).Count <= 0) {
			if(type != (int)ht ["rankType"]){
				dragList.setListData ((List<object>)ht ["list"]);
			}
		}else{
			type = (int)ht ["rankType"];
			int dataType = (int)ht ["dataType"];
			if (dataType == 1) {
				AddNewDatas ((List<object>)ht ["list"]);
			} else {
				dragList.setListData (new List<object> ());
				dragList.setListData ((List<object>)ht ["list"]);
				// Dragging is turned on only for five or more rows. With fewer rows the panel is
				// disabled so the short list stays put.
				if (((List<object>)ht ["list"]).Count >= 5) {
					dragList.uiDPanel.enabled = true;
					dragList.SetDragIfFit (true);
				} else {
					dragList.SetDragIfFit (false);
					dragList.uiDPanel.enabled = false;
				}
			}
		}
	}
	
	/// <summary>
	/// Ignores null or empty pages. Otherwise it resets the window scale to one and appends the
	/// rows to the list.
	/// </summary>
	public void AddNewDatas(List<object>  arr)
	{
		if( arr== null || arr.Count <= 0)
			return;
		this.gameObject.transform.localScale = Vector3.one ;
		dragList.addNewData(arr);
	}

	// 一次翻牌点击
	private void freeClickHandler(GameObject go){
		if(!isCanClick)
			return;
		if(OpenBoxData.getInstance().left_free_tick > 0) {//未到一次翻牌时间
			OperateAlert.getInstance().show(LanUtil.getValue("104715"));
		} else {//免费
			Hashtable data = new Hashtable ();
			data.Add ("activity_id", OpenBoxWindow.activity_id);
			data.Add ("type", 1);
			AppFacade.getInstance().SendNotification ("S_OPENBOX_REWARD", data);
			isCanClick = false;
		}
	}
	// 快速翻牌点击
	private void goldClickHandler(GameObject go){
		if(!isCanClick)
			return;
		if(PlayerData.getInstance().data.moneyData.gold < OpenBoxData.getInstance().per_gold){
			MyAlert.getInstance().showWindow(LanUtil.getValue(101305),onRecharge,LanUtil.getValue(100614),null,3600,false,0x18,450,250,480,true);
			return;
		}
		OpenBoxData data = OpenBoxData.getInstance();
		Hashtable sData;
		if(checkBox10.Selected) {		// 10次
			isSingleDraws = false;
			isCanClick = false;
			sData = new Hashtable ();
			sData.Add ("activity_id", OpenBoxWindow.activity_id);
			sData.Add ("draw_times", 10);
			AppFacade.getInstance().SendNotification ("S_OPENBOX_MULTIREWARD", sData);
		} else if(checkBox50.Selected) {// 50次
			isSingleDraws = false;
			isCanClick = false;
			sData = new Hashtable ();
			sData.Add ("activity_id", OpenBoxWindow.activity_id);
			sData.Add ("draw_times", 50);
			AppFacade.getInstance().SendNotification ("S_OPENBOX_MULTIREWARD", sData);
		} else {
			isSingleDraws = true;
			if(data.gold_times == 0){	// 免费
				sData = new Hashtable ();
				sData.Add ("activity_id", activity_id);
				sData.Add ("type", 0);
				AppFacade.getInstance().SendNotification ("S_OPENBOX_REWARD", sData);
				isCanClick = false;
			}else{
				if(data.per_gold <= PlayerData.getInstance().data.moneyData.gold){
					sData = new Hashtable ();
					sData.Add ("activity_id", activity_id);
					sData.Add ("type", 0);
					AppFacade.getInstance().SendNotification ("S_OPENBOX_REWARD", sData);
					isCanClick = false;
				}else{
					OperateAlert.getInstance().show(LanUtil.getValue("104716"));
				}
			}
		}
	}
	private void onRecharge(){
		// Opens the pay window when charging is enabled. Otherwise it shows a notice.
		if(MainWinUtil.isOpenCharge)
			AppFacade.getInstance().SendNotification("menuOpen",new ModuleParam("PayWindow",0,0));
		else
			OperateAlert.getInstance().show(LanUtil.getValue(102219));
	}

	private void descClickHandler(GameObject go){
		AppFacade.getInstance().SendNotification("menuOpen",new ModuleParam("OPEN_BOX_TIPS",0,0));
	}
	/// <summary>
	/// If a draw is still unconfirmed, S_OPENBOX_REWARD2 is sent with the current click_type, as
	/// roll would have done. Invokes and timers are cancelled before the objects they touch are
	/// destroyed, and the tween is stopped before its target is destroyed. Resetting click_type and
	/// award_index to -1 leaves the next window with no pending draw.
	/// </summary>
	public override void destroy(){
		if(!isCanClick) {
			Hashtable sData = new Hashtable ();
			sData.Add ("activity_id", OpenBoxWindow.activity_id);
			sData.Add ("buy_type", OpenBoxData.getInstance().click_type);
			AppFacade.getInstance().SendNotification ("S_OPENBOX_REWARD2", sData);
		}
		AppFacade.getInstance().SendNotification ("S_OPENBOX_RANK_C");
		CancelInvoke("setEnable");
		CancelInvoke("playEffect2");
		FrameTimerManager.getTimer("default").remove(setTime);
		FrameTimerManager.getTimer("default").remove(frameHandler);
		OpenBoxData.getInstance().currentSelectedIndexCell = null;
		OpenBoxData.getInstance().currentSelectedImageCell = null;
		OpenBoxData.getInstance().currentSelectedImage = -1;
		OpenBoxData.getInstance().currentSelectedIndex = -1;
		OpenBoxData.getInstance().award_index = -1;
		OpenBoxData.getInstance().click_type = -1;
		if(clickEffectGo != null){
			iTween.Stop(clickEffectGo);
			GameObject.Destroy(clickEffectGo);
			clickEffectGo = null;
		}
		if(dragList != null){
			dragList.dispose();
			dragList = null;
		}
		if(spriteList!=null){
			DestoryUtil.disposeUISprite(spriteList);
			spriteList.Clear();
			spriteList = null;
		}
		if(timeSpList != null){
			DestoryUtil.disposeUISprite(timeSpList);
			timeSpList.Clear();
			timeSpList = null;
		}
		if(goldSpList!=null){
			DestoryUtil.disposeUISprite(goldSpList);
			goldSpList.Clear();
			goldSpList = null;
		}
		if(goodsList!=null){
			DestoryUtil.disposeLockImage(goodsList);
			goodsList.Clear();
			goodsList = null;
		}
		if(rewardList!=null){
			DestoryUtil.disposeGo(rewardList,false);
			rewardList.Clear();
			rewardList = null;
		}
		if(weaponEffectGo!=null){
			GameObject.Destroy(weaponEffectGo);
			weaponEffectGo = null;
		}
		if(weaponEffectGo2!=null){
			GameObject.Destroy(weaponEffectGo2);
			weaponEffectGo2 = null;
		}
		if(clickEffectGo2 != null){
			GameObject.Destroy(clickEffectGo2);
			clickEffectGo2 = null;
		}
		// The mediator is removed by name and the loaded resources are released after the base
		// teardown. The model released depends on activity_id, matching the load in loadAtlas.
		base.destroy();
		AppFacade.getInstance().RemoveMediator("OpenBoxMediator");
		LoadManager.getInstance().removeResource(UrlManager.ModelPath("openbox", "uiatlas"));
		if(activity_id == 100000022)
			LoadManager.getInstance().removeResource(UrlManager.ModelPath("GUI_shenZhuang_wpMove", "effects"));
		else
			LoadManager.getInstance().removeResource(UrlManager.ModelPath("70000018", "mounts"));
		LoadManager.getInstance().removeResource(UrlManager.ModelPath("GUI_shenZhuang_smoke", "effects"));
		LoadManager.getInstance().removeResource(UrlManager.ModelPath("GUI_shenZhuang_boom", "effects"));
		LoadManager.getInstance().removeResource(UrlManager.ModelPath("GUI_shenzhuang_choujiang", "effects"));
	}

	/// <summary>
	/// Checking clears the 50 box, refreshes the price cache and shows the 10-draw total at 90%: a
	/// per-draw price of 20 gives (int)(20*10*0.9) = 180. Unchecking restores the single-draw price
	/// and text only when the 50 box is not the one selected. Either way the choice is saved for
	/// the current activity branch.
	/// </summary>
	private void OnCheckBox10StateChange(bool state){
		OpenBoxData data = OpenBoxData.getInstance();
		if (state) {
			if ( checkBox50.Selected )
				checkBox50.Selected = false;
			if (data.per_gold > 0)
				per_gold = data.per_gold;
			int count = (int)(per_gold * 10  *  0.9);
			goldBtn.setText(string.Format(LanUtil.getValue(107553),10));
			moneyTxt.text = string.Format(LanUtil.getValue(110454),count);
			if (activity_id == 100000022)
				checkItemShenZhuang = CheckItem.Check10;
			else
				checkItemShenShou = CheckItem.Check10;
		} else if( !state && !checkBox50.Selected) {
			goldBtn.setText(LanUtil.getValue(107554));
			if(data.per_gold > 0){
				moneyTxt.text = string.Format("[044D83]{0}[-]",data.per_gold);
			}else{
				moneyTxt.text = string.Format("[044D83]{0}[-]",LanUtil.getValue("104712"));
			}
			if (activity_id == 100000022)
				checkItemShenZhuang = CheckItem.CheckNone;
			else
				checkItemShenShou = CheckItem.CheckNone;
		}
	}
	
	/// <summary>
	/// Mirrors the 10-draw handler with the 50-draw total at 80%: a per-draw price of 20 gives
	/// (int)(20*50*0.8) = 800. The 10 box is cleared when this one is checked.
	/// </summary>
	private void OnCheckBox50StateChange(bool state){
		OpenBoxData data = OpenBoxData.getInstance();
		if (state) {
			if ( checkBox10.Selected )
				checkBox10.Selected = false;
			if (data.per_gold > 0)
				per_gold = data.per_gold;
			int count = (int)(per_gold * 50 * 0.8 );
			moneyTxt.text = string.Format(LanUtil.getValue(110455),count);
			goldBtn.setText(string.Format(LanUtil.getValue(107553),50));
			if (activity_id == 100000022)
				checkItemShenZhuang = CheckItem.Check50;
			else
				checkItemShenShou = CheckItem.Check50;
		}else if ( !state && !checkBox10.Selected) {
			goldBtn.setText(LanUtil.getValue(107554));
			if(data.per_gold > 0){
				moneyTxt.text = string.Format("[044D83]{0}[-]",data.per_gold);
			}else{
				moneyTxt.text = string.Format("[044D83]{0}[-]",LanUtil.getValue("104712"));
			}
			if (activity_id == 100000022)
				checkItemShenZhuang = CheckItem.CheckNone;
			else
				checkItemShenShou = CheckItem.CheckNone;
		}
	}

	//设置翻牌道具
	public void setAwardPanel(Proto51402104 data){
		// A multi-draw reply with rewards plays roll2. A missing or empty list only re-enables
		// clicks.
		if (data != null &&  data.award_item_list.Count > 0) {
			StartCoroutine (roll2 (data));
		}else
			isCanClick = true;
	}
	/// <summary>
	/// Plays one decorative lap. i runs while i-lastIndex &lt;= 12, so there are 13 steps that end
	/// back on lastIndex: lastIndex 5 gives i from 5 to 17, and 17 % 12 = 5, about 0.39 s in all.
	/// lastIndex is left unchanged.
	/// </summary>
	private IEnumerator roll2(Proto51402104 data) {
		clickEffectGo.SetActive(false);
		rollEffect.SetActive(true);
		Vector3 pos = Vector3.one;
		for(int i=lastIndex;i-lastIndex<=goodsPos.Count;i++){
			pos = goodsPos[i % goodsPos.Count] + new Vector3(0,-50,-50);
			rollEffect.transform.localPosition=pos;
			yield return new WaitForSeconds(0.03f);
		}
		rollEffect.SetActive(false);
		clickEffectGo.SetActive(true);
		clickEffectGo.transform.localPosition = pos;
		yield return new WaitForSeconds(0.1f);
		
		// After a 0.1 s pause, sends menuOpen for itemDetail and OPEN_BOX_TIPS, then shows the
		// rewards in an OpenAwardPanel created under the window's grandparent at z -300, before
		// clicks are re-enabled.
		AppFacade.getInstance().SendNotification("menuOpen",new ModuleParam("itemDetail",-1,2));
		AppFacade.getInstance().SendNotification("menuOpen",new ModuleParam("OPEN_BOX_TIPS",-1,2));
		OpenAwardPanel op = UICreate.create<OpenAwardPanel>(this.transform.parent.parent.gameObject, 0, 0, -300);
		op.show();
		op.SetRewardsInfo(data.award_item_list);
		isCanClick = true;
	}
}
