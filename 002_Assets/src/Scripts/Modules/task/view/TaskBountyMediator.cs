/*
 * Forwards three bounty reply notifications from the facade to the TaskBountyWindow it was built
 * with. It turns each into a call that redraws part of that window.
 */
using System.Collections.Generic;
using AssemblyCSharp;
using msg;
using PureMVC.Interfaces;
using PureMVC.Patterns;
using UnityEngine;

public class TaskBountyMediator : Mediator
{
    /// <summary>
    /// `new` hides the base NAME; the window registers and removes this mediator under this key.
    /// </summary>
    new public const string NAME = "TaskBountyMediator";

    public TaskBountyMediator(object viewComponent)
        : base(NAME, viewComponent)
    {

    }

    /// <summary>
    /// Returns null when the view component is not a TaskBountyWindow.
    /// </summary>
    public TaskBountyWindow GetView()
    {
        return ViewComponent as TaskBountyWindow;
    }

    public override IList<string> ListNotificationInterests()
    {
        return new List<string> {
            MessageRes.rTaskBountyExtraAward,
            MessageRes.rTaskBountyInfo,
            MessageRes.rTaskLotteryState

        };
    }

    public override void HandleNotification(INotification notification)
    {
        string name = notification.Name;
        object body = notification.Body;
        switch (name)
        {
            case MessageRes.rTaskBountyExtraAward:
                // The body must be a boxed int, the silver amount to animate.
                GetView().ShowExtraAward((int)body);
                break;
            case MessageRes.rTaskBountyInfo:
                GetView().UpdateInfo();
                break;
            case MessageRes.rTaskLotteryState:
                GetView().UpdateLotteryState();
                break;


        }
    }


}
