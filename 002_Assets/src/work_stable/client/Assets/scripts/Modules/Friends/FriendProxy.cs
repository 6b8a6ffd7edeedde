/*
 * Links the friends feature to the server by sending friend-related requests over one RPC object.
 * It receives both replies and unsolicited server pushes through handlers wired in the
 * constructor. Handlers update the shared FriendsManager singleton, which holds five lists keyed
 * by objId (contacts, friends, enemies, blacklist, strangers), the pending invite map and chat
 * history. Many handlers post PureMVC notifications so the views can refresh, and list changes are
 * reported through the rupdataSub index, 0 to 4 in that order. SconfirmAddFriend keeps its request
 * in a field, because confirmAddFriendresponse needs it to know which invites to drop.
 */
using System.Collections.Generic;
using idlrpc;
using PureMVC.Interfaces;
using PureMVC.Patterns;
using rpc;
using UnityEngine;
using msg;
using MiniJSON;

namespace AssemblyCSharp
{
	class FriendProxy:PureMVC.Patterns.Proxy
	{	
		public static string NAME = "FriendProxy";
		private IConnection con;
		
		private RPCC2UFriend RPCC2UFriend;
		private RPCU2CFriend RPCU2CFriend;
		
		//数据来源
		private FriendsManager FM = FriendsManager.GetInstance();
		
		/// <summary>
		/// Last request passed to SconfirmAddFriend; a later call overwrites it, so a reply is read
		/// against whichever request was sent last.
		/// </summary>
		private ConfirmFriendInfo ConfirmFriendInfo;
		
		public FriendProxy () : base (NAME)
		{
			// Replies arrive through the *_response delegates set on this object, and server
			// pushes through the delegates set on the second object below; only the methods
			// assigned here are reached.
			RPCC2UFriend = rpc.ObjectMgr.getRegisterBy("C2UFriend") as idlrpc.RPCC2UFriend;
			RPCC2UFriend.reqFriendPanelAllInfo_response = new RPCC2UFriend.reqFriendPanelAllInfo_responseHandler (reqFriendPanelAllInforesponse);
			RPCC2UFriend.reqAddFriend_response = new RPCC2UFriend.reqAddFriend_responseHandler (reqAddFriendresponse);
			RPCC2UFriend.confirmAddFriend_response = new RPCC2UFriend.confirmAddFriend_responseHandler (confirmAddFriendresponse);
			RPCC2UFriend.privateChat_response = new RPCC2UFriend.privateChat_responseHandler (privateChatresponse);
			
			RPCC2UFriend.searchStranger_response = new RPCC2UFriend.searchStranger_responseHandler (searchStranger);
			RPCC2UFriend.delPlayer_response = new RPCC2UFriend.delPlayer_responseHandler (delPlayerresponse);
			RPCC2UFriend.searchAddFriend_response = new RPCC2UFriend.searchAddFriend_responseHandler (searchAddFriendresponse);
			RPCC2UFriend.recommendPlayers_response = new RPCC2UFriend.recommendPlayers_responseHandler (recommendPlayersresponse);
			RPCC2UFriend.blackOper_response = new RPCC2UFriend.blackOper_responseHandler (blackOperresponse);
			RPCC2UFriend.addAllFriend_response = new RPCC2UFriend.addAllFriend_responseHandler (addAllFriendresponse);
			
			RPCU2CFriend = rpc.ObjectMgr.getRegisterBy("U2CFriend") as idlrpc.RPCU2CFriend;
			RPCU2CFriend.inviteAddFriend = new RPCU2CFriend.inviteAddFriendHandler( inviteAddFriend);
			RPCU2CFriend.pushRecentContactList = new RPCU2CFriend.pushRecentContactListHandler( pushRecentContactList);
			RPCU2CFriend.pushFriendList =new RPCU2CFriend.pushFriendListHandler( pushFriendList);
			RPCU2CFriend.pushEnemyList = new RPCU2CFriend.pushEnemyListHandler( pushEnemyList);
			RPCU2CFriend.pushBlackList = new RPCU2CFriend.pushBlackListHandler( pushBlackList);
			RPCU2CFriend.pushStrangerList = new RPCU2CFriend.pushStrangerListHandler( upPushStrangerList);
			RPCU2CFriend.delMemberFromList = new RPCU2CFriend.delMemberFromListHandler(delMemberFromList);
			RPCU2CFriend.pushPrivateChat = new RPCU2CFriend.pushPrivateChatHandler( pushPrivateChat);
			RPCU2CFriend.confirmAddFriendNotice = new RPCU2CFriend.confirmAddFriendNoticeHandler( confirmAddFriendNotice);
			RPCU2CFriend.notifyFinishTeamCopy=new RPCU2CFriend.notifyFinishTeamCopyHandler(notifyFinishTeamCopy);
			RPCU2CFriend.notifyRecommend = new RPCU2CFriend.notifyRecommendHandler(notifyRecommend);
		}
		
		public void SgetSelfFaction()
		{
			// Requests the whole friend panel; the reply lands in reqFriendPanelAllInforesponse.
			RPCC2UFriend.reqFriendPanelAllInfo_async(10);
		}
		
		/**
		*获取面板所有数据
		*/
		public void reqFriendPanelAllInforesponse(msg.FriendPanelAllInfo Data)
		{
			
			// Each list is filled with Dictionary.Add, which throws on an id already present, so
			// the lists are expected not to hold these ids yet; the push handlers below overwrite
			// instead.
			FM._FriendPanelAllInfo = Data;
			
			foreach(personCommonInfo vo in FM._FriendPanelAllInfo.contactList)
			{
				FM.contactList.Add(vo.objId,vo);
			}
			foreach(personCommonInfo vo in FM._FriendPanelAllInfo.friendList)
			{
				FM.friendList.Add(vo.objId,vo);
			}
			foreach(personCommonInfo vo in FM._FriendPanelAllInfo.enemyList)
			{
				FM.enemyList.Add(vo.objId,vo);
			}
			foreach(personCommonInfo vo in FM._FriendPanelAllInfo.blackList)
			{
				FM.blackList.Add(vo.objId,vo);
			}
			foreach(personCommonInfo vo in FM._FriendPanelAllInfo.strangerList)
			{
				FM.strangerList.Add(vo.objId,vo);
			}
			
		}
		/// <summary>
		/// Sreqs the add friend.
		/// </summary>
		/// <param name="objid">申请添加好友</param>
		public void SreqAddFriend(double objid)
		{
			
			// A request to befriend oneself is refused locally with a message, and nothing is
			// sent.
			if(objid ==PlayerData.getInstance().data.roleId)
			{
				FloatTextControl.addCenterMulti(LanUtil.getValue(263048));
				return ;
			}
			
			RPCC2UFriend.reqAddFriend_async(new ObjId(){objId=objid},10);
		}
		
		/// <summary>
		/// Freqs the add friendresponse finish.
		/// addfriend
		///response
		///reqAddFriend(SInt64 objid)
		///对方第一次接到此请求，需要接受，拒绝。
		/// </summary>
		/// <param name="Data">_AddFriendinfo data</param>
		public void reqAddFriendresponse(msg.RetObjCode Data)
		{
			if(Data.code== ErrorCode.Success)
			{
				FloatTextControl.addCenterMulti (LanUtil.getValue (263001));
				// On success the new id is posted with rAddFriendToList; a failure code shows
				// nothing here.
				AppFacade.getInstance().SendNotification("rAddFriendToList",Data.objId);
			}
			
		}
		
		/// <summary>
		/// Sdels the friend.
		/// 删除玩家好友信息
		/// </summary>
		/// <param name="_BlackOperInfo">_DelFriend Id.</param>
		public void SdelFriend(BlackOperInfo _BlackOperInfo)
		{
			
			// With opt 2, if the deleted player is the one selected in the panel, the selection
			// and the current person are cleared first.
			if(FM.NowFriendSubItem!=null&&_BlackOperInfo.opt==2)
			{
				if(FM.NowFriendSubItem.mdata.objId==_BlackOperInfo.objId)
				{
					AppFacade.getInstance().SendNotification("rDelFriendInfo");
					FM.NowFriendSubItem.Select(false);
					FM.NowFriendSubItem = null;
					FM._personCommonInfo = null;
					
				}
			}
			// Posted for every delete, whether or not the selection matched.
			AppFacade.getInstance().SendNotification("rDelFriendInfo");
			// Only objId and opt are copied into a fresh BlackOperInfo for the request.
			RPCC2UFriend.delPlayer_async(new BlackOperInfo(){objId = _BlackOperInfo.objId,opt = _BlackOperInfo.opt},10);
		}
		
		public void delPlayerresponse(RetCode msg)
		{
			if(msg.code == ErrorCode.Success)
			{
				FloatTextControl.addCenterMulti (LanUtil.getValue (263002));
			}
		}
		#region searchAddFriend
		/// <summary>
		/// Searches a player by name and asks to add him as friend.
		/// </summary>
		/// <param name="name">申请添加好友</param>
		public void SsearchAddFriend(string name)
		{
			RPCC2UFriend.searchAddFriend_async(new msg.MyString(){val = name },10);
		}
		
		/// <summary>
		/// searchAddFriend response.
		/// </summary>
		/// <param name="Data">Data.</param>
		public void searchAddFriendresponse(msg.RetCode Data)
		{
			if(Data.code== ErrorCode.Success)
			{
				FloatTextControl.addCenterMulti (LanUtil.getValue (263003));
			}
			
		}
		#endregion
		#region recommendPlayers
		/// <summary>
		/// Each request method in this region answers through the handler wired in the constructor:
		/// recommendPlayersresponse, addAllFriendresponse and searchStranger.
		/// </summary>
		public void SrecommendPlayers()
		{
			RPCC2UFriend.recommendPlayers_async(10);
		}
		/// <summary>
		/// addAllFriend
		/// </summary>
		public void SaddAllFriend()
		{
			RPCC2UFriend.addAllFriend_async(10);
		}
		//搜索陌生人列表
		public void SearchStranger(string name)
		{
			RPCC2UFriend.searchStranger_async(new msg.MyString(){val = name },10);
		}
		#endregion
		public void recommendPlayersresponse(msg.RecommendPlayerList Data)
		{
			// Recommendations are applied only if the panel instance exists; otherwise the reply
			// is dropped.
			if(RecomFriendPanel.instance !=null)
			{
				RecomFriendPanel.instance.Initdata(Data);
			}
		}
		
		public void addAllFriendresponse(msg.RetCode msg)
		{
			if(msg.code == ErrorCode.Success)
			{
				FloatTextControl.addCenterMulti (LanUtil.getValue (263003));
				AppFacade.getInstance().SendNotification("Raddallfriend");
				
			}	
		}
		
		#region 屏蔽，取消屏蔽

		/// <summary>
		/// SblackOper.
		/// </summary>
		/// <param name="_BlackOperInfo">_BlackOperInfo.</param>
		public void SblackOper(BlackOperInfo _BlackOperInfo)
		{
			// With opt 0 the selected item is cleared when it is the target; other opt values send
			// the request without touching the selection.
			if(_BlackOperInfo.opt==0)
			{
				if(FM.NowFriendSubItem!=null)
				{
					if(FM.NowFriendSubItem.mdata.objId==_BlackOperInfo.objId)
					{
						FM.NowFriendSubItem.Select(false);
						FM.NowFriendSubItem = null;
						FM._personCommonInfo = null;
						
						AppFacade.getInstance().SendNotification("rDelFriendInfo");
					}
				}
			}
			RPCC2UFriend.blackOper_async(_BlackOperInfo,10);
		}
		/// <summary>
		/// blackOperresponses this instance.
		/// </summary>
		public void blackOperresponse (msg.RetCode Data)
		{
			if(Data.code == ErrorCode.Success)
			{
				FloatTextControl.addCenterMulti(LanUtil.getValue(263004));
			}
		}
		#endregion
		
		#region 添加好友请求面板
		/// <summary>
		/// SconfirmAddFriend
		/// </summary>
		public void SconfirmAddFriend(ConfirmFriendInfo _ConfirmFriendInfo)
		{
			// Stored for confirmAddFriendresponse, which gets only a RetCode and so cannot tell
			// which ids it answered.
			ConfirmFriendInfo = _ConfirmFriendInfo;
			RPCC2UFriend.confirmAddFriend_async(_ConfirmFriendInfo,10);
			
		}
		public void confirmAddFriendresponse(msg.RetCode Data)
		{
			if(Data.code==ErrorCode.Success)
			{
				// Only on success: single agree or refuse removes just the listed ids, any other
				// option clears every pending invite, and a failed reply leaves the map as it was.
				if(ConfirmFriendInfo.opt==(int)ConfirmOperate.Confirm_AGREE||ConfirmFriendInfo.opt==(int)ConfirmOperate.Confirm_REFUSE)
				{
					foreach(double objId in ConfirmFriendInfo.objIdList)
					{
						if(FriendsManager.GetInstance()._InviteFriendlist.ContainsKey(objId))
						{
							FriendsManager.GetInstance()._InviteFriendlist.Remove(objId);
						}
					}
				}
				else 
				{
					FriendsManager.GetInstance()._InviteFriendlist.Clear();
				}
			}
		}
		#endregion
		
		#region
		/// <summary>
		/// SbprivateChat
		/// </summary>
		public void SprivateChat(PrivateChatContent _PrivateChatContent)
		{
			// Filtering applies only once isneedband is set; while it is false, a message goes out
			// unfiltered through the else branch, which then sets it.
			if(FriendsManager.GetInstance().isneedband&&FilterText.GetInstance().IsInvalid(_PrivateChatContent.content,false,3)){
				
				// Content that is also invalid under the trash filter is never sent; instead,
				// unless ChatManager already marks the player banned, a ban request is loaded from
				// a URL built from ServerConfig, with GetBanComplete as callback.
				if(FilterText.GetInstance().IsInvalid(_PrivateChatContent.content,false,(int)FilterType.trash)){
					if(!ChatManager.GetInstance().isban)
						LoadManager.getInstance().LoadJson(string.Format(UrlManager.FIX_HTTP+ServerConfig.center_server + ServerConfig.BanURL, ServerConfig.flag, ServerConfig.userID), 
					                                   GetBanComplete, null, null, null, 2);
				}
				else{
					// Otherwise the offending parts are filtered out and the filtered text is
					// sent.
					_PrivateChatContent.content = FilterText.GetInstance().GetFilterStr(_PrivateChatContent.content,0);
					RPCC2UFriend.privateChat_async(_PrivateChatContent,10);
				}
			}
			else{
				RPCC2UFriend.privateChat_async(_PrivateChatContent,10);
				FriendsManager.GetInstance().isneedband = true;
			}
			
			//检测
			if(SDKPlatform.CUR_PLATFORM == SDKPlatformType.dorledex1
			   || SDKPlatform.CUR_PLATFORM == SDKPlatformType.dorledex3)
			{
				//聊天内容为" "
				SDKInterface.SendMessage("ChatContent","99 "+_PrivateChatContent.content +" "+_PrivateChatContent.objId);
			}
		}
		
		private void GetBanComplete (LoadParam param)
		{
			// A missing response or text is ignored; only a msg value of "success" sets isban,
			// which stops SprivateChat from requesting the ban again.
			if(param == null || param.text == null){
				return;
			}
			Dictionary<string, object> data = Json.Deserialize(param.text) as Dictionary<string, object>;
			string msgStr = JsonUtil.getString(data, "msg");
			if(msgStr == "success")
			{
				ChatManager.GetInstance().isban = true;
			}
		}
		
		/// <summary>
		/// privateChat response.
		/// </summary>
		/// <param name="Data">Data.</param>
		public void privateChatresponse(msg.RetCode Data)
		{
		}
		#endregion
		
		#region searchStranger

		public void searchStranger(msg.Stranger msg)
		{
			if(msg.code == ErrorCode.Success)
			{
				FriendsManager manager = FriendsManager.GetInstance();
				// A successful search selects list index 4 (strangers) and opens the friend module
				// or the recommend panel depending on openListType; openListType is reset to 0
				// afterwards, so the next search opens the friend module unless it is set again.
				manager.openListIndex =4;
				if(manager.openListType==0)
				{
					AppFacade.getInstance().SendNotification("menuOpen",new ModuleParam("friend",0,0));
				}
				else
				{
					AppFacade.getInstance().SendNotification("menuOpen",new ModuleParam("recomfriendpanel",-1,0));
					AppFacade.getInstance().SendNotification("rupdataSub",4);
				}
				manager.openListType =0;
			}	
		}
		#endregion
		/// <summary>
		/// 客户端加入的好友邀请列表。
		/// _InviteFriendlist
		/// inviteAddFriend(rpc.Context ctx, InviteFriend inviteInfo);
		/// </summary>
		/// <param name="cont">Cont.</param>
		/// <param name="data">Data.</param>
		public void inviteAddFriend(rpc.Context cont,InviteFriend data)
		{
			// A repeat invite from the same id keeps the first entry, but the flag and
			// notification are still raised.
			if(!FriendsManager.GetInstance()._InviteFriendlist.ContainsKey(data.objId))
			{
				FriendsManager.GetInstance()._InviteFriendlist.Add(data.objId,data);
			}
			FriendsManager.GetInstance().haveInviteFriend=true;
			AppFacade.getInstance().SendNotification("rFriendPushInfo");
		}
		
		public void upPushStrangerList(rpc.Context cont,StrangerPanel msg)
		{
			// New ids are added and known ids replaced by the pushed record, while ids absent from
			// the push stay; contacts (0), friends (1), enemies (2) and blacklist (3) follow the
			// same pattern below.
			Dictionary<double,personCommonInfo> strangers = FM.strangerList;
			
			foreach(personCommonInfo person in msg.strangerList)
			{
				if(!strangers.ContainsKey(person.objId))
				{
					strangers.Add(person.objId,person);
				}
				else
				{
					strangers[person.objId] = person;
				}
			}
			
			FM.strangerList = strangers;
			AppFacade.getInstance().SendNotification("rupdataSub",4);
		}
		
		public void pushRecentContactList(rpc.Context cont,RecentContactPanel data)
		{
			Dictionary<double,personCommonInfo> contacts = FM.contactList;
			foreach(personCommonInfo person in data.contactList)
			{
				if(!contacts.ContainsKey(person.objId))
				{
					contacts.Add(person.objId,person);
				}
				else
				{
					contacts[person.objId] = person;
				}
			}
			
			FM.contactList = contacts;
			AppFacade.getInstance().SendNotification("rupdataSub",0);
		}
		
		public void pushFriendList(rpc.Context cont,FriendPanel data)
		{
			Dictionary<double,personCommonInfo> friends = FM.friendList;
			foreach(personCommonInfo person in data.friendList)
			{
				if(!friends.ContainsKey(person.objId))
				{
					friends.Add(person.objId,person);
				}
				else
				{
					friends[person.objId] = person;
				}
			}
			
			FM.friendList = friends;
			AppFacade.getInstance().SendNotification("rupdataSub",1);
		}
		public void pushEnemyList(rpc.Context cont,EnemyPanel data)
		{
			Dictionary<double,personCommonInfo> enemies = FM.enemyList;
			foreach(personCommonInfo person in data.enemyList)
			{
				if(!enemies.ContainsKey(person.objId))
				{
					enemies.Add(person.objId,person);
				}
				else
				{
					enemies[person.objId] = person;
				}
			}
			
			FM.enemyList = enemies;
			AppFacade.getInstance().SendNotification("rupdataSub",2);
		}
		public void pushBlackList(rpc.Context cont,BlackPanel data)
		{
			Dictionary<double,personCommonInfo> blackList = FM.blackList;
			foreach(personCommonInfo person in data.blackList)
			{
				if(!blackList.ContainsKey(person.objId))
				{
					blackList.Add(person.objId,person);
				}
				else
				{
					blackList[person.objId] = person;
				}
			}
			
			FM.blackList = blackList;
			AppFacade.getInstance().SendNotification("rupdataSub",3);
		}
		
		public void delMemberFromList(rpc.Context cont,DelMemberInfo data)
		{
			// Types 1 to 5 pick contacts, friends, enemies, blacklist and strangers, and the
			// notification sends type-1; e.g. type 2 removes from friendList and posts rupdataSub
			// 1, while any other type removes nothing but still posts type-1.
			switch (data.type)
			{
				case 1:
					if(FM.contactList.ContainsKey(data.objId))
					{
						FM.contactList.Remove(data.objId);
					}
					break;
				case 2:
					if(FM.friendList.ContainsKey(data.objId))
					{
						FM.friendList.Remove(data.objId);
					}
					break;
				case 3:
					if(FM.enemyList.ContainsKey(data.objId))
					{
						FM.enemyList.Remove(data.objId);
					}
					break;
				case 4:
					if(FM.blackList.ContainsKey(data.objId))
					{
						FM.blackList.Remove(data.objId);
					}
					break;
				case 5:
					if(FM.strangerList.ContainsKey(data.objId))
					{
						FM.strangerList.Remove(data.objId);
					}
					break;
			}
			AppFacade.getInstance().SendNotification("rupdataSub",data.type-1);
		}
		public void pushPrivateChat(rpc.Context cont,msg.PrivateChatContent data)
		{
			updatePrivateChat(data);
		}
		
		private void updatePrivateChat(msg.PrivateChatContent data)
		{
			FM.Tallwithid = data.objId;
			// History is keyed by the sum of both role ids so both directions share one list: with
			// own roleId 100, an incoming message from 250 gives key 350.
			double chatid = PlayerData.getInstance().data.roleId + data.objId;
			// When objId is the player's own id, the partner comes from the selected person, so
			// 100 + 250 again gives 350; this needs _personCommonInfo to be set.
			if(data.objId==PlayerData.getInstance().data.roleId)
			{
				chatid = FM._personCommonInfo.objId+data.objId;
			}
			if(FM.ChatData.ContainsKey(chatid))
			{
				// If the key holds a null list the message is left out of history, but
				// RprivateChat is still posted.
				if(FM.ChatData[chatid]!=null)
				{
					FM.ChatData[chatid].Add(data);
				}
			}
			else
			{
				List<msg.PrivateChatContent> thisprivateData = new List<msg.PrivateChatContent>();
				thisprivateData.Add(data);
				FM.ChatData.Add(chatid,thisprivateData);
			}
			AppFacade.getInstance().SendNotification("RprivateChat",data);
		}
		
		public void confirmAddFriendNotice(rpc.Context cont,ConfirmNotice data)
		{
			//如果 Rep = 0; 那么同意加好友成功，否则 失败
			//"玩家（name）通过了你的交友申请！"
			//"玩家（name）拒绝了你的交友申请！ ";
			if(data.code == ErrorCode.Success)
			{
				// The sender's name is joined to a localized text for the result, and the whole
				// string is passed through ErrorUtil.getValue.
				FloatTextControl.addCenterMulti (ErrorUtil.getValue (data.name+ LanUtil.getValue (263005)));
			}
			else
			{
				FloatTextControl.addCenterMulti (ErrorUtil.getValue (data.name+ LanUtil.getValue (263006)));
			}
		}
		
		public void notifyFinishTeamCopy(rpc.Context cont)
		{
			if(TeamManager.GetInstance().ishaveTeam())
			{
				foreach(TeamMemVo member in TeamManager.GetInstance().MyTeamMes.mems)
				{
					if(member.objId != PlayerData.getInstance().data.roleId)
					{
						// Stops at the first teammate, other than the player, who is neither a
						// friend nor blacklisted, so the flag and notification are raised at most
						// once per call.
						if(!FM.friendList.ContainsKey(member.objId)&&!FM.blackList.ContainsKey(member.objId))
						{
							FriendsManager.GetInstance().FriendsnotifyT = true;
							
							AppFacade.getInstance().SendNotification("rFriendPushInfo");
							
							break;
						}
					}
				}
			}
		}
		
		public void notifyRecommend(rpc.Context cont)
		{
			// The recommend panel opens only when MainWinUtil reports not busy; otherwise the
			// notice is dropped.
			if(!MainWinUtil.IsBusying())AppFacade.getInstance().SendNotification("menuOpen",new ModuleParam("recomfriendpanel",0,0));
		}
	}
}
