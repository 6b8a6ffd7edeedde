/*
 * Builds and refreshes the team room panel: the member list, the team goal text, and the buttons
 * for matching, entering, applications, chat, invitations and reminders. OnStart runs OnInitUI
 * once to build the widgets from the current TeamManager state. Updataroomshowdata later repaints
 * the same parts when team data changes. Every click goes to onClickHandler, which picks a branch
 * by the clicked GameObject's name, so renaming a button changes what it does. Cooldowns are
 * counted in TeamManager; the panel only polls them once a second with InvokeRepeating and shows
 * the remaining seconds.
 */
using System;
using System.Collections.Generic;

using UnityEngine;
using AssemblyCSharp;

public class TeamroomPanel  : BasePanel {
	private GameObject LeftPanel;
	private GameObject RightPanel;
	private DragList dragList;
	private CustomInlayButton ApplylistBtn;
	private CustomInlayButton WordtalkBtn;
	private CustomInlayButton InvitationBtn;
	private UISprite tipsIcon;
	private UILabel conditionmes;
	private Button IntoBtn;
	private UIAtlasImage addExpnum;
	private Button MatchingBtn;
	/// <summary>
	/// Blocks repeat chat sends while the WordtalkBtn cooldown runs. It is set on send and cleared
	/// by Setbtncdstate once TeamManager.cdcount reaches zero.
	/// </summary>
	private bool btncd=false;
	/// <summary>
	/// Copy of TeamManager.cdcount from the latest poll. It is shown as the button text while above
	/// zero.
	/// </summary>
	private int cdcount;
	private GameObject InvitationUI;
	private bool isshowInvitationUI;
	/// <summary>
	/// Base depth taken from the enclosing Window plus one. The invitation popup stacks its widgets
	/// above it (Md+3, Md+4).
	/// </summary>
	private int Md=0;
	private UILabel lab2;
	/// <summary>
	/// One icon per team slot (TeamManager.maxcount of them). Occupied slots use icon_zudui1 and
	/// empty ones icon_zudui2.
	/// </summary>
	private List<UIAtlasImage> TeamUIAtlasImage;
	private UISpriteCountNew sprTime;
	/// <summary>
	/// Resets the cooldown guard, popup flag and depth before building, so the UI starts from the
	/// shared manager state.
	/// </summary>
	protected override void OnStart(){
		btncd = false;
		base.OnStart();
		this.name="TeamroomPanel";
		isshowInvitationUI = false;
		Md = 0;
		OnInitUI();
	}


	/// <summary>
	/// Builds every widget, then applies the current team state. Md must be set before
	/// InitInvitationUI runs, because the popup's depths are computed from it.
	/// </summary>
	private void OnInitUI(){
		//图片背景
		LeftPanel = UICreate.createGameObject(this.gameObject,0,0,0);
		LeftPanel.name="LeftPanel";
		RightPanel = UICreate.createGameObject(this.gameObject,0,0,0);
		RightPanel.name="RightPanel";

		UISprite zzb= UICreate.createUISprite(LeftPanel, "board2", 434, -208, null,null);
		zzb.SetDimensions(836, 492);
		UISprite zbh=UICreate.createUISprite(RightPanel, "window_jiange", 275, -209, null,null);
		zbh.SetDimensions(55, 490);
		zbh.transform.localEulerAngles = new Vector3(0.0f, 0f, 180f);
		UISprite titlebg=UICreate.createUISprite(RightPanel, "board1", 132, 11, null,null);
		titlebg.SetDimensions(230, 50);

		//生成提示
		UILabel hctsz=UICreate.createLabelType (LeftPanel.gameObject,LanUtil.getValue(281010),127024,130,15,1,1,20);
		hctsz.depth = 2;
		hctsz.effectStyle = UILabel.Effect.None;

		UISprite SetconditionBtn=UICreate.createUISprite (LeftPanel.gameObject, "board10", 134, -89, onClickHandler, null);
		SetconditionBtn.SetDimensions (210, 132);
		SetconditionBtn.depth = 3;
		SetconditionBtn.name = "SetconditionBtn";
		conditionmes=UICreate.createLabelType (SetconditionBtn.gameObject, "",107020,-11-80,43,1,1,20);
		conditionmes.pivot = UIWidget.Pivot.TopLeft;
		conditionmes.spacingY=5;
		conditionmes.depth = 4;
		conditionmes.effectStyle = UILabel.Effect.None;


		MatchingBtn= UICreate.createButton(base.gameObject, LanUtil.getValue(281048), 610, -485, 150, 50, 28);
		MatchingBtn.name="MatchingBtn";
		MatchingBtn.setDepth(2);
		MatchingBtn.onClick=onClickHandler;
		MatchingBtn.styleName="ButtonOrange";
		MatchingBtn.FontSize = 24;
				
		IntoBtn = UICreate.createButton(base.gameObject, LanUtil.getValue(281089), 778, -485, 150, 50, 28);
		IntoBtn.name="IntoBtn";
		IntoBtn.setDepth(2);
		IntoBtn.onClick=onClickHandler;
		IntoBtn.styleName="ButtonOrange";
		IntoBtn.FontSize = 24;


		// Horizontal, non-draggable list with no scrollbar. It holds one TeamroomCell per slot,
		// each 104 wide by 600 tall.
		dragList = new DragList (this.gameObject, new Vector4 (0f, -166f, 600f, 430f), DragList.Horizontal, "dragList");
		dragList.setCell<TeamroomCell> (104, 600, 1, 1, 0, 0);
		dragList.setLocation (549, -20, 0);
		dragList.getTileList.sorting = UIGrid.Sorting.Horizontal;
		dragList.setBarVisible (false);
		dragList.dragable (false);
		// Assumes the panel sits two levels below a Window component. The list is drawn one depth
		// above that window.
		int mdpanelpth=this.gameObject.transform.parent.parent.GetComponent<Window>().getParentDepth()+1;
		dragList.depth = mdpanelpth;
		Md = mdpanelpth;
		List<object> list = new List<object> ();
		List<object> leaders=new List<object>();
		// Splits members so the leader is put back at index 0 and always shows in the first cell.
		foreach (TeamMemVo item in TeamManager.GetInstance().MyTeamMes.mems) {
			TeamMemVo tme = item;
			if (tme.isLeader) {
				leaders.Add (tme);
			} else {
				list.Add (tme);
			}
		}
		list.InsertRange(0, leaders);
		// While matching, the list is padded with empty TeamMemVo entries up to maxcount so open
		// slots show as cells. For example, with 2 members and maxcount 5, three blank entries are
		// added.
		if (TeamManager.GetInstance ().MyTeamMes.isMatching) {
			if (list.Count < TeamManager.maxcount) {
				int memberCount = list.Count;
				for (int i = 0; i < TeamManager.maxcount - memberCount; i++) {
					TeamMemVo tmpvo=new TeamMemVo();
					list.Add (tmpvo);
				}
			}
			MatchingBtn.setText (LanUtil.getValue (281090));
			// The name switch is what sends the next click to the cancel branch of onClickHandler
			// instead of starting a match.
			MatchingBtn.name="CancelMatching";
		} else {
			MatchingBtn.setText (LanUtil.getValue(281051));
			MatchingBtn.name="MatchingBtn";
		}
		dragList.setListData (list);

		InitInvitationUI ();
		//跳过副本按钮需要屏蔽
		if (TeamManager.GetInstance ().MyTeamMes.kind == 0 || TeamManager.GetInstance ().MyTeamMes.kind == 1) {
			IntoBtn.gameObject.SetActive (false);
		} else {
			if (!TeamManager.GetInstance ().Myisleader ()) {
				IntoBtn.setText (LanUtil.getValue (281092));
				IntoBtn.name = "remindbtn";
				// The reminder cooldown is still running from an earlier press, so the button
				// starts greyed and polling resumes.
				if (TeamManager.GetInstance ().Remingcount > 0) {
					IntoBtn.enable = false;
					IntoBtn.SetBtnGray (true);
					this.CancelInvoke ("Setremingbtncdstate");
					this.InvokeRepeating ("Setremingbtncdstate", 0f, 1f);
				}
			} else {
				IntoBtn.enable = true;
				IntoBtn.SetBtnGray (false);
				this.CancelInvoke ("Setremingbtncdstate");
				IntoBtn.setText (LanUtil.getValue (281093));
				IntoBtn.name = "IntoBtn";
			}
			IntoBtn.gameObject.SetActive (true);
		}
		conditionmes.text=TeamManager.GetInstance().GetKindTxt(TeamManager.GetInstance().MyTeamMes.kind.ToString());

		//列表下边按钮
		ApplylistBtn=UICreate.createCustomInlayButton(RightPanel,"ApplylistBtn", "btn8", "btn8","", 142, -200, onClickHandler, "MyUISettings", false);
		ApplylistBtn.setSize (234, 70);
		ApplylistBtn.setText(LanUtil.getValue(281094),false);
		ApplylistBtn.setTextEffect(UILabel.Effect.None);
		ApplylistBtn.onClick=onClickHandler;
		ApplylistBtn.setTextlabelPosition (new Vector3 (-10, 0, 0));
		tipsIcon=UICreate.createUISprite(ApplylistBtn.gameObject,"tipsIcon",80,21,null,null);
		tipsIcon.depth = 3;
		// The badge shows only if TeamManager already has a pending application. ShowtipsIcon
		// turns it on later.
		tipsIcon.gameObject.SetActive (TeamManager.GetInstance ().ishaveApply);


		WordtalkBtn=UICreate.createCustomInlayButton(RightPanel,"WordtalkBtn", "btn8", "btn8","", 142, -269, onClickHandler, "MyUISettings", false);
		WordtalkBtn.setSize (234, 70);
		WordtalkBtn.setText(LanUtil.getValue(281095),false);
		WordtalkBtn.setTextEffect(UILabel.Effect.None);
		WordtalkBtn.onClick=onClickHandler;
		WordtalkBtn.setTextlabelPosition (new Vector3 (-10, 0, 0));


		InvitationBtn=UICreate.createCustomInlayButton(RightPanel,"InvitationBtn", "btn8", "btn8","", 142, -340, InvitationOnClick, "MyUISettings", false);
		InvitationBtn.setSize (234, 70);
		InvitationBtn.setText(LanUtil.getValue(281096), false);
		InvitationBtn.setTextEffect(UILabel.Effect.None);
		InvitationBtn.setTextlabelPosition (new Vector3 (-10, 0, 0));


		UIAtlasImage lab3 = UICreate.createUIAtlasImage (base.gameObject, UrlManager.ModuleAtlasPath ("Team", "zuidui_txt1"), 160, -493, 146, 29);
		addExpnum = UICreate.createUIAtlasImage (base.gameObject, UrlManager.ModuleAtlasPath ("Team", "zuidui_txt2"), 188, -493, 33, 27);

		// Bonus label image index is the manager's count plus one. For example, a count of 2 loads
		// "zuidui_txt3".
		addExpnum.Url = UrlManager.ModuleAtlasPath ("Team", "zuidui_txt" + (TeamManager.GetInstance ().GetaddexpbyMemVo () + 1));
		TeamUIAtlasImage = new List<UIAtlasImage> ();
		// Slot icons are spaced 20 units apart from x=32. The first mems.Count of them are then
		// marked as occupied.
		for (int i = 0; i < TeamManager.maxcount; i++) {
			UIAtlasImage teamimg = UICreate.createUIAtlasImage (base.gameObject, UrlManager.ModuleAtlasPath ("Team", "icon_zudui2"), 32 + 20 * i, -490, 18, 31);
			teamimg.setDepth (3);
			TeamUIAtlasImage.Add (teamimg);
		}
		for (int i = 0; i < TeamManager.GetInstance ().MyTeamMes.mems.Count; i++) {
			TeamUIAtlasImage [i].Url = UrlManager.ModuleAtlasPath ("Team", "icon_zudui1");
		}
		// If a chat cooldown is already running in TeamManager, the button starts disabled and the
		// countdown display resumes.
		if (TeamManager.GetInstance ().cdcount > 0) {
			WordtalkBtn.showDisableState ();
			this.CancelInvoke ("Setbtncdstate");
			this.InvokeRepeating ("Setbtncdstate", 0f, 1f);
		}
	}
	//邀请好友跳动工具栏
	private void InitInvitationUI(){
		InvitationUI = new GameObject ();
		InvitationUI.name = "InvitationUI";
		InvitationUI.transform.parent = this.gameObject.transform;
		InvitationUI.transform.localPosition = Vector3.zero;
		InvitationUI.transform.localScale = Vector3.one;
		GameObject gol;
		gol=InvitationUI;
		// Full-screen translucent backdrop at depth 0. Clicking it calls InvitationOnClick, which
		// toggles the popup closed.
		UISprite guanbibtn = UICreate.createUISprite (InvitationUI, "board10", 478, -385, InvitationOnClick);
		guanbibtn.SetDimensions (1500, 1500);
		guanbibtn.depth = 0;
		guanbibtn.alpha = 0.6f;
		UISprite bgkuang = UICreate.createUISprite (InvitationUI, "board5_2",-55, -400);
		bgkuang.SetDimensions (150, 234);
		bgkuang.depth = Md + 3;
		Button FriendBtn=UICreate.createButton(InvitationUI, LanUtil.getValue(281097), -55, -338, 130, 55,28);
		FriendBtn.setDepth(Md+4);
		FriendBtn.name="FRInvitationBtn";
		FriendBtn.styleName="ButtonOrange";
		FriendBtn.onClick=onClickHandler;


		Button FactionBtn=UICreate.createButton(InvitationUI, LanUtil.getValue(281098), -55, -404, 130, 55,28);
		FactionBtn.setDepth(Md+4);
		FactionBtn.name="FAInvitationBtn";
		FactionBtn.styleName="ButtonOrange";
		FactionBtn.onClick=onClickHandler;
	
		Button NearBtn=UICreate.createButton(InvitationUI, LanUtil.getValue(281099), -55, -472, 130, 55,28);
		NearBtn.FontSize = 20;
		NearBtn.name="NEInvitationBtn";
		NearBtn.styleName="ButtonOrange";
		NearBtn.onClick=onClickHandler;
		NearBtn.setDepth(Md+4);

		InvitationUI.SetActive (isshowInvitationUI);
	}

	/// <summary>
	/// Removes the matching countdown if one was created. It is called when matching is cancelled.
	/// </summary>
	public void destoryTime(){
		if (sprTime != null) {
			UnityEngine.Object.Destroy (sprTime.gameObject);
		}
	}

	/// <summary>
	/// Time-up callback passed to UISpriteCountNew.show. It destroys the countdown object when time
	/// runs out.
	/// </summary>
	void TOCloseClick(){
		UnityEngine.Object.Destroy (sprTime.gameObject);
	}

	/// <summary>
	/// 倒计时
	/// </summary>
	public void setSprTime(bool isactive=false,int time=0,int time1=5){
		sprTime=UICreate.create<UISpriteCountNew>(base.gameObject,0,0,0);
		sprTime.transform.localPosition = new Vector3 (542, -350);
		sprTime.transform.parent = this.gameObject.gameObject.transform;
		//创建背景
		Image icon = UICreate.createImage (sprTime.gameObject, UrlManager.GetImagesPath ("bg/kj2.png"), 0, 0, 80, 80);
		icon.setEnable (true);
		icon.setGray (false);
		icon.setDepth (14);
		UISprite uStimu_s1 = UICreate.createUISprite (sprTime.gameObject, "Txt_yuguppsj", 0, -72, null, MyUISettings.number);
		UISprite uStimu_s2 = UICreate.createUISprite (sprTime.gameObject, "Txt_zhandousz5", 80, -72, null, MyUISettings.number);
		sprTime.show (time,time1, "Renwu_a", new UISpriteCountNew.TimesUpCallBack (TOCloseClick),true);

	}

	/**
	 * 当创建队伍后，按钮点击后跳动显示自动长队工具栏
	 * */
	private void InvitationOnClick(GameObject go){
		// Shared toggle for InvitationBtn and the backdrop, so one handler both opens and closes
		// the popup.
		this.isshowInvitationUI  = !this.isshowInvitationUI ;
		InvitationUI.SetActive (isshowInvitationUI);
	}

	/// <summary>
	/// Forces the popup closed. The null check allows a call before InitInvitationUI has built it.
	/// </summary>
	public void setInvitationUIhide(){
		isshowInvitationUI=false;
		if (InvitationUI != null) {
			InvitationUI.SetActive (isshowInvitationUI);
		}
	}



	/// <summary>
	/// Dispatch is by GameObject name, so branches follow the current names of MatchingBtn and
	/// IntoBtn. Most actions are leader-only; otherwise a localized float text explains why.
	/// </summary>
	void onClickHandler(GameObject go ){
		if (go.name.Equals ("MatchingBtn")) {
			if(TeamManager.GetInstance().Myisleader()){
				AppFacade.getInstance ().SendNotification ("SteamCreateMatching", -1);
			}else{
				FloatTextControl.addCenterMulti(LanUtil.getValue(281100));
			}
		} else if (go.name.Equals ("IntoBtn")) {
			if(TeamManager.GetInstance().Myisleader()){
				// Integer division drops the last three digits of kind. For example,
				// 3015042/1000*1000 gives 3015000, and that id is then remapped to 3007000.
				int copyid=TeamManager.GetInstance().MyTeamMes.kind/1000*1000;
				if(copyid==3015000){
					copyid=3007000;
				}
				// A solo leader cannot enter when the daily task record reports nothing remaining
				// for that copy id. A message is shown and no request is sent.
				if(TeamManager.GetInstance().MyTeamMes.mems.Count==1&&!TaskDailyManager.GetInstance().GetRemainingstatebyid(copyid.ToString())){
					FloatTextControl.addCenterMulti(LanUtil.getValue(104158));
					return;
				}
				AppFacade.getInstance ().SendNotification ("SrequestEnterCopy", TeamManager.GetInstance().MyTeamMes.kind);
			}else{
				FloatTextControl.addCenterMulti(LanUtil.getValue(281101));
			}

		} else if (go.name.Equals ("ApplylistBtn")) {
			if(TeamManager.GetInstance().Myisleader()){
				AppFacade.getInstance ().SendNotification ("Sgetasklist");
				tipsIcon.gameObject.SetActive(false);
			}else{
				FloatTextControl.addCenterMulti(LanUtil.getValue(281102));
			}

		} else if (go.name.Equals ("InvitationBtn")) {
			if(TeamManager.GetInstance().MyTeamMes.mems.Count<TeamManager.maxcount){
				AppFacade.getInstance ().SendNotification ("sgetnearhuman");
			}else{
				FloatTextControl.addCenterMulti(LanUtil.getValue(281103));
			}
		} else if (go.name.Equals ("SetconditionBtn")) {
			if(TeamManager.GetInstance().Myisleader()){
				AppFacade.getInstance ().SendNotification ("menuOpen", new ModuleParam ("TeamtargetPanel", 0, 0,null,null));
			}else{
				FloatTextControl.addCenterMulti(LanUtil.getValue(281104));
			}
		} else if (go.name.Equals ("CancelMatching")) {
			if(TeamManager.GetInstance().Myisleader()){
				AppFacade.getInstance ().SendNotification ("SteamDeleteMatching");
				destoryTime();
			}else{
				FloatTextControl.addCenterMulti(LanUtil.getValue(281105));
			}
		} else if (go.name.Equals ("WordtalkBtn")) {
			// btncd is checked first so a second click during the cooldown sends nothing.
			if(btncd)return;
			btncd=true;
			string lankcontent = "";
			Dictionary<string,string> dict=new Dictionary<string, string>();
			dict.Add("lankmes",TeamManager.GetInstance ().GetMyTeamid());
			dict.Add("lanktype",10.ToString());
			string cont="";
			// Message is "nickname:" plus the team name, localized text, the min and max level
			// labels joined by "-", and more localized text.
			cont=PlayerData.getInstance().data.nickname + ":" +TeamManager.GetInstance().GetName(TeamManager.GetInstance().MyTeamMes.kind.ToString()) + LanUtil.getValue (310776) + ChangeoccManager.GetInstance ().GetLevellabbylv (TeamManager.GetInstance().MyTeamMes.minLevel) + "-" + ChangeoccManager.GetInstance ().GetLevellabbylv (TeamManager.GetInstance().MyTeamMes.maxLevel) + LanUtil.getValue (310777);
			dict.Add("mtext",LanUtil.getValue(310778));
			// The text carries a " {0}" placeholder. The dictionary is serialized to JSON, wrapped
			// in brackets, and sent as a chat content of type 5.
			dict.Add("text", cont+" {0}");
			string jsonstr=MiniJSON.Json.Serialize(dict);
			AppFacade.getInstance().SendNotification ("sToTeamChatContent",new msg.ChatContent(){type=5,content="["+jsonstr+"]"});
			WordtalkBtn.showDisableState ();
			TeamManager.GetInstance ().TodoCd ();
			this.CancelInvoke ("Setbtncdstate");
			this.InvokeRepeating ("Setbtncdstate", 0f, 1f);
		} else if (go.name.Equals ("FRInvitationBtn")) {
			if(FriendsManager.GetInstance ().friendList.Count>0){
				if(TeamManager.GetInstance().MyTeamMes.mems.Count<TeamManager.maxcount){
					// Invitation is set to 1, 2 or 3 (friend, faction or nearby button) before the
					// request is sent, and only when the team is below maxcount.
					TeamManager.GetInstance ().Invitation = 1;
					AppFacade.getInstance ().SendNotification ("rgetnearhuman");
				}else{
					FloatTextControl.addCenterMulti(LanUtil.getValue(281108));
				}
			}else{
				FloatTextControl.addCenterMulti(LanUtil.getValue(281109));
			}
		} else if (go.name.Equals ("FAInvitationBtn")) {
			if(FactionManager.GetInstance ().Isinfaction()){
				if(TeamManager.GetInstance().MyTeamMes.mems.Count<TeamManager.maxcount){
					TeamManager.GetInstance ().Invitation = 2;
					AppFacade.getInstance ().SendNotification ("Sfactionteamasklisk");
				}else{
					FloatTextControl.addCenterMulti(LanUtil.getValue(281110));
				}
			}else{
				FloatTextControl.addCenterMulti(LanUtil.getValue(281111));
			}
		} else if (go.name.Equals ("NEInvitationBtn")) {
			if(TeamManager.GetInstance().MyTeamMes.mems.Count<TeamManager.maxcount){
				TeamManager.GetInstance ().Invitation = 3;
				AppFacade.getInstance ().SendNotification ("sgetnearhuman");
			}else{
				FloatTextControl.addCenterMulti(LanUtil.getValue(281112));
			}
		} else if (go.name.Equals ("remindbtn")) {
			// Starts the manager's reminder cooldown, begins polling it, then asks to notify the
			// leader.
			TeamManager.GetInstance ().TodoRemingCd ();
			this.CancelInvoke ("Setremingbtncdstate");
			this.InvokeRepeating ("Setremingbtncdstate", 0f, 1f);
			//提示队长倒计时。
			AppFacade.getInstance ().SendNotification ("SremindLeader",0);
		}
	}

	/// <summary>
	/// Polled every second. While TeamManager.cdcount is above zero it shows the number. At zero it
	/// restores the button, clears btncd and cancels its own repeat.
	/// </summary>
	public void Setbtncdstate(){
		cdcount = TeamManager.GetInstance ().cdcount;
		if (cdcount > 0) {
			btncd = true;
			WordtalkBtn.setText (cdcount.ToString(),false);
		} else {
			btncd = false;
			WordtalkBtn.showNormalState ();
			WordtalkBtn.setText (LanUtil.getValue (281113),false);
			this.CancelInvoke ("Setbtncdstate");
		}
	}

	/// <summary>
	/// Same polling pattern for the reminder cooldown: greyed and disabled while Remingcount is
	/// above zero, then re-enabled and the repeat cancelled.
	/// </summary>
	public void Setremingbtncdstate(){
		int remindcd = TeamManager.GetInstance ().Remingcount;
		if (remindcd > 0) {
			IntoBtn.SetBtnGray (true);
			IntoBtn.enable = false;
			IntoBtn.setText (remindcd.ToString());
		} else {
			IntoBtn.SetBtnGray (false);
			IntoBtn.enable = true;
			IntoBtn.setText (LanUtil.getValue(LanUtil.getValue(281114)));
			this.CancelInvoke ("Setremingbtncdstate");
		}
	}

	public override void dispose ()
	{
		base.dispose ();
	}

	/// <summary>
	/// Unity destroy hook; routes to dispose so teardown also runs when the GameObject is
	/// destroyed.
	/// </summary>
	public void OnDestroy(){
		dispose ();
	}

	/// <summary>
	/// Repaints from TeamManager after team changes. The null checks allow a call before or without
	/// OnInitUI, and it returns right after the list update if conditionmes is missing.
	/// </summary>
	public void Updataroomshowdata(){
		List<object> list = new List<object> ();
		List<object> leaders=new List<object>();
		foreach (TeamMemVo item in TeamManager.GetInstance().MyTeamMes.mems) {
			TeamMemVo tme = item;
			if (tme.isLeader) {
				leaders.Add (tme);
			} else {
				list.Add (tme);
			}
		}
		list.InsertRange(0, leaders);
		if (TeamManager.GetInstance ().MyTeamMes.isMatching) {
			if (list.Count < TeamManager.maxcount) {
				int memberCount = list.Count;
				for (int i = 0; i < TeamManager.maxcount - memberCount; i++) {
					TeamMemVo tmpvo=new TeamMemVo();
					list.Add (tmpvo);
				}
			}
			if (MatchingBtn != null) {
				MatchingBtn.setText (LanUtil.getValue (281115));
				MatchingBtn.name="CancelMatching";
			}
		} else {
			if (MatchingBtn != null) {
				MatchingBtn.setText (LanUtil.getValue(281055));
				MatchingBtn.name="MatchingBtn";
			}
		}
		if(dragList!=null)dragList.setListData (list);
		if (conditionmes == null)
			return;
		if (TeamManager.GetInstance ().MyTeamMes.kind == 0 || TeamManager.GetInstance ().MyTeamMes.kind == 1) {
			IntoBtn.gameObject.SetActive (false);
		} else {
			if (!TeamManager.GetInstance ().Myisleader ()) {
				IntoBtn.setText (LanUtil.getValue (281117));
				IntoBtn.name = "remindbtn";
				if (TeamManager.GetInstance ().Remingcount > 0) {
					IntoBtn.enable = false;
					IntoBtn.SetBtnGray (true);
					this.CancelInvoke ("Setremingbtncdstate");
					this.InvokeRepeating ("Setremingbtncdstate", 0f, 1f);
				}
			} else {
				IntoBtn.enable = true;
				IntoBtn.SetBtnGray (false);
				this.CancelInvoke ("Setremingbtncdstate");
				IntoBtn.setText (LanUtil.getValue (281118));
				IntoBtn.name = "IntoBtn";
			}
			IntoBtn.gameObject.SetActive (true);
		}
		conditionmes.text=TeamManager.GetInstance().GetKindTxt(TeamManager.GetInstance().MyTeamMes.kind.ToString());
		// Every slot icon is reset to empty first, so slots freed by departed members do not stay
		// marked.
		for (int i = 0; i < TeamUIAtlasImage.Count; i++) {
			TeamUIAtlasImage [i].Url = UrlManager.ModuleAtlasPath ("Team", "icon_zudui2");
		}
		// Counts the leader plus each non-leader member whose entryId equals the leader's. For
		// example, a leader with two such members gives count 3 and loads "zuidui_txt4".
		int count = 1;
		int tmpi = 0;
		foreach (TeamMemVo item in TeamManager.GetInstance().MyTeamMes.mems) {
			TeamMemVo tme = item;
			TeamUIAtlasImage [tmpi].Url = UrlManager.ModuleAtlasPath ("Team", "icon_zudui1");
			tmpi++;
			if(tme.objId!=TeamManager.GetInstance().MyTeamMes.leaderId){
				if(tme.entryId==TeamManager.GetInstance().GetleaderMes().entryId){
					count +=1;
				}
			}
		}
		addExpnum.Url = UrlManager.ModuleAtlasPath ("Team", "zuidui_txt" + (count + 1));
	}

	/// <summary>
	/// 申请列表有新数据
	/// </summary>
	public void ShowtipsIcon(){
		tipsIcon.gameObject.SetActive (true);
	}

}
