/*
 * Connects the strengthen feature to the server. The constructor takes the registered
 * C2UStrengThen RPC object and binds three response handlers, and the s-prefixed methods send the
 * matching async requests. Responses update shared singletons and then broadcast facade
 * notifications, such as rStrongInfo, which is sent only after StrongManager has parsed the
 * strengthen info.
 */
using PureMVC.Patterns;
using AssemblyCSharp;

public class StrongProxy : Proxy
{
    public static string NAME = "StrongProxy";

    private idlrpc.RPCC2UStrengThen C2UStrong;

    public StrongProxy()
        : base(NAME)
    {
        C2UStrong = rpc.ObjectMgr.getRegisterBy("C2UStrengThen") as idlrpc.RPCC2UStrengThen;
        C2UStrong.getShrengThenInfo_response = rGetStrongInfo;
        C2UStrong.oneKeyStrong_response = rOneKeyStrong;
        C2UStrong.getResTips_response = rGetResTips;
    }

    void rGetResTips(msg.GetResTips msg)
    {
        TipsData.getInstance().SupCount = msg.sup;
        TipsData.getInstance().UpdateDaily(msg.taskTips);
        TipsData.getInstance().XuwuResCount = msg.xuwu;
        // UpdateOver is set only after the tip values are stored, and before the notification goes
        // out.
        TipsData.getInstance().UpdateOver = true;
        AppFacade.getInstance().SendNotification("rGetResTips");
    }

    public void sGetResTips()
    {
        C2UStrong.getResTips_async(10);
    }

    public void sOneKeyStrong(int msg)
    {
        global::msg.Int data = new global::msg.Int();
        data.val = msg;
        C2UStrong.oneKeyStrong_async(data, 10);
    }

    public void rOneKeyStrong(msg.StrongInfo msg)
    {
        if (msg.code == 0)
        {
            FloatTextControl.addCenterMulti(LanUtil.getValue(310755));
            // Success shows text 310755 and notifies with body false. A failure only shows the
            // error text for its code and sends no notification.
            AppFacade.getInstance().SendNotification("rOneKeyStrong", false);
        }
        else
        {
            FloatTextControl.addCenterMulti(ErrorUtil.getValue(msg.code));
        }
    }

    public void sStrongInfo()
    {
        C2UStrong.getShrengThenInfo_async(10);
    }

    private void rGetStrongInfo(msg.StrengThenInfo msg)
    {
        StrongManager.GetInstance().parseStrongInfo(msg);
        AppFacade.getInstance().SendNotification("rStrongInfo");
    }
}
