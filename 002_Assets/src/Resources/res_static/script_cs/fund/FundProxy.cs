/*
 * Sends fund buy, award and info requests on the default connection and handles the replies
 * registered in the constructor. A buy or award reply asks for fresh info through
 * S_FundInformation, and an award reply first hides the icon effect. The info reply rebuilds
 * FundUtil.voList from parallel per-card arrays, recounts claimable awards, updates the icon
 * effect and sends R_FundInformation.
 */
using Proto;
using AssemblyCSharp;
using PureMVC.Patterns;

public class FundProxy:Proxy
{
    public static string NAME = "FundProxy";
    private IConnection connection;

    public FundProxy() :base(NAME)
    {
        connection = ConnectionManager.getConnection("default");
        MsgUtil.addEventListener("51400004", RBuyFund);
        MsgUtil.addEventListener("51400005", RGetFundAward);
        MsgUtil.addEventListener("51400006", RGetFundInfo);
    }

    public void SBuyFund(int type)
    {
        Proto11400004 proto = new Proto11400004();
        proto.type = type;
        connection.sendMsg(proto);
    }

    private void RBuyFund(object obj)
    {
        AppFacade.getInstance().SendNotification("S_FundInformation");
    }

    public void SGetFundAward(int type)
    {
        Proto11400005 proto = new Proto11400005();
        proto.type = type;
        connection.sendMsg(proto);
    }

    private void RGetFundAward(object obj)
    {
        AppFacade.getInstance().SendNotification("L_FundShowIconEffect", false);
        AppFacade.getInstance().SendNotification("S_FundInformation");
    }

    public void SGetFundInfo()
    {
        // The info request has no body beyond its command id, so a bare BaseCmd is sent.
        BaseCmd proto = new BaseCmd(11400006);
        connection.sendMsg(proto);
    }

    private void RGetFundInfo(object obj)
    {
        // Any non-zero error code keeps the old list and sends no notification.
        if ((obj as ByteCode).getErrorCode() == 0)
        {
            Proto51400006 proto = MsgUtil.unSerialize((obj as ByteCode).getBody(), typeof(Proto51400006)) as Proto51400006;
            FundUtil.voList.Clear();
            // The state, left-times and price arrays are read at the same index, so each must be
            // at least as long as state_set; every card gets the same total recharge.
            for (int i = 0, size = proto.state_set.Count; i < size;i++)
            {
                FundInfoVO vo = new FundInfoVO();
                vo.buttonState = proto.state_set[i];
                vo.leftTimes = proto.left_times_set[i];
                vo.price = proto.price_set[i];
                vo.recharge = proto.total_recharge;
                FundUtil.voList.Add(vo);
            }
            FundUtil.UpdateGetAwardTimes();
            // The icon effect is switched on only when at least one award can be claimed.
            AppFacade.getInstance().SendNotification("L_FundShowIconEffect", FundUtil.getAwardTimes > 0);
            AppFacade.getInstance().SendNotification("R_FundInformation");
        }
    }
}
