/*
 * Runs the quiz event window. It builds fixed NGUI widgets once, then redraws them from the shared
 * CrazyAdventureManager state whenever it is called. OnLaterStart asks for event info through the
 * "sCrazyAnswerInfo" notification, and futureOpenOrStart then shows the start, question or end
 * panel based on the open flag. While a question is live, showtopic fills the text from the config
 * by question id and starts a one-second Gettime poll. When the phase end time passes, that poll
 * requests the info again, so every phase change comes back through showtopic. Answer clicks go
 * through showAnswer, which records the option on the manager and sends "sendAnswer".
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using AssemblyCSharp;
using msg;

public class CrazyAdventureWindow:Window
{
	private CrazyAdventureMediator mediator;
	/// <summary>
	/// Set by the constructor to the most recently created window; destory checks it before
	/// removing the countdown sprite.
	/// </summary>
	public static CrazyAdventureWindow instance;
	/// <summary>
	/// Shared manager that holds CrazyAnswerInfo, AnswerBoardInfolist and chooseAnswer; every
	/// redraw reads from it instead of from fields of this window.
	/// </summary>
	CrazyAdventureManager CM = CrazyAdventureManager.GetInstance();
	protected GameObject LeftPanel = null;
	protected GameObject startPanel = null;
	protected GameObject questionPanel = null;
	protected GameObject endPanel = null;

	private UISprite daojishiBg;
	private UISprite numBg;
	/// <summary>
	/// The answer-slot arrays have five entries, but only indexes 1 to 4 are filled and read, so an
	/// index equals the option number stored in the sprite's name.
	/// </summary>
	private UISprite[] answer = new UISprite[5];
	private UISprite[] answerzcl = new UISprite[5];
	private UISprite[] answerselect = new UISprite[5];
	private UILabel[] answerzm = new UILabel[5];
	/// <summary>
	/// Option letters, read as abcd[i-1], so slot 1 shows "A" and slot 4 shows "D".
	/// </summary>
	private string[] abcd = new string[]{"A","B","C","D"};

	private GameObject bgr;
	private UIAtlasImage[] answerred = new UIAtlasImage[5];
	private UIAtlasImage[] answerbule = new UIAtlasImage[5];
	private UILabel score;
	private UILabel totalExp ;
	private UILabel totalCoin ;
	private UILabel questionLab ;
	private UILabel djsLab;
	private UILabel questionnum;
	private UILabel[] answerlab = new UILabel[5];
	private UILabel answerlab1;
	private UILabel[] answerrate = new UILabel[5];
	private UILabel answerlab2 ;
	private UILabel answerlab3 ;
	private UILabel answerlab4 ;
	/// <summary>
	/// Board message lines, filled at indexes 1 to 3 by Initdata and cleared when the end screen
	/// shows.
	/// </summary>
	private UILabel[] notice = new UILabel[4];
	private UILabel startdati ;
	private UILabel endscore ;
	private UILabel endexp ;
	private UILabel endcoin ;
	private UILabel endtips;
	private UISpriteCountDown sprTime = null;
	private UILabel tips;
	private int pageCount;



	private BoxCollider[] box = new BoxCollider[5];
	private DragList m_draglist = null;
	private List<object> a = new List<object>();

	private LuaButtonList buttonList = null ;
	private UIAtlas uiAtals;
	public CrazyAdventureWindow ()
	{
		instance = this;
	}

	protected override void OnStart()
	{
		// Widgets are created before the mediator is registered, so the fields are already
		// assigned when calls arrive through the mediator.
		initUI ();
		mediator = new CrazyAdventureMediator(this);
		AppFacade.getInstance ().RegisterMediator (mediator);
	}

	private void loadAtlas(LoadParam param){
		uiAtals = param.uiatlas ;
	}

	public override void destroy()
	{
		if (null != m_draglist) {
			m_draglist.dispose ();
			m_draglist = null;
		}
		// Stops the repeating countdown poll that showtopic starts, so Gettime does not fire on a
		// destroyed window.
		CancelInvoke ("Gettime");
		LoadManager.UnloadUnusedAssets ();
		// Removes the mediator by the name "CrazyAdventureMediator", which must match the name
		// that mediator registers under.
		AppFacade.getInstance().RemoveMediator ("CrazyAdventureMediator");
		base.destroy();
	}

	protected void initUI(){

		setSize (1000, 570);
		gameObject.name = "CrazyAdventureWindow";
		setBglistbgActive (false);
		 // The left panel, with score, exp, coin and board notices, is the only panel left
		 // visible; the other three are hidden at the end of initUI until futureOpenOrStart or
		 // showtopic picks one.
		 LeftPanel = UICreate.createGameObject(content,0,0,0);
		LeftPanel.name = "LeftPanel";
		 startPanel = UICreate.createGameObject(content,0,0,0);
		startPanel.name = "RightPanel";
		 questionPanel = UICreate.createGameObject(content,0,0,0);
		questionPanel.name = "questionPanel";
		endPanel = UICreate.createGameObject(content,0,0,0);
		endPanel.name = "endPanel";
		UISprite left1 = UICreate.createUISprite(LeftPanel,"board2",  498 , -208,null,null);
		left1.SetDimensions(956,494);
		UISprite left2 = UICreate.createUISprite(LeftPanel,"window_jiange",276 , -208,null,null);
		left2.SetDimensions(62,494);
		bgr = UICreate.createGameObject (startPanel,630,-240,0);
		GameObject bgrr = UICreate.createGameObject (questionPanel, 630, -240, 0);
		GameObject bgrrr = UICreate.createGameObject (endPanel, 640, -240, 0);


		//endPanel
		UISprite spr2 = UICreate.createUISprite (endPanel, "board1", 640, 4, null, null);
		spr2.SetDimensions (672, 70);
		UILabel endtxt = UICreate.createLabel (LeftPanel, LanUtil.getValue (241003), 38, 11, 100, 30, 20);
		endtxt.depth = 2;

		endtxt.fontSize = 20;
		endtxt.effectStyle = UILabel.Effect.None;
		UILabel endtxt1 = UICreate.createLabel (LeftPanel, LanUtil.getValue (241004), 38, -22, 100, 30, 20);
		endtxt1.depth = 1;

		endtxt1.fontSize = 20;
		endtxt1.effectStyle = UILabel.Effect.None;
		UILabel endtxt2 = UICreate.createLabel (LeftPanel, LanUtil.getValue (241005), 38, -56, 100, 30, 20);
		endtxt2.depth = 1;
		endtxt2.fontSize = 20;
		endtxt2.effectStyle = UILabel.Effect.None;
		UISprite LeftPanelbg = UICreate.createUISprite(LeftPanel,"board2",  160 , -120, null, MyUISettings.atlas4);
		LeftPanelbg.SetDimensions (208, 50);
		LeftPanelbg.depth = 2;
		UILabel lefttips = UICreate.createLabel (LeftPanel, LanUtil.getValue (241006), 130, -120, 100, 30, 20);
		lefttips.depth = 3;
		lefttips.fontSize = 20;
		lefttips.effectStyle = UILabel.Effect.None;
		notice[1] = UICreate.createLabel (LeftPanel, "", 35, -386, 100, 30, 20);
		notice[1].depth = 2;
		notice [1].fontSize = 20;
		notice [1].overflowMethod = UILabel.Overflow.ResizeHeight;
		notice [1].width = 250;
		notice [1].effectStyle = UILabel.Effect.None;
		notice[2] = UICreate.createLabel (LeftPanel, "", 35, -289, 100, 30, 20);
		notice[2].depth = 2;
		notice [2].fontSize = 20;
		notice [2].overflowMethod = UILabel.Overflow.ResizeHeight;
		notice [2].width = 250;
		notice [2].effectStyle = UILabel.Effect.None;
		notice[3] = UICreate.createLabel (LeftPanel, "", 35, -200, 100, 30, 20);
		notice[3].depth = 2;
		notice [3].fontSize = 20;
		notice [3].overflowMethod = UILabel.Overflow.ResizeHeight;
		notice [3].width = 250;
		notice [3].effectStyle = UILabel.Effect.None;
		totalCoin = UICreate.createLabel (LeftPanel, "[007819]0", 150, -56, 100, 30, 20);
		totalCoin.depth = 1;
		totalCoin.fontSize = 20; 
		totalCoin.effectStyle = UILabel.Effect.None;
		totalExp = UICreate.createLabel (LeftPanel, "[007819]0", 150, -22, 100, 30, 20);
		totalExp.depth = 1;
		totalExp.fontSize = 20; 
		totalExp.effectStyle = UILabel.Effect.None;
		score = UICreate.createLabel (LeftPanel, "0", 150, 11, 100, 30, 20);
		score.depth = 2;
		score.fontSize = 20; 
		score.effectStyle = UILabel.Effect.None;
		score.color = new Color32 (0, 120, 25, 255);
		numBg = UICreate.createUISprite (questionPanel, "board1", 640, 4, null, null);
		numBg.SetDimensions (672,70);
		numBg.depth = 1;
		
		tips = UICreate.createLabel (content, "", 0, -500, 100, 30, 20);
		tips.name = "tips";
		tips.transform.localPosition = new Vector3 (20, -486, 0);
		tips.text = "[3c646e]"+LanUtil.getValue (241007);
		tips.effectStyle = UILabel.Effect.None;
		questionnum = UICreate.createLabel (numBg.gameObject, "", 0, 0, 100, 30, 20);
		questionnum.depth = 3;
		questionnum.fontSize = 24;
		questionnum.pivot = UIWidget.Pivot.Center;
		questionnum.transform.localPosition = new Vector3 (0, 0, 0);
		questionnum.effectStyle = UILabel.Effect.None;

		// Each answer sprite is named "1" to "4" and wired to showAnswer; the click handler turns
		// the name back into the option number, so the names must stay numeric.
		answer[1] = UICreate.createUISprite(questionPanel,"board6",  0 , 0,showAnswer,null) ;
		answer[1].name = "1";
		answer[1].depth = 1;
		answer[1].SetDimensions (568,80);
		answer [1].transform.localPosition = new Vector3 (607, -116, 0);
		answer[2] = UICreate.createUISprite(questionPanel,"board6",  0 , 0,showAnswer,null) ;
		answer[2].name = "2";
		answer[2].SetDimensions (568,80);
		answer[2].depth = 1;
		answer [2].transform.localPosition = new Vector3 (607, -203, 0);
		answer[3] = UICreate.createUISprite(questionPanel,"board6",  0 , 0,showAnswer,null) ;
		answer[3].name = "3";
		answer[3].SetDimensions (568,80);
		answer[3].depth = 1;
		answer [3].transform.localPosition = new Vector3 (607, -291, 0);
		answer[4] = UICreate.createUISprite(questionPanel,"board6",  0 , 0,showAnswer,null) ;
		answer[4].name = "4";
		answer[4].SetDimensions (568,80);
		answer[4].depth = 1;
		answer [4].transform.localPosition = new Vector3 (607, -375, 0);

		for (int i = 1; i < answer.Length; i++) 
		{
			
			
			// The collider created with each clickable sprite is kept so buttonenable can switch
			// clicks on and off for all four options together.
			box[i] = answer[i].gameObject.GetComponent<BoxCollider>();

			answerlab[i] = UICreate.createLabel(answer[i].gameObject,"", -210, 0, 100, 30, 20);
			answerlab[i].depth = 2;
			answerlab[i].name = "answerlab1";
			answerlab[i].width = 210;
			answerlab[i].overflowMethod = UILabel.Overflow.ResizeHeight;
			answerlab[i].effectStyle = UILabel.Effect.None;
			answerlab[i].color = new Color32 (60, 100, 110, 255);
			answerlab[i].transform.localPosition = new Vector3 (-210,0,0);
			answerrate[i] = UICreate.createLabel(answer[i].gameObject,"", -127, 40, 100, 30, 20);
			answerrate[i].depth = 3;
			answerrate[i].name = "answerrate1";
			answerrate[i].effectStyle = UILabel.Effect.None;
			answerrate[i].transform.localPosition = new Vector3 (180,22,0);
			answerrate[i].fontSize = 16;


			// A red and a blue marker sit on every option and start hidden; showtopic reveals one
			// of them per option in steps 2 and 3.
			answerred[i] = UICreate.createUIAtlasImage (answer[i].gameObject, UrlManager.ModuleAtlasPath("map","icon_cuocuo"), 225, -10, 50, 42);
			answerred[i].setDepth (2);
			answerbule [i] = UICreate.createUIAtlasImage (answer[i].gameObject, UrlManager.ModuleAtlasPath("map","icon_duidui"), 225, -10, 50, 42);
			answerbule[i].setDepth (2);
			answerred [i].gameObject.SetActive (false);
			answerbule [i].gameObject.SetActive (false);
			answerzm[i] = UICreate.createLabelType(answer[i].gameObject,"[3c646e]"+abcd[i-1] , 107022, -236, 0, 1, 1, 20);
			answerzm[i].effectStyle = UILabel.Effect.None;
			answerselect[i] = UICreate.createUISprite(answer[i].gameObject, "frame_xuanzhong", 0, 0, null, null);
			answerselect[i].name = "answerselect"+i;
			answerselect[i].SetDimensions (580,90);
			answerselect[i].depth = 2;
			answerselect[i].transform.localPosition = new Vector3 (0, 0,0);
			// The selection frame is hidden until a choice is made or restored from
			// CrazyAnswerInfo.choice.
			answerselect[i].gameObject.SetActive (false);
				
		}
		GameObject phase = UICreate.createGameObject (questionPanel, 630, -435, 0);

		questionLab = UICreate.createLabel (questionPanel, "",467, -58, 100, 30, 20);
		questionLab.depth = 2;
		questionLab.pivot = UIWidget.Pivot.TopLeft;
		questionLab.name = "questionLab";
		questionLab.transform.localPosition = new Vector3 (325, -58, 0);
		questionLab.effectStyle = UILabel.Effect.None;
		djsLab = UICreate.createLabel (phase.gameObject, "djs", 0, 0, 100, 30, 20);
		djsLab.pivot = UIWidget.Pivot.Center;
		djsLab.depth = 2;
		djsLab.name = "djsLab";
		djsLab.transform.localPosition = new Vector3 (0, 0, 0);
		djsLab.effectStyle = UILabel.Effect.None;
		UISprite spr1 = UICreate.createUISprite(startPanel, "board1", 640, 4, null, null);
		spr1.SetDimensions (672,70);
		UISprite left3 = UICreate.createUISprite(bgr.gameObject, "qmzxh_txt1", 0, -45, null, null);
		left3.SetDimensions (174,47);

		// The start countdown is created under startPanel and then moved under bgr, so it is shown
		// and hidden with the start panel content.
		sprTime = UICreate.create<UISpriteCountDown>(startPanel,0,0,0);
		sprTime.transform.localPosition = new Vector3(630f,-200f);
		sprTime.transform.parent = bgr.transform;
		startdati = UICreate.createLabel (spr1.gameObject, LanUtil.getValue (241021), 0, 0, 100, 30, 20);
		startdati.pivot = UIWidget.Pivot.Center;
		startdati.depth = 3;
		startdati.name = "startdati";
		startdati.effectStyle = UILabel.Effect.None;
		startdati.transform.localPosition = new Vector3 (0, 0, 0);

		UILabel endbgr1 = UICreate.createLabel (bgrrr, LanUtil.getValue (241023), -58, 250, 100, 30, 20);
		endbgr1.effectStyle = UILabel.Effect.None;
		endbgr1.fontSize = 25;
		UILabel endbgr = UICreate.createLabel (bgrrr, LanUtil.getValue (241008), -130, 55, 100, 30, 20);
		endbgr.depth = 2;
		endbgr.transform.localPosition = new Vector3 (-130, 55, 0);
		endbgr.effectStyle = UILabel.Effect.None;
		UILabel endbgr2 =UICreate.createLabel (bgrrr, LanUtil.getValue (241004), -130, 18, 100, 30, 20);
		endbgr2.depth = 2;
		endbgr2.transform.localPosition = new Vector3 (-130, 18, 0);
		endbgr2.effectStyle = UILabel.Effect.None;
		UILabel endbgr3 = UICreate.createLabel (bgrrr, LanUtil.getValue (241005), -130, -17, 100, 30, 20);
		endbgr3.depth = 2;
		endbgr3.transform.localPosition = new Vector3 (-130, -17, 0);
		endbgr3.effectStyle = UILabel.Effect.None;
		endscore = UICreate.createLabel (bgrrr, "000", -17, 55, 100, 30, 20);
		endscore.depth = 2;
		endscore.transform.localPosition = new Vector3 (-17, 55, 0);
		endscore.effectStyle = UILabel.Effect.None;
		endscore.color = new Color32 (0, 120, 25, 255);
		endexp = UICreate.createLabel (bgrrr, "000", -17, 18, 100, 30, 20);
		endexp.depth = 2;
		endexp.transform.localPosition = new Vector3 (-17, 18, 0);
		endexp.color = new Color32 (0, 120, 25, 255);
		endexp.effectStyle = UILabel.Effect.None;
		endcoin = UICreate.createLabel (bgrrr, "000", -17, -17, 100, 30, 20);
		endcoin.depth = 2;
		endcoin.transform.localPosition = new Vector3 (-17, -17, 0);
		endcoin.effectStyle = UILabel.Effect.None;
		endcoin.color = new Color32 (0, 120, 25, 255);
		endtips = UICreate.createLabel(bgrrr,"tips",0,0,100,30,20);
		endtips.depth = 2;
		endtips.pivot = UIWidget.Pivot.Center;
		endtips.overflowMethod = UILabel.Overflow.ResizeHeight;
		endtips.transform.localPosition = new Vector3 (0,-78,0);
		endtips.width = 440;
		endtips.effectStyle = UILabel.Effect.None;
		endtips.color = new Color32 (60, 100, 110, 255);
		// All phase panels start hidden; the first info response decides which one appears.
		startPanel.SetActive (false);
		questionPanel.SetActive (false);
		endPanel.SetActive (false);

	}

	protected override void  OnUpdate()
	{
		base.OnUpdate ();

	}

	protected override void OnLaterStart()
	{
		base.OnLaterStart ();
		abv.gameObject.SetActive (true);
		// Asks for the current event info; the answer comes back to this window through the
		// mediator, which leads to futureOpenOrStart or showtopic.
		AppFacade.getInstance ().SendNotification ("sCrazyAnswerInfo");
	}

	public  static  int currentPage=1; 
	/// <summary>
	/// Branches on CrazyAnswerInfo.open: with 0 it only floats a message, with 1 it shows the start
	/// panel with a countdown of remainTime that calls reLive when it runs out, and with 2 it goes
	/// straight to the question panel. It does nothing while no info has arrived.
	/// </summary>
	public void futureOpenOrStart ()
	{
		if (CM.CrazyAnswerInfo == null) {
			return;
		} else if (CM.CrazyAnswerInfo.open == 0) {
			FloatTextControl.addCenterMulti (LanUtil.getValue (241002));
		} else if (CM.CrazyAnswerInfo.open == 1) {
			startPanel.SetActive (true);
			questionPanel.SetActive (false);
			endPanel.SetActive (false);
			sprTime.show (CM.CrazyAnswerInfo.remainTime, "Renwu_a", reLive);
		} else if (CM.CrazyAnswerInfo.open == 2) {
			startPanel.SetActive (false);
			questionPanel.SetActive (true);
			endPanel.SetActive (false);
			showtopic () ;
			updateGrade() ;
		}
	}

	private void showEndTips(int tipsnum){
		// Looks up the description under "rate.<n>.desc" in the config and formats it together
		// with beatRate divided by 100; for example, a beatRate of 4520 is shown as 45.2.
		string end = JsonUtil.getString(CrazyAdventureConfig.getConfig () ,"rate."+tipsnum.ToString()+".desc");
		endtips.text = string.Format(LanUtil.getValue (241009),Convert.ToDouble( Convert.ToDouble(CM.CrazyAnswerInfo.beatRate)/Convert.ToDouble(100)),end) ;
	}

	public 	void showtopic ()
	{
		// Step 4 is the end screen. Steps 1 to 3 below all show the current question, and only
		// button state and result markers differ between them.
		if (CM.CrazyAnswerInfo.step == 4) {
			startPanel.SetActive (false);
			questionPanel.SetActive (false);
			endPanel.SetActive (true);
			tips.gameObject.SetActive (false);
			LimitActiviteHintUI.getInstance ().doEndTime ();
			// The board history is cleared at the end so that a later round starts with no old
			// entries.
			CM.AnswerBoardInfolist.Clear ();
			endscore.text = CM.CrazyAnswerInfo.point.ToString ();
			endexp.text = CM.CrazyAnswerInfo.exp.ToString ();
			endcoin.text = CM.CrazyAnswerInfo.copper.ToString ();
			// beatRate arrives as a percentage times 100, and the chain below picks a tip bucket
			// from it. For example, 2550 gives 25.5, which falls in (10, 30] and uses tip 3, while
			// 0 uses tip 1 and exactly 100 uses tip 8.
			double totalRate = Convert.ToDouble( Convert.ToDouble(CM.CrazyAnswerInfo.beatRate)/Convert.ToDouble(100));
			for (int i = 1; i < notice.Length; i++) {
				notice [i].text = "";
			}
			if(totalRate ==0) 		showEndTips (1); 

			else if ( totalRate>0&& totalRate <= 10) 
				showEndTips (2);

			else if ( totalRate>10&& totalRate <= 30)  
				showEndTips (3);

			else if ( totalRate>30&& totalRate <=  50)  
				showEndTips (4);

			else if ( totalRate>50&& totalRate <= 80)  
				showEndTips (5);

			 else if ( totalRate>80&& totalRate <= 90)  
				showEndTips (6);

			else if ( totalRate>90 &&totalRate <=99.99999)   
				showEndTips (7);

			else if ( totalRate==100.0)  
				showEndTips (8);
		} else {
			// The question text and the four answers come from the config under "topic.<id>", with
			// the answers keyed "1" to "4" to match the slot indexes.
			string id = CM.CrazyAnswerInfo.id.ToString ();
			questionnum.text = string.Format(LanUtil.getValue (310217),CM.CrazyAnswerInfo.num) ;
			string topicname = JsonUtil.getString (CrazyAdventureConfig.getConfig (), "topic." + id + ".name");
			Dictionary<string,object> page =JsonUtil.getMiniObject( CrazyAdventureConfig.getConfig (), "topic") as Dictionary<string,object>;
			Dictionary<string,object> topicanswer = JsonUtil.getMiniObject (CrazyAdventureConfig.getConfig (), "topic." + id + ".answer") as Dictionary<string,object>;
			questionLab.text = string.Format(LanUtil.getValue (241010),topicname) ;
			for (int i = 1; i < answerlab.Length; i++) {
				answerlab [i].text = topicanswer [i.ToString ()].ToString ();
				answerred [i].gameObject.SetActive (false);
				answerbule [i].gameObject.SetActive (false);
			}
			time = CM.CrazyAnswerInfo.endTime;
			// Each call restarts a one-second poll against endTime, starting at once; Gettime
			// cancels it when the phase ends.
			InvokeRepeating ("Gettime", 0, 1);

			if (CM.CrazyAnswerInfo.step == 2) {
				buttonenable (true) ;
			}
			if (CM.CrazyAnswerInfo.step == 3)
				buttonenable (false) ;
			// In step 1, a choice of 0 means no answer has been given, so clicks stay enabled;
			// otherwise the saved choice is framed again and clicks are locked, which keeps one
			// answer per question across redraws.
			if (CM.CrazyAnswerInfo.step == 1) {
				for (int i = 1; i < answerrate.Length; i++) {
					answerrate [i].text = "" ;
					answerselect [i].gameObject.SetActive (false) ;

				}
				if (CM.CrazyAnswerInfo.choice ==0)
					buttonenable (true) ;
				else {
					buttonenable (false) ;
					answerselect [CM.CrazyAnswerInfo.choice].gameObject.SetActive (true);
				}
			} else if (CM.CrazyAnswerInfo.step == 2 || CM.CrazyAnswerInfo.step == 3) {
				// Steps 2 and 3 show the results. The code expects at least four rateInfo entries
				// and takes the lowest rate among the first four.
				int rateMin = 0 ;
				rateMin = Math.Min (CM.CrazyAnswerInfo.rateInfo [0].rate,CM.CrazyAnswerInfo.rateInfo [1].rate) ;
				rateMin = Math.Min (rateMin,CM.CrazyAnswerInfo.rateInfo [2].rate) ;
				rateMin = Math.Min (rateMin,CM.CrazyAnswerInfo.rateInfo [3].rate) ;
				for (int i = 0; i < CM.CrazyAnswerInfo.rateInfo.Count; i++) {
					// A rate is drawn only when entry i reports choice i+1, so the entries must
					// arrive in option order. Options whose rate equals the minimum get the red
					// marker instead of the blue one. For example, rates 10, 40, 20, 30 turn slot
					// 1 red and slots 2 to 4 blue, and a tied minimum turns every tied slot red.
					if (CM.CrazyAnswerInfo.rateInfo [i].choice == Convert.ToInt32 (answer [i + 1].name)) {
						answerbule [i + 1].gameObject.SetActive (true);
						answerrate [i + 1].text = string.Format(LanUtil.getValue (241011), CM.CrazyAnswerInfo.rateInfo [i].rate) ;
					}
					if (CM.CrazyAnswerInfo.rateInfo [i].rate == rateMin) {
						if (CM.CrazyAnswerInfo.rateInfo [i].choice == Convert.ToInt32 (answer [i + 1].name)) {
							answerbule [i + 1].gameObject.SetActive (false);
							answerred [i + 1].gameObject.SetActive (true);
							answerrate [i + 1].text = string.Format(LanUtil.getValue (241011), CM.CrazyAnswerInfo.rateInfo [i].rate) ;
						}
					}

				}
			}
			updateGrade();
		}
	}

	public void Gettime(){
		// Compares the stored phase end against the current tick divided by 1000. Once that
		// difference turns negative, the poll stops and fresh info is requested, which drives the
		// next phase redraw.
		int nnn = (int)(TimeUtil.getNowTick () / 1000);
		if ((time - nnn) < 0) {
			CancelInvoke ("Gettime");
			AppFacade.getInstance ().SendNotification ("sCrazyAnswerInfo");
		} else {
			// The countdown wording depends on the step; step 4 never reaches this point because
			// showtopic does not start the poll for it.
			if (CM.CrazyAnswerInfo.step == 1)
				djsLab.text = string.Format(LanUtil.getValue (241012),TimeTransform.getInstance ().transSeconds1 (time - nnn,true));
			else if (CM.CrazyAnswerInfo.step == 2)
				djsLab.text = string.Format(LanUtil.getValue (241013), TimeTransform.getInstance ().transSeconds1 (time - nnn,true));
			else if (CM.CrazyAnswerInfo.step == 3)
				djsLab.text = string.Format(LanUtil.getValue (241014), TimeTransform.getInstance ().transSeconds1 (time - nnn,true));
		}
	}

	public void updateGrade(){
		// The [007819]…[-] wrapper is NGUI color markup around the formatted copper and exp
		// totals.
		totalCoin.text = "[007819]"+NumberUtil.FormatCount (CM.CrazyAnswerInfo.copper) + "[-]";
		totalExp.text = "[007819]"+NumberUtil.FormatCount ((long)CM.CrazyAnswerInfo.exp) + "[-]";
		score.text = CM.CrazyAnswerInfo.point.ToString ();
	}

	private void showAnswer(GameObject go ){
		// The clicked sprite's name is the option number from 1 to 4. It is stored on the manager
		// before "sendAnswer" goes out, so the handler can read the choice from there.
		CM.chooseAnswer = Convert.ToInt32 (go.name);
		for(int i = 1 ;i < answerselect.Length ; i ++ ){
			answerselect [i].gameObject.SetActive (false) ;
		}
		answerselect [CM.chooseAnswer].gameObject.SetActive (true);
		AppFacade.getInstance().SendNotification ("sendAnswer");
		// Clicks are locked right after sending so one question cannot receive a second answer; a
		// later step-2 redraw re-enables them.
		buttonenable (false);
	}

	/// <summary>
	/// Turns the colliders of options 1 to 4 on or off, which controls whether NGUI delivers clicks
	/// to them.
	/// </summary>
	private void buttonenable(bool b ){
		for(int i = 1 ;i < box.Length ; i ++ ){
			box [i].enabled = b ;
		}
	}


	/// <summary>
	/// Countdown callback for the start panel: it switches to the question panel, requests fresh
	/// info so showtopic can fill it, then removes the countdown object.
	/// </summary>
	private void reLive(  ){
		questionPanel.SetActive (true);
		startPanel.SetActive (false);
		endPanel.SetActive (false);
		AppFacade.getInstance().SendNotification ("sCrazyAnswerInfo");
		destory ();
	}
	private  void destory(){
		if (null != instance) {
			Destroy (sprTime.gameObject);
			sprTime = null ;
		}
	}
	/// <summary>
	/// Phase end time copied from CrazyAnswerInfo.endTime in showtopic and read by Gettime each
	/// second.
	/// </summary>
	int time;
	public    void Initdata(AnswerBoardList data){
		int count = CM.AnswerBoardInfolist.Count;
		if (count > 3)
			count = 3;
		else {
			count = CM.AnswerBoardInfolist.Count;
		}
		for (int i = 0; i < count; i++) {
			string id = CM.AnswerBoardInfolist [i].id.ToString ();
			Dictionary<string,object> topicanswer = JsonUtil.getMiniObject (CrazyAdventureConfig.getConfig (), "topic." + id + ".answer") as Dictionary<string,object>;
			// A step-1 entry names the player and the answer text they chose, looked up by its own
			// question id. Other entries use the opt and support flags, where 0 and non-zero pick
			// different phrases.
			if (CM.AnswerBoardInfolist [i].step == 1) {
				notice[i+1].text = string.Format(LanUtil.getValue (241015),CM.AnswerBoardInfolist [i].name,topicanswer[CM.AnswerBoardInfolist [i].choice.ToString ()])  ;

			} else {
				string result1 ="" ;
				string result2 ="" ;
				if(CM.AnswerBoardInfolist[i].opt==0)
					result1 = LanUtil.getValue (241016) ;
				else
					result1 = LanUtil.getValue (241017) ;
				if(CM.AnswerBoardInfolist[i].support==0)
					result2 = LanUtil.getValue (241018) ;
				else
					result2 =LanUtil.getValue (241019) ;
				notice[i+1].text = string.Format(LanUtil.getValue (241020),CM.AnswerBoardInfolist [i].name,result1,result2)  ;
			}
		}


	}

	public void updateBoard() {
	}
}
