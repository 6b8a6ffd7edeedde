/*
 * Routes VIP, recharge, gold-investment and month-card notifications to VipProxy. The proxy is
 * looked up from the facade when the command is built, and again in Execute if that first lookup
 * returned null. The notification name picks exactly one proxy call. The body is passed on only
 * for the four calls that take an argument, and names not listed here do nothing.
 */
using PureMVC.Interfaces;
using PureMVC.Patterns;
using Proto;
using UnityEngine;

public class VipCommand : SimpleCommand
{

    private VipProxy proxy;

    public VipCommand()
    {
        proxy = Facade.RetrieveProxy(VipProxy.NAME) as VipProxy;
    }
    public override void Execute(INotification notification)
    {
        object obj = notification.Body;
        string name = notification.Name;
        if (proxy == null)
            proxy = Facade.RetrieveProxy(VipProxy.NAME) as VipProxy;

        // Names are matched exactly and are case-sensitive, so "sgetMemberInfo" and
        // "sGetMonthCard" are different keys.
        switch (name)
        {
            //充钱
            case "sOpenVip":
                // The body goes on untyped, and the proxy method decides how to read it.
                proxy.sChargeItem(obj);
                break;
            //充值信息
            case "sChargeInfo":
                proxy.sGetRechargeInfo();
                break;
            //vip信息
            case "sVipInfo":
                proxy.sGetVipInfo();
                break;
            //投资信息
            case "sGoldInvest":
                proxy.sGetGoldInvestMsg();
                break;
            // Investing passes the body along, while collecting the investment takes no argument.
            case "sInvestGold":
                proxy.sInverstGold(obj);
                break;
            case "sGetInvestGold":
                proxy.sGetInvestGold();
                break;
            //月卡
            case "sGetMonthCard":
                proxy.sGetMonthCard();
                break;
            case "sInvestMonthCard":
                proxy.sInvestMonthCard();
                break;
            case "sGetGoldRebate":
                proxy.rGetGoldRebate(obj);
                break;
            case "sGetMonthCardRebate":
                proxy.sGetMonthCardRebate(obj);
                break;
            //倒计时用
            case "sUpdateInvestGold":
                proxy.sUpdateInvestGold();
                break;
            case "sUpdateMonthCard":
                break;
            //获取vip信息
            case "sgetMemberInfo":
                proxy.getMemberInfo();
                break;
            case "rocordShowWindow":
                proxy.rocordShowWindow();
                break;
            case "sChangeRedPoint":
                proxy.sChangeRedPoint();
                break;
        }
    }
}
