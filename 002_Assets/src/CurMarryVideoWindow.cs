/*
 * Wedding viewing window built from MarryManager's current video info: the two partners' icons,
 * names and models, like, firework and rose counts, a scrolling message list and a clipped barrage
 * strip. Building waits until the marry module atlas has loaded. Button clicks send marry
 * operations through MarryManager: rose and fireworks after a cost confirmation and money check,
 * wine only outside its cooldown, likes at once, and chat text after filtering.
 * updateMarryPanelOper applies each reported operation to animations, effects, the message list
 * and the counts. The wine cooldown is shared with MarryManager.curwinecdtime, so reopening the
 * window resumes a running countdown.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using AssemblyCSharp;

public class CurMarryVideoWindow : ActvityBaseWindow
{
	public UIAtlas marryAtlas;
	CurMarryVideoMediator mediator;
	private RotationPlayer rotationPlayer;
	public GameObject Model;
	private Animator animator;
	private msg.marryVideoInfo mmarryVideoInfo;
	private List<GameObject> Modellist;
	private List<Animator> animatorlist;
	private UIAtlasImage icon1;
	private UIAtlasImage icon2;
	private UILabel name1;
	private UILabel name2;
	private UITable MiniUITable;
	UIScrollView uisv;
	UIInput uiInput;

	/// <summary>
	/// Root of the clipped barrage panel; SetdanmuMes parents its flying message labels here.
	/// </summary>
	GameObject DGo; 
	private UILabel numTimer;
	private UILabel dianzannum;
	private UILabel yanhuanum;
	private UILabel meiguinum;
	private UISprite Zhujiubtn;
	private PopupList qualitypop;
	private GameObject uieffeP;
	
	/// <summary>
	/// Groom model asset name, chosen in refreshList and read back in LoadWingComplete to pick the
	/// object out of the loaded bundle; curmodelid1 plays the same role for the bride.
	/// </summary>
	private string curmodelid;
	
	private string curmodelid1;
	
	/// <summary>
	/// Full cooldown length in seconds; CDTimer divides by it to tell when the countdown has run
	/// out.
	/// </summary>
	private float cdTime;
	/// <summary>
	/// Time.realtimeSinceStartup value at which the wine cooldown ends.
	/// </summary>
	private float deadline;
	

	/// <summary>
	/// The mediator is registered here and removed in destroy. All widgets are made later in
	/// InitUI, once the atlas load calls back.
	/// </summary>
	protected override void OnStart ()
	{
		animatorlist = new List<Animator>();
		mediator = new CurMarryVideoMediator (this);
		AppFacade.getInstance ().RegisterMediator (mediator);
		setSize (0, 0);
		LoadManager.getInstance ().LoadModuleResource (UrlManager.ModuleAtlasPath ("marry", "").Replace ("?", ""), InitUI);
	}

	/// <summary>
	/// The CD timer is removed too, since it would otherwise keep calling CDTimer on labels of a
	/// destroyed window.
	/// </summary>
	public override void destroy ()
	{
		AppFacade.getInstance ().RemoveMediator (mediator.MediatorName);
		FrameTimerManager.getInstance ().remove (CDTimer);
		base.destroy ();
	}

	/// <summary>
	/// The atlas from the load result is kept in marryAtlas for the sprites that name it
	/// explicitly.
	/// </summary>
	private void InitUI (LoadParam param)
	{
			marryAtlas = param.uiatlas;
			UISprite board = UICreate.createUISprite (content, "board2", 0, 30, null, null);
			board.SetDimensions (958, 496);
			board.depth=1;

		UISprite line3 = UICreate.createUISprite (content , "Line" , 308 , -148 , null , null);
		line3.SetDimensions (343 , 6);
		line3.depth = 1;

		UISprite line4 = UICreate.createUISprite (content , "Line" , 308 , 147 , null , null);
		line4.SetDimensions (343 , 6);
		line4.depth = 1;
		
		UIAtlasImage dzpp=UICreate.createUIAtlasImage(content,UrlManager.ModuleAtlasPath("marry","Jiehun_kuang3"),311,215,245,102);
		dzpp.setDepth(2);
		dzpp.enable=false;
		Image imgk=UICreate.createImage(content, UrlManager.GetImagesPath("marry/Jiehun_bg7.png"),-166, 32, 622, 494);
		imgk.setDepth(2);
			
			UISprite yysp_icon1=UICreate.createUISprite(content ,"yysp_icon1" , -432 , -80 , OnBtnClick , marryAtlas);
			yysp_icon1.depth = 3;
			
			UISprite yysp_icon2=UICreate.createUISprite(content , "yysp_icon2" , -432 , -120 , OnBtnClick , marryAtlas);
			yysp_icon2.depth = 3;
			
			UISprite yysp_icon3=UICreate.createUISprite(content , "yysp_icon3" , 68 , -120 , OnBtnClick , marryAtlas);
			yysp_icon3.depth = 3;
		
		dianzannum=UICreate.createLabelType (content , "" , 101020 , 96 , -120, 1, 1,20);
			dianzannum.depth=3;
			dianzannum.pivot = UIWidget.Pivot.Left;

		yanhuanum=UICreate.createLabelType (content , "" , 101020 , -400 , -80, 1, 1,20);
			yanhuanum.depth=3;
			yanhuanum.pivot = UIWidget.Pivot.Left;

		meiguinum=UICreate.createLabelType (content , "" , 101020 , -400 , -120, 1, 1,20);
			meiguinum.depth=3;
			meiguinum.pivot = UIWidget.Pivot.Left;

		UISprite sendBtn = UICreate.createUISprite (content , "Jiehun_xicon2" , 448 , -187 , OnBtnClick , marryAtlas);
		sendBtn.name = "SendBtn";
		sendBtn.depth = 3;

		UISprite Meiguibtn=UICreate.createUISprite(content , "btn3" , -392 , -180 , OnBtnClick , null);
		Meiguibtn.SetDimensions (130 , 54);
		Meiguibtn.name = "Meiguibtn";
		Meiguibtn.depth = 10;
        UILabel lblMeiguibtn = UICreate.createLabel(Meiguibtn.gameObject , LanUtil.getValue(310597), -22 , 0 , 100 , 30 , 20);
		lblMeiguibtn.effectStyle = UILabel.Effect.None;
		lblMeiguibtn.fontSize = 22;
		lblMeiguibtn.depth = 11;


		UISprite yanhuabtn=UICreate.createUISprite(content , "btn3" , -243 , -180 , OnBtnClick , null);
		yanhuabtn.SetDimensions (130 , 54);
		yanhuabtn.name = "Yanhuabtn";
		yanhuabtn.depth = 10;
        UILabel lblyanhuabtn = UICreate.createLabel(yanhuabtn.gameObject , LanUtil.getValue(310598), -22 , 0 , 100 , 30 , 20);
		lblyanhuabtn.effectStyle = UILabel.Effect.None;
		lblyanhuabtn.fontSize = 22;
		lblyanhuabtn.depth = 11;

				Zhujiubtn =UICreate.createUISprite(content , "btn3" , -96 , -180 , OnBtnClick , null);
				Zhujiubtn.SetDimensions (130 , 54);
				Zhujiubtn.name = "Zhujiubtn";
				Zhujiubtn.depth = 10;
				UILabel lblZhujiubtn2 = UICreate.createLabel(Zhujiubtn.gameObject , LanUtil.getValue(310599), -22 , 0 , 100 , 30 , 20);
				lblZhujiubtn2.effectStyle = UILabel.Effect.None;
				lblZhujiubtn2.fontSize = 22;
				lblZhujiubtn2.depth = 11;

				// numTimer must exist before the cooldown check below, because SetCDTime shows or
				// hides it.
				numTimer = UICreate.createLabelType (Zhujiubtn.gameObject , "" , 107030 , 0 , 0, 1, 1,20);
				
				// A positive stored value means a cooldown started in an earlier opening of the
				// window, so the countdown resumes from the remaining seconds.
				if(MarryManager.GetInstance().curwinecdtime>0){
					SetCDTime(MarryManager.GetInstance().curwinecdtime);
				}
 
		UISprite Dianzanbtn=UICreate.createUISprite(content , "btn3" , 50 , -180 , OnBtnClick , null);
		Dianzanbtn.SetDimensions (130 , 54);
		Dianzanbtn.name = "Dianzangbtn";
		Dianzanbtn.depth = 10;
        UILabel lblDianzan = UICreate.createLabel(Dianzanbtn.gameObject , LanUtil.getValue(310600), -22 , 0 , 100 , 30 , 20);
		lblDianzan.effectStyle = UILabel.Effect.None;
		lblDianzan.fontSize = 22;
		lblDianzan.depth = 11;
		
		icon1 = UICreate.createUIAtlasImage(content ,UrlManager.ModuleAtlasPath(  "chat" , "101") , 231 , 224 , 76 , 76);
		icon1.setDepth (3);
		
		icon2 = UICreate.createUIAtlasImage(content , UrlManager.ModuleAtlasPath(  "chat" , "101") , 392 , 224 , 76 , 76);
		icon2.setDepth (3);
		
		name1 = UICreate.createLabelType (content , "" , 107018 , 234 , 167, 1, 1, 20);
		name1.depth = 3;
		
		name2 = UICreate.createLabelType (content , "" , 107018 , 394 , 167, 1, 1, 20);
		name2.depth = 3;
		
		uieffeP = UICreate.createGameObject (content, 0, 0, 0);
			
		// Order matters: initdata adds history messages to the table and scroll view that
		// Creatuipanel makes.
		Creatuipanel();
		initInput();
		initdata();
	}

	/// <summary>
	/// Tints the wine button while its cooldown runs and restores white when it ends.
	/// </summary>
	public void setzhujiubtn(bool state){
		Zhujiubtn.color=state==true?new Color(0, 255, 255, 255):Color.white;
	}

	/// <summary>
	/// Builds two clipped panels under content: a vertical scroll view holding a one-column message
	/// table, and a separate panel (DGo) that clips the barrage. Both sit one depth above the
	/// parent.
	/// </summary>
	public void Creatuipanel(){
		GameObject panel=new GameObject();
		panel.name="UIPanel";
		panel.transform.parent=content.transform;
		panel.transform.localPosition=new Vector3(355,-83);
		panel.transform.localScale=Vector3.one;
		uisv = panel.AddComponent<UIScrollView>();
		uisv.movement=UIScrollView.Movement.Vertical;
		uisv.disableDragIfFits =true;
		
		// The panel is fetched rather than added because UIScrollView brings a UIPanel with it.
		UIPanel uip = panel.GetComponent<UIPanel>();
		uip.clipping = UIDrawCall.Clipping.SoftClip;
		uip.clipOffset = new Vector2(0, 0);
		uip.clipSoftness = new Vector2(4, 4);
		uip.clipRange = new Vector4(-49,88,294,270);
		
		GameObject Minigo = new GameObject();
		Minigo.name="MiniGo";
		Minigo.transform.parent = panel.transform;
		Minigo.transform.localPosition = new Vector3(-190,40);
		Minigo.transform.localScale = Vector3.one;
		MiniUITable = Minigo.gameObject.AddComponent<UITable>();
		MiniUITable.columns = 1;
		MiniUITable.padding= new Vector2(-5,2);
		// With one column and Direction.Up, rows stack upward from the table origin in child
		// order.
		MiniUITable.direction = UITable.Direction.Up;
		MiniUITable.transform.localPosition = new Vector3(-185,-40,0);
		uip.depth=this.getParentDepth()+1;
		//DGo
		DGo = new GameObject();
		DGo.name="dUIPanel";
		DGo.transform.parent=content.transform;
		DGo.transform.localPosition=new Vector3(-99,28);
		DGo.transform.localScale=Vector3.one;
		UIPanel diuip = DGo.AddComponent<UIPanel>();
		diuip.clipping = UIDrawCall.Clipping.SoftClip;
		diuip.clipOffset = new Vector2(0, 0);
		diuip.clipSoftness = new Vector2(4, 4);
		diuip.clipRange = new Vector4(0,0,488,338);
		diuip.depth=this.getParentDepth()+1;
		
	}
	
	/// <summary>
	/// Adds one message label to the top of the table order and re-lays the table out at once. When
	/// isdanmu is true, the same text also flies across the barrage strip.
	/// </summary>
	private void AddMiniUITable(string value,bool isdanmu=true){
		UILabel mesgo = UICreate.createLabelType(content , "" , 107020 , 0 , 0 , 282 , 20 , 20);
		mesgo.spacingY=1;
		mesgo.pivot=UIWidget.Pivot.TopLeft;
		mesgo.overflowMethod = UILabel.Overflow.ResizeHeight;
		mesgo.text = value;
		
		ChatContentView contentView = mesgo.gameObject.AddComponent<ChatContentView>();
		BoxCollider colll=mesgo.gameObject.AddComponent<BoxCollider>();
		// The pivot is TopLeft, so the collider center is moved right and down by half its size to
		// cover the text; for a 40-high label the center is (95,-20), spanning y 0 to -40.
		colll.size=new Vector3(190,mesgo.localSize.y);
		colll.center=new Vector3(95,-mesgo.localSize.y/2);
		// Dragging a message then scrolls the list instead of being swallowed by the label's
		// collider.
		mesgo.gameObject.AddComponent<UIDragScrollView>().scrollView = uisv;
		mesgo.transform.parent = MiniUITable.transform;
		// Making the new label the first child puts the newest message at the table origin.
		mesgo.transform.SetAsFirstSibling();
		mesgo.transform.localScale = Vector3.one;
		MiniUITable.repositionNow = true;
		MiniUITable.Reposition ();
		if(isdanmu){
			SetdanmuMes(value);
		}
	}

	private void SetdanmuMes(string value)
	{
		System.Random mm=new System.Random();
		// The row height is picked from 30 to 159, because Next excludes its upper bound.
		int rr=mm.Next(30, 160);
		UILabel danmuesg = UICreate.createLabelType(DGo.gameObject , "" , 101018 , 212 , rr ,1,1,20);
		danmuesg.transform.localPosition=new Vector3(danmuesg.transform.localPosition.x,danmuesg.transform.localPosition.y,-400);
		danmuesg.text = value;
		danmuesg.effectStyle=UILabel.Effect.Outline;
		// The label moves over 8 seconds from x 212 to x -400 at the same height and depth, and
		// the finish handler destroys it so labels do not pile up.
		TweenPosition tp= TweenPosition.Begin(danmuesg.gameObject , 8 , new Vector3(-400 , rr , -400));
		EventDelegate.Add (tp.onFinished, delegate() {
			GameObject.Destroy(danmuesg.gameObject);
		});
	}
	
	/// <summary>
	/// Builds the chat input: a label, a background sprite, a click collider and a UIInput limited
	/// to 60 characters. SendBtn reads its value.
	/// </summary>
	public GameObject initInput()
	{
		GameObject Input = new GameObject();
		Input.name = "Input";
		Input.transform.parent = content.transform;
		Input.transform.localScale = Vector3.one;
		Input.transform.localPosition = new Vector3(275,-185,0);
		UILabel label = UICreate.createLabel(Input, "", 0, 0, 152, 24, 20);
		label.font = MyUISettings.font;
		label.fontSize = 20;
		label.overflowMethod = UILabel.Overflow.ClampContent;
		label.alignment = NGUIText.Alignment.Automatic;
		label.effectStyle = UILabel.Effect.None;
		label.depth =3;
		label.pivot =UIWidget.Pivot.Left;
		label.name = "Label";
		label.SetDimensions(205, 24);
		label.multiLine=true;
		label.transform.localPosition= new Vector3(-63,-3,0);
		UISprite chatbg = UICreate.createUISprite(Input, "btnsmall_kuang", -74, 22, null, MyUISettings.atlas);
		chatbg.SetDimensions(224f, 46f, 0f);

		chatbg.name = "Sprite";
		chatbg.depth =2;
		chatbg.pivot =UIWidget.Pivot.TopLeft;
		chatbg.transform.localPosition= new Vector3(-80,22,0);
		BoxCollider  BoxC=Input.AddComponent<BoxCollider>();
		BoxC.center=new Vector3(70,0,0);
		BoxC.size=new Vector3(160,36,0);
		uiInput = Input.AddComponent<UIInput>();
		uiInput.label = label;
		uiInput.activeTextColor=new Color(1,1,1,1);
		uiInput.caretColor=new Color(1,1,1,1);
		uiInput.selectionColor=new Color(132/255f,223/255f,141/255f,128/255f);
		uiInput.inputType=UIInput.InputType.Standard;
		uiInput.keyboardType=UIInput.KeyboardType.Default;
		uiInput.characterLimit = 60;
		uiInput.label.supportEncoding=true;
		return Input;
	}

	/// <summary>
	/// With no current video info, it returns before filling counts or loading models, so the
	/// window stays empty.
	/// </summary>
	public void initdata(){
		if (MarryManager.GetInstance ().curmarryVideoInfo == null)
			return;
		// 加载数据
		mmarryVideoInfo = MarryManager.GetInstance().curmarryVideoInfo;
		icon1.Url=UrlManager.ModuleAtlasPath(  "chat" , mmarryVideoInfo.groomOcc.ToString());
		icon2.Url=UrlManager.ModuleAtlasPath(  "chat" , mmarryVideoInfo.brideOcc.ToString());
		name1.text = mmarryVideoInfo.groomName;
		name2.text = mmarryVideoInfo.brideName;
		dianzannum.text = mmarryVideoInfo.likeNum+"";
		yanhuanum.text = mmarryVideoInfo.fireNum+"";
		meiguinum.text = mmarryVideoInfo.flowerNum+"";
		// History messages are passed with isdanmu false, so only new operations fly across the
		// barrage strip.
		for(int i=0;i<mmarryVideoInfo.list.Count;i++){
			AddMiniUITable(MarryManager.GetInstance().GetShowMes(mmarryVideoInfo.list[i]),false);
		}
		CreatModel();
	}

	void Update () {
		//动画时间到了变回待机
		
		if (animatorlist != null) {
			for (int i = 0; i < animatorlist.Count; i++) {
				// Only an animator playing something other than "wait" is checked; normalizedTime
				// at or past 1 means at least one full play of that state has finished.
				if (!animatorlist [i].GetCurrentAnimatorStateInfo (0).IsName ("wait")) {
					if(animatorlist [i].GetCurrentAnimatorStateInfo (0).normalizedTime>=1){
						animatorlist [i].SetInteger("action",0);
					}
				}
			}
		}
	}
	int count = 0;
	/// <summary>
	/// Buttons are told apart by GameObject name, so each name set in InitUI must match a case
	/// label here.
	/// </summary>
	private void OnBtnClick(GameObject go)
	{
		switch(go.name)
		{
			case "Meiguibtn":
				MyAlert.cancelEnable = true;
				// The prompt shows the cost as a string from config. The confirm callback reads it
				// again as an int for the money check of type 3, and sends the rose operation only
				// if the player can pay; otherwise it opens the charge prompt.
				MyAlert.getInstance().showWindow(string.Format(LanUtil.getValue(286029),JsonUtil.getString(MarryManager.GetInstance().GetMarryconfig(),"buyFlowerCost")),delegate(){

					int buyFlowerCost = JsonUtil.getInt(MarryManager.GetInstance().GetMarryconfig(), "buyFlowerCost");
					
					if(!MoneyConfig.isEnoughMoney(buyFlowerCost, 3))
					{
						ChargePromptWindow.getInstance().ShowWindow(buyFlowerCost, 1);
					}
					else
					MarryManager.GetInstance().Sendmarryopt((int)Marryopt.Rose);
							
				}, "", null, 0, false, 24, 400, 250, 480, true);
				break;
			case "Yanhuabtn":
				MyAlert.cancelEnable = true;
				MyAlert.getInstance().showWindow(string.Format(LanUtil.getValue(286030),JsonUtil.getString(MarryManager.GetInstance().GetMarryconfig(),"buyFireCost")),delegate(){

					int buyFireCost = JsonUtil.getInt(MarryManager.GetInstance().GetMarryconfig(), "buyFireCost");
					
					if(!MoneyConfig.isEnoughMoney(buyFireCost, 3))
					{
						ChargePromptWindow.getInstance().ShowWindow(buyFireCost, 1);
					}
					else					
					MarryManager.GetInstance().Sendmarryopt((int)Marryopt.Fireworks);
				}, "", null, 0, false, 24, 400, 250, 480, true);

				break;
			case "Zhujiubtn":
				// Clicks during a cooldown do nothing. Outside one, the manager's cooldown and
				// reminder are set before the local countdown starts and the operation is sent.
				if(MarryManager.GetInstance().curwinecdtime<=0)
				{
					MarryManager.GetInstance().curwinecdtime=MarryManager.winecdtime;
					MarryManager.GetInstance().TodoRemingCd(MarryManager.winecdtime);
					SetCDTime(MarryManager.winecdtime);
					AppFacade.getInstance().SendNotification("S_SETMARRYWINECD");
					MarryManager.GetInstance().Sendmarryopt((int)Marryopt.wine);
				}
				break;
			case "Dianzangbtn":
				MarryManager.GetInstance().Sendmarryopt((int)Marryopt.Fabulous);
				break;
		
			case "SendBtn":
				string value =uiInput.value;
				if (!string.IsNullOrEmpty(value)) {
					MarryManager.GetInstance().Sendmarryopt((int)Marryopt.talk,FilterText.GetInstance().GetFilterStr(value));
					uiInput.value = "";
				}else{
					FloatTextControl.addCenterMulti(LanUtil.getValue(LanUtil.getValue(310601)));
				}
				break;
			// Any click whose object name matches no case closes the window.
			default:
				destroy ();
				break;
		}
	}
	/// <summary>
	/// Sets the "action" parameter on every loaded model at once. Update sets it back to 0 once the
	/// triggered state has played through.
	/// </summary>
	private void SetAnimator(int action)
	{
		if (animatorlist != null) {
			for (int i = 0; i < animatorlist.Count; i++) {
				animatorlist [i].SetInteger("action",action);
			}
		}
	}

	public void CreatModel()
	{
		refreshList ();
		refreshList1 ();
	}
	public void refreshList()
	{
		// Only the first digit of the occupation picks the model: groomOcc 102 gives "1" and
		// wedding_10000, and 203 gives wedding_20000. The occupation value must not be empty.
		int Occ = int.Parse(mmarryVideoInfo.groomOcc.ToString().Substring(0,1));
		curmodelid= Occ==1? "wedding_10000":"wedding_20000";
		LoadManager.getInstance().LoadSceneUnity3d(UrlManager.ModelPath(curmodelid,"roles"), LoadWingComplete);
	}
	public void refreshList1()
	{
		int Occ = int.Parse(mmarryVideoInfo.brideOcc.ToString().Substring(0,1));
		curmodelid1= Occ==1? "wedding_10000":"wedding_20000";
		LoadManager.getInstance().LoadSceneUnity3d(UrlManager.ModelPath(curmodelid1,"roles"), LoadWingComplete1);
	}


	private void LoadWingComplete(LoadParam param)
	{
		GameObject wingModel = UICreate.createGameObject(base.gameObject, 0, 0, 0);
		wingModel.name = "wingModel";
		wingModel.AddComponent<UILabel>();
		 // Model and animator are overwritten by whichever of the two loads finishes last;
		 // animatorlist is what keeps both.
		 Model = GameObject.Instantiate(param.assetbundle.Load(curmodelid, typeof(GameObject))) as GameObject;
	
		SetModeltransform(wingModel, Model, -244, 150);
		EffectUtil.resetShader(Model.transform);
		
		animator = Model.GetComponent<Animator> ();
		// With UnscaledTime, the model animates regardless of Time.timeScale.
		animator.updateMode = AnimatorUpdateMode.UnscaledTime;
		animatorlist.Add (Model.GetComponent<Animator> ());
	}
	
	private void LoadWingComplete1(LoadParam param)
	{
		GameObject wingModel = UICreate.createGameObject(base.gameObject, 0, 0, 0);
		wingModel.name = "wingModel";
		wingModel.AddComponent<UILabel>();
		// Same as LoadWingComplete but for the bride, at x -40 and turned -150 degrees, mirroring
		// the groom's 150.
		Model = GameObject.Instantiate(param.assetbundle.Load(curmodelid1, typeof(GameObject))) as GameObject;
		
		SetModeltransform(wingModel, Model, -40, -150);
		animator = Model.GetComponent<Animator> ();
		animator.updateMode = AnimatorUpdateMode.UnscaledTime;
		animatorlist.Add (Model.GetComponent<Animator> ());
	}
	/// <summary>
	/// Parents the model under its holder at scale 1.2, a shared height of -152 and depth -200. Ry
	/// is the yaw in degrees.
	/// </summary>
	private void SetModeltransform(GameObject parent, GameObject go, int x,int Ry)
	{
		go.name = MountAndPetDataCenter.currentPetid;
		go.transform.parent = parent.transform;
		go.transform.localScale = new Vector3(1.2f, 1.2f,1.2f);
		go.transform.localPosition = new Vector3(x, -152, -200);
		go.transform.localEulerAngles = new Vector3(0, Ry);
		EffectUtil.resetShader(go.transform);
	}

	public void updateMarryPanelOper(msg.marryOperInfo Data)
	{
		// Animations play only for operations by the local player, matched by nickname. Effects,
		// the message and the counts update for everyone's operations.
		if (Data.name== PlayerData.getInstance().data.nickname) {
			if(Data.opt==(int)Marryopt.Rose||Data.opt==(int)Marryopt.Fireworks){
				SetAnimator(3);
			}else if(Data.opt==3||Data.opt==(int)Marryopt.wine){
				SetAnimator(2);
			}
		}
		if(Data.opt==(int)Marryopt.Rose||Data.opt==(int)Marryopt.Fireworks){
			PlayUIEffe(Data.opt==(int)Marryopt.Rose?"GUI_meiguihua":"GUI_yanhua");
		}
		AddMiniUITable(MarryManager.GetInstance().GetShowMes(Data));
		dianzannum.text = Data.likeNum+"";
		yanhuanum.text =  Data.fireNum+"";
		meiguinum.text =  Data.flowerNum+"";
	}
	/// <summary>
	/// The deadline uses real time, so the countdown is unaffected by timeScale. A value of zero or
	/// less ends the countdown display immediately.
	/// </summary>
	public void SetCDTime(float cdTime){
		
		this.cdTime = cdTime;			
		deadline = Time.realtimeSinceStartup + this.cdTime;
		if(this.cdTime<=0){
			setzhujiubtn(false);
			numTimer.gameObject.SetActive(false);
		}else{
			FrameTimerManager.getInstance().add(1,0,CDTimer);
			numTimer.gameObject.SetActive(true);
			setzhujiubtn(true);

		}
	}
	
	public void CDTimer()
	{

		// For example, with a 30-second cooldown and 12.46 seconds left, per is about 0.42 and the
		// label reads 12.5.
		var currentTime = deadline - Time.realtimeSinceStartup;
		float per = currentTime / cdTime;
		decimal currentTimer = Decimal.Round((decimal)currentTime,1);
		
		numTimer.text = currentTimer.ToString();
		
		// The countdown ends once remaining time turns negative. It then clears the manager's
		// stored cooldown so the next click is allowed, and unregisters itself.
		if (per < 0f || cdTime <=0)
		{
			MarryManager.GetInstance().curwinecdtime=0;
			FrameTimerManager.getInstance().remove(CDTimer);
			numTimer.gameObject.SetActive(false);
			setzhujiubtn(false);
		}
		
	}

	private void OnPopSelect(GameObject go)
	{
	}

	
	/// <summary>
	/// Loads the named effect under uieffeP, and LoadFinish sets its render queue to 3720 once it
	/// is created.
	/// </summary>
	public void PlayUIEffe(string name)
	{
		UICreate.createEffect(uieffeP, UrlManager.ModelPath(name, "effects/mainUI"), 0, 0, 0, LoadFinish, true);
	}
	
	private void LoadFinish(GameObject go)
	{
		EffectUtil.SetRenderQueue(go.transform, 3720);
	}

}
