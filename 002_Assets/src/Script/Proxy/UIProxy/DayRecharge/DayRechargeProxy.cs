/*
 * Handles server traffic for the daily and accrual recharge activities. The constructor subscribes
 * three reply handlers by message id on the default connection. The s methods send requests, and
 * the r handlers store replies in DayRechargeUtil or AccrualRechargeUtil and raise notifications
 * for the views. A successful claim reply triggers a fresh info request, so the stored states are
 * refreshed after each claim.
 */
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
        MsgUtil.addEventListener("51401803", rGetDayRechargeAllRewardInfo);
        MsgUtil.addEventListener("51401804", rGetDayRechargeReward);
        MsgUtil.addEventListener("81401804", rUpdateAccrualRecharge);
    }

    // 奖励领取情况: 今日充值, 每档状态, 活动时间。
    private void rGetDayRechargeAllRewardInfo(object bc)
    {
        // A reply with a non-zero error code is dropped and the stored values stay as they were.
        // Otherwise the state list is replaced by the message's list.
        if ((bc as ByteCode).getErrorCode() != 0) return;
        Proto51401803 msg = MsgUtil.unSerialize((bc as ByteCode).getBody(), typeof(Proto51401803)) as Proto51401803;
        DayRechargeUtil util = DayRechargeUtil.GetInstance();
        util.todayAccount = msg.today_account;
        util.rewardStateList = msg.reward_states;
        util.start_tick = msg.start_tick;
        util.end_tick = msg.end_tick;
        AppFacade.getInstance().SendNotification("DRLRefreshProgressBar");
    }

    // 领了一档: 再取领取情况。
    private void rGetDayRechargeReward(object bc)
    {
        if ((bc as ByteCode).getErrorCode() == 0) sGetDayRechargeAllRewardInfo();
    }

    // 累计充值的进度和每档状态。
    private void rUpdateAccrualRecharge(object bc)
    {
        if ((bc as ByteCode).getErrorCode() != 0) return;
        AccrualRechargeUtil.data = MsgUtil.unSerialize((bc as ByteCode).getBody(), typeof(Proto81401804)) as Proto81401804;
        AppFacade.getInstance().SendNotification("updateRechargeState", AccrualRechargeUtil.data.reward_states.Contains(1) ? 1 : 0);   // 1: 有一档可领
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
