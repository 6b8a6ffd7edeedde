/*
 * Refreshes the MeleeWindow it wraps when MeleeProxy announces a rank or base-info reply.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using PureMVC.Interfaces;
using PureMVC.Patterns;
using msg;


public class MeleeMediator : Mediator
{
    public new const string NAME = "MeleeMediator";

    public MeleeMediator(System.Object viewComponent) : base(NAME, viewComponent)
    {

    }
    /// <summary>
    /// Yields null if the view component is not a MeleeWindow.
    /// </summary>
    public MeleeWindow getView()
    {
        return ViewComponent as MeleeWindow;
    }


    #region implemented abstract members of Mediator

    public override IList<string> ListNotificationInterests()
    {
        return new List<string>()
        {
            "rGetMeleeRankInfo",
            "rGetMeleeBaseInfo",
        };
    }

    /// <summary>
    /// Bodies are ignored: MeleeProxy stores the data in MeleeManager before sending either name,
    /// so it is already cached when the window updates.
    /// </summary>
    public override void HandleNotification(INotification notification)
    {
        string name = notification.Name;
        object body = notification.Body;
        switch (name)
        {
            case "rGetMeleeRankInfo":
                getView().rUpdateRankInfo();
                break;

            case "rGetMeleeBaseInfo":
                getView().rUpdateBaseInfo();
                break;
        }
    }

    #endregion
}
