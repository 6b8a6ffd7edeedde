/*
 * Bridges the team UI and the server as a PureMVC proxy. The constructor looks up three RPC
 * objects through rpc.ObjectMgr and attaches this class's handlers to them, so replies and server
 * pushes reach these methods only once an instance exists. Methods starting with S build a request
 * and send it. The matching response methods and the push handlers write results into the
 * TeamManager singleton, show float text, refresh MainTeamPanel when it is open and broadcast
 * AppFacade notifications. A few methods instead send proto or command objects directly over the
 * "default" connection.
 */
namespace AssemblyCSharp
{
	internal class TeamProxy : PureMVC.Patterns.Proxy
	{
		public static string NAME = "TeamProxy";

		private IConnection con;

		private idlrpc.RPCC2uTeam RPCC2uTeam = null;

		private idlrpc.RPCU2cTeam RPCU2cTeam = null;

		private idlrpc.RPCC2mScene RPCC2mScene = null;

		/// <summary>
		/// Kind passed to the last SmemberCreateMatching call; setMatchingState uses it as the
		/// matching id when no list cell is tracked.
		/// </summary>
		private int mymatchingkind = 0;

		/// <summary>
		/// Auto-accept value from the last SsetAutoAccept call, copied to MyTeamMes.autoAccept only
		/// when setAutoAcceptresponse reports code 0.
		/// </summary>
		private int misopen = 1;

		public TeamProxy() : base(TeamProxy.NAME)
		{
			this.con = ConnectionManager.getConnection("default");
			this.RPCC2uTeam = (rpc.ObjectMgr.getRegisterBy("C2uTeam") as idlrpc.RPCC2uTeam);
			this.RPCC2uTeam.createTeam_response = new idlrpc.RPCC2uTeam.createTeam_responseHandler(this.createTeamresponse);
			this.RPCC2uTeam.requestTeam_response = new idlrpc.RPCC2uTeam.requestTeam_responseHandler(this.requestTeamresponse);
			this.RPCC2uTeam.acceptRequest_response = new idlrpc.RPCC2uTeam.acceptRequest_responseHandler(this.acceptRequestresponse);
			this.RPCC2uTeam.exitTeam_response = new idlrpc.RPCC2uTeam.exitTeam_responseHandler(this.exitTeamresponse);
			this.RPCC2uTeam.kickTeam_response = new idlrpc.RPCC2uTeam.kickTeam_responseHandler(this.kickTeamresponse);
			this.RPCC2uTeam.getTeamInfoList_response = new idlrpc.RPCC2uTeam.getTeamInfoList_responseHandler(this.getTeamInfoListresponse);
			this.RPCC2uTeam.getAskList_response = new idlrpc.RPCC2uTeam.getAskList_responseHandler(this.getAskListresponse);
			this.RPCC2uTeam.askTeam_response = new idlrpc.RPCC2uTeam.askTeam_responseHandler(this.askTeamresponse);
			this.RPCC2uTeam.acceptAsk_response = new idlrpc.RPCC2uTeam.acceptAsk_responseHandler(this.acceptAskresponse);
			this.RPCC2uTeam.modifyLimit_response = new idlrpc.RPCC2uTeam.modifyLimit_responseHandler(this.modifyLimitresponse);
			this.RPCC2uTeam.modifyKind_response = new idlrpc.RPCC2uTeam.modifyKind_responseHandler(this.modifyKindresponse);
			this.RPCC2uTeam.teamCreateMatching_response = new idlrpc.RPCC2uTeam.teamCreateMatching_responseHandler(this.teamCreateMatchingresponse);
			this.RPCC2uTeam.getTeamInfo_response = new idlrpc.RPCC2uTeam.getTeamInfo_responseHandler(this.getTeamInforesponse);
			this.RPCC2uTeam.teamDeleteMatching_response = new idlrpc.RPCC2uTeam.teamDeleteMatching_responseHandler(this.teamDeleteMatchingresponse);
			this.RPCC2uTeam.memberModifyMatching_response = new idlrpc.RPCC2uTeam.memberModifyMatching_responseHandler(this.memberModifyMatchingresponse);
			this.RPCC2uTeam.memberDeleteMatching_response = new idlrpc.RPCC2uTeam.memberDeleteMatching_responseHandler(this.memberDeleteMatchingresponse);
			this.RPCC2uTeam.requestEnterCopy_response = new idlrpc.RPCC2uTeam.requestEnterCopy_responseHandler(this.requestEnterCopyresponse);
			this.RPCC2uTeam.setAutoAccept_response = new idlrpc.RPCC2uTeam.setAutoAccept_responseHandler(this.setAutoAcceptresponse);
			this.RPCC2uTeam.getFactionList_response = new idlrpc.RPCC2uTeam.getFactionList_responseHandler(this.getFactionListresponse);
			this.RPCC2uTeam.confirmPushCopy_response = new idlrpc.RPCC2uTeam.confirmPushCopy_responseHandler(this.confirmPushCopyresponse);
			// Handlers on this object receive server pushes rather than replies to a request; each
			// takes an rpc.Context first.
			this.RPCU2cTeam = (rpc.ObjectMgr.getRegisterBy("U2cTeam") as idlrpc.RPCU2cTeam);
			this.RPCU2cTeam.updateTeam = new idlrpc.RPCU2cTeam.updateTeamHandler(this.updateTeam);
			this.RPCU2cTeam.leaveTeam = new idlrpc.RPCU2cTeam.leaveTeamHandler(this.leaveTeam);
			this.RPCU2cTeam.sendRequest = new idlrpc.RPCU2cTeam.sendRequestHandler(this.sendRequest);
			this.RPCU2cTeam.sendAsk = new idlrpc.RPCU2cTeam.sendAskHandler(this.sendAsk);
			this.RPCU2cTeam.setMatchingState = new idlrpc.RPCU2cTeam.setMatchingStateHandler(this.setMatchingState);
			this.RPCU2cTeam.sendEnterCopy = new idlrpc.RPCU2cTeam.sendEnterCopyHandler(this.sendEnterCopy);
			this.RPCU2cTeam.refuseEnterCopy = new idlrpc.RPCU2cTeam.refuseEnterCopyHandler(this.refuseEnterCopy);
			this.RPCU2cTeam.sendRemind = new idlrpc.RPCU2cTeam.sendRemindHandler(this.sendRemind);
			this.RPCU2cTeam.pushCopy = new idlrpc.RPCU2cTeam.pushCopyHandler(this.pushCopy);
			this.RPCU2cTeam.sendPushCopyCode = new idlrpc.RPCU2cTeam.sendPushCopyCodeHandler(this.sendPushCopyCode);
			// Nearby-player replies come from the scene RPC object, not from the team one.
			this.RPCC2mScene = (rpc.ObjectMgr.getRegisterBy("C2mScene") as idlrpc.RPCC2mScene);
			this.RPCC2mScene.nearbyHuman_response = new idlrpc.RPCC2mScene.nearbyHuman_responseHandler(this.nearbyHumanresponse);
		}

		public void SnearbyHuman()
		{
			this.RPCC2mScene.nearbyHuman_async(10);
		}

		public void nearbyHumanresponse(msg.NearbyHumanArry Data)
		{
			FloatTextControl.addCenterMulti(LanUtil.getValue(281060));
			// Copies each PkShowHuman into a new List<object> that replaces friendList.nearList
			// wholesale, then announces it with rgetnearhuman.
			System.Collections.Generic.List<object> list = new System.Collections.Generic.List<object>();
			foreach (msg.PkShowHuman current in Data.human)
			{
				list.Add(current);
			}
			PlayerData.getInstance().data.friendList.nearList = list;
			AppFacade.getInstance().SendNotification("rgetnearhuman");
		}

		public void SgetMyFactionList()
		{
			this.RPCC2uTeam.getFactionList_async(10);
		}

		public void getFactionListresponse(msg.TeamAskList Data)
		{
			// Stores the reply without checking Data.code and raises the same rgetnearhuman
			// notification as nearbyHumanresponse.
			TeamManager.GetInstance().factionTeamAskList = Data;
			AppFacade.getInstance().SendNotification("rgetnearhuman");
		}

		public void SconfirmPushCopy()
		{
			this.RPCC2uTeam.confirmPushCopy_async(10);
		}

		public void confirmPushCopyresponse(msg.RetCode Data)
		{
			if (Data.code == 0)
			{
				FloatTextControl.addCenterMulti(LanUtil.getValue(310774));
			}
		}

		private void openfuben()
		{
			// Confirm callback of the alert raised by Checkfubencount; opens the GameCopy module
			// with the extra argument "jingyan".
			AppFacade.getInstance().SendNotification("menuOpen", new ModuleParam("GameCopy", 0, 0, null, "jingyan"));
		}

		public void ScreateTeam(int Kind)
		{
			// Kind 3015001 is gated by Checkfubencount; when that returns false, its alert is
			// shown and no request goes out.
			if (Kind == 3015001)
			{
				if (!this.Checkfubencount(3015001))
				{
					return;
				}
			}
			msg.TeamRequest teamRequest = new msg.TeamRequest();
			teamRequest.kind = Kind;
			this.RPCC2uTeam.createTeam_async(teamRequest, 10);
			// A Noteammax of -1 skips this step. Otherwise the stored level range is sent right
			// after createTeam, without waiting for its reply, and SetNoteamdata runs afterwards.
			if (TeamManager.GetInstance().Noteammax != -1)
			{
				msg.TeamLimit teamLimit = new msg.TeamLimit();
				teamLimit.maxLevel = TeamManager.GetInstance().Noteammax;
				teamLimit.minLevel = TeamManager.GetInstance().Noteammin;
				this.RPCC2uTeam.modifyLimit_async(teamLimit, 10);
				TeamManager.GetInstance().SetNoteamdata();
			}
		}

		public void createTeamresponse(msg.TeamList Data)
		{
			if (Data.code == 0)
			{
				FloatTextControl.addCenterMulti(LanUtil.getValue(281061));
				// Only success switches the UI to TeamroomPanel; a nonzero code shows nothing.
				AppFacade.getInstance().SendNotification("choiceshowpanel", "TeamroomPanel");
			}
		}

		public void SrequestTeam(string Teamid)
		{
			msg.TeamRequest teamRequest = new msg.TeamRequest();
			teamRequest.teamId = Teamid;
			this.RPCC2uTeam.requestTeam_async(teamRequest, 10);
		}

		public void requestTeamresponse(msg.RetCode Data)
		{
			if (Data.code == 0)
			{
				FloatTextControl.addCenterMulti(LanUtil.getValue(281062));
			}
		}

		public void SacceptRequest(string Id)
		{
			msg.ObjId objId = new msg.ObjId();
			// double.Parse throws FormatException for a non-numeric Id, so nothing is sent in that
			// case.
			objId.objId = double.Parse(Id);
			this.RPCC2uTeam.acceptRequest_async(objId, 10);
		}

		public void acceptRequestresponse(msg.RetCode Data)
		{
			if (Data.code == 0)
			{
				FloatTextControl.addCenterMulti(LanUtil.getValue(281063));
			}
		}

		public void SexitTeam()
		{
			this.RPCC2uTeam.exitTeam_async(10);
		}

		public void exitTeamresponse(msg.RetCode Data)
		{
			if (Data.code == 0)
			{
				FloatTextControl.addCenterMulti(LanUtil.getValue(281064));
				// The team is reset to an empty TeamVo before Updateshow and before the switch to
				// CreatTeamPanel.
				TeamManager.GetInstance().MyTeamMes = new TeamVo();
				if (MainTeamPanel._instance != null)
				{
					MainTeamPanel._instance.Updateshow();
				}
				AppFacade.getInstance().SendNotification("choiceshowpanel", "CreatTeamPanel");
			}
		}

		public void SkickTeam(string Id)
		{
			msg.ObjId objId = new msg.ObjId();
			objId.objId = double.Parse(Id);
			this.RPCC2uTeam.kickTeam_async(objId, 10);
		}

		public void kickTeamresponse(msg.RetCode Data)
		{
			if (Data.code == 0)
			{
				FloatTextControl.addCenterMulti(LanUtil.getValue(281065));
			}
		}

		public void SgetTeamInfoList(int Kind)
		{
			msg.TeamRequest teamRequest = new msg.TeamRequest();
			teamRequest.kind = Kind;
			this.RPCC2uTeam.getTeamInfoList_async(teamRequest, 10);
		}

		public void getTeamInfoListresponse(msg.TeamInfoList Data)
		{
			if (Data.code == 0)
			{
				// The reply is stored only on code 0; otherwise the previous TeamInfoList stays
				// and no rTeamInfo is sent.
				TeamManager.GetInstance().TeamInfoList = Data;
				AppFacade.getInstance().SendNotification("rTeamInfo");
			}
		}

		public void SgetAskList()
		{
			msg.TeamRequest teamRequest = new msg.TeamRequest();
			// Uses the current team's id. After exitTeam or leaveTeam, MyTeamMes is a new TeamVo
			// whose teamId is null.
			teamRequest.teamId = TeamManager.GetInstance().MyTeamMes.teamId;
			this.RPCC2uTeam.getAskList_async(teamRequest, 10);
		}

		public void getAskListresponse(msg.TeamAskList Data)
		{
			if (Data.code == 0)
			{
				TeamManager.GetInstance().TeamAskList = Data;
				TeamManager.GetInstance().opentype = 1;
				// opentype is set to 1 before ApplylistPanel is opened.
				AppFacade.getInstance().SendNotification("menuOpen", new ModuleParam("ApplylistPanel", 0, 0, null, null));
			}
		}

		public void SaskTeam(string Id)
		{
			msg.ObjId objId = new msg.ObjId();
			objId.objId = double.Parse(Id);
			this.RPCC2uTeam.askTeam_async(objId, 10);
		}

		public void askTeamresponse(msg.RetCode Data)
		{
			if (Data.code == 0)
			{
				FloatTextControl.addCenterMulti(LanUtil.getValue(281068));
			}
			else
			{
				// Failures show the text ErrorUtil maps from the code; the accept, matching and
				// delete replies below follow the same pattern.
				FloatTextControl.addCenterMulti(ErrorUtil.getValue(Data.code));
			}
		}

		public void SacceptAsk(string TeamId)
		{
			msg.TeamRequest teamRequest = new msg.TeamRequest();
			teamRequest.teamId = TeamId;
			this.RPCC2uTeam.acceptAsk_async(teamRequest, 10);
		}

		public void acceptAskresponse(msg.RetCode Data)
		{
			if (Data.code == 0)
			{
				FloatTextControl.addCenterMulti(LanUtil.getValue(281069));
			}
			else
			{
				FloatTextControl.addCenterMulti(ErrorUtil.getValue(Data.code));
			}
		}

		public void SrefusedAsk(string TeamId)
		{
			msg.TeamRequest teamRequest = new msg.TeamRequest();
			teamRequest.teamId = TeamId;
			// No reply handler for refusedAsk or refuseRequest is attached in the constructor, so
			// these two sends get no feedback here.
			this.RPCC2uTeam.refusedAsk_async(teamRequest, 10);
		}

		public void SrefuseRequest(string Id)
		{
			msg.ObjId objId = new msg.ObjId();
			objId.objId = double.Parse(Id);
			this.RPCC2uTeam.refuseRequest_async(objId, 10);
		}

		public void SmodifyLimit()
		{
			msg.TeamLimit teamLimit = new msg.TeamLimit();
			// Sends the range chosen in TeamManager; modifyLimitresponse ignores the result.
			teamLimit.maxLevel = TeamManager.GetInstance().Choicemaxlv;
			teamLimit.minLevel = TeamManager.GetInstance().Choiceminlv;
			this.RPCC2uTeam.modifyLimit_async(teamLimit, 10);
		}

		public void modifyLimitresponse(msg.RetCode Data)
		{
		}

		public void SmodifyKind()
		{
			msg.TeamRequest teamRequest = new msg.TeamRequest();
			// Choicekind is a string. int.Parse throws when it is null, which is the value
			// leaveTeam sets, or when it is not numeric.
			teamRequest.kind = int.Parse(TeamManager.GetInstance().Choicekind);
			teamRequest.teamId = TeamManager.GetInstance().MyTeamMes.teamId;
			this.RPCC2uTeam.modifyKind_async(teamRequest, 10);
		}

		public void modifyKindresponse(msg.RetCode Data)
		{
		}

		public void SteamCreateMatching(int mykind = -1)
		{
			msg.TeamRequest teamRequest = new msg.TeamRequest();
			// -1 means use the team's current kind; any other value overrides it. For example,
			// SteamCreateMatching(3015001) matches for 3015001 whatever MyTeamMes.kind is.
			if (mykind == -1)
			{
				teamRequest.kind = TeamManager.GetInstance().MyTeamMes.kind;
			}
			else
			{
				teamRequest.kind = mykind;
			}
			teamRequest.teamId = TeamManager.GetInstance().MyTeamMes.teamId;
			this.RPCC2uTeam.teamCreateMatching_async(teamRequest, 10);
		}

		public void teamCreateMatchingresponse(msg.RetCode Data)
		{
			if (Data.code == 0)
			{
				// rgettime is sent only when the team kind is neither 0 nor 1. For example, kind
				// 3015001 sends it and kind 1 does not.
				if (TeamManager.GetInstance().MyTeamMes.kind != 0)
				{
					if (TeamManager.GetInstance().MyTeamMes.kind != 1)
					{
						AppFacade.getInstance().SendNotification("rgettime");
					}
				}
				FloatTextControl.addCenterMulti(LanUtil.getValue(281072));
				// The flag is set before Updateshow and UPDTAE_TEAMDATA, so both run after the new
				// state is stored.
				TeamManager.GetInstance().isMatching = true;
				if (MainTeamPanel._instance != null)
				{
					MainTeamPanel._instance.Updateshow();
				}
				AppFacade.getInstance().SendNotification("UPDTAE_TEAMDATA");
			}
			else
			{
				FloatTextControl.addCenterMulti(ErrorUtil.getValue(Data.code));
			}
		}

		public void SteamDeleteMatching()
		{
			msg.TeamRequest teamRequest = new msg.TeamRequest();
			teamRequest.kind = TeamManager.GetInstance().MyTeamMes.kind;
			teamRequest.teamId = TeamManager.GetInstance().MyTeamMes.teamId;
			this.RPCC2uTeam.teamDeleteMatching_async(teamRequest, 10);
		}

		public void teamDeleteMatchingresponse(msg.RetCode Data)
		{
			if (Data.code == 0)
			{
				// Clears the team-level isMatching flag. The member-level PisMatching is changed
				// only by the member matching replies, setMatchingState and nowhere else in this
				// class.
				TeamManager.GetInstance().isMatching = false;
				if (MainTeamPanel._instance != null)
				{
					MainTeamPanel._instance.Updateshow();
				}
				AppFacade.getInstance().SendNotification("UPDTAE_TEAMDATA");
			}
			else
			{
				FloatTextControl.addCenterMulti(ErrorUtil.getValue(Data.code));
			}
		}

		public void SmemberCreateMatching(int Kind)
		{
			if (Kind == 3015001)
			{
				if (!this.Checkfubencount(3015001))
				{
					return;
				}
			}
			msg.TeamRequest teamRequest = new msg.TeamRequest();
			this.mymatchingkind = Kind;
			// The selected target cell becomes the matching cell. When none is selected, any
			// previous matching cell stays.
			if (TeamManager.GetInstance().curTeamlisttargetCell != null)
			{
				TeamManager.GetInstance().curTeamlistMatchingCell = TeamManager.GetInstance().curTeamlisttargetCell;
			}
			teamRequest.kind = Kind;
			this.RPCC2uTeam.memberCreateMatching_async(teamRequest, 10);
			TeamlisttargetCell curTeamlistMatchingCell = TeamManager.GetInstance().curTeamlistMatchingCell;
			if (curTeamlistMatchingCell != null)
			{
				// As with team matching, rgettime is skipped for cell index 0 and 1.
				if (curTeamlistMatchingCell.cellSeqIndex != 0)
				{
					if (curTeamlistMatchingCell.cellSeqIndex != 1)
					{
						AppFacade.getInstance().SendNotification("rgettime");
					}
				}
			}
			// This text appears as soon as the request is sent, whatever the server later answers.
			FloatTextControl.addCenterMulti(LanUtil.getValue(281074));
		}

		private bool Checkfubencount(int Kind = 3015001)
		{
			bool result = true;
			// Returns true unless GetRemainingstatebyid("3007000") reports false. In that case it
			// shows a cancellable alert whose confirm button runs openfuben, and every caller then
			// abandons its request.
			if (!TaskDailyManager.GetInstance().GetRemainingstatebyid("3007000"))
			{
				result = false;
				MyAlert.cancelEnable = true;
				MyAlert.getInstance().showWindow(LanUtil.getValue(281125), new MyAlert.ConfirmCallback(this.openfuben), "", null, 0, false, 24, 400, 250, 480, true);
			}
			return result;
		}

		public void SmemberModifyMatching()
		{
			msg.TeamRequest teamRequest = new msg.TeamRequest();
			// The target cell's name is parsed as the kind: a cell named "3015001" gives kind
			// 3015001. int.Parse throws on a non-numeric name.
			teamRequest.kind = int.Parse(TeamManager.GetInstance().curTeamlisttargetCell.name);
			if (teamRequest.kind == 3015001)
			{
				if (!this.Checkfubencount(3015001))
				{
					return;
				}
			}
			// The old cell's matching display is cancelled before the target replaces it; the new
			// cell is then marked and only afterwards is the request sent, so the UI changes
			// before the server answers.
			if (TeamManager.GetInstance().curTeamlistMatchingCell != null)
			{
				TeamManager.GetInstance().curTeamlistMatchingCell.CancelmatchingShow();
			}
			TeamManager.GetInstance().curTeamlistMatchingCell = TeamManager.GetInstance().curTeamlisttargetCell;
			if (TeamManager.GetInstance().curTeamlistMatchingCell != null)
			{
				TeamManager.GetInstance().curTeamlistMatchingCell.TodomatchingShow();
			}
			this.RPCC2uTeam.memberModifyMatching_async(teamRequest, 10);
		}

		public void memberModifyMatchingresponse(msg.RetCode Data)
		{
			if (Data.code == 0)
			{
				FloatTextControl.addCenterMulti(LanUtil.getValue(281076));
				TeamManager.GetInstance().PisMatching = true;
				if (MainTeamPanel._instance != null)
				{
					MainTeamPanel._instance.Updateshow();
				}
				AppFacade.getInstance().SendNotification("UPDTAE_TEAMDATA");
				if (TeamManager.GetInstance().curTeamlistMatchingCell != null)
				{
					// curTeamlistMatchingid changes only on success; SmemberDeleteMatching later
					// sends this id as the kind.
					TeamManager.GetInstance().curTeamlistMatchingid = int.Parse(TeamManager.GetInstance().curTeamlistMatchingCell.name);
				}
			}
			else
			{
				FloatTextControl.addCenterMulti(ErrorUtil.getValue(Data.code));
			}
		}

		public void SmemberDeleteMatching()
		{
			msg.TeamRequest teamRequest = new msg.TeamRequest();
			// Sends the stored matching id, which is -1 after a successful delete or after
			// setMatchingState turns matching off.
			teamRequest.kind = TeamManager.GetInstance().curTeamlistMatchingid;
			this.RPCC2uTeam.memberDeleteMatching_async(teamRequest, 10);
		}

		public void memberDeleteMatchingresponse(msg.RetCode Data)
		{
			if (Data.code == 0)
			{
				if (TeamManager.GetInstance().curTeamlistMatchingCell != null)
				{
					TeamManager.GetInstance().curTeamlistMatchingCell.CancelmatchingShow();
				}
				// All member-matching state is reset together: the cell is cleared, the id is set
				// to -1 and PisMatching to false.
				TeamManager.GetInstance().curTeamlistMatchingCell = null;
				TeamManager.GetInstance().curTeamlistMatchingid = -1;
				FloatTextControl.addCenterMulti(LanUtil.getValue(281025));
				TeamManager.GetInstance().PisMatching = false;
				if (MainTeamPanel._instance != null)
				{
					MainTeamPanel._instance.Updateshow();
				}
				AppFacade.getInstance().SendNotification("UPDTAE_TEAMDATA");
			}
			else
			{
				FloatTextControl.addCenterMulti(ErrorUtil.getValue(Data.code));
			}
		}

		public void SrequestEnterCopy(int Kind)
		{
			msg.TeamRequest teamRequest = new msg.TeamRequest();
			teamRequest.kind = Kind;
			teamRequest.teamId = TeamManager.GetInstance().MyTeamMes.teamId;
			this.RPCC2uTeam.requestEnterCopy_async(teamRequest, 10);
		}

		public void requestEnterCopyresponse(msg.RetCodeEx Data)
		{
			if (Data.code == 0)
			{
				// The success text appears only when the team has more than one member, so a solo
				// player gets no message.
				if (TeamManager.GetInstance().MyTeamMes.mems.Count > 1)
				{
					FloatTextControl.addCenterMulti(LanUtil.getValue(281079));
				}
			}
			else
			{
				// Failure text comes from the "team" config with the key formed from the code plus
				// ".MES". For example, code 12 looks up "12.MES", and {0} in that text is replaced
				// by Data.objName.
				FloatTextControl.addCenterMulti(string.Format(JsonUtil.getString(ConfigManager.getInstance().getMiniJson("team"), Data.code + ".MES"), Data.objName));
			}
		}

		public void SsetAutoAccept(int isopen)
		{
			msg.Int intMsg = new msg.Int();
			// Stored before sending, so the reply can commit the value that was requested.
			this.misopen = isopen;
			intMsg.val = isopen;
			this.RPCC2uTeam.setAutoAccept_async(intMsg, 10);
		}

		public void setAutoAcceptresponse(msg.RetCode Data)
		{
			if (Data.code == 0)
			{
				TeamManager.GetInstance().MyTeamMes.autoAccept = this.misopen;
			}
		}

		public void SremindLeader(int type)
		{
			msg.Int intMsg = new msg.Int();
			intMsg.val = type;
			this.RPCC2uTeam.remindLeader_async(intMsg, 10);
		}

		/// <summary>
		/// Server push; it only shows a float text.
		/// </summary>
		public void sendRemind(rpc.Context cont)
		{
			FloatTextControl.addCenterMulti(LanUtil.getValue(281080));
		}

		public void SacceptEnterCopy(int isenter)
		{
			msg.Int intMsg = new msg.Int();
			intMsg.val = isenter;
			this.RPCC2uTeam.acceptEnterCopy_async(intMsg, 10);
		}

		public void SgetTeamInfo()
		{
			this.RPCC2uTeam.getTeamInfo_async(10);
		}

		public void getTeamInforesponse(msg.TeamList Data)
		{
			if (Data.code == 0)
			{
				// Rebuilds the team from scratch rather than patching it. Members are mapped field
				// by field (level to lv, occ to career, fight to fighting), and isLeader is true
				// only for the member whose objId equals leaderId. updateTeam repeats this
				// mapping, so a new field has to be added in both places.
				TeamVo teamVo = new TeamVo();
				teamVo.teamId = Data.teamId;
				teamVo.kind = Data.kind;
				teamVo.leaderId = Data.leaderId;
				teamVo.minLevel = Data.minLevel;
				teamVo.maxLevel = Data.maxLevel;
				teamVo.expPer = Data.expPer;
				teamVo.isMatching = Data.isMatching;
				teamVo.copyList = Data.copyList;
				teamVo.autoAccept = Data.autoAccept;
				foreach (msg.TeamMember current in Data.memberList)
				{
					TeamMemVo teamMemVo = new TeamMemVo();
					teamMemVo.objId = current.objId;
					teamMemVo.name = current.name;
					teamMemVo.entryId = current.entryId;
					teamMemVo.lv = current.level;
					teamMemVo.state = current.state;
					teamMemVo.career = current.occ;
					teamMemVo.title = current.title;
					teamMemVo.fighting = current.fight;
					if (teamVo.leaderId == teamMemVo.objId)
					{
						teamMemVo.isLeader = true;
					}
					else
					{
						teamMemVo.isLeader = false;
					}
					teamVo.mems.Add(teamMemVo);
				}
				TeamManager.GetInstance().MyTeamMes = teamVo;
			}
		}

		public void updateTeam(rpc.Context cont, msg.TeamList Data)
		{
			// Any team update first cancels the player's own member matching when PisMatching is
			// set; that request is sent before the team is rebuilt.
			if (TeamManager.GetInstance().PisMatching)
			{
				this.SmemberDeleteMatching();
			}
			TeamVo teamVo = new TeamVo();
			teamVo.teamId = Data.teamId;
			teamVo.kind = Data.kind;
			teamVo.leaderId = Data.leaderId;
			teamVo.minLevel = Data.minLevel;
			teamVo.maxLevel = Data.maxLevel;
			teamVo.expPer = Data.expPer;
			teamVo.isMatching = Data.isMatching;
			teamVo.copyList = Data.copyList;
			teamVo.autoAccept = Data.autoAccept;
			foreach (msg.TeamMember current in Data.memberList)
			{
				TeamMemVo teamMemVo = new TeamMemVo();
				teamMemVo.objId = current.objId;
				teamMemVo.name = current.name;
				teamMemVo.entryId = current.entryId;
				teamMemVo.lv = current.level;
				teamMemVo.state = current.state;
				teamMemVo.career = current.occ;
				teamMemVo.title = current.title;
				teamMemVo.fighting = current.fight;
				if (teamVo.leaderId == teamMemVo.objId)
				{
					teamMemVo.isLeader = true;
				}
				else
				{
					teamMemVo.isLeader = false;
				}
				teamVo.mems.Add(teamMemVo);
			}
			TeamManager.GetInstance().MyTeamMes = teamVo;
			// If the team is matching and the roster has reached TeamManager.maxcount, only the
			// leader's client stops team matching, and for kinds other than 0 and 1 it immediately
			// asks to enter the copy. SteamDeleteMatching and SrequestEnterCopy read
			// MyTeamMes.teamId, which is why MyTeamMes is replaced before this check.
			if (Data.isMatching)
			{
				if (Data.memberList.Count >= TeamManager.maxcount)
				{
					if (TeamManager.GetInstance().Myisleader())
					{
						this.SteamDeleteMatching();
						if (Data.kind != 0)
						{
							if (Data.kind != 1)
							{
								this.SrequestEnterCopy(Data.kind);
							}
						}
					}
				}
			}
			if (MainTeamPanel._instance != null)
			{
				MainTeamPanel._instance.Updateshow();
			}
			AppFacade.getInstance().SendNotification("UPDTAE_TEAMDATA");
		}

		public void pushCopy(rpc.Context cont, msg.TeamPush Data)
		{
			// When isShowtip is false, the push is ignored and no tips panel is created.
			if (!TeamManager.GetInstance().isShowtip)
			{
				return;
			}
			OnceShowTipsPanel tipsPanel = OnceShowTipsPanel.GetObject();
			tipsPanel.SetUIData(Data.kind.ToString(), null);
		}

		public void sendPushCopyCode(rpc.Context cont, msg.RetCode Data)
		{
			FloatTextControl.addCenterMulti(ErrorUtil.getValue(Data.code));
		}

		public void leaveTeam(rpc.Context cont, msg.RetCode Data)
		{
			TeamManager.GetInstance().Choicekind = null;
			// Codes 1 and 2 pick different messages, and any other code shows none. In every case
			// the chosen kind is cleared, the team is reset to an empty TeamVo and CreatTeamPanel
			// is shown.
			if (Data.code == 1)
			{
				FloatTextControl.addCenterMulti(LanUtil.getValue(281081));
			}
			else
			{
				if (Data.code == 2)
				{
					FloatTextControl.addCenterMulti(LanUtil.getValue(281082));
				}
			}
			TeamManager.GetInstance().MyTeamMes = new TeamVo();
			if (MainTeamPanel._instance != null)
			{
				MainTeamPanel._instance.Updateshow();
			}
			AppFacade.getInstance().SendNotification("choiceshowpanel", "CreatTeamPanel");
		}

		public void sendRequest(rpc.Context cont, msg.TeamMember Data)
		{
			// The flag is set before Ugetasklist is raised.
			TeamManager.GetInstance().ishaveApply = true;
			AppFacade.getInstance().SendNotification("Ugetasklist");
		}

		public void sendAsk(rpc.Context cont, msg.TeamInfo Data)
		{
			// Stores the invitation under its teamId, then raises RaskTeam.
			TeamManager.GetInstance().invitaTeamlist[Data.teamId] = Data;
			AppFacade.getInstance().SendNotification("RaskTeam");
		}

		public void setMatchingState(rpc.Context cont, msg.TeamMatching Data)
		{
			// A nonzero state turns member matching off and clears the cell and id. State 0 turns
			// it on and takes the id from the tracked cell's name, or from mymatchingkind when no
			// cell is tracked. For example, after SmemberCreateMatching(3015001) with no selected
			// cell, the id becomes 3015001.
			if (Data.state != 0)
			{
				TeamManager.GetInstance().PisMatching = false;
				if (TeamManager.GetInstance().curTeamlistMatchingCell != null)
				{
					TeamManager.GetInstance().curTeamlistMatchingCell.CancelmatchingShow();
				}
				TeamManager.GetInstance().curTeamlistMatchingCell = null;
				TeamManager.GetInstance().curTeamlistMatchingid = -1;
			}
			else
			{
				TeamManager.GetInstance().PisMatching = true;
				if (TeamManager.GetInstance().curTeamlistMatchingCell != null)
				{
					TeamManager.GetInstance().curTeamlistMatchingid = int.Parse(TeamManager.GetInstance().curTeamlistMatchingCell.name);
					TeamManager.GetInstance().curTeamlistMatchingCell.TodomatchingShow();
				}
				else
				{
					TeamManager.GetInstance().curTeamlistMatchingid = this.mymatchingkind;
				}
			}
			if (MainTeamPanel._instance != null)
			{
				MainTeamPanel._instance.Updateshow();
			}
			AppFacade.getInstance().SendNotification("UPDTAE_TEAMDATA");
		}

		public void sendEnterCopy(rpc.Context cont, msg.TeamCopyList Data)
		{
			// copyList is stored first; then the confirm panel is opened if absent, or refreshed
			// in place.
			TeamManager.GetInstance().copyList = Data;
			if (TeamintoconfirmPanel.instance == null)
			{
				AppFacade.getInstance().SendNotification("menuOpen", new ModuleParam("TeamintoconfirmPanel", 0, 0, null, null));
			}
			else
			{
				TeamintoconfirmPanel.instance.Updatedata();
			}
		}

		public void refuseEnterCopy(rpc.Context cont, msg.ObjIdEx msg)
		{
			// Inside this method, msg names the parameter, not the msg namespace. ret 1 closes the
			// confirm panel; any other value removes objId from the stored acceptList and
			// refreshes the panel. Both paths then show a float text built from that member's
			// name.
			if (msg.ret == 1)
			{
				if (TeamintoconfirmPanel.instance != null)
				{
					TeamintoconfirmPanel.instance.destroy();
				}
			}
			else
			{
				TeamManager.GetInstance().copyList.acceptList.Remove(msg.objId);
				if (TeamintoconfirmPanel.instance != null)
				{
					TeamintoconfirmPanel.instance.Updatedata();
				}
			}
			FloatTextControl.addCenterMulti(LanUtil.getValue(TeamManager.GetInstance().GetMemVobyid(msg.objId).name + LanUtil.getValue(281083)));
		}

		public void sMiniMapOpen()
		{
			// Bypasses the RPC objects: a BaseCmd with a fixed command id goes straight out over
			// the default connection.
			BaseCmd baseCmd = new BaseCmd(10400008);
			this.con.sendMsg<BaseCmd>(baseCmd);
		}

		public void sMiniMapClose()
		{
			BaseCmd baseCmd = new BaseCmd(10400009);
			this.con.sendMsg<BaseCmd>(baseCmd);
		}

		public void sChangeToLeager(long id)
		{
			// These proto senders carry a role id and expect no reply in this class.
			Proto.Proto10100303 proto = new Proto.Proto10100303();
			proto.role_id = id;
			this.con.sendMsg<Proto.Proto10100303>(proto);
		}

		public void sTeamOut(long id)
		{
			Proto.Proto10100304 proto = new Proto.Proto10100304();
			proto.role_id = id;
			this.con.sendMsg<Proto.Proto10100304>(proto);
		}

		public void sJoinTeam(long id)
		{
			Proto.Proto10100307 proto = new Proto.Proto10100307();
			proto.role_id = id;
			this.con.sendMsg<Proto.Proto10100307>(proto);
		}

		public void sApplyIn(string id)
		{
			// When id equals the player's own roleId, nothing is sent. long.Parse throws on a
			// non-numeric id before anything is sent.
			if (RolePlayer.getInstance().data.roleId == long.Parse(id))
			{
				return;
			}
			Proto.Proto10100406 proto = new Proto.Proto10100406();
			proto.leader_id = long.Parse(id);
			this.con.sendMsg<Proto.Proto10100406>(proto);
		}

		public void sInviteTeam(System.Collections.Hashtable data)
		{
			Proto.Proto10100309 proto = new Proto.Proto10100309();
			// Expects an entry shaped like those TeamUtil.addToTeam puts in iconList. "type" is
			// read through ToString and int.Parse, and "id" is unboxed with (long), which succeeds
			// because addToTeam stores it as a long.
			proto.respone_type = int.Parse(data["type"].ToString());
			proto.role_id.Add((long)data["id"]);
			this.con.sendMsg<Proto.Proto10100309>(proto);
		}
	}
}
