using AssemblyCSharp;
using Proto;

public class DayRechargeProxy : PureMVC.Patterns.Proxy
{
    private IConnection connection;

    public static string NAME = "DayRechargeProxy";

    // 构造函数。
    public DayRechargeProxy() : base(NAME)
    {
        connection = ConnectionManager.getConnection("default");
    }

    // 领取每日充值奖励。
    public void sGetDayRechargeReward(int index)
    {
        Proto11401804 msg = new Proto11401804();
        msg.reward_index = index;
        connection.sendMsg<Proto11401804>(msg);
    }

    // 获取奖励领取情况。
    public void sGetDayRechargeAllRewardInfo()
    {
        BaseCmd msg = new BaseCmd(11401803);
        connection.sendMsg<BaseCmd>(msg);
    }

    public void sGetAccrualRechargeAward(int index)
    {
        Proto11401805 msg = new Proto11401805();
        msg.reward_index = index;
        connection.sendMsg<Proto11401805>(msg);
    }
}
