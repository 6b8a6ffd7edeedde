/*
 * Binds the faction screens to the server's faction RPC service. The constructor looks up a
 * request object and a push object in rpc.ObjectMgr and assigns a handler for each reply and
 * server push. Each S-prefixed or get/assign method sends one async request, and its reply arrives
 * in the matching handler. The handlers write into the FactionManager singleton, toggle
 * RedPointManager flags, refresh any open panel and post AppFacade notifications. Several handlers
 * send further requests, so one user action can chain into list, info and member refreshes.
 */
using System.Collections.Generic;
using AssemblyCSharp;
using idlrpc;
using msg;
using rpc;
using UnityEngine;

namespace AssemblyCSharp
{
	/// <summary>
	/// A PureMVC proxy registered under NAME. It holds no faction data itself: every result is
	/// stored in FactionManager or FactionBattleMgr.
	/// </summary>
	internal class FactionProxy : PureMVC.Patterns.Proxy
	{
		/// <summary>
		/// The key passed to the base Proxy constructor. It is the name other code uses to look
		/// this proxy up.
		/// </summary>
		public static string NAME = "FactionProxy";

		private IConnection con = null;

		/// <summary>
		/// The client-to-server object. Every outgoing request goes through its *_async methods,
		/// and its *_response delegates carry the replies back to this class.
		/// </summary>
		private RPCC2UFaction RPCC2UFaction = null;

		/// <summary>
		/// The server-to-client object. Its delegates fire on unsolicited pushes, which carry an
		/// rpc.Context in addition to the message.
		/// </summary>
		private RPCU2CFaction RPCU2CFaction = null;

		public FactionProxy() : base(FactionProxy.NAME)
		{
			this.con = ConnectionManager.getConnection("default");

			// The registered object must really be an RPCC2UFaction. If it is not, `as` yields
			// null and the first delegate assignment below throws NullReferenceException.
			this.RPCC2UFaction = (rpc.ObjectMgr.getRegisterBy("C2UFaction") as RPCC2UFaction);
		
			// These are plain assignments, not +=, so each one replaces whatever handler the
			// shared RPC object held before. Only the most recently constructed proxy receives
			// replies.
			this.RPCC2UFaction.getSelfFaction_response = new RPCC2UFaction.getSelfFaction_responseHandler(this.getSelfFactionresponse);

			this.RPCC2UFaction.getFactionList_response = new RPCC2UFaction.getFactionList_responseHandler(this.getFactionListresponse);

			this.RPCC2UFaction.getFactionInfo_response = new RPCC2UFaction.getFactionInfo_responseHandler(this.getFactionInforesponse);

			this.RPCC2UFaction.getFactionInfoEx_response = new RPCC2UFaction.getFactionInfoEx_responseHandler(this.getFactionInfoExresponse);

			this.RPCC2UFaction.createFaction_response = new RPCC2UFaction.createFaction_responseHandler(this.createFactionresponse);

			this.RPCC2UFaction.requestFaction_response = new RPCC2UFaction.requestFaction_responseHandler(this.requestFactionresponse);

			this.RPCC2UFaction.getRequestList_response = new RPCC2UFaction.getRequestList_responseHandler(this.getRequestListresponse);

			this.RPCC2UFaction.exitFaction_response = new RPCC2UFaction.exitFaction_responseHandler(this.exitFactionresponse);

			this.RPCC2UFaction.deleteMember_response = new RPCC2UFaction.deleteMember_responseHandler(this.deleteMemberresponse);

			this.RPCC2UFaction.requestAllFaction_response = new RPCC2UFaction.requestAllFaction_responseHandler(this.requestAllFactionresponse);

			this.RPCC2UFaction.setPosition_response = new RPCC2UFaction.setPosition_responseHandler(this.setPositionresponse);

			this.RPCC2UFaction.changeLeader_response = new RPCC2UFaction.changeLeader_responseHandler(this.changeLeaderresponse);

			this.RPCC2UFaction.setNotice_response = new RPCC2UFaction.setNotice_responseHandler(this.setNoticeresponse);

			this.RPCC2UFaction.getSkillList_response = new RPCC2UFaction.getSkillList_responseHandler(this.getSkillListresponse);

			this.RPCC2UFaction.upgradeSkill_response = new RPCC2UFaction.upgradeSkill_responseHandler(this.upgradeSkillresponse);

			this.RPCC2UFaction.getFactionBag_response = new RPCC2UFaction.getFactionBag_responseHandler(this.getFactionBagresponse);

			this.RPCC2UFaction.getBagLog_response = new RPCC2UFaction.getBagLog_responseHandler(this.getBagLogresponse);

			this.RPCC2UFaction.donateEquip_response = new RPCC2UFaction.donateEquip_responseHandler(this.donateEquipresponse);

			this.RPCC2UFaction.tradeEquip_response = new RPCC2UFaction.tradeEquip_responseHandler(this.tradeEquipresponse);

			this.RPCC2UFaction.deleteEquip_response = new RPCC2UFaction.deleteEquip_responseHandler(this.deleteEquipresponse);

			this.RPCC2UFaction.upgradeFaction_response = new RPCC2UFaction.upgradeFaction_responseHandler(this.upgradeFactionresponse);

			this.RPCC2UFaction.getWages_response = new RPCC2UFaction.getWages_responseHandler(this.getWagesresponse);

			this.RPCC2UFaction.setAutoAccept_response = new RPCC2UFaction.setAutoAccept_responseHandler(this.setAutoAcceptresponse);

			// faction battle rpcs
			this.RPCC2UFaction.getFactionAgainst_response = new RPCC2UFaction.getFactionAgainst_responseHandler(this.onFactionAgainstResp);
			this.RPCC2UFaction.getKingTempleInfo_response = new RPCC2UFaction.getKingTempleInfo_responseHandler(this.onBattleMainInfoResp);
			this.RPCC2UFaction.assignWinStreakReward_response = new RPCC2UFaction.assignWinStreakReward_responseHandler(this.onStreakRewardAssign);
			this.RPCC2UFaction.getSalary_response = new RPCC2UFaction.getSalary_responseHandler(this.rBattleDaily);
			this.RPCC2UFaction.inviteJoinFaction_response = new RPCC2UFaction.inviteJoinFaction_responseHandler(this.rinviteJoinFaction);
			this.RPCC2UFaction.confirmAddFaction_response = new RPCC2UFaction.confirmAddFaction_responseHandler(this.rconfirmAddFaction);
			// The same lookup and cast rule applies to the push object.
			this.RPCU2CFaction = (rpc.ObjectMgr.getRegisterBy("U2CFaction") as RPCU2CFaction);

			this.RPCU2CFaction.sendRequest = new RPCU2CFaction.sendRequestHandler(this.sendRequest);

			this.RPCU2CFaction.leaveFaction = new RPCU2CFaction.leaveFactionHandler(this.leaveFaction);

			this.RPCU2CFaction.updateMember = new RPCU2CFaction.updateMemberHandler(this.updateMember);

			this.RPCU2CFaction.updateFactionBag = new RPCU2CFaction.updateFactionBagHandler(this.updateFactionBag);

			// faction battle rpcs
			this.RPCU2CFaction.notifyKingTemple = new RPCU2CFaction.notifyKingTempleHandler(this.onBattlePopUp);
			this.RPCU2CFaction.notifyJoinBattle = new RPCU2CFaction.notifyJoinBattleHandler(this.onBattleJoinNotice);
			this.RPCU2CFaction.updateKingTempleInfo = new RPCU2CFaction.updateKingTempleInfoHandler(this.onBattleMainInfoUpdate);
			this.RPCU2CFaction.updateFactionAgainst = new RPCU2CFaction.updateFactionAgainstHandler(this.onFactionAgainstUpdate);
			this.RPCU2CFaction.updateAgainstRedPoint = new RPCU2CFaction.updateAgainstRedPointHandler(this.onUpdateFactionBattleRedPoint);
			this.RPCU2CFaction.sendInviteJoinFaction=new  RPCU2CFaction.sendInviteJoinFactionHandler(this.onsendInviteJoinFaction);
		}
		/// <summary>
		/// Sends an invite. The server's answer lands in rinviteJoinFaction.
		/// </summary>
		public void setInviteJoinFaction(FactionInvite fac)
		{
			RPCC2UFaction.inviteJoinFaction_async(fac, 10);
		}
		//邀请进入帮派
		public void setconfirmAddFaction(int fac)
		{
			// Wraps the answer in msg.Int. The invite dialog sends 1 from its confirm callback and
			// 0 from its cancel callback.
			msg.Int val = new msg.Int ();

			val.val = fac;

			RPCC2UFaction.confirmAddFaction_async(val,10);
		}
		//收到邀请入帮消息后回调
		private void onsendInviteJoinFaction(Context cont, FactionInvite msg)
		{
			// A null push is ignored. Otherwise msg.name and msg.fName fill placeholders {0} and
			// {1} of text 109469, and the first callback accepts through setconfirmAddFaction(1)
			// while the second declines with 0.
			if(msg!=null)
			{
				MyAlert.cancelEnable=true;
				MyAlert.getInstance().showWindow(string.Format(LanUtil.getValue(109469),msg.name,msg.fName),() =>
				                                 {
					
					setconfirmAddFaction(1);
					

				},LanUtil.getValue(109470),()=>{
					
					setconfirmAddFaction(0);

				},0,false,24,450,250,480,true);
			}
			
		}
		//邀请进入帮派响应
		private void rconfirmAddFaction(RetCode msg)
		{
		
		}
		////邀请进入帮派响应
		private void rinviteJoinFaction(RetCode msg)
		{

			// A code of 0 shows success text 109472. Any other code is shown through ErrorUtil.
			if(msg.code!=0)
			{
				FloatTextControl.addCenterMulti(ErrorUtil.getValue(msg.code));
			}else FloatTextControl.addCenterMulti(LanUtil.getValue(109472));
		}
		public void SgetSelfFaction()
		{
			RPCC2UFaction.getSelfFaction_async(10);
		}
		//我的帮会信息（我的帮会信息，库存，贡献相关）
		public void getSelfFactionresponse(msg.FactionMemberEx Data)
		{
			if(Data.code == 0)
			{	
				FactionManager.GetInstance().MFactionMember = Data.mem;
				FactionManager.GetInstance()._FactionMemberEx = Data;
				if(Data.wages)
				{
					RedPointManager.GetInstance().SetState(22, true);	
				}else{
					RedPointManager.GetInstance().SetState(22, false);
				}
				FactionManager.GetInstance().checkbagred (Data.bagScore);
			}else
			{
				if(FactionManager.GetInstance().iswindowcreate)
				{
					FloatTextControl.addCenterMulti(ErrorUtil.getValue(Data.code));
				}
			}
		}

		public void SgetFactionList()
		{
			RPCC2UFaction.getFactionList_async(10);
		}
		//帮会列表
		public void getFactionListresponse(msg.FactionIntroduceList Data)
		{
			FactionManager.GetInstance()._FactionIntroduceList = Data;
			if(FactionManager.GetInstance().NowFactionlistCell!=null)
			{
				FactionManager.GetInstance().NowFactionlistCell.resetSelecte(false);
				FactionManager.GetInstance().NowFactionlistCell = null;
			}
			AppFacade.getInstance().SendNotification ("rFactionList");
			// Red point 147 can be switched on at most once per proxy. The first reply in which
			// the feature is open, the list is non-empty and the player belongs to no faction sets
			// it and clears isshowlistred. Until that happens, each reply turns it off. Once
			// cleared, later replies leave 147 alone, and getFactionInforesponse turns it off on
			// success.
			if(isshowlistred)
			{
				if(FunctionManager.GetInstance().IsOpenedFunction("Xianmeng")&&Data.introduceList.Count>0&&!FactionManager.GetInstance().Isinfaction())
				{
					isshowlistred=false;
					RedPointManager.GetInstance().SetState(147,true);
				}else
				{
					RedPointManager.GetInstance().SetState(147,false);
				}
			}
		}
		/// <summary>
		/// Gates the one-time red point 147 in getFactionListresponse. It starts true and is never
		/// set back.
		/// </summary>
		private bool isshowlistred=true;
		public void SgetFactionInfo()
		{
			RPCC2UFaction.getFactionInfo_async(10);
		}
		//我的帮会信息
		public void getFactionInforesponse(msg.FactionInfo Data)
		{
			if(Data.code == 0)
			{	
				FactionManager.GetInstance().MFactionInfo = Data;
				AppFacade.getInstance().SendNotification ("rMyFactionInfo");
				if(FactionUpLevelPanel._FactionUpLevelPanel!=null)
				{
					FactionUpLevelPanel._FactionUpLevelPanel.updateshowdata();
				}
				RedPointManager.GetInstance().SetState(147,false);
			}else
			{
				if(FactionManager.GetInstance().iswindowcreate)
				{
					FloatTextControl.addCenterMulti(ErrorUtil.getValue(Data.code));
				}
				if(FunctionManager.GetInstance().IsOpenedFunction("Xianmeng"))
				{
					AppFacade.getInstance().SendNotification ("sFactionList");
				}
			}
		}

		public void SgetFactionInfoEX()
		{
			RPCC2UFaction.getFactionInfoEx_async(10);
		}

		//我的帮会信息
		public void getFactionInfoExresponse(msg.FactionInfo Data)
		{
			if(Data.code == 0)
			{	
				FactionManager.GetInstance().MFactionInfo.shouliang = Data.shouliang;
				FactionManager.GetInstance().MFactionInfo.exp = Data.exp;
				AppFacade.getInstance().SendNotification ("rMyFactionInfo");
				if(FactionUpLevelPanel._FactionUpLevelPanel!=null)
				{
					FactionUpLevelPanel._FactionUpLevelPanel.updateshowdata();
				}
			}
		}

		//创建 (自动加入)
		public void ScreateFaction(string Name)
		{
			msg.MyString val = new msg.MyString();
			val.val =  FilterText.GetInstance().GetFilterStr(Name, 0);
			RPCC2UFaction.createFaction_async(val,10);
		}

		/// <summary>
		/// Creating a faction joins it automatically, so success refreshes the list, the faction
		/// info and the member record, then posts "rChioceview" with 0. A failure is silently
		/// ignored.
		/// </summary>
		public void createFactionresponse(msg.RetCode Data)
		{
			if(Data.code == 0)
			{	
				AppFacade.getInstance().SendNotification ("sFactionList");
				SgetFactionInfo();
				SgetSelfFaction();
				AppFacade.getInstance().SendNotification ("rChioceview",0);
			}
		}

		public void SrequestFaction(string factionId)
		{
			msg.MyString val = new msg.MyString();
			val.val = factionId;
			RPCC2UFaction.requestFaction_async(val,10);
		}

		/// <summary>
		/// Success shows text 108184, posts "rChioceview" and refetches faction info. Failures
		/// produce no message here.
		/// </summary>
		public void requestFactionresponse(msg.RetCode Data)
		{
			if(Data.code == 0)
			{	
				FloatTextControl.addCenterMulti(LanUtil.getValue(108184));
				AppFacade.getInstance().SendNotification ("rChioceview",0);
				SgetFactionInfo();
			}
		}

		public void SrequestAllFaction()
		{
			RPCC2UFaction.requestAllFaction_async(10);
		}
		
		/// <summary>
		/// Unlike requestFactionresponse, a failure here is shown to the player through ErrorUtil.
		/// </summary>
		public void requestAllFactionresponse(msg.RetCode Data)
		{
			if(Data.code == 0)
			{
				FloatTextControl.addCenterMulti(LanUtil.getValue(108185));
				AppFacade.getInstance().SendNotification ("rChioceview",0);
				SgetFactionInfo();
			}else
			{
				FloatTextControl.addCenterMulti(ErrorUtil.getValue(Data.code));
			}
		}
		
		public void SacceptRequest(double id)
		{
			msg.ObjId val = new msg.ObjId();
			val.objId = id;
			RPCC2UFaction.acceptRequest_async(val,10);
		}

		public void SrefuseRequest(double id)
		{
			msg.ObjId val = new msg.ObjId();
			val.objId = id;
			RPCC2UFaction.refuseRequest_async(val,10);
		}

		/// <summary>
		/// The faction info request is sent right after accept-all, not from a reply handler, so
		/// its result depends on the server handling the two in order.
		/// </summary>
		public void SacceptRequestAll()
		{
			RPCC2UFaction.acceptRequestAll_async(10);
			SgetFactionInfo();
		}

		public void SrefuseRequestAll()
		{
			RPCC2UFaction.refuseRequestAll_async(10);
		}

		public void SgetRequestList()
		{
			RPCC2UFaction.getRequestList_async(10);
		}
		
		/// <summary>
		/// On success the pending requests are cached and FactionRequestlistPanel is opened through
		/// "menuOpen". A non-zero code opens nothing.
		/// </summary>
		public void getRequestListresponse(msg.FactionRequestList Data)
		{
			if(Data.code == 0)
			{	
				FactionManager.GetInstance().MFactionRequestList = Data.requestList;
				AppFacade.getInstance().SendNotification ("menuOpen",new ModuleParam("FactionRequestlistPanel",0,0,null,null));
			}
		}

		public void SexitFaction()
		{
			RPCC2UFaction.exitFaction_async(10);
		}
		
		/// <summary>
		/// On success the list is refreshed and the cached faction id is blanked rather than
		/// dropping MFactionInfo. The player is also taken out of a guild instance if inside one,
		/// and the chat red flag is cleared.
		/// </summary>
		public void exitFactionresponse(msg.RetCode Data)
		{
			if(Data.code == 0)
			{	
				AppFacade.getInstance().SendNotification ("sFactionList");
				if(FactionManager.GetInstance().MFactionInfo!=null)
				{
					FactionManager.GetInstance().MFactionInfo.introduce.factionId = "";
				}
				if(FuBenUtil.isGuildFuben()) AppFacade.getInstance().SendNotification ("sFubenExit");
				ChatManager.GetInstance().setGHred(false);
			}
		}

		public void SdeleteMember(double id)
		{
			msg.ObjId val = new msg.ObjId();
			val.objId = id;
			RPCC2UFaction.deleteMember_async(val,10);
		}
		
		/// <summary>
		/// A successful kick only asks for a faction info refresh through "sMyFactionInfo". No text
		/// is shown.
		/// </summary>
		public void deleteMemberresponse(msg.RetCode Data)
		{
			if(Data.code == 0)
			{	
				AppFacade.getInstance().SendNotification ("sMyFactionInfo");
			}
		}

		/// <summary>
		/// The target is the member in FactionManager.NowFactionMemberCell, so a member cell must
		/// be selected first. Otherwise the chained access throws.
		/// </summary>
		public void SsetPosition(int Position)
		{
			msg.FactionPosition val = new msg.FactionPosition();
			val.objId = FactionManager.GetInstance().NowFactionMemberCell._FactionMember.objId;
			val.position = Position;
			RPCC2UFaction.setPosition_async(val,10);
		}
		
		public void setPositionresponse(msg.RetCode Data)
		{
			if(Data.code == 0)
			{
				FloatTextControl.addCenterMulti(LanUtil.getValue(263004));
				AppFacade.getInstance().SendNotification ("sMyFactionInfo");
			}
		}

		/// <summary>
		/// This also depends on the selected member cell: the leader role goes to that member's
		/// objId.
		/// </summary>
		public void SchangeLeader()
		{
			msg.ObjId val = new msg.ObjId();
			val.objId = FactionManager.GetInstance().NowFactionMemberCell._FactionMember.objId;
			RPCC2UFaction.changeLeader_async(val,10);
		}
		
		public void changeLeaderresponse(msg.RetCode Data)
		{
			if(Data.code == 0)
			{
				FloatTextControl.addCenterMulti(LanUtil.getValue(263004));
				AppFacade.getInstance().SendNotification ("sMyFactionInfo");
			}
		}

		public void SsetNotice(string notice)
		{
			msg.MyString val = new msg.MyString();
			val.val = notice;
			RPCC2UFaction.setNotice_async(val,10);
		}
		
		public void setNoticeresponse(msg.RetCode Data)
		{
			if(Data.code == 0)
			{	
				AppFacade.getInstance().SendNotification ("sMyFactionInfo");
			}
		}

		public void SgetSkillList()
		{
			RPCC2UFaction.getSkillList_async(10);
		}

		public void getSkillListresponse(msg.FactionSkillList Data)
		{
			if(Data.code == 0)
			{	
				// The cached skill list must be replaced before checkskillred runs, because that
				// check reads FactionManager.skillList.
				FactionManager.GetInstance().skillList = Data.skillList;
				checkskillred();
			}
		}

		/// <summary>
		/// Clears red point 193, then sets it again if any skill's next level is affordable. For
		/// each skill it reads "&lt;skillId&gt;.basicattribute" from the faction data, a list of
		/// rows indexed by current level, and compares the row's element 1 with banggong. Example:
		/// at level 2 with 5 rows, row [2] has cost "300" and banggong 350, so the point turns on.
		/// Maxed skills (level &gt;= row count) are skipped. _FactionMemberEx must already be
		/// cached.
		/// </summary>
		private static void checkskillred ()
		{
			RedPointManager.GetInstance().SetState(193,false);
			for(int i=0;i<FactionManager.GetInstance().skillList.Count;i++)
			{
				FactionSkill cell =  FactionManager.GetInstance().skillList[i];
				List<object> skilllevellist = JsonUtil.getMiniObject(FactionManager.GetInstance().GetFactionData (),cell.skillId+".basicattribute") as List<object>;
				if (cell.level >= skilllevellist.Count) continue;
				List<object> skillcost = skilllevellist[cell.level] as List<object>;
				if(FactionManager.GetInstance()._FactionMemberEx.banggong>=float.Parse(skillcost[1].ToString()))
				{
					RedPointManager.GetInstance().SetState(193,true);
				}
			}
		}

		public void SupgradeSkill(msg.FactionSkill _FactionSkill)
		{
			RPCC2UFaction.upgradeSkill_async(_FactionSkill,10);
		}

		/// <summary>
		/// On success the skill list is replaced, an open FactionSkillPanel is redrawn and the red
		/// point is recomputed against the new levels.
		/// </summary>
		public void upgradeSkillresponse(msg.FactionSkillList Data)
		{
			if(Data.code == 0)
			{	
				FactionManager.GetInstance().skillList = Data.skillList;
				if(FactionSkillPanel._instance!=null)
				{
					FactionSkillPanel._instance.Updatashowdata();
				}
				checkskillred();
			}
		}

		public void SgetFactionBag()
		{
			RPCC2UFaction.getFactionBag_async(10);
		}
		
		/// <summary>
		/// Cached items are pushed into FactionBagPanel only when that panel instance exists.
		/// Otherwise the cache waits for the next panel build.
		/// </summary>
		public void getFactionBagresponse(msg.FactionBag Data)
		{
			if(Data.code == 0)
			{	
				FactionManager.GetInstance().BagitemList = Data.itemList;
				if(FactionBagPanel._instance!=null)
				{
					FactionBagPanel._instance.UpdataitemdragList();
				}
			}
		}
		
		public void SgetBagLog()
		{
			RPCC2UFaction.getBagLog_async(10);
		}
		
		/// <summary>
		/// Works like getFactionBagresponse but for the log list and the panel's journal view.
		/// </summary>
		public void getBagLogresponse(msg.FactionBagLogList Data)
		{
			if(Data.code == 0)
			{	
				FactionManager.GetInstance().logList = Data.logList;
				if(FactionBagPanel._instance!=null)
				{
					FactionBagPanel._instance.UpdataJournaldragList();
				}
			}
		}

		public void SdonateEquip(string uuid)
		{
			msg.MyString val = new msg.MyString();
			val.val = uuid;
			RPCC2UFaction.donateEquip_async(val,10);
		}

		/// <summary>
		/// On success any open donate panel resets its list, so the donated item disappears, and
		/// text 108186 is shown.
		/// </summary>
		public void donateEquipresponse(msg.RetCode  Data)
		{
			if(Data.code == 0)
			{	
				if(FactionDonatePanel._instance!=null)
				{
					FactionDonatePanel._instance.Retsetlistdata();
				}
				FloatTextControl.addCenterMulti(LanUtil.getValue(108186));
			}
		}

		public void StradeEquip()
		{
			// The item comes from FactionManager._FactionItem. With nothing selected, no request
			// is sent.
			if(FactionManager.GetInstance()._FactionItem==null)return;
			RPCC2UFaction.tradeEquip_async(FactionManager.GetInstance()._FactionItem,10);
		}

		public void tradeEquipresponse(msg.RetCode  Data)
		{
			if(Data.code == 0)
			{	
				// Clearing the selection stops a repeat StradeEquip from resending the same item.
				// Bag and log are then refetched through notifications.
				FactionManager.GetInstance()._FactionItem =null;
				AppFacade.getInstance().SendNotification ("sFactionLog");
				AppFacade.getInstance().SendNotification ("sgetFactionBag");
				FloatTextControl.addCenterMulti(LanUtil.getValue(108187));
			}

		}

		public void SdeleteEquip()
		{
			msg.MyStringList val = new msg.MyStringList();
			val.valList = new List<string>();
			// Only the keys of Deletelist are sent. An empty collection still sends an empty list,
			// and Deletelist itself is not cleared here.
			foreach(string item in FactionManager.GetInstance().Deletelist.Keys)
			{
				val.valList.Add(item);
			}
			RPCC2UFaction.deleteEquip_async(val,10);
		}

		public void deleteEquipresponse(msg.RetCode  Data)
		{
			if(Data.code == 0)
			{	
				// On success the log and bag are refetched through notifications and text 108188
				// is shown.
				AppFacade.getInstance().SendNotification ("sFactionLog");
				AppFacade.getInstance().SendNotification ("sgetFactionBag");
				FloatTextControl.addCenterMulti(LanUtil.getValue(108188));
			}	
		}

		public void SupgradeFaction()
		{
			RPCC2UFaction.upgradeFaction_async(10);
		}

		public void upgradeFactionresponse(msg.RetCode Data)
		{
			if(Data.code == 0)
			{	
				// A successful upgrade refetches full faction info, which also refreshes an open
				// upgrade panel through getFactionInforesponse.
				SgetFactionInfo();
				FloatTextControl.addCenterMulti(LanUtil.getValue(108189));
			}
		}

		public void SgetWages()
		{
			RPCC2UFaction.getWages_async(10);
		}
		
		public void getWagesresponse(msg.RetCode Data)
		{
			if(Data.code == 0)
			{
				FloatTextControl.addCenterMulti(LanUtil.getValue(108190));
			}
		}

		//是否允许自动加入 0不允许 1允许
		public void SsetAutoAccept(int state)
		{
			RPCC2UFaction.setAutoAccept_async(new msg.Int(){val=state},10);
		}
		
		//是否允许自动加入 0不允许 1允许
		public void setAutoAcceptresponse(msg.RetCode Data)
		{
		}

		/// <summary>
		/// A push saying a new join request arrived. It sets ishaveRequest and red point 149
		/// without fetching the list.
		/// </summary>
		public void sendRequest(rpc.Context cont)
		{
			FactionManager.GetInstance().ishaveRequest = true;
			RedPointManager.GetInstance().SetState(149, true);
		}
		
		public void leaveFaction(rpc.Context cont,msg.RetCode Data)
		{
			// A push telling the player they left. The guild instance is exited and MFactionMember
			// is nulled, but MFactionInfo is left untouched, unlike in exitFactionresponse.
			if(FuBenUtil.isGuildFuben()) AppFacade.getInstance().SendNotification ("sFubenExit");
			FactionManager.GetInstance().MFactionMember = null;
			AppFacade.getInstance().SendNotification("RupdateMember");
		}
		
		public void updateMember(rpc.Context cont,msg.FactionMemberEx Data)
		{
			// Mirrors the success path of getSelfFactionresponse with no code check, then posts
			// "RupdateMember" so listeners redraw.
			FactionManager.GetInstance().MFactionMember = Data.mem;
			FactionManager.GetInstance()._FactionMemberEx = Data;
			FactionManager.GetInstance().checkbagred (Data.bagScore);
			if(Data.wages)
			{
				RedPointManager.GetInstance().SetState(22, true);	
			}else{
				RedPointManager.GetInstance().SetState(22, false);
			}
			AppFacade.getInstance().SendNotification("RupdateMember");
		}

		public void updateFactionBag(rpc.Context cont,msg.Int v)
		{
			// The pushed value is ignored. Bag and log are refetched only while FactionBagPanel is
			// open.
			if(FactionBagPanel._instance!=null)
			{
					AppFacade.getInstance().SendNotification ("sFactionLog");
					AppFacade.getInstance().SendNotification ("sgetFactionBag");
			}
		}

		/// <summary>
		///  faction battle
		/// </summary>
		private void onBattlePopUp(rpc.Context cont, msg.KingTemplePanel msg)
		{
			// Hands the pushed battle panel data to FactionBattleMgr, which builds the pop-up.
			FactionBattleMgr.getInstance().makePopUpInfo(msg);
		}

		public void getAgainstInfo()
		{
			RPCC2UFaction.getFactionAgainst_async(10);
		}
		private void onFactionAgainstResp(msg.FactionAgainstPanel msg)
		{
			FactionBattleMgr.getInstance().makeAgainstInfo(msg);
			// Red point 208 turns on only when both FactionBattleMgr checks return true.
			// onFactionAgainstUpdate applies the same rule to pushed data.
			RedPointManager.GetInstance().SetState(208,FactionBattleMgr.getInstance().getIsBattleCanIn() == true
			                                       && FactionBattleMgr.getInstance().isCanJoin() == true);

			AppFacade.getInstance().SendNotification("rFactionBattleAgainstInfo");
		}

		private void onBattleJoinNotice(rpc.Context cont)
		{

			// open map layer tips
			if (!FuBenUtil.isFactionBattle())
			{
				QuilkTipsPanel.GetInstance().Add(new QuilkTipsVO(QuilkTipsType.XIANMENG_FIGHT, null));
			}
		}

		private void onFactionAgainstUpdate(rpc.Context cont, msg.FactionAgainstPanel msg)
		{
			FactionBattleMgr.getInstance().makeAgainstInfo(msg);
			RedPointManager.GetInstance().SetState(208,FactionBattleMgr.getInstance().getIsBattleCanIn() == true
			                                       && FactionBattleMgr.getInstance().isCanJoin() == true);
			AppFacade.getInstance().SendNotification("rFactionBattleAgainstInfo");
		}

		public void getBattleMainInfo()
		{
			RPCC2UFaction.getKingTempleInfo_async(10);
		}
		private void onBattleMainInfoResp(msg.KingTemplePanel msg)
		{

			// Request reply and push update (onBattleMainInfoUpdate) share this store-then-notify
			// sequence.
			FactionBattleMgr.getInstance().makeMainInfo(msg);
			AppFacade.getInstance().SendNotification("rFactionBattleMainInfo");
		}

		private void onUpdateFactionBattleRedPoint(rpc.Context cont, msg.Int msg)
		{
			// Red point 195 is on only when the value is exactly 1. rBattleDaily turns it off
			// after a successful claim.
			RedPointManager.GetInstance().SetState(195, msg.val == 1);
		}

		private void onBattleMainInfoUpdate(rpc.Context cont, msg.KingTemplePanel msg)
		{
			FactionBattleMgr.getInstance().makeMainInfo(msg);
			AppFacade.getInstance().SendNotification("rFactionBattleMainInfo");
		}

		public void assignBattleRewards(AssignReward vo)
		{
			RPCC2UFaction.assignWinStreakReward_async(vo,10);
		}
		private void onStreakRewardAssign(msg.RetCode msg)
		{
			// A non-zero code does nothing. Success shows text, reopens
			// FactionBattleAllocateRolePanel through "menuOpen" with parameters 0 and 2, and posts
			// "rUpdateFactionBattleAllocate".
			if (msg.code !=0)
			{

			}
			else
			{
				FloatTextControl.addCenterMulti(LanUtil.getValue(108292));
				AppFacade.getInstance().SendNotification("menuOpen",new ModuleParam("FactionBattleAllocateRolePanel",0,2,null,null));
				AppFacade.getInstance().SendNotification("rUpdateFactionBattleAllocate");

			}
		
		}

		public void getBattleDaily()
		{
			RPCC2UFaction.getSalary_async(10);
		}
		private void rBattleDaily(msg.RetCode msg)
		{
			// A successful claim clears red point 195 and shows text 108293. Failure is silent.
			if (msg.code !=0)
			{
				
			}
			else
			{
				RedPointManager.GetInstance().SetState(195,false);
				FloatTextControl.addCenterMulti(LanUtil.getValue(108293));
			}
		}
	}
}
