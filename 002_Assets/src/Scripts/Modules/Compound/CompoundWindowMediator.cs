/*
 * Passes two notifications to its CompoundWindow: a click on an item refreshes that item and its
 * materials, and any other interest, meaning rGetCompoundInfo, hands the reply body to the window.
 */
using System.Collections.Generic;
using PureMVC.Interfaces;
using PureMVC.Patterns;

/// <summary>
/// 合成窗口 (CompoundWindow) 的 mediator: 合成列表到了就显示, 选中的一项显示它的材料 (名字是 Mediator 的默认名, 窗口关闭时按它移除)
/// </summary>
public class CompoundWindowMediator : Mediator
{
    public CompoundWindowMediator(object view) : base(NAME, view) { }

    public override IList<string> ListNotificationInterests()
    {
        return new List<string> { "rGetCompoundInfo", "CompoundItemClick" };
    }

    public override void HandleNotification(INotification notification)
    {
        if (notification.Name == "CompoundItemClick")   //选中一项: 显示它和它的材料
            (ViewComponent as CompoundWindow).UpdateItems(notification.Body);
        else
            (ViewComponent as CompoundWindow).rGetCompoundInfo(notification.Body as Proto.Proto51401601);
    }
}
