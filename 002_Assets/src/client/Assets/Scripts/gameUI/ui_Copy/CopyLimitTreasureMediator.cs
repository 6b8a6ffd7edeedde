/*
 * PureMVC mediator that forwards three notifications to its CopyLimitTreasureInfo view: new copy
 * info refreshes the star display, and the two visibility notifications pass on a boolean parsed
 * from the body's text.
 */
using PureMVC.Interfaces;
using PureMVC.Patterns;
using System;
using System.Collections.Generic;

public class CopyLimitTreasureMediator : Mediator
{
    /// <summary>
    /// Key that the view's removeMediator uses to unregister this mediator.
    /// </summary>
    public new const string NAME = "CopyLimitTreasureMediator";
    public CopyLimitTreasureMediator(System.Object viewComponent)
        : base(NAME, viewComponent)
    {
    }
    public CopyLimitTreasureInfo getView()
    {
        return ViewComponent as CopyLimitTreasureInfo;
    }

    public override IList<string> ListNotificationInterests()
    {
        return new List<string>()
        {
            "TaskAndTeamVisible",
            "EnterToprightState",
            "rCopyLimitTreasureInfo"
        };
    }

    public override void HandleNotification(INotification notification)
    {
        string name = notification.Name;
        System.Object body = notification.Body;

        switch (name)
        {
            case "rCopyLimitTreasureInfo":
                getView().rUpdateStarInfo();
                break;
            case "TaskAndTeamVisible":
                // bool.Parse needs the body's text to be True or False, in any case; any other
                // text throws FormatException.
                getView().showEverything(bool.Parse(body.ToString()));
                break;
            case "EnterToprightState":
                getView().rIconsShow(bool.Parse(body.ToString()));
                break;
        }
    }
}
