/*
 * Links the feature to the server over RPC. The constructor takes two registered RPC objects and
 * attaches this class's handlers to them. The public methods send async requests built from the
 * manager's current state. Each handler stores the reply in the manager, then sends a notification
 * that the mediator turns into a window update.
 */
using UnityEngine;
using PureMVC.Patterns;
using rpc;
using idlrpc;

namespace AssemblyCSharp
{
	// 差异模块
	public class FindDifferentProxy:Proxy
	{
		private IConnection con;

		FindDifferentManager FM = FindDifferentManager.GetInstance();
		public static new string NAME = "FindDifferentProxy";

		// 找不同模块使用
		RPCC2UFindDiff RPCC2UFindDiff;
		RPCU2CFindDiff RPCU2CFindDiff;

		public FindDifferentProxy():base(NAME)
		{
			// C2U
			RPCC2UFindDiff=rpc.ObjectMgr.getRegisterBy("C2UFindDiff")as RPCC2UFindDiff;
			RPCC2UFindDiff.reqFindDiffInfo_response=this.reqFindDiffInfo_response;
			RPCC2UFindDiff.sendAnswerDiff_response=this.sendAnswerDiff_response;
			RPCC2UFindDiff.reqAddTiLi_response=this.reqAddTiLi_response;
			RPCC2UFindDiff.getFindDiffAward_response=this.getFindDiffAward_response;
			// U2C
			RPCU2CFindDiff=rpc.ObjectMgr.getRegisterBy("U2CFindDiff")as RPCU2CFindDiff;
			RPCU2CFindDiff.notifyClose=this.notifyClose;
			RPCU2CFindDiff.updateAwardInfo=this.updateAwardInfo;
			RPCU2CFindDiff.notifyOpen=this.notifyOpen;
		}

		public void getdifferentInfo()//获取信息
		{
			this.RPCC2UFindDiff.reqFindDiffInfo_async(10);
		}
		
		//------------------------ 响应 请求 --------------------------------

		// 请求获取具体信息
		void reqFindDiffInfo_response(msg.findDiffInfo msg)
		{
			FM.findDiffInfo = msg;
			// A step of 0 keeps the previous curId.
			if(FM.findDiffInfo.step!=0)
				FM.curId = FM.findDiffInfo.step;
			AppFacade.getInstance().SendNotification("reqFindDiffInfo");
		}

		public void sendAnswerDiff()
		{
			msg.answerDiff req = new msg.answerDiff();
			// The answer reports the current step and how many differences have been found.
			req.step = FM.curId;
			req.num = FM.curFindNum;
			this.RPCC2UFindDiff.sendAnswerDiff_async(req, 10);
		}

		void sendAnswerDiff_response(msg.RetCode RetCode)
		{

		}

		public void reqAddTiLi()
		{
			msg.Int pt = new msg.Int();
			pt.val = FM.curId;
			this.RPCC2UFindDiff.reqAddTiLi_async(pt, 10);
		}

		// 请求增加体力
		void reqAddTiLi_response(msg.tiLiInfo msg)
		{
			FM.tiLiInfo = msg;
			// tiLiInfo is stored whatever the code is, but only code 0 shows the message and
			// refreshes power.
			if(msg.code==0)
			{
				FloatTextControl.addCenterMulti(LanUtil.getValue(277018));
				AppFacade.getInstance().SendNotification("rAddTiLi");
			}
		}
		// 领取奖励
		public void getFindDiffAward(int type)//领取奖励  1：一键领取
		{
			msg.Int pt = new msg.Int();
			pt.val = type;
			this.RPCC2UFindDiff.getFindDiffAward_async(pt, 10);
		}
		
		void getFindDiffAward_response(msg.RetCode msg)
		{
			if(msg.code==0)
			{
				FloatTextControl.addCenterMulti(LanUtil.getValue(251008));
				AppFacade.getInstance().SendNotification("rgetFindDiffAward");
			}
		}
		
		//------------------------ 推送 notify --------------------------------
		void notifyClose(rpc.Context cont, msg.findDiffInfo msg)
		{
			// Marks the round as not finished before notifying, so the window's close handling
			// reads isFinish as false.
			FM.findDiffInfo = msg;
			FM.isfirst = true;
			FM.isFinish = false;
			if(FM.findDiffInfo.step!=0)
				FM.curId = FM.findDiffInfo.step;
			AppFacade.getInstance().SendNotification("notifyClose");
		}

		void notifyOpen(rpc.Context cont, msg.findDiffInfo msg)
		{
			FM.findDiffInfo = msg;
			FM.isfirst = true;
			// Reuses the "reqFindDiffInfo" notification, so an open push refreshes the window the
			// same way a requested info reply does.
			FM.isFinish = true;
			if(FM.findDiffInfo.step!=0)
				FM.curId = FM.findDiffInfo.step;
			AppFacade.getInstance().SendNotification("reqFindDiffInfo");
		}

		void updateAwardInfo(rpc.Context cont, msg.findDiffAward msg)
		{
			// On the first push findDiffAward is null, so nothing is compared and the award is
			// only stored below.
			if(FM.findDiffAward!=null)
			{
				double cur;
				//铜钱和经验都变化
				if(FM.findDiffAward.copper!=msg.copper && FM.findDiffAward.exp!=msg.exp)
				{
					cur = msg.exp - FM.findDiffAward.exp;
					FM.findDiffAward = msg;
					FloatTextControl.addCenterMulti(string.Format(LanUtil.getValue(277023), cur));
					AppFacade.getInstance().SendNotification("updateAwardInfo");
				}//end if
				else
				{
					//铜钱变化
					if(FM.findDiffAward.copper!=msg.copper)
					{
						FM.findDiffAward =msg;
						AppFacade.getInstance().SendNotification("updateAwardInfocoin");
					}//end if
					//经验变化
					if(FM.findDiffAward.exp!=msg.exp)
					{
						cur = msg.exp - FM.findDiffAward.exp;
						FM.findDiffAward =msg;
						FloatTextControl.addCenterMulti(string.Format(LanUtil.getValue(277023), cur));
						AppFacade.getInstance().SendNotification("updateAwardInfoexp");
					}//end if
				}//end else
			}//end if
			// Runs on every push, so the stored award always ends up as the latest message and
			// "updateAward" is always sent.
			FM.findDiffAward = msg;
			AppFacade.getInstance().SendNotification("updateAward");
		}//end function
	}
}
