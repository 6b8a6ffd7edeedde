/*
 * Bridges the Fayin lottery screen to the server RPC services. The constructor binds this proxy's
 * receive methods as handlers on the registered C2U and U2C activity objects. The s-methods send
 * requests, and the r-methods take replies, storing lottery info in TreasureUtil and forwarding
 * info and draw results as notifications for the mediator.
 */
using msg;
using idlrpc;
using rpc;
using UnityEngine;
using PureMVC.Interfaces;
using PureMVC.Patterns;
using AssemblyCSharp;

public class FayinTreasureProxy : Proxy {
    public static new string NAME = "FayinTreasureProxy";
    private IConnection con;
    private RPCC2UFixedActivity RPCC2UFixedActivity;
    private RPCU2CFixedActivity RPCU2CFixedActivity;
	public FayinTreasureProxy() : base(NAME)
	{
        con = ConnectionManager.getConnection("default");
        RPCU2CFixedActivity = ObjectMgr.getRegisterBy("U2CFixedActivity") as RPCU2CFixedActivity;
        // Each handler is set with plain assignment, so building a second proxy would rebind these
        // callbacks to that instance.
        RPCU2CFixedActivity.updateFayinCJ = new RPCU2CFixedActivity.updateFayinCJHandler(rUpdataFaYinCJ);
        RPCC2UFixedActivity = ObjectMgr.getRegisterBy("C2UFixedActivity") as RPCC2UFixedActivity;
        RPCC2UFixedActivity.getFayinCJInfo_response = new RPCC2UFixedActivity.getFayinCJInfo_responseHandler(rGetFaYinCJInfo);
        RPCC2UFixedActivity.fayinTentimesCJ_response = new RPCC2UFixedActivity.fayinTentimesCJ_responseHandler(rfayinTentimesCJ);
        RPCC2UFixedActivity.fayinOnceCJ_response = new RPCC2UFixedActivity.fayinOnceCJ_responseHandler(rfayinOnceCJ);
	}

    #region  法印寻宝抽奖复制
    private void rfayinOnceCJ(msg.RetCode msg)
    {
        if (msg.code == 0)
        {
 
        }
        else
        {

        }
    }
    public void sfayinOnceCJ()
    {
        msg.Int itom = new msg.Int();
        itom.val =1;
        RPCC2UFixedActivity.fayinOnceCJ_async(itom,1);
    }

    private void rfayinTentimesCJ(msg.RetCode msg)
    {
        if (msg.code == 0)
        {

        }
        else
        {

        }
    }
    public void sfayinTentimesCJ()
    {
        msg.Int itom = new msg.Int();
        itom.val = 1;
        RPCC2UFixedActivity.fayinTentimesCJ_async(itom,1);
    }
    private void rGetFaYinCJInfo(msg.FayinCJInfo msg)
    {
        if (msg.code == 0)
        {
            // A zero code stores the info and notifies the window; any other code clears
            // TreasureUtil.fayinCJInfo and sends nothing.
            TreasureUtil.fayinCJInfo = msg;
            SendNotification("rGetFayinAward", msg);
        }
        else
        {
            TreasureUtil.fayinCJInfo = null;
        }

    }
    public void sGetFaYinCJInfo()
    {
        RPCC2UFixedActivity.getFayinCJInfo_async(10);
    }
    private void rUpdataFaYinCJ(Context cont,msg.FayinCJ msg)
    {
        // Draw results arrive on the server-to-client service and reach the window as
        // UpdateFayinLottery.
        SendNotification("UpdateFayinLottery",msg);
    }
    #endregion
}
