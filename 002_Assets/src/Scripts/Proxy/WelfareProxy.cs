/*
 * Connects the welfare client to the server's fixed-activity RPC services. Request methods send
 * calls through one service object. Its response callbacks, and the other object's push updates,
 * store results in WelfareManager, recompute red points and raise notifications that
 * WelfareMediator turns into panel refreshes. Each handler applies a reply only when its code
 * signals success, which is 0 for most replies and 1 for the online award info. Prayer replies
 * also schedule a frame-timer callback that lights the prayer red point once the free copper
 * prayer becomes available.
 */
using msg;
using PureMVC.Patterns;
using rpc;

namespace AssemblyCSharp
{
	internal class WelfareProxy : Proxy
	{
		public new static string NAME = "WelfareProxy";

		private idlrpc.RPCC2UFixedActivity RPCC2UFixedActivity;
		private idlrpc.RPCU2CFixedActivity RPCU2CFixedActivity;

		public WelfareProxy() : base(NAME)
		{
			// Both services are looked up by name once, and the response callbacks are attached
			// before any request can be sent, since replies arrive only through them.
			RPCC2UFixedActivity = ObjectMgr.getRegisterBy("C2UFixedActivity") as idlrpc.RPCC2UFixedActivity;
			RPCC2UFixedActivity.getSignInInfo_response = getSignInInforesponse;
			RPCC2UFixedActivity.signIn_response = signInresponse;
			RPCC2UFixedActivity.getGiftPackInfo_response = getGiftPackInforesponse;
			RPCC2UFixedActivity.getAward_response = getAwardresponse;
			RPCC2UFixedActivity.getSupplicate_response = getSupplicateresponse;
			RPCC2UFixedActivity.SupCopper_response = SupCopperresponse;
			RPCC2UFixedActivity.SupExp_response = SupExpresponse;
			RPCC2UFixedActivity.exchange_response = exchangeresponse;

			RPCC2UFixedActivity.getOnlineAward_response = rGetOnLineUnit;
			RPCC2UFixedActivity.getOnlineAwardInfo_response = rGetOnlineData;

			// The second service carries updates the server pushes on its own, such as a finished
			// sign-in or a new sign-in round.
			RPCU2CFixedActivity = ObjectMgr.getRegisterBy("U2CFixedActivity") as idlrpc.RPCU2CFixedActivity;
			RPCU2CFixedActivity.updateSignIn = updateSignIn;
			RPCU2CFixedActivity.updateSignInInfo = updateSignInInfo;
			RPCU2CFixedActivity.updateLevelPack = updateLevelPack;
			RPCU2CFixedActivity.updateSupplicate = updateSupplicate;
			RPCU2CFixedActivity.updateOnlineAwardInfo = UpdateOnlineInfo;
		}

		#region 签到

		public void SgetSignInInfo()
		{
			RPCC2UFixedActivity.getSignInInfo_async(10);
		}

		public void getSignInInforesponse(SignInInfo Data)
		{
			// Any other code is dropped without storing anything.
			if (Data.code == 0)
			{
				WelfareManager.GetInstance().signInInfo = Data;
				// Getindex runs right after storing so signindex and resignindex match the new
				// info.
				WelfareManager.GetInstance().Getindex();
				// An unsigned current day also lights the red point and queues the sign-in window
				// for the login sequence.
				if (WelfareManager.GetInstance().signInInfo.curDay > WelfareManager.GetInstance().signInInfo.sDay)
				{
					RedPointManager.GetInstance().SetState((int)RedPointState.DAYSIGN, true);
					MainWinUtil.AddLoginWindow("DaySignWindow");
				}
			}
		}

		public void SsignIn(int dayindex)
		{
			var b = new Int();
			b.val = dayindex;
			RPCC2UFixedActivity.signIn_async(b, 10);
		}

		public void signInresponse(RetCode Data)
		{
			// Only shows a message; the stored sign-in state changes when updateSignIn arrives.
			if (Data.code == 0)
			{
				FloatTextControl.addCenterMulti(LanUtil.getValue(267043));
			}
		}

		#endregion

		#region 等级礼包

		public void SgetGiftPackInfo()
		{
			RPCC2UFixedActivity.getGiftPackInfo_async(10);
		}

		public void getGiftPackInforesponse(GiftPackLevelInfo Data)
		{
			if (Data.code == 0)
			{
				WelfareManager.GetInstance()._GiftPackLevelInfo = Data;
				// The red point is cleared, then set again if any level pack has state 1;
				// updateLevelPack repeats the same check.
				RedPointManager.GetInstance().SetState((int)RedPointState.GRADEWARD, false);
				foreach (var state in WelfareManager.GetInstance()._GiftPackLevelInfo.array)
				{
					if (state.state == 1)
					{
						RedPointManager.GetInstance().SetState((int)RedPointState.GRADEWARD, true);
						break;
					}
				}

				// Lets WelfareMediator refresh the grade reward panel.
				AppFacade.getInstance().SendNotification("RgetGiftPackInfo");
			}
		}

		public void SgetAward(int grade)
		{
			var Grade = new Int();
			Grade.val = grade;
			RPCC2UFixedActivity.getAward_async(Grade, 10);
		}

		public void getAwardresponse(RetCode Data)
		{
			if (Data.code == 0)
			{
				FloatTextControl.addCenterMulti(LanUtil.getValue(267044));
			}
		}

		#endregion

		#region 祈愿
		public void SgetSupplicate()
		{
			RPCC2UFixedActivity.getSupplicate_async(10);
		}

		public void getSupplicateresponse(SupplicateInfo Data)
		{
			if (Data.code == 0)
			{
				WelfareManager.GetInstance()._SupplicateInfo = Data;
				AppFacade.getInstance().SendNotification("RgetSupplicate", Data);

				// If a free copper prayer is ready now, the red point is lit and any pending timer
				// is dropped. Otherwise the red point is hidden and lit after the wait:
				// freeRemainTm 90 gives a delay of 90000, with any fraction truncated by the cast.
				if (Data.copper.freeRemainTm <= 0)
				{
					RedPointManager.GetInstance().SetState((int)RedPointState.QIYUAN, true);
					FrameTimerManager.getTimer("default").remove(Isshowqyred);
				}
				else
				{
					RedPointManager.GetInstance().SetState((int)RedPointState.QIYUAN, false);
					FrameTimerManager.getTimer("default").add((int)(Data.copper.freeRemainTm * 1000), 1, Isshowqyred);
				}
			}
		}

		public void Isshowqyred()
		{
			RedPointManager.GetInstance().SetState((int)RedPointState.QIYUAN, true);
		}

		public void SSupCopper()
		{
			RPCC2UFixedActivity.SupCopper_async(10);
		}

		public void SupCopperresponse(RetCode Data)
		{
			if (Data.code == 0)
			{
				// The amount shown is WelfareManager.curGetMoney as it stands when the reply
				// arrives; the playeffe body 1 marks a copper prayer.
				FloatTextControl.addCenterMulti(string.Format(LanUtil.getValue("267060"), WelfareManager.GetInstance().curGetMoney));
				AppFacade.getInstance().SendNotification("playeffe", 1);
			}
		}

		public void SSupExp()
		{
			RPCC2UFixedActivity.SupExp_async(10);
		}

		public void SupExpresponse(RetCode Data)
		{
			if (Data.code == 0)
			{
				// The experience amount comes from the stored prayer info, not from the reply.
				FloatTextControl.addCenterMulti(string.Format(LanUtil.getValue("267061"), WelfareManager.GetInstance()._SupplicateInfo.exp.exp));
				AppFacade.getInstance().SendNotification("playeffe", 2);
			}
		}

		#endregion

		#region 福利兑换码

		public void Sexchange(string key)
		{
			RPCC2UFixedActivity.exchange_async(new MyString() {val = key}, 10);
		}

		public void exchangeresponse(RetCode Data)
		{
			if (Data.code == 0)
			{
				FloatTextControl.addCenterMulti(LanUtil.getValue(267047));
			}
		}

		#endregion

		//刷新签到
		public void updateSignIn(Context cont, SignInDay Data)
		{
			// Ignored until a sign-in info reply has been stored.
			if (WelfareManager.GetInstance().signInInfo == null) return;
			for (var i = 0; i < WelfareManager.GetInstance().signInInfo.array.Count; i++)
			{
				var signinday = WelfareManager.GetInstance().signInInfo.array[i];
				// Every entry with the same day is replaced by the pushed one.
				if (signinday.day == Data.day)
				{
					WelfareManager.GetInstance().signInInfo.array[i] = Data;
				}
			}

			// sDay rises by exactly one per push, whether or not a matching day was found. The
			// indices and the DAYSIGN red point are then recomputed.
			WelfareManager.GetInstance().signInInfo.sDay = WelfareManager.GetInstance().signInInfo.sDay + 1;
			WelfareManager.GetInstance().Getindex();
			AppFacade.getInstance().SendNotification("rGetWelfareIndex");
		}

		//刷新新一轮签到
		public void updateSignInInfo(Context cont, SignInInfo Data)
		{
			WelfareManager.GetInstance().signInInfo = Data;
			WelfareManager.GetInstance().Getindex();
			// Set after Getindex, which clears the red point first, so a new round always shows
			// it.
			RedPointManager.GetInstance().SetState((int)RedPointState.DAYSIGN, true);
		}

		//刷新等级礼包
		public void updateLevelPack(Context cont, GiftPackState Data)
		{
			// Expects _GiftPackLevelInfo to have been stored by getGiftPackInforesponse, since the
			// loop reads its array directly.
			for (var i = 0; i < WelfareManager.GetInstance()._GiftPackLevelInfo.array.Count; i++)
			{
				if (WelfareManager.GetInstance()._GiftPackLevelInfo.array[i].index == Data.index)
				{
					WelfareManager.GetInstance()._GiftPackLevelInfo.array[i] = Data;
				}
			}

			RedPointManager.GetInstance().SetState((int)RedPointState.GRADEWARD, false);
			foreach (var state in WelfareManager.GetInstance()._GiftPackLevelInfo.array)
			{
				if (state.state == 1)
				{
					RedPointManager.GetInstance().SetState((int)RedPointState.GRADEWARD, true);
					break;
				}
			}

			AppFacade.getInstance().SendNotification("RgetGiftPackInfo");
		}

		//刷新祈愿
		public void updateSupplicate(Context cont, SupplicateInfo Data)
		{
			WelfareManager.GetInstance()._SupplicateInfo = Data;
			AppFacade.getInstance().SendNotification("RgetSupplicate", Data);

			// Same free-prayer timer logic as in getSupplicateresponse.
			if (Data.copper.freeRemainTm <= 0)
			{
				RedPointManager.GetInstance().SetState((int)RedPointState.QIYUAN, true);
				FrameTimerManager.getTimer("default").remove(Isshowqyred);
			}
			else
			{
				RedPointManager.GetInstance().SetState((int)RedPointState.QIYUAN, false);
				FrameTimerManager.getTimer("default").add((int)(Data.copper.freeRemainTm * 1000), 1, Isshowqyred);
			}
		}
		#region 在线奖励

		/// <summary>
		/// 请求在线奖励数据
		/// </summary>
		internal void sGetOnlineData()
		{
			RPCC2UFixedActivity.getOnlineAwardInfo_async(10);
		}

		/// <summary>
		/// 服务器返回在线奖励数据
		/// </summary>
		/// <param name="msg"></param>
		private void rGetOnlineData(OnlineAwardAllInfo msg)
		{
			// Unlike the other replies, this one succeeds on code 1. Any other code marks the
			// OnlineBonus function closed, which WelfareWindow checks before building its online
			// bonus panel.
			if (msg.code == 1)
			{
				FunctionManager.GetInstance().SetOpenState("OnlineBonus", true);
				// Sent through the proxy's own SendNotification with the full info as the body.
				SendNotification("rGetOnLineData", msg);
				OnlineCalcTimer(msg);
			}
			else
			{
				FunctionManager.GetInstance().SetOpenState("OnlineBonus", false);
			}
		}

		private void UpdateOnlineInfo(Context cont, OnlineAwardAllInfo msg)
		{
			if (msg.code == 1)
			{
				FunctionManager.GetInstance().SetOpenState("OnlineBonus", true);
				SendNotification("rGetOnLineData", msg);
				OnlineCalcTimer(msg);
			}
			else
			{
				FunctionManager.GetInstance().SetOpenState("OnlineBonus", false);
			}
		}

		/// <summary>
		/// 倒计时
		/// </summary>
		private void OnlineCalcTimer(OnlineAwardAllInfo msg)
		{
			var tmptime = msg.endTime - TimeUtil.getNowTick() / 1000;

			// The red point ends lit when at least one award entry has state 1.
			RedPointManager.GetInstance().SetState((int)RedPointState.ONLINE_BONUS, false);
			for (var i = 0; i < msg.infos.Count; i++)
			{
				if (msg.infos[i].state == 1)
				{
					RedPointManager.GetInstance().SetState((int)RedPointState.ONLINE_BONUS, true);
				}
			}
		}

		/// <summary>
		/// 请求领取在线奖励
		/// </summary>
		/// <param name="data"></param>
		public void s_GetOnLineUnitAward(object data)
		{
			var index = new Int();
			// The body must be numeric text, because WelfareCommand forwards it unchanged.
			index.val = int.Parse(data.ToString());
			RPCC2UFixedActivity.getOnlineAward_async(index, 10);
		}

		private void rGetOnLineUnit(RetCode msg)
		{
			if (msg.code == 0)
			{
				// A successful claim re-requests the whole online info, and that reply refreshes
				// the state and the red point.
				sGetOnlineData();
			}
		}

		#endregion
	}
}
