/*
 * Forwards three reply notifications to the TaskLoveWindow it wraps: the extra-award amount, a
 * refresh of the info display and a refresh of the lottery state.
 */
using System.Collections.Generic;
using PureMVC.Interfaces;
using PureMVC.Patterns;


public class TaskLoveMediator : Mediator
{
    /// <summary>
    /// new hides the base Mediator's NAME; this string is passed to the base constructor as the
    /// mediator's registration name.
    /// </summary>
    public new const string NAME = "TaskLoveMediator";

    public TaskLoveMediator(object viewComponent)
        : base(NAME, viewComponent)
	{
	}

	public TaskLoveWindow GetView()
	{
		return this.ViewComponent as TaskLoveWindow;
	}
	#region 网络处理

	public override IList<string> ListNotificationInterests()
	{
        return new List<string> {"rTaskLoveExtraAward","rTaskLoveInfo","rTaskLotteryStateLove" };
           
	}

	public override void HandleNotification(INotification notification)
	{
		var name = notification.Name;		
		var body = notification.Body;
		switch (name)
		{
            case "rTaskLoveExtraAward":
                // The body is cast directly to int, so the sender must supply a boxed int.
                GetView().ShowExtraAward((int)body);
                break;
            case "rTaskLoveInfo":
                GetView().UpdateInfo();
                break;
            case "rTaskLotteryStateLove":
                GetView().UpdateLotteryState();
                break;
        }
	}
	#endregion
}
