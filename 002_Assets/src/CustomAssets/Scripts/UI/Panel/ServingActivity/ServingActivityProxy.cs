/*
 * Network side of the activities. The public and internal s-methods build request protos and send
 * them on the shared connection, while private handlers, registered in the constructor by message
 * id, decode the replies. Each handler drops a reply whose error code is non-zero. It then either
 * pushes the decoded proto into the window for that activity's priority, found by getOpenedSAWin,
 * or republishes it as a facade notification. Replies meant for a window are lost when that window
 * is not open.
 */
using System;
using System.Collections;
using PureMVC.Patterns;
using Proto;
using AssemblyCSharp;
using UnityEngine;

public class ServingActivityProxy : Proxy
{
    IConnection con;
    public static string NAME = "ServingActivityProxy";

    public ServingActivityProxy() : base(ServingActivityProxy.NAME)
    {
        // One connection is taken at construction and reused by every send below.
        con = ConnectionManager.getConnection();
        
        
        MsgUtil.addEventListener("51400007", rOpenActivity);
        
        MsgUtil.addEventListener("51400008", rDrawActivity);
        
        MsgUtil.addEventListener("51400009", rGetActivityPanelInfo);

        MsgUtil.addEventListener("80400108", showButtonsTips);

        MsgUtil.addEventListener("80400100", ShowIcon);//活动图标显示
        //Panic
        MsgUtil.addEventListener("50101301", rPanicInfo);
        
        MsgUtil.addEventListener("50101302", rPanicBuy);
        
        MsgUtil.addEventListener("50100101", rGetServerFlag);

    }

    private void showButtonsTips(object bc)
    {
        if ((bc as ByteCode).getErrorCode() == 0)
        {
            Proto80400108 proto = (MsgUtil.unSerialize((bc as ByteCode).getBody(), typeof(Proto80400108)) as Proto80400108);
            for (int i = 0; i < proto.notify_list.Count; i++)
            {
                // For each notify entry, only an open window of that priority is told which
                // act_index should show a tip.
                if (getOpenedSAWin(proto.notify_list[i].priority) != null)
                    getOpenedSAWin(proto.notify_list[i].priority).showButtonsTips(proto.notify_list[i].act_index);
            }
        }
    }


    private void ShowIcon(object bc)
    {
        if ((bc as ByteCode).getErrorCode() == 0)
        {
            Proto80400100 proto = (MsgUtil.unSerialize((bc as ByteCode).getBody(), typeof(Proto80400100)) as Proto80400100);
            // hasIcon is true when the server lists any activity type at all.
            bool hasIcon = proto.show_list.Count > 0;
            // Checks the five types 1 to 5. Type i+1 reads its module name from TipsConfig at
            // singleTip.<1033+i>.module and passes to MainWinUtil.OpenFunction whether show_list
            // contains i+1. For example, show_list {2} passes true only for the module under key
            // 1034.
            for(int i=0;i<5;i++)
            {
                int tipsCode = 1033 + i;
                string module = JsonUtil.getString(TipsConfig.getConfig(),"singleTip."+tipsCode+".module");
                MainWinUtil.OpenFunction(module, proto.show_list.Contains(i + 1));
                // closeServingActivity is sent once for each module reported as opened after the
                // call, so it can fire up to five times per message.
                if (MainWinUtil.IsOpenedFunction(module))
                    AppFacade.getInstance().SendNotification("closeServingActivity");
            }
            
            AppFacade.getInstance().SendNotification("ShowIcon", hasIcon);
        }
    }

    //========Panic========///
    private void rPanicInfo(object bc)
    {
        if ((bc as ByteCode).getErrorCode() == 0)
        {
            Proto50101301 proto =  (MsgUtil.unSerialize((bc as ByteCode).getBody(), typeof(Proto50101301)) as Proto50101301);
            AppFacade.getInstance().SendNotification("rPanicInfo", proto);
        }
    }

    private void rPanicBuy(object bc)
    {
        // A successful purchase triggers a fresh panic info request, whose reply arrives through
        // rPanicInfo and reaches listeners as the rPanicInfo notification.
        if ((bc as ByteCode).getErrorCode() == 0)
        {
            //请求抢购面板信息协议 秒杀狂欢面板信息协议
            sPanicInfo();
        }
    }

    public void sPanicInfo()
    {
        BaseCmd basecmd = new BaseCmd(10101301);
        con.sendMsg(basecmd);
    }

    public void sPanicBuy(ToolVO vo)
    {
        Proto10101302 proto = new Proto10101302();
        // vo.id must be a numeric string, since int.Parse throws otherwise. counts is truncated to
        // int.
        proto.item_id = int.Parse(vo.id);
        proto.item_num = (int)vo.counts;
        con.sendMsg(proto);
    }

    //=========Panic========///

    internal void sOpenActivity(int id)
    {
        Proto11400007 proto = new Proto11400007();
        proto.act_index = id;
        con.sendMsg(proto);
    }

    internal void sDrawActivityAward(object body)
    {
        Hashtable ht = body as Hashtable;
        Proto11400008 proto = new Proto11400008();
        // The hashtable must hold boxed int values under act_index and reward_index, because an
        // unboxing cast needs exactly int. reward_num is always sent as 0.
        proto.act_index = (int) ht["act_index"];
        proto.reward_index =  (int) ht["reward_index"];
        proto.reward_num = 0;
        con.sendMsg(proto);
    }

    internal void sGetAllActivityPanelInfo(int body)
    {
        Proto11400009 proto = new  Proto11400009();
        proto.priority = body;
        con.sendMsg(proto);
    }

    private void rOpenActivity(object evt)
    {
        if ((evt as ByteCode).getErrorCode() != 0)return;
        Proto51400007 proto = MsgUtil.unSerialize((evt as ByteCode).getBody(), typeof(Proto51400007)) as Proto51400007;
        if (getOpenedSAWin(proto.act_detail.priority) != null)
            getOpenedSAWin(proto.act_detail.priority).setPanelInfo(proto.act_detail);
    }

    private void rDrawActivity(object evt)
    {
        if ((evt as ByteCode).getErrorCode() != 0) return;
        Proto51400008 proto = MsgUtil.unSerialize((evt as ByteCode).getBody(), typeof(Proto51400008)) as Proto51400008;
        AppFacade.getInstance().SendNotification("rGetActivityAward", proto);
    }

    private void rGetActivityPanelInfo(object evt)
    {
        if ((evt as ByteCode).getErrorCode() != 0) return;
        Proto51400009 proto = MsgUtil.unSerialize((evt as ByteCode).getBody(), typeof(Proto51400009)) as Proto51400009;
        // An empty list is dropped because the target window is chosen from the first entry's
        // priority.
        if (proto.act_list.Count <= 0) return;
        if (getOpenedSAWin(proto.act_list[0].priority) != null)
            getOpenedSAWin(proto.act_list[0].priority).setActivityButtonsInfo(proto);
    }

    /// <summary>
    /// Maps a priority from 1 to 5 to its singleton window, returned only when isOpen reports that
    /// it exists. Any other value, or a closed window, gives null, so callers check before use.
    /// isOpen is checked first because SpanSAWindow.getInstance, for one, creates the window when
    /// none exists.
    /// </summary>
    private ServingActivityBaseWindow getOpenedSAWin(int type)
    {
        ServingActivityBaseWindow saWin = null;
        switch (type)
        {
            case 1:
                if(OpenSAWindow.isOpen())
                    saWin = OpenSAWindow.getInstance();
                break;
            case 2:
                if(CombineSAWindow.isOpen())
                    saWin = CombineSAWindow.getInstance();
                break;
            case 3:
                if(SpanSAWindow.isOpen())
                    saWin = SpanSAWindow.getInstance();
                break;
            case 4:
                if(DailySAWindow.isOpen())
                    saWin = DailySAWindow.getInstance();
                break;
            case 5:
                if(FestivalSAWindow.isOpen())
                    saWin = FestivalSAWindow.getInstance();
                break;
        }
        return saWin;
    }

    //获取服务器开启节点
    public void sGetServerFlag()
    {
        BaseCmd basecmd = new BaseCmd(10100101);
        con.sendMsg(basecmd);
    }

    private void rGetServerFlag(object bc)
    {
        if ((bc as ByteCode).getErrorCode() == 0)
        {
            Proto50100101 proto = MsgUtil.unSerialize((bc as ByteCode).getBody(), typeof(Proto50100101)) as Proto50100101;
            // Only the server_flag field is forwarded, as the body of rGetServerFlag.
            AppFacade.getInstance().SendNotification("rGetServerFlag", proto.server_flag);
        }
    }

}
