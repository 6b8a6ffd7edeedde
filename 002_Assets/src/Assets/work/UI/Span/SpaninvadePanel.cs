/*
 * Draws the in-scene invasion HUD as two boards in the same spot. The "not open" board is shown
 * while the world state is 0, and clicking it opens SpaninvadeWindow. The "open" board shows the
 * title, remaining attempts, income, superStock and the rob or defend value, plus one action
 * button. That button's name is also its mode: "btnSteal" navigates to collect or defence points,
 * and "btnSubmit" navigates to an NPC. updatadata switches the name according to whether an item
 * is held. A separate group holds an exit button that slides in and out and leaves the dungeon.
 * The static _instance lets SpanProxy push refreshes here.
 */
using UnityEngine;
using msg;
using AssemblyCSharp;
using System.Collections.Generic;

public class SpaninvadePanel : BasePanel {

	/// <summary>
	/// Assigned in OnInitUI; SpanProxy checks it for null before calling updatadata.
	/// </summary>
	public static SpaninvadePanel _instance=null;
	private Button  Gotobtn;
	private UISprite noopenbg;
	private UISprite openbg;
	private UILabel TitelMes;
	private UILabel ScountMes;
	private UILabel incomeMes;
	private UILabel superStock;
	private UILabel robValue;

	protected GameObject objBtns;
	protected bool isHide;
	protected UISprite scoreBG;
	protected string strExit;
	protected UIAtlasImage goBackBtn;

	protected override void OnStart ()
	{
		transform.name = "SpaninvadePanel";
		OnInitUI ();
		
	}
	private   void OnInitUI ()
	{
		_instance = this;
		// The click handler routes by GameObject name, so this sprite's name must stay "noopenbg".
		noopenbg = UICreate.createUISprite (gameObject, "board9", 0, 0, OnAllClick, null);
		noopenbg.pivot = UIWidget.Pivot.Top;
		noopenbg.transform.localPosition = new Vector3 (14, -18, 0);
		noopenbg.SetDimensions (238, 186);
		noopenbg.name = "noopenbg";
		UICreate.createLabelType (noopenbg.gameObject, LanUtil.getValue(288048), 101022, 0, -75, 1, 1, 20);
		noopenbg.gameObject.SetActive (false);

		
		openbg = UICreate.createUISprite (gameObject, "board9", 0, 0, null, null);
		openbg.pivot = UIWidget.Pivot.Top;
		openbg.transform.localPosition = new Vector3 (14, -18, 0);
		openbg.SetDimensions (238, 186);
		openbg.name = "openbg";

		TitelMes = UICreate.createLabelType (openbg.gameObject, "", 101022, -105, -20, 1, 1, 20);
		TitelMes.pivot = UIWidget.Pivot.Left;
		
		ScountMes = UICreate.createLabelType (openbg.gameObject, "", 101020, -105, -50, 1, 1, 20);
		ScountMes.pivot = UIWidget.Pivot.Left;

		incomeMes = UICreate.createLabelType (openbg.gameObject, "", 101020, -105, -75, 1, 1, 20);
		incomeMes.pivot = UIWidget.Pivot.Left;

		 superStock = UICreate.createLabelType (openbg.gameObject, "", 101020, -105, -100, 1, 1, 20);
		superStock.pivot = UIWidget.Pivot.Left;

		robValue= UICreate.createLabelType (openbg.gameObject, "", 101020, -105, -125, 1, 1, 20);
		robValue.pivot = UIWidget.Pivot.Left;

		Gotobtn = UICreate.createButton (openbg.gameObject, LanUtil.getValue(288049), 0, -163, 154, 56, 28);
		Gotobtn.name = "btnSteal";
		Gotobtn.setDepth (2);
		Gotobtn.onClick = OnAllClick;
		Gotobtn.setSize (150, 45);

		// The group rests at x 975; the tween methods below slide it out to 1775 (975 + 800) and
		// back.
		objBtns=new GameObject();
		objBtns.transform.parent = gameObject.transform;
		objBtns.transform.localPosition = new Vector3(975, 100, 0);
		objBtns.transform.localScale = Vector3.one;
		objBtns.name="objBtns";

		goBackBtn = UICreate.createUIAtlasImage(objBtns, UrlManager.ModuleAtlasPath("gameCopy","fh"),0, 0, 66, 66);
		goBackBtn.onClick = alertLeave;
		goBackBtn.setDepth(30);
		// Reset on creation, and set to true by toLeave.
		FuBenManager.getInstance().isQuickQuit=false;

		strExit = LanUtil.getValue(310749);

		// Draws once with whatever data is cached; updatadata returns early until both snapshots
		// have arrived.
		updatadata ();
	}


	private   void alertLeave(GameObject go){
		// If the exit countdown is already running, the player leaves at once with no
		// confirmation.
		if(FuBenManager.getInstance().isExitCountDown){
			toLeave();
		}else{
			MyAlert.getInstance().showWindow(strExit, toLeave,"",null,0,false,24,450,250,480,true);
		}

	}

	private void toLeave(){		
		ExitFuBenAlert.getInstance().removeObj();
		AppFacade.getInstance().SendNotification("sFubenExit");
		FuBenManager.getInstance().isQuickQuit=true;
	}

	public void rIconsShow(bool show)
	{
		if (objBtns != null)
		{
			// isHide remembers a slide-out requested here, so showEverything(true) does not bring
			// the buttons back while they should stay hidden.
			isHide = !show;
			
			if(show){	// ture时渐入
				TweenPosition t=TweenPosition.Begin (objBtns, MainWinUtil.flashShowTime, new Vector3(975, 100, 0));
				t.method=UITweener.Method.EaseIn;
			}else{		
				TweenPosition t=TweenPosition.Begin (objBtns, MainWinUtil.flashShowTime, new Vector3(975, 100, 0)+new Vector3(800.00f,0f,0f));
				t.method=UITweener.Method.EaseIn;				
			}
			
			
		}
	}
	/// <summary>
	/// Uses short 0.1 s tweens. Showing respects isHide, but hiding always slides the group out.
	/// </summary>
	public void showEverything (bool isShow)
	{
		if (isShow) {	// 显示
			if(objBtns==null)return;
			if(isHide==false){
				TweenPosition t=TweenPosition.Begin(objBtns, 0.1f ,new Vector3(975, 100, 0));
				t.method=UITweener.Method.EaseIn;
			}
		} else {	// 隐藏
			if(objBtns==null)return;
				TweenPosition t=TweenPosition.Begin (objBtns, 0.1f, new Vector3(975, 100, 0)+new Vector3(800.00f,0f,0f));
				t.method=UITweener.Method.EaseIn;
		}
	}

	public  void updatadata ()
	{

		// Both snapshots are needed; a push that arrives before the other snapshot leaves the HUD
		// unchanged.
		if(SpanManager.GetInstance ().mWorldServer ==null ||SpanManager.GetInstance ().mPersionalRob ==null ){

			return;
		}
		WorldServer world= SpanManager.GetInstance ().mWorldServer;
		PersionalRob PRob = SpanManager.GetInstance ().mPersionalRob;
		// Looks up the entry for the server being viewed. If it is missing, or the labels are not
		// built yet (robValue null), nothing is drawn.
		SingleServer singlRob = world.list.Find (f => f.psId == SpanManager.GetInstance ().CurpsId);
		if(singlRob ==null || robValue ==null){
			return;
		}
		noopenbg.gameObject.SetActive(world.state ==0);
		openbg.gameObject.SetActive (!(world.state ==0));
		// A non-zero itemId means an item is held. The button then reads as submit and, through
		// its new name, routes clicks to the NPC.
		Gotobtn.setText (PRob.itemId !=0?LanUtil.getValue(288050):LanUtil.getValue(288051));
		Gotobtn.name = PRob.itemId !=0?"btnSubmit":"btnSteal";

		TitelMes.text = string.Format(LanUtil.getValue (288052),PlayerData.getInstance().data.level>=390? LanUtil.getValue (288053): LanUtil.getValue (288054));
		// Remaining attempts are 2 minus finishRobNum out of a fixed 2; for example, finishRobNum
		// 1 gives the arguments 1 and 2.
		ScountMes.text = string.Format(LanUtil.getValue (288055),2-PRob.finishRobNum,2);
		// Income is a fraction and is scaled to a percentage, so 0.3 gives 30.
		incomeMes.text = string.Format(LanUtil.getValue (288056),singlRob.income*100);
		superStock.text = string.Format(LanUtil.getValue (288057),singlRob.superStock);



		// On the player's own server the player defends, so the defend value is shown against
		// maxdefendValue; elsewhere the rob value is shown against maxrobValue.
		if (SpanManager.GetInstance ().CurpsId == ServerConfig.psId) {
			robValue.text =string.Format(LanUtil.getValue (288074),PRob.defendValue,JsonUtil.getInt(SkyStairConfig.getInvadeConfig(),"maxdefendValue"));
		} else {
			robValue.text = string.Format(LanUtil.getValue (288058),PRob.robValue,JsonUtil.getInt(SkyStairConfig.getInvadeConfig(),"maxrobValue"));
		}
		AppFacade.getInstance ().SendNotification ("ChangeToprightState",false);
	}

	private   void OnAllClick  (GameObject go)
	{
		if (go.transform.name == "noopenbg") {

			AppFacade.getInstance().SendNotification("menuOpen", new ModuleParam( "SpaninvadeWindow",0,0,null,null));
		}else if(go.transform.name == "btnSteal"){
			// The alert opens only when the state is not 2, the player has not opted out, and the
			// server is foreign; every other case navigates directly.
			if(SpanManager.GetInstance ().mWorldServer.state != 2 && SpanManager.GetInstance ().isshowalert && SpanManager.GetInstance ().CurpsId != ServerConfig.psId ){
				AppFacade.getInstance().SendNotification("menuOpen", new ModuleParam( "SpaninvadeAlert",0,0,null,null));
			}else{

				List<object> path ;
				// A foreign server leads to collect points and the own server to defence points;
				// level 390 picks the H variant over the D one.
				if(SpanManager.GetInstance ().CurpsId != ServerConfig.psId){
					path =JsonUtil.getMiniObject(SkyStairConfig.getInvadeConfig(),PlayerData.getInstance().data.level<390?"DcollectPos":"HcollectPos") as List<object>;
				}else{
					path =JsonUtil.getMiniObject(SkyStairConfig.getInvadeConfig(),PlayerData.getInstance().data.level<390?"DdefencePos":"HdefencePos") as List<object>;
				}
				SpanManager.GetInstance().navigateContinue(RolePlayer.HOOK, path,-1);
			}
		}else if(go.transform.name == "btnSubmit"){
			// Submitting walks to NPCPos with the NPC-talk action and the fixed id shown, instead
			// of the -1 used for hook navigation.
			List<object> path =JsonUtil.getMiniObject(SkyStairConfig.getInvadeConfig(),"NPCPos") as List<object>;
			SpanManager.GetInstance().navigateContinue(RolePlayer.NPC_TALK, path, 810040001);
		}

	}

	public override void dispose ()
	{
		base.dispose ();
	}

	/// <summary>
	/// Unity calls this when the object is destroyed, and it routes into the panel's dispose chain.
	/// </summary>
	public   void OnDestroy()
	{
		dispose();
	}

	private bool isCreated=false;
	public SpaninvadePanel ()
	{
	}
}
