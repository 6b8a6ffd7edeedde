/*
 * Handles the network side of level awards over the "default" connection. The send methods issue
 * the list request and the claim request. The listeners registered in the constructor decode the
 * replies and send them on as notifications. A reply is decoded only when its error code is 0; any
 * other reply is dropped without a notification. A third listener turns the level award function
 * on or off and passes on the award count.
 */
using UnityEngine;
using PureMVC.Patterns;
using PureMVC.Interfaces;
using System.Collections.Generic;
using Proto;

public class LevelAwardProxy : Proxy
{
    public static string NAME = "LevelAwardProxy";

    IConnection con;
    public LevelAwardProxy()
        : base(LevelAwardProxy.NAME)
    {
        // Listeners are added once, when the proxy is built, and all three use the same
        // connection.
        con = ConnectionManager.getConnection("default");

        MsgUtil.addEventListener("51401451", rGetLvAwardInfo);
        MsgUtil.addEventListener("51401452", rGetAward);
        MsgUtil.addEventListener("81401406", OpenIcon);//开放或关闭图标
    }

    public void sGetLvAwardInfo()
    {
        BaseCmd bc = new BaseCmd(11401451);
        con.sendMsg(bc);
    }

    void rGetLvAwardInfo(object bc)
    {
        ByteCode bt = (ByteCode)bc;
        if (bt.getErrorCode() == 0)
        {
            Proto51401451 p4 = MsgUtil.unSerialize(bt.getBody(), typeof(Proto51401451)) as Proto51401451;
            List<ProtoLvlReward> listAll = new List<ProtoLvlReward>();
            // Copies the decoded rewards into a new list that becomes the "r_GetLvAwardInfo" body.
            for (int i = p4.rewards_info.Count, j = 0; j < i; j++ )
            {
                listAll.Add(p4.rewards_info[j]);
            }
            AppFacade.getInstance().SendNotification("r_GetLvAwardInfo", listAll);
        }
    }

    public void sGetAward(int lv)
    {
        Proto.Proto11401452 p = new Proto.Proto11401452();
        p.level = lv;
        con.sendMsg(p);
    }

    void rGetAward(object bc)
    {
        ByteCode bt = (ByteCode)bc;
        if (bt.getErrorCode() == 0)
        {
            Proto51401452 p = MsgUtil.unSerialize(bt.getBody(), typeof(Proto51401452)) as Proto51401452;
            // Sends the level the server returned, not the one requested, so the window marks the
            // row the server confirmed.
            AppFacade.getInstance().SendNotification("r_GetLvAward",p.level);
        }
    }

    void OpenIcon(object bc)
    {
        ByteCode bt = (ByteCode)bc;
        if (bt.getErrorCode() == 0)
        {
            Proto81401406 p = MsgUtil.unSerialize(bt.getBody(), typeof(Proto81401406)) as Proto81401406;
            // Any nonzero enable value turns the function on. The award count is sent as the
            // "OpenLvAwardIcon" body.
            MainWinUtil.OpenFunction("LevelAward", p.enable != 0);
            AppFacade.getInstance().SendNotification("OpenLvAwardIcon", p.awrds_num);
        }
    }

}
