/*
 * Exchanges WealthyFromSky messages with the server over the default connection. The s-methods
 * send requests as body-less BaseCmd messages. Replies arrive through MsgUtil listeners that the
 * constructor registers under message id strings. The info reply is unpacked into WealthyData and
 * announced with "r_GetWealthyInfo"; a new-info push is announced with "r_NewWealthyInfo". Both
 * handlers act only when the reply's error code is 0.
 */
using PureMVC.Patterns;
using AssemblyCSharp;
using Proto;
public class WealthyFromSkyProxy : Proxy
{
    IConnection con;    //连接对象

    public static string NAME = "WealthyFromSkyProxy";

    public WealthyFromSkyProxy() : base(NAME)
    {
        con = ConnectionManager.getConnection("default");
        // Only this constructor registers the reply handlers, so the proxy must exist before any
        // of these replies arrive.
        MsgUtil.addEventListener("50101101", new MsgUtil.funcDelegate(rGetWealthyInfo));
        MsgUtil.addEventListener("80101101", new MsgUtil.funcDelegate(IsShowIcon));
        MsgUtil.addEventListener("80101102", new MsgUtil.funcDelegate(rGetNewInfo));
        MsgUtil.addEventListener("80101201", new MsgUtil.funcDelegate(playEffect));  

    }

    /// <summary>
    ///  发送请求数据
    /// </summary>
    public void sGetWealthyInfo()
    {
        BaseCmd cmd = new BaseCmd(10101101);
        con.sendMsg<BaseCmd>(cmd);
    }

    public void sGetWealthyRank()
    {
        BaseCmd cmd = new BaseCmd(10101102);
        con.sendMsg<BaseCmd>(cmd);
    }

    /// <summary>
    /// 发送请求关闭窗口
    /// </summary>
    public void sCloseWindow()
    {
        BaseCmd cmd = new BaseCmd(10101103);
        con.sendMsg<BaseCmd>(cmd);
    }
    /// <summary>
    /// 返回初始化
    /// </summary>
    private void rGetWealthyInfo(object bc)
    {
        // The direct cast throws if bc is not a ByteCode, so the as-casts after it never yield
        // null.
        if (((ByteCode)bc).getErrorCode() == 0)
        {
            Proto50101101 data = MsgUtil.unSerialize((bc as ByteCode).getBody(), typeof(Proto50101101)) as Proto50101101;
            // The list is replaced, not merged. role_shape is copied only when an extra awarder is
            // present, so SpecialData keeps its earlier value when the reply has none.
            WealthyData.prizerList = data.rank_list;
            WealthyData.specialPrizerInfo = data.extra_awarder;
            if(WealthyData.specialPrizerInfo!=null)
               WealthyData.SpecialData = WealthyData.specialPrizerInfo.role_shape;
            // The notification is sent only after WealthyData is updated, so the mediator's
            // rSetData call works on the new values.
            AppFacade.getInstance().SendNotification("r_GetWealthyInfo");

        }
    }
    /// <summary>
    /// 是否显示标志(红点)
    /// </summary>
    /// <param name="bc"></param>
    private void IsShowIcon(object bc)
    {
        if (((ByteCode)bc).getErrorCode() == 0)
        {
        }
    }
    /// <summary>
    /// 播放特效
    /// </summary>
    /// <param name="bc"></param>
    private void playEffect(object bc) {
        
    }
    /// <summary>
    /// 玩家充值后会收到别人的
    /// </summary>
    /// <param name="bc"></param>
    private void rGetNewInfo(object bc)
    {
        
        if (((ByteCode)bc).getErrorCode() == 0)
        {
            Proto.Proto80101102 data = MsgUtil.unSerialize((bc as ByteCode).getBody(), typeof(Proto80101102)) as Proto80101102;
            // The announcement carries no body, so listeners get none of the unpacked content.
            AppFacade.getInstance().SendNotification("r_NewWealthyInfo");
        }
    }
}
