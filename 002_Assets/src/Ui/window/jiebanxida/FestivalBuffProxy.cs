/*
 * Holds the festival RPC endpoints and routes their traffic. The constructor attaches handlers for
 * two request responses and three server pushes. sGetFestivalInfo and sGetFestivalRechange send
 * requests. Replies and pushes are stored through TaskDailyManager, and "rGetFestivalInfo" or
 * "rUpdateFestivalDrag" notifications let views refresh.
 */
using UnityEngine;
using rpc;
using PureMVC.Interfaces;
using PureMVC.Patterns;
using AssemblyCSharp;
using ProtoBuf;
using System.Collections.Generic;



/// <summary>
/// 节日
/// </summary>
public class FestivalBuffProxy : PureMVC.Patterns.Proxy
{
    public new static string NAME = "FestivalBuffProxy";

    System.Collections.IComparer com;
    private idlrpc.RPCC2UFestival C2UFestival;
    private idlrpc.RPCU2CFestival U2CFestival;

    public FestivalBuffProxy() : base(NAME)
    {
        // Both RPC objects must already be registered under these names, because the handler
        // assignments below dereference them.
        C2UFestival = ObjectMgr.getRegisterBy("C2UFestival") as idlrpc.RPCC2UFestival;
        U2CFestival = ObjectMgr.getRegisterBy("U2CFestival") as idlrpc.RPCU2CFestival;
        C2UFestival.reqFestivalInfo_response = new idlrpc.RPCC2UFestival.reqFestivalInfo_responseHandler(rGetFestivalInfo);
        C2UFestival.festivalExchange_response = new idlrpc.RPCC2UFestival.festivalExchange_responseHandler(rGetFestivalRechange);
                //接收开启某个活动
        U2CFestival.openFestivalActivity = new idlrpc.RPCU2CFestival.openFestivalActivityHandler(rFestivalOpen);
        U2CFestival.closeFestivalActivity = new idlrpc.RPCU2CFestival.closeFestivalActivityHandler(rFestivalClose);
        U2CFestival.updateFestivalDrop = new idlrpc.RPCU2CFestival.updateFestivalDropHandler(rUpdateFestivalDrag);
    }

    /// <summary>
    /// 获取
    /// </summary>
    public void sGetFestivalInfo()
    {
        C2UFestival.reqFestivalInfo_async(10);
    }
    /// <summary>
    /// 兑换
    /// </summary>
    public void sGetFestivalRechange(object body)
    {
        // The body must be the ExchangeItem built by an exchange cell; anything else becomes null
        // here.
        msg.ExchangeItem msgT = body as msg.ExchangeItem;
        C2UFestival.festivalExchange_async(msgT, 10);
    }

    /// <summary>
    /// 兑换返回 (the counts come with the drop push)
    /// </summary>
    public void rGetFestivalRechange(msg.RetCode msg)
    {
        // A non-zero code shows the matching error text in the center of the screen; success shows
        // nothing.
        if (msg.code != 0)
            FloatTextControl.addCenterMulti(ErrorUtil.getValue(msg.code));
    }

    /// <summary>
    /// 返回信息T
    /// </summary>
    /// <param name="msg"></param>
    public void rGetFestivalInfo(msg.FestivalInfo msg)
    {
        TaskDailyManager.GetInstance().UpdateFestivalInfo(msg);
        AppFacade.getInstance().SendNotification("rGetFestivalInfo");
        
    }

    /// <summary>
    /// 节日活动开启
    /// </summary>
     private void rFestivalOpen(rpc.Context cont, msg.FestivalActivity msg)
     {
         TaskDailyManager.GetInstance().SetFestivalOneInfo(msg);
     }

     /// <summary>
     /// 节日活动结束
     /// </summary>
     private void rFestivalClose(rpc.Context cont, msg.FestivalCloseInfo msg)
     {
         TaskDailyManager.GetInstance().CloseDell(msg);
     }

     /// <summary>
     /// 节日掉落物品
     /// </summary>
     private void rUpdateFestivalDrag(rpc.Context cont, msg.FestivalDropInfo msg)
     {
         TaskDailyManager.GetInstance().UpdateDrogInfo(msg);
         // The activity id goes out as a string body, which the exchange mediator passes on to
         // UpdataList.
         AppFacade.getInstance().SendNotification("rUpdateFestivalDrag", msg.id.ToString());
     }
}
