/*
 * Forwards eight notifications to RotatePanelWindow: activity data, activity close, draw result,
 * exchange result, new announcement, pool, luck score and money. Only the draw and exchange
 * results pass the body on; the other cases call a method with no arguments.
 */
using System.Collections.Generic;
using PureMVC.Interfaces;
using PureMVC.Patterns;

/// <summary>
/// 幸运大抽奖窗口的 mediator
/// </summary>
public class RotatePanelMediator : Mediator
{
    public new const string NAME = "RotatePanelMediator";

    public RotatePanelMediator(object viewComponent) : base(NAME, viewComponent)
    {
    }

    /// <summary>
    /// Null when the view component is not a RotatePanelWindow, and each handled notification would
    /// then throw.
    /// </summary>
    public RotatePanelWindow getView()
    {
        return ViewComponent as RotatePanelWindow;
    }

    public override IList<string> ListNotificationInterests()
    {
        return new List<string>()
        {
            "uUpdataLuckyinfo",     //活动数据
            "uCloseLuckyinfo",      //活动关闭
            "rGiveLuckyBonus",      //抽奖结果
            "rExchangeScoreItem",   //兑换结果
            "rAddGiveBonusMsg",     //中奖公告
            "rUpdataGoldPool",      //奖池
            "rUpdateLuckyScore",    //幸运值
            "updateMoney",
        };
    }

    public override void HandleNotification(INotification notification)
    {
        object body = notification.Body;
        switch (notification.Name)
        {
            case "uUpdataLuckyinfo":
                getView().SetUIData();
                break;
            case "uCloseLuckyinfo":
                getView().CloseActive();
                break;
            case "rGiveLuckyBonus":
                // The body is passed on as it is; BackGiveLucky decides how to read it.
                getView().BackGiveLucky(body);
                break;
            case "rExchangeScoreItem":
                getView().BackExchangeItem(body);
                break;
            case "rAddGiveBonusMsg":
                getView().AddGiveMsgList();
                break;
            case "rUpdataGoldPool":
                getView().UpdateGoldPoolNumber();
                break;
            case "rUpdateLuckyScore":
                getView().UpdateLuckyScore();
                break;
            case "updateMoney":
                getView().UpdateMoney();
                break;
        }
    }
}
