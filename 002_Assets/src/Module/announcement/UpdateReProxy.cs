/*
 * Binds the download-reward RPC endpoints and turns their results into notifications. SendDownInfo
 * and SendGetReward start requests. The state answer, and the server's unprompted updateInfo push,
 * both store state == 0 as "reward unclaimed" and notify "RupdateState". A successful claim
 * notifies "rResourceRewardGet" and "HIDE_DOWNLOAD_ICON". Nonzero result codes are ignored.
 */
using PureMVC.Interfaces;
using PureMVC.Patterns;
using AssemblyCSharp;
using UnityEngine;
using msg;
using idlrpc;
using rpc;

public class UpdateReProxy : Proxy
{
    public static new string NAME = "UpdateReProxy";

    private RPCC2UDownRes RPCC2UDownRes;

    private RPCU2CDownRes RPCU2CDownRes;
    
    /// <summary>
    /// Both RPC objects must be registered under these names before the proxy is built, since their
    /// callbacks are assigned right away.
    /// </summary>
    public UpdateReProxy()
        : base(NAME)
    {
        RPCC2UDownRes = rpc.ObjectMgr.getRegisterBy("C2UDownRes") as RPCC2UDownRes;
        RPCU2CDownRes = rpc.ObjectMgr.getRegisterBy("U2CDownRes") as RPCU2CDownRes;
        RPCC2UDownRes.getInfo_response = getInfoResponse;
        RPCC2UDownRes.getReward_response = getRewardResponse;
        RPCU2CDownRes.updateInfo = updateInfo;
    }

    public void SendDownInfo()
    {
        RPCC2UDownRes.getInfo_async(10);
    }

    public void SendGetReward()
    {
        RPCC2UDownRes.getReward_async(10);
    }

    private void getInfoResponse(DownResInfo info)
    {
        if (info.code == 0)
        {
            UpdateReManager.GetInstance().m_noGetReward = info.state == 0;
            AppFacade.getInstance().SendNotification("RupdateState");
        }
    }

    private void getRewardResponse(RetCode code)
    {
        if (code.code == 0)
        {
            AppFacade.getInstance().SendNotification("rResourceRewardGet");
            AppFacade.getInstance().SendNotification("HIDE_DOWNLOAD_ICON");
        }
    }

    private void updateInfo(rpc.Context context, DownResInfo info)
    {
        if (info.code == 0)
        {
            UpdateReManager.GetInstance().m_noGetReward = info.state == 0;
            AppFacade.getInstance().SendNotification("RupdateState");
        }
    }
}
