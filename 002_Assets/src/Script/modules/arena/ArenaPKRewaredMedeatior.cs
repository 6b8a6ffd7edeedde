/*
 * Forwards rPKCopyInfoUpdate to ArenaPKRewardPanel.rUpdateInfo so the open panel refills its rows
 * when PK copy info changes. Other names are ignored and the body is not used.
 */
using PureMVC.Interfaces;
using PureMVC.Patterns;
using System.Collections.Generic;

public class ArenaPKRewaredMedeatior : Mediator
{
    /// <summary>
    /// ArenaPKRewardPanel.destroy removes the mediator by this name.
    /// </summary>
    public new const string NAME = "ArenaPKRewaredMedeatior";

    public ArenaPKRewaredMedeatior(object viewComponent) : base(NAME, viewComponent) { }

    public ArenaPKRewardPanel getView()
    {
        return ViewComponent as ArenaPKRewardPanel;
    }

    public override IList<string> ListNotificationInterests()
    {
        IList<string> list = new List<string> {
            "rPKCopyInfoUpdate"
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
                getView().rUpdateInfo();
                break;
            default:
                break;
        }
    }
}
