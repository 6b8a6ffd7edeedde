/*
 * Builds the main marriage panel once its atlas has loaded, then shows a row of action buttons
 * chosen by the player's marriage state. OnStart registers a MarrymainMediator, hides the frame
 * and requests the module atlas. InitUI runs as the load callback: it draws the static art,
 * creates thirteen hidden buttons named "1" to "13", then calls initdata. initdata maps
 * MarryManager's PersonMarryInfo to state 0, 1 or 2, and setbtnstate shows only the buttons listed
 * for that state. OnBtnClick dispatches on the clicked object's name; any name it does not list
 * destroys the window, which also removes the mediator.
 */
using System;
using UnityEngine;
using System.Collections.Generic;

public class MarrymainWindow : Window
{
	public UIAtlas marryAtlas;
	MarrymainMediator mediator;
	UISprite closebtn;
	PackImage bigreward;
	DragList itemdragList;
	UILabel valuelabel;
	UILabel Pricelabel;
	UILabel statelabel;
	UILabel Timelabel;
	/// <summary>
	/// Button names shown for each state; setbtnstate picks one of these lists. The order inside a
	/// list does not matter, because buttons are placed in creation order.
	/// </summary>
	public List<string> Nomaryylist = new List<string> { "1", "2", "8" };
	public List<string> Maryyinglist = new List<string> { "3", "4", "5", "8", "12" };
	public List<string> Havemaryyinglist = new List<string> { "6", "7", "8", "12" };
	/// <summary>
	/// Used for every state other than 0 to 2. Button "12" switches to it by passing 4, and button
	/// "13" leaves it by recomputing the real state.
	/// </summary>
	public List<string> divorcelist = new List<string> { "9", "10", "11", "13" };
	int marrystate=0;
	long time;
	DragList NamedragList;
	int needmoney;
	private UIEffect Effect1;
    private UIEffect Effect2;
	
	protected override void OnStart()
	{
		mediator = new MarrymainMediator (this);
		AppFacade.getInstance().RegisterMediator (mediator);
		
		this.setSize(0, 0);
		this.frameGo.gameObject.SetActive(false);
		
		// InitUI is the load callback, so none of the widgets exist until the atlas arrives.
		LoadManager.getInstance().LoadModuleResource(UrlManager.ModuleAtlasPath("marry", "").Replace("?", ""), InitUI,null,null,null,2);
	}
	
	public override void destroy ()
	{
		AppFacade.getInstance().RemoveMediator (mediator.MediatorName);
		LoadManager.UnloadUnusedAssets();
		LoadManager.getInstance().removeResource(UrlManager.ModelPath("marry", "uiatlas"));
		base.destroy ();
	}
	List<GameObject> btnlist;
	void InitUI(LoadParam param)
	{
		marryAtlas=param.uiatlas;
		Image backimage = UICreate.createImage (this.content, UrlManager.GetImagesPath ("marry/yyc_bg.png"), 0, 30, 930, 566);
		backimage.setEnable (true, false);
		backimage.isChangeColor = false;
		backimage.setDepth(1);
		
		// Neither this full-screen sprite nor closebtn gets a name here; OnBtnClick destroys the
		// window for any name it does not list.
		UISprite closebg = UICreate.createUISprite (this.content, "board9", 0,0, new UIEventListener.VoidDelegate(OnBtnClick), null);
		closebg.SetDimensions(1500,1500);
		closebg.depth=0;
		closebtn = UICreate.createUISprite (this.content, "yyc_close", 393,253, OnBtnClick, marryAtlas);
		closebtn.depth = 3;
		
		UISprite frame = UICreate.createUISprite (this.content, "yyc_kuang", 60, 85, null, marryAtlas);
		frame.SetDimensions (608, 198);
		frame.depth = 3;
		
		UISprite Todayweddingbtn = UICreate.createUISprite (this.content, "yyc_Btn", 270, 25, OnBtnClick, marryAtlas);
		Todayweddingbtn.name="Todayweddingbtn";
		Todayweddingbtn.SetDimensions (165, 55);
		Todayweddingbtn.depth = 3;
		UICreate.createUISprite (Todayweddingbtn.gameObject, "yyc_txt1", 0,5, null, marryAtlas).depth=4;
		UILabel Notice = UICreate.createLabelType(this.content, "", 107022, 22, -280, 555, 100, 20);
		Notice.name="Notice";
		Notice.pivot=UIWidget.Pivot.TopLeft;
		Notice.overflowMethod=UILabel.Overflow.ResizeHeight;
		Notice.spacingY=6;
		Notice.transform.localPosition= new Vector3(-216,160);
		Notice.depth = 4;
		Notice.text = LanUtil.getValue (286001);
		UICreate.createUISprite(content,"dian_biaoshi1",-206,80,null).depth=4;
		UICreate.createUISprite(content,"dian_biaoshi1",-206,50,null).depth=4;
		UICreate.createUISprite(content,"dian_biaoshi1",-206,20,null).depth=4;
		UILabel  bulletLabel= UICreate.createLabelType(content, "", 101020, -192, 80, 1, 1, 20);
		bulletLabel.depth=4;
		bulletLabel.pivot=UIWidget.Pivot.Left;
		bulletLabel.text=LanUtil.getValue(286062);
		bulletLabel=UICreate.createLabelType(content, "", 101020, -192, 50, 1, 1, 20);
		bulletLabel.depth=4;
		bulletLabel.pivot=UIWidget.Pivot.Left;
		bulletLabel.text=LanUtil.getValue(286063);
		bulletLabel=UICreate.createLabelType(content, "", 101020, -192, 20, 1, 1, 20);
		bulletLabel.depth=4;
		bulletLabel.pivot=UIWidget.Pivot.Left;
		bulletLabel.text=LanUtil.getValue(286064);
		
		btnlist = new List<GameObject>();
		// Each button's name and its label sprite share the number i, which is how setbtnstate and
		// OnBtnClick find it. All start hidden at the same spot until setbtnstate places them.
		for(int i=1;i<14;i++){
			UISprite jiehunBtn = UICreate.createUISprite (this.content, "yyc_deng", 235,25, OnBtnClick, marryAtlas);
			jiehunBtn.name=i.ToString();
			jiehunBtn.depth = 3;
			jiehunBtn.gameObject.SetActive(false);
			UICreate.createUISprite (jiehunBtn.gameObject, i.ToString(),-10,-5, null, marryAtlas).depth=4;
			btnlist.Add(jiehunBtn.gameObject);
		}
		
		initdata ();
	}
	
	/// <summary>
	/// Shows the buttons whose names are in the list for state and places them left to right at x =
	/// -180 + 128 * index. For state 0, buttons "1", "2" and "8" land at -180, -52 and 76. Does
	/// nothing if called before InitUI has created the buttons.
	/// </summary>
	private void setbtnstate(int state){
		if (btnlist == null)
			return;
		List<string> shownNames;
		switch (state){
			case 0:
				shownNames=Nomaryylist;
				break;
			case 1:
				shownNames=Maryyinglist;
				break;
			case 2:
				shownNames=Havemaryyinglist;
				break;
			default:
				shownNames=divorcelist;
				break;
		}

		int index = 0;
		for (int i = 0; i < btnlist.Count; i++) {
			if(shownNames.Contains(btnlist[i].name)){
				btnlist[i].SetActive(true);
				btnlist[i].transform.localPosition= new Vector3(-180+index*128,-118,0);
				index++;
			}else{
				btnlist[i].SetActive(false);
			}
		}
	}
	/// <summary>
	/// Opens a one-button alert whose confirm callback, onDestoyMyAlert, destroys the shared
	/// MyAlert instance.
	/// </summary>
	private void onYiwenClick(GameObject go)
	{
		MyAlert.getInstance ().showWindow (LanUtil.getValue("266130"), onDestoyMyAlert, "", null, 0, false, 24, 400, 250, this.getParentDepth()+10);
	}
	void onDestoyMyAlert()
	{
		MyAlert.getInstance().destroy();
	}
	
	public void showminnumInput(){
		
	}
	
	/// <summary>
	/// Derives the state from PersonMarryInfo: isMarry 0 gives 0; otherwise finishParty 0 gives 1
	/// and any other finishParty gives 2. With no info it returns early, so the buttons stay as
	/// they were (all hidden right after InitUI).
	/// </summary>
	public void initdata(int type=0){
		if (MarryManager.GetInstance ().PersonMarryInfo == null)
			return;
		if (MarryManager.GetInstance ().PersonMarryInfo.isMarry == 0) {
			marrystate=0;
		} else {
			if(MarryManager.GetInstance ().PersonMarryInfo.finishParty==0){
				marrystate=1;
			}else{
				marrystate=2;
			}
		}
		
		setbtnstate (marrystate);
	}

	void OnBtnClick(GameObject go)
	{
		switch (go.name) {
		case "1":
			if(MarryManager.GetInstance().ishavering()){
				FloatTextControl.addCenterMulti(LanUtil.getValue(286056));
			}else{
				AppFacade.getInstance().SendNotification("menuOpen",new ModuleParam("BuyRingWindow",0,0,null,null));
			}
			break;
		case "2":
			// cdTime is compared in seconds against the millisecond tick divided by 1000. For
			// example, cdTime 1000 with a tick of 940000 leaves 60 seconds, so the alert appears
			// instead of a proposal.
			if(MarryManager.GetInstance().PersonMarryInfo.cdTime!=0 && MarryManager.GetInstance().PersonMarryInfo.cdTime-TimeUtil.getNowTick()/1000>0){
				// Removing before the add at the end keeps a single doCd registration if the
				// button is clicked again while the alert is open. Both alert callbacks remove it
				// too.
				FrameTimerManager.getTimer("default").remove(new FrameTimeItem.OnTick0(doCd));
				MyAlert.cancelEnable=true;
				MyAlert.getInstance().showWindow(string.Format(LanUtil.getValue(286078), TimeTransform.getInstance().transSeconds1((int)(MarryManager.GetInstance ().PersonMarryInfo.cdTime-TimeUtil.getNowTick()/1000),true)), delegate {
					FrameTimerManager.getTimer("default").remove(new FrameTimeItem.OnTick0(doCd));
				}, "", delegate {
					FrameTimerManager.getTimer("default").remove(new FrameTimeItem.OnTick0(doCd));
				}, 0, false, 24, 400, 250, 480);
				FrameTimerManager.getTimer("default").add(1, 0, new FrameTimeItem.OnTick0(doCd), null);
				// Returns so that Topropose is not reached while the cooldown runs.
				return;
			}
			Topropose();			
			break;
		case "3":
			// With time 0, only a player whose isGroom is nonzero sends the wedding request; a
			// nonzero time is shown formatted through transtime instead.
			if(MarryManager.GetInstance().PersonMarryInfo.time==0){
				if(MarryManager.GetInstance().PersonMarryInfo.isGroom!=0) {
					AppFacade.getInstance().SendNotification("S_reqChooseWedding");
				}
				else {
					FloatTextControl.addCenterMulti(LanUtil.getValue(286060));
				}
			}else{
				FloatTextControl.addCenterMulti(string.Format(LanUtil.getValue(286059),transtime(MarryManager.GetInstance().PersonMarryInfo.time)));
			}
			break;
		case "4":
			if(string.IsNullOrEmpty(MarryManager.GetInstance().PersonMarryInfo.uuid)){ 
				FloatTextControl.addCenterMulti(LanUtil.getValue(LanUtil.getValue(310602)));
			}else{
				if(MarryManager.GetInstance().PersonMarryInfo.stage==1){
					FloatTextControl.addCenterMulti(LanUtil.getValue(286002));
				}else{
					AppFacade.getInstance().SendNotification("menuOpen",new ModuleParam("WeddingupgradeWindow",0,0,null,null));
				}
			}				
			break;
		case "5":
			if(string.IsNullOrEmpty(MarryManager.GetInstance().PersonMarryInfo.uuid)){ 
				FloatTextControl.addCenterMulti(LanUtil.getValue(LanUtil.getValue(310602)));
			}else{
				MarryManager.GetInstance().Entryweed(MarryManager.GetInstance().PersonMarryInfo.uuid);
			}
			break;
		case "6":
			PlayerConnect.sPlayEnterScene(1086001);
			break;
		case "7":
			AppFacade.getInstance().SendNotification("menuOpen",new ModuleParam("TaskLoveWindow",0,0,null,null));
			break;
		case "8":
			AppFacade.getInstance().SendNotification("menuOpen",new ModuleParam("CouPleMall",0,0,null,null));
			break;
		case "9":
			MyAlert.cancelEnable=true;
			// Cases "9", "10" and "11" each show a confirm dialog first, and send soperDivorce
			// with 1, 2 or 3 only from its confirm callback.
			MyAlert.getInstance().showWindow(string.Format(LanUtil.getValue(286076),MarryManager.GetInstance().PersonMarryInfo.companionName), delegate {
				AppFacade.getInstance().SendNotification("soperDivorce",1);
			}, "", null, 0, false, 24, 400, 250, 480);
			break;
		case "10":
			MyAlert.cancelEnable=true;
			// divorceCost is read from the marry config as text for the message; case "11" also
			// reads it as an int to check funds.
			MyAlert.getInstance().showWindow(string.Format(LanUtil.getValue(286050),JsonUtil.getString(MarryManager.GetInstance().GetMarryconfig(),"divorceCost")), delegate {
				AppFacade.getInstance().SendNotification("soperDivorce",2);
			}, "", null, 0, false, 24, 400, 250, 480);
			break;
		case "11":
			MyAlert.cancelEnable=true;
			MyAlert.getInstance().showWindow(string.Format(LanUtil.getValue(286003),JsonUtil.getString(MarryManager.GetInstance().GetMarryconfig(),"divorceCost")), delegate {
				int needMoney = JsonUtil.getInt(MarryManager.GetInstance().GetMarryconfig(),"divorceCost");
				// When the currency check fails, the charge prompt opens and no divorce request is
				// sent.
				if (!MoneyConfig.isEnoughMoney(needMoney, 3))
				{
					ChargePromptWindow.getInstance().ShowWindow(needMoney, 1, null);
				}
				else
					AppFacade.getInstance().SendNotification("soperDivorce",3);
			}, "", null, 0, false, 24, 400, 250, 480);
			break;
		case "12":
			setbtnstate(4);
			break;
		case "13":
			initdata(0);
			break;
		case "Todayweddingbtn":
			AssemblyCSharp.AppFacade.getInstance ().SendNotification ("sgetTodayMarryParty");
			break;
		default:
			destroy ();
			break;
		}
	}

	/// <summary>
	/// Checks, in order, that the player is in a team, that the team has exactly two members, that
	/// this player leads it and that a ring is held. The first failed check shows its own message,
	/// and only when all pass is sRequestMarry sent with the id from Getmarryidinteam.
	/// </summary>
	static void Topropose()
	{
		if(TeamManager.GetInstance().ishaveTeam()){
			if(TeamManager.GetInstance().MyTeamMes.mems.Count==2){
				if(TeamManager.GetInstance().Myisleader()){
					if(!MarryManager.GetInstance().ishavering()){
						FloatTextControl.addCenterMulti(LanUtil.getValue(286057));
					}else{
						AppFacade.getInstance().SendNotification("sRequestMarry", MarryManager.GetInstance().Getmarryidinteam());
					}
				}else{
					FloatTextControl.addCenterMulti(LanUtil.getValue(286004));
				}
			}else{
				FloatTextControl.addCenterMulti(LanUtil.getValue(286005));
			}
		}else{
			FloatTextControl.addCenterMulti(LanUtil.getValue(286006));
		}
	}
	
	/// <summary>
	/// Treats sec as seconds since 1970 and formats it as month-day hour:minute in local time. The
	/// epoch is first moved to local time, then sec is added as ticks, so 90 gives the local epoch
	/// plus 1 minute 30 seconds.
	/// </summary>
	public string transtime(double sec)
	{
		DateTime dt = TimeZone.CurrentTimeZone.ToLocalTime(new DateTime(1970, 1, 1));
		long lTime = (long)(sec * TimeSpan.TicksPerSecond);
		TimeSpan toNow = new TimeSpan(lTime);
		DateTime date  = dt.Add(toNow);
		return date.ToString("MM-dd HH:mm");
	}
	/// <summary>
	/// Timer callback while the cooldown alert is up. It unregisters itself once the alert is
	/// closed or the remaining seconds reach 0; otherwise it rewrites the alert text with the new
	/// remaining time.
	/// </summary>
	public void doCd(){
		if(!MyAlert.getInstance().isShow){
			FrameTimerManager.getTimer("default").remove(new FrameTimeItem.OnTick0(doCd));
			return;
		}
		int remainingSeconds = (int)(MarryManager.GetInstance ().PersonMarryInfo.cdTime-TimeUtil.getNowTick()/1000);
		if (remainingSeconds > 0){
			if(!MyAlert.getInstance().isShow)
				return;
			MyAlert.getInstance().setDesc(string.Format(LanUtil.getValue(286078), TimeTransform.getInstance().transSeconds1((int)(MarryManager.GetInstance ().PersonMarryInfo.cdTime-TimeUtil.getNowTick()/1000),true)));
		}else{
			FrameTimerManager.getTimer("default").remove(new FrameTimeItem.OnTick0(doCd));
		}
	}
	
}
