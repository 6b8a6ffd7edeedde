/*
 * Routes daily-recharge request notifications to DayRechargeProxy: a request for all reward info,
 * a claim for one tier, and an accrual-recharge award. The last two take an int index from the
 * notification body.
 */
using PureMVC.Interfaces;
using PureMVC.Patterns;

/// <summary>
/// 每日充值-处理连接器发送过来的消息
/// </summary>
public class DayRechargeCommand : SimpleCommand
{
    DayRechargeProxy proxy;

    /// <summary>
    /// 收到有关每日充值的所有信息-Login的时候需要
    /// </summary>
    public override void Execute(INotification notification)
    {
        if (proxy == null)
        {
            // The proxy is looked up on the first execution and kept in the field for later calls
            // on this same instance.
            proxy = Facade.RetrieveProxy(DayRechargeProxy.NAME) as DayRechargeProxy; // 与界面处理部分相连
        }
        object data = notification.Body;
        string noteName = notification.Name;
        switch (noteName)
        {
            case "DRSGetRewardInfo":
                proxy.sGetDayRechargeAllRewardInfo();
                break;
            case "DRSGetReward":
                // The body must be a boxed int, since a body of any other type makes the cast
                // throw.
                proxy.sGetDayRechargeReward((int)data);
                break;
            case "sAccrualRecharge":
                proxy.sGetAccrualRechargeAward((int)data);
                break;
            default:
                break;
        }
    }
}
