/*
 * Forwards eleven daily-task notifications to TaskDailyView, with one view method per name. Most
 * cases pass the notification body through unchanged for the view to interpret, while the red-dot,
 * festival-info and hook-experience refreshes ignore the body. getView casts the view component
 * with as, so a component of another type yields null.
 */
using System.Collections.Generic;
using PureMVC.Interfaces;
using PureMVC.Patterns;

/// <summary>
/// 每日任务-处理界面消息
/// </summary>
public class TaskDailyMediator : Mediator
{
    /// <summary>
    /// new hides the base Mediator's NAME; this string differs from the class name and is what the
    /// base constructor receives.
    /// </summary>
    public new const string NAME = "DailyTaskMediator";

    public TaskDailyMediator(object viewComponent)
        : base(NAME, viewComponent)
    {

    }

    public TaskDailyView getView()
    {
        return this.ViewComponent as TaskDailyView;
    }

    public override IList<string> ListNotificationInterests()
    {
        // PureMVC delivers only the names listed here to HandleNotification, and each has a
        // matching case below. The names are case sensitive, so the lower-case start of
        // rupdateActiveAward must match its sender exactly.
        return new List<string>()
        {
            "LRefreshDailyTaskInfo",
            "rUpdateOfflineTm",
            "rUpdateDailyTask",
            "rUpdateDailyScore",
            "rupdateActiveAward",
            "rUpdateLimitScore",
            "RefreshTaskDailyRed",
            "RefreshTaskResourceOne",
            "rGetFestivalInfo",
            "showFestivalTip",
            "rGetHookExe"
        };
    }

    public override void HandleNotification(INotification notification)
    {
        string noteName = notification.Name;
        object data = notification.Body;
        switch (noteName)
        {
            // 刷新-每日任务信息
            case "LRefreshDailyTaskInfo":
                // The sender decides what type the body has; the mediator passes it on without
                // checking it.
                getView().RefreshTaskDailyInfo(data);
                break;

            // 刷新-剩余时间
            case "rUpdateOfflineTm":
                getView().RefreshRemainingTime(data);
                break;

            // 刷新-任务单元格
            case "rUpdateDailyTask":
                getView().RefreshCells(data);
                break;

            // 刷新-积分
            case "rUpdateDailyScore":
                getView().RefreshScore(data);
                break;

            // 刷新-活跃奖励
            case "rupdateActiveAward":
                getView().RefreshActiveAwards(data);
                break;

            // 刷新-限时单元格
            case "rUpdateLimitScore":
                getView().RefreshLimitCell(data);
                break;

            // 刷新-红点
            case "RefreshTaskDailyRed":
                // This refresh does not use the notification body.
                getView().RefreshRed();
                break;

            // 刷新-资源领取单元格
            case "RefreshTaskResourceOne":
                getView().RefreshGetCell(data);
                break;

            // 刷新-节日单元格
            case "rGetFestivalInfo":
                getView().RefreshFestivalCell();
                break;

            // 显示-节日提示
            case "showFestivalTip":
                getView().ToShowFestivalTip(data);
                break;

            // 刷新-挂机单元格
            case "rGetHookExe":
                getView().RefreshHookCell();
                break;

            default:
                break;
        }
    }
}
