/*
 * Connects PK copy notifications to ArenaPKWindow. Info updates, record updates and challenge-list
 * replies each call one refresh method on the window; the notification body is not passed on.
 */
using PureMVC.Interfaces;
using PureMVC.Patterns;
using System.Collections.Generic;

public class ArenaPKMediator : Mediator
{
    public new const string NAME = "ArenaPKMediator";

    /// <summary>
    /// The view component must be an ArenaPKWindow; getView casts it with as and the handlers call
    /// it without a null check.
    /// </summary>
    public ArenaPKMediator(object viewComponent) : base(NAME, viewComponent) { }

    public ArenaPKWindow getView()
    {
        return ViewComponent as ArenaPKWindow;
    }

    public override IList<string> ListNotificationInterests()
    {
        IList<string> list = new List<string> {
            "rPKCopyInfoUpdate",
            "rPKCopyRecordUpdate",
            "rGetPKChallengeList"
        };
        return list;
    }

    public override void HandleNotification(INotification notification)
    {
        string name = notification.Name;
        object body = notification.Body;
        switch (name)
        {
            case "rPKCopyInfoUpdate":
                getView().rUpdateCopyInfo();
                break;
            case "rPKCopyRecordUpdate":
                getView().rUpdateRecord();
                break;
            case "rGetPKChallengeList":
                getView().rUpdateChangeList();
                break;
            default:
                break;
        }
    }
}
