/*
 * Connects the achievement screens to the server's achievement RPC objects and keeps the shared
 * AchievementManager singleton up to date. The constructor looks up two registered RPC objects by
 * name: one carries this client's requests and their reply handlers, the other carries updates the
 * server sends on its own. The constructor has to run before any get* call, because reply handlers
 * are bound there. Each get* method sends an async request, and the matching req* handler merges
 * the reply's AchievementCommon entries into an AM dictionary keyed by id, then refreshes the list
 * view. Push handlers reuse the same req* merge, then recompute AM data and refresh every open
 * view. A separate group of ByteCode handlers parses Proto messages into Hashtables for
 * notifications and a popup.
 */
using System.Collections;
using PureMVC.Patterns;
using Proto;
using System.Collections.Generic;
using idlrpc;
using msg;
namespace AssemblyCSharp
{

	public class AchievementProxy : PureMVC.Patterns.Proxy
	{
		public static string NAME = "AchievementProxy";
		/// <summary>
		/// Shared singleton: every handler writes into it, and the view objects refreshed below are
		/// read from it.
		/// </summary>
		AchievementManager AM = AchievementManager.GetInstance();
		private IConnection con;

		/// <summary>
		/// Both RPC objects are looked up by registered name in the constructor.
		/// </summary>
		private RPCC2UAchievement RPCC2UAchievement;
		private RPCU2CAchievement RPCU2CAchievement;
		public AchievementProxy (): base (NAME)
		{
			// The as cast yields null when the registered object has another type, and the handler
			// assignments below would then throw NullReferenceException.
			RPCC2UAchievement = rpc.ObjectMgr.getRegisterBy("C2UAchievement") as RPCC2UAchievement;
			// Plain assignment replaces any earlier delegate, so the most recently constructed
			// proxy is the only receiver of each reply.
			RPCC2UAchievement.reqAchievementOverview_response = new idlrpc.RPCC2UAchievement.reqAchievementOverview_responseHandler(reqAchievementOverview);
			RPCC2UAchievement.reqPersonGrownUp_response = new idlrpc.RPCC2UAchievement.reqPersonGrownUp_responseHandler(reqPersonGrownUp);
			RPCC2UAchievement.reqPetCulture_response = new idlrpc.RPCC2UAchievement.reqPetCulture_responseHandler(reqPetCulture);
			RPCC2UAchievement.reqEquipBuild_response = new idlrpc.RPCC2UAchievement.reqEquipBuild_responseHandler(reqEquipBuild);
			RPCC2UAchievement.reqActivityDaily_response = new idlrpc.RPCC2UAchievement.reqActivityDaily_responseHandler(reqActivityDaily);
			RPCC2UAchievement.reqSocialRelation_response = new idlrpc.RPCC2UAchievement.reqSocialRelation_responseHandler(reqSocialRelation);
			RPCC2UAchievement.reqKindJourney_response = new idlrpc.RPCC2UAchievement.reqKindJourney_responseHandler(reqKindJourney);
			// The reward reply is bound to repAchievementReward, which breaks the req* naming the
			// other replies use.
			RPCC2UAchievement.getAchievementReward_response = new idlrpc.RPCC2UAchievement.getAchievementReward_responseHandler(repAchievementReward);

			// These handlers fire on server-initiated updates, with no request from this client.
			RPCU2CAchievement = rpc.ObjectMgr.getRegisterBy("U2CAchievement") as RPCU2CAchievement;
			RPCU2CAchievement.pushAchievementOverview = new idlrpc.RPCU2CAchievement.pushAchievementOverviewHandler(pushAchievementOverview);
			RPCU2CAchievement.pushPersonGrownUp = new idlrpc.RPCU2CAchievement.pushPersonGrownUpHandler(pushPersonGrownUp);
			RPCU2CAchievement.pushPetCulture = new idlrpc.RPCU2CAchievement.pushPetCultureHandler(pushPetCulture);
			RPCU2CAchievement.pushEquipBuild = new idlrpc.RPCU2CAchievement.pushEquipBuildHandler(pushEquipBuild);
			RPCU2CAchievement.pushActivityDaily = new idlrpc.RPCU2CAchievement.pushActivityDailyHandler(pushActivityDaily);
			RPCU2CAchievement.pushSocialRelation = new idlrpc.RPCU2CAchievement.pushSocialRelationHandler(pushSocialRelation);
			RPCU2CAchievement.pushKindJourney = new idlrpc.RPCU2CAchievement.pushKindJourneyHandler(pushKindJourney);
		
		}

		public void getOverviewInfo()
		{
			// The reply arrives later at reqAchievementOverview through the delegate bound in the
			// constructor.
			RPCC2UAchievement.reqAchievementOverview_async(10);
		}

		/// <summary>
		/// PureMVC delivers notifications synchronously, so mediators see the new overview before
		/// AchievementDataHandle recomputes AM's derived state.
		/// </summary>
		private void reqAchievementOverview(AchievementOverview obj)
		{
			AM._AchievementOverview = obj;
			SendNotification("reqAchievementOverview", obj);
			AM.AchievementDataHandle();
		}
		/// <summary>
		/// The reward id string is wrapped in MyString for the RPC call; the result comes back to
		/// repAchievementReward.
		/// </summary>
		public void getAchievementReward(string msg)
		{
			MyString msgg = new MyString();
			msgg.val = msg;
			RPCC2UAchievement.getAchievementReward_async(msgg ,10);
			
		}
		/// <summary>
		/// On success, shows a centered message and counts the entries in totalCanGetRewardList
		/// that start with AM.ItemRewardId. For example, with id "12" and list
		/// ["1201","1305","1202"], num is 2. A prefix match also counts ids such as "120…", so the
		/// count is by prefix, not exact id.
		/// </summary>
		public void repAchievementReward(RetCode obj)
		{

			if(obj.code == ErrorCode.Success)
			{
				FloatTextControl.addCenterMulti(LanUtil.getValue(251008));
				// "0" is the marker for no item reward selected; in that case no list reset is
				// sent.
				if(AM.ItemRewardId != "0")
				{
                    int num = 0;
					for(int i = 0; i < AM.totalCanGetRewardList.Count; i++)
					{
						if(AM.totalCanGetRewardList[i].StartsWith(AM.ItemRewardId))
						{
							num++;
						}
					}
                    // When nothing claimable is left under the prefix, the marker is cleared.
                    // resetAchievementList is still sent, with 0.
                    if(num == 0)
                    {
						AM.ItemRewardId = "0";
                    }
					AppFacade.getInstance().SendNotification("resetAchievementList", num);
				}
			}else if(obj.code == ErrorCode.ERR_ACHIEVEMENT_Award_Repeated)
			{
				return;
			}
		}

		public void getActivityDaily()
		{
			RPCC2UAchievement.reqActivityDaily_async(10);
		}


		/// <summary>
		/// Merges six groups into the single AM._ActivityDaily dictionary. A later group overwrites
		/// an earlier one on a shared id, and ids absent from the reply keep their old entries,
		/// since nothing is removed.
		/// </summary>
		public void reqActivityDaily(ActivityDaily msg)
		{
			if (msg.killMonster.Count != 0)
			{
				foreach (msg.AchievementCommon a in msg.killMonster)
				{
					msg.AchievementCommon p = a;
					// The ContainsKey check turns Add into an upsert; Add alone throws
					// ArgumentException on a duplicate id.
					if (AM._ActivityDaily.ContainsKey(p.id))
						AM._ActivityDaily[p.id] = p;
					else
						AM._ActivityDaily.Add(p.id, p); 
				}
			}
			if (msg.bounty.Count != 0)
			{
				foreach (msg.AchievementCommon a in msg.bounty)
				{
					msg.AchievementCommon p = a;
					if (AM._ActivityDaily.ContainsKey(p.id))
						AM._ActivityDaily[p.id] = p;
					else
						AM._ActivityDaily.Add(p.id, p); 
				}
			}
			if (msg.weekDaily.Count != 0)
			{
				foreach (msg.AchievementCommon a in msg.weekDaily)
				{
					msg.AchievementCommon p = a;
					if (AM._ActivityDaily.ContainsKey(p.id))
						AM._ActivityDaily[p.id] = p;
					else
						AM._ActivityDaily.Add(p.id, p); 
				}
			}
			if (msg.activity.Count != 0)
			{
				foreach (msg.AchievementCommon a in msg.activity)
				{
					msg.AchievementCommon p = a;
					if (AM._ActivityDaily.ContainsKey(p.id))
						AM._ActivityDaily[p.id] = p;
					else
						AM._ActivityDaily.Add(p.id, p); 
				}
			}
			if (msg.copy.Count != 0)
			{
				foreach (msg.AchievementCommon a in msg.copy)
				{
					msg.AchievementCommon p = a;
					if (AM._ActivityDaily.ContainsKey(p.id))
						AM._ActivityDaily[p.id] = p;
					else
						AM._ActivityDaily.Add(p.id, p); 
				}
			}
			if (msg.interest.Count != 0)
			{
				foreach (msg.AchievementCommon a in msg.interest)
				{
					msg.AchievementCommon p = a;
					if (AM._ActivityDaily.ContainsKey(p.id))
						AM._ActivityDaily[p.id] = p;
					else
						AM._ActivityDaily.Add(p.id, p); 
				}
			}
			// The list view is null when it is not showing, and then only the data is updated.
			if(AM.AchievementListItem != null){
				AM.AchievementListItem.setstate();
			}
			
		}

		public void getEquipBuild()
		{
			RPCC2UAchievement.reqEquipBuild_async(10);
		}
		/// <summary>
		/// Same upsert pattern as reqActivityDaily, over three groups into AM._EquipBuild.
		/// </summary>
		public void reqEquipBuild(EquipBuild msg)
		{
			if (msg.equipInfo.Count != 0)
			{
				foreach (msg.AchievementCommon a in msg.equipInfo)
				{
					msg.AchievementCommon p = a;
					if (AM._EquipBuild.ContainsKey(p.id))
						AM._EquipBuild[p.id] = p;
					else
						AM._EquipBuild.Add(p.id, p);
				}
			}
			if (msg.xiLian.Count != 0)
			{
				foreach (msg.AchievementCommon a in msg.xiLian)
				{
					msg.AchievementCommon p = a;
					if (AM._EquipBuild.ContainsKey(p.id))
						AM._EquipBuild[p.id] = p;
					else
						AM._EquipBuild.Add(p.id, p);
				}
			}
			if (msg.wing.Count != 0)
			{
				foreach (msg.AchievementCommon a in msg.wing)
				{
					msg.AchievementCommon p = a;
					if (AM._EquipBuild.ContainsKey(p.id))
						AM._EquipBuild[p.id] = p;
					else
						AM._EquipBuild.Add(p.id, p);
				}
			}
			if(AM.AchievementListItem != null){
				AM.AchievementListItem.setstate();
			}

		}

		public void getKindJourney()
		{
			RPCC2UAchievement.reqKindJourney_async(10);
		}
		/// <summary>
		/// Scalar fields are written only when nonzero or non-empty. A reply with coin 0.0 or an
		/// empty endIdList keeps the previous AM value, so this merge can never reset them to zero.
		/// </summary>
		public void reqKindJourney(KindJourney msg)
		{
			if(msg.rich.coin != 0.0)
				AM.totalcoin = msg.rich.coin;
			if(msg.checkIn.day != 0)
				AM.totalday = msg.checkIn.day;
			if(msg.rich.endIdList.Count != 0)
				AM.richesAchieveList = msg.rich.endIdList;
			if(msg.checkIn.endIdList.Count != 0)
				AM.CheckInAchieveList = msg.checkIn.endIdList;
			// Store entries are upserted by id into AM._KindJourney.
			if(msg.store.Count != 0){
				foreach (msg.AchievementCommon a in msg.store)
				{
					if(AM._KindJourney.ContainsKey(a.id))
						AM._KindJourney[a.id] = a;
					else
						AM._KindJourney.Add(a.id, a);
					
				}
			}
			if(AM.AchievementListItem != null){
				AM.AchievementListItem.setstate();
			}
		}

		public void getPersonGrownUp()
		{
			RPCC2UAchievement.reqPersonGrownUp_async(10);
		}
		/// <summary>
		/// As in reqKindJourney, level 0 or an empty endIdList leaves AM.lv and AM.lvList
		/// unchanged.
		/// </summary>
		public void reqPersonGrownUp(PersonGrownUp msg)
		{
			if(msg.levelInfo.level != 0)
				AM.lv = msg.levelInfo.level;
			if(msg.levelInfo.endIdList.Count != 0)
				AM.lvList = msg.levelInfo.endIdList;
			// Both groups share AM._PersonGrownUp, so a legendArmy entry overwrites an occChange
			// entry with the same id.
			if(msg.occChange.Count != 0){
				foreach (msg.AchievementCommon a in msg.occChange)
				{
					if(AM._PersonGrownUp.ContainsKey(a.id))
						AM._PersonGrownUp[a.id] = a;
					else
						AM._PersonGrownUp.Add(a.id, a);
					
				}
			}
			if(msg.legendArmy.Count != 0){
				foreach (msg.AchievementCommon a in msg.legendArmy)
				{
					if(AM._PersonGrownUp.ContainsKey(a.id))
						AM._PersonGrownUp[a.id] = a;
					else
						AM._PersonGrownUp.Add(a.id, a);
					
				}
			}

			if(AM.AchievementListItem != null){
				AM.AchievementListItem.setstate();
			}
		}
		
		public void getPetCulture()
		{
			RPCC2UAchievement.reqPetCulture_async(10);
		}
		/// <summary>
		/// Ride and faQi entries share AM._PetCulture and overwrite each other on equal ids.
		/// </summary>
		public void reqPetCulture(PetCulture msg)
		{
			if(msg.rideInfo.Count != 0){
				foreach (msg.AchievementCommon a in msg.rideInfo)
				{
					if(AM._PetCulture.ContainsKey(a.id))
						AM._PetCulture[a.id] = a;
					else
						AM._PetCulture.Add(a.id, a);
					
				}
			}
			if(msg.faQi.Count != 0){
				foreach (msg.AchievementCommon a in msg.faQi)
				{
					if(AM._PetCulture.ContainsKey(a.id))
						AM._PetCulture[a.id] = a;
					else
						AM._PetCulture.Add(a.id, a);
					
				}
			}
			if(AM.AchievementListItem != null){
				AM.AchievementListItem.setstate();
			}
		}

		public void getSocialRelation()
		{
			RPCC2UAchievement.reqSocialRelation_async(10);
			
		}
		/// <summary>
		/// Guild and pvp entries share AM._SocialRelation and overwrite each other on equal ids.
		/// </summary>
		public void reqSocialRelation(SocialRelation msg)
		{
			if(msg.guild.Count != 0){
				foreach (msg.AchievementCommon a in msg.guild)
				{
					if(AM._SocialRelation.ContainsKey(a.id))
						AM._SocialRelation[a.id] = a;
					else
						AM._SocialRelation.Add(a.id, a);
					
				}
			}
			if(msg.pvp.Count != 0){
				foreach (msg.AchievementCommon a in msg.pvp)
				{
					if(AM._SocialRelation.ContainsKey(a.id))
						AM._SocialRelation[a.id] = a;
					else
						AM._SocialRelation.Add(a.id, a);
					
				}
			}
			if(AM.AchievementListItem != null){
				AM.AchievementListItem.setstate();
			}
		}

		/// <summary>
		/// Unlike the reply path, this notifies through AppFacade and then refreshes all three
		/// views, not only the recompute.
		/// </summary>
		public void pushAchievementOverview(rpc.Context cont, AchievementOverview msg)
		{
			AM._AchievementOverview = msg;
			AppFacade.getInstance().SendNotification("reqAchievementOverview", msg);
			onSetStateAndRedPoint();
		}


		/// <summary>
		/// The req* call already refreshes the list item, so on a push AchievementListItem.setstate
		/// runs twice: before and after AchievementDataHandle.
		/// </summary>
		public void pushActivityDaily(rpc.Context cont, ActivityDaily msg)
		{
			reqActivityDaily(msg);
			onSetStateAndRedPoint();
		}
		public void pushEquipBuild(rpc.Context cont, EquipBuild msg)
		{
			reqEquipBuild(msg);
			onSetStateAndRedPoint();
		}
		public void pushKindJourney(rpc.Context cont, KindJourney msg)
		{
			reqKindJourney(msg);
			onSetStateAndRedPoint();
		}
		public void pushPersonGrownUp(rpc.Context cont, PersonGrownUp msg)
		{
			reqPersonGrownUp(msg);
			onSetStateAndRedPoint();
		}
		public void pushPetCulture(rpc.Context cont, PetCulture msg)
		{
			reqPetCulture(msg);
			onSetStateAndRedPoint();
		}
		public void pushSocialRelation(rpc.Context cont, SocialRelation msg)
		{
			reqSocialRelation(msg);
			onSetStateAndRedPoint();
		}
		/// <summary>
		/// Recomputes first so that each open view reads updated data. Views that are null, meaning
		/// not open, are skipped.
		/// </summary>
		private void onSetStateAndRedPoint(){
			AM.AchievementDataHandle();
			if(AM.AchievementListItem != null){
				AM.AchievementListItem.setstate();
			}
			if(AM.AchievementWithSubCell != null){
				AM.AchievementWithSubCell.setstate();
			}
			if(AM.AchievementSubItem != null){
				AM.AchievementSubItem.setstate();
			}
		}

		// 获取信息结果
		private void rGetAchievementInfo(System.Object evt) {
			// Nonzero error codes are dropped without notification. The result is sent under the
			// same name as the RPC overview, so reqAchievementOverview listeners may receive
			// either an AchievementOverview or this Hashtable.
			if((evt as ByteCode).getErrorCode() == 0){
				Proto51401101 proto = MsgUtil.unSerialize((evt as ByteCode).getBody(), typeof(Proto51401101)) as Proto51401101;
				Hashtable reMsg = new Hashtable();
				AchievementListItemVO achVo;
				List<System.Object> aList = new List<System.Object>();
				reMsg["pro_value"] = proto.progress;
				// Each detail becomes an AchievementListItemVO: sub_id is stored as ach_id and
				// draw_status as award_status.
				for(int i = 0; i < proto.achieve_list.Count; i++){
					ProtoAchieveDetail itemVo = proto.achieve_list[i];
					achVo = new AchievementListItemVO();
					achVo.type = itemVo.type;
					achVo.ach_id = itemVo.sub_id;
					achVo.curr_value = itemVo.progress;
					achVo.is_done = itemVo.is_done;
					achVo.award_status = itemVo.draw_status;
					aList.Add(achVo);
				}
				reMsg["achList"] = aList;
				SendNotification("reqAchievementOverview", reMsg);
			}
		}
		// 请求成就奖励
		public void sGetAchievementAward(System.Object data) {
			// Needs a Hashtable with int values under "type" and "achID". A missing key or a
			// non-int value makes the unboxing cast throw, and a non-Hashtable argument gives null
			// and throws on indexing.
			System.Collections.Hashtable t = data as System.Collections.Hashtable;
			Proto11401102 proto = new Proto11401102();
			proto.type = (int)t["type"];
			proto.sub_id = (int)t["achID"];
			con.sendMsg<Proto11401102>(proto);
		}
		// 领取成就奖励结果
		private void rGetAchievementAward(System.Object evt) {
			// Success sends a notification with no body; on failure nothing happens.
			if((evt as ByteCode).getErrorCode() == 0){
				SendNotification("rGetAchievementAward");
			}
		}

		// 新达成的成就推送通知
		private void newAchievementNoti(System.Object evt) {
			// On success, hands the achievement's type and id to the popup singleton as a
			// Hashtable.
			if((evt as ByteCode).getErrorCode() == 0){
				Proto81401101 proto = MsgUtil.unSerialize((evt as ByteCode).getBody(), typeof(Proto81401101)) as Proto81401101;
				Hashtable reMsg = new Hashtable();
				reMsg["type"] = proto.type;
				reMsg["ach_id"] = proto.sub_id;
				AchievementPopup.getInstance().showWindow(reMsg);
			}
		}

	}
	
}
