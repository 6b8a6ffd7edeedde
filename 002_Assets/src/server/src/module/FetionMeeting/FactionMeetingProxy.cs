/*
 * Wraps the party RPC endpoints: it sends reward-info and peach-pickup requests and handles their
 * replies and server pushes. Reward data from both replies and pushes is stored in
 * FactionMeetingManager and announced as "rPartyRewardInfo". The constructor binds every callback,
 * so the RPC objects must be registered under "C2UParty" and "U2CParty" before this proxy is
 * created.
 */
using System;
using PureMVC.Patterns;
using AssemblyCSharp;
using rpc;
using msg;
using idlrpc;

namespace AssemblyCSharp
{
    public class FactionMeetingProxy : Proxy
    {
        public static new string NAME = "FactionMeetingProxy";
        private IConnection con;


        private RPCC2UParty RPCC2UParty;
        private RPCU2CParty RPCU2CParty;
        FactionMeetingManager FM = FactionMeetingManager.GetInstance();



        public FactionMeetingProxy()
            : base(NAME)
        {

            RPCC2UParty = ObjectMgr.getRegisterBy("C2UParty") as RPCC2UParty;
            RPCC2UParty.reqPartyRewardInfo_response = reqPartyRewardInfo;
            RPCC2UParty.pickUpPeach_response = pickUpPeach;


            RPCU2CParty = ObjectMgr.getRegisterBy("U2CParty") as RPCU2CParty;
            RPCU2CParty.pushPartyOpenInfo = pushPartyOpenInfo;
            RPCU2CParty.pushPartyRewardInfo = pushPartyRewardInfo;

        }

        public void getRewardInfo()
        {
            RPCC2UParty.reqPartyRewardInfo_async(10);
        }
        private void reqPartyRewardInfo(PartyRewardInfo msg)
        {

            FM.PartyRewardInfo = msg;
            FM.gx = msg.contribution;
            AppFacade.getInstance().SendNotification("rPartyRewardInfo");



        }
        public void getpickUpPeach()
        {
            RPCC2UParty.pickUpPeach_async(10);
        }
        /// <summary>
        /// Code 0 shows a centred success text; code 1 and any other codes show nothing.
        /// </summary>
        private void pickUpPeach(msg.RetCode msg)
        {
            if (msg.code == 0)
            {
                FloatTextControl.addCenterMulti(LanUtil.getValue(108137));


            }
            else if (msg.code == 1)
            {
                

            }

        }

        private void pushPartyRewardInfo(rpc.Context cont, PartyRewardInfo msg)
        {
            FM.PartyRewardInfo = msg;
            // The gain text appears only when the pushed contribution differs from the stored
            // value, so the comparison has to run before gx is overwritten.
            if (FM.gx != msg.contribution) FloatTextControl.addCenterMulti(String.Format(LanUtil.getValue(108136), (int)T_produceconfig_product_produceType.GUILD_ACTIVE_ADD));
            FM.gx = msg.contribution;
            AppFacade.getInstance().SendNotification("rPartyRewardInfo");
        }


        /// <summary>
        /// When a party opens, the "limit8" time-limited activity data is added to the quick tips
        /// and shown in the limit-activity hint.
        /// </summary>
        private void pushPartyOpenInfo(rpc.Context cont, msg.Int msg)
        {
            QuilkTipsPanel.GetInstance().Add(new QuilkTipsVO(QuilkTipsType.TIMELIMIT_ACTIVITY, TaskDailyManager.GetInstance().GetLimiteData("limit8")));
            LimitActiviteHintUI.getInstance().SetUI_data(TaskDailyManager.GetInstance().GetLimiteData("limit8"));
        }
    }
}
