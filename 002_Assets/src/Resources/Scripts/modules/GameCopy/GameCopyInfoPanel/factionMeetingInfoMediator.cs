/*
 * Relays "rPartyRewardInfo" to the wrapped factionMeetingInfoPanel, which rereads the reward
 * values itself, so the notification body is not used.
 */
using PureMVC.Interfaces;
using PureMVC.Patterns;
using System.Collections.Generic;
using UnityEngine;

public class factionMeetingInfoMediator : Mediator
{
    /// <summary>
    /// factionMeetingInfoPanel.removeMediator passes this same constant, so registration and
    /// removal use one key.
    /// </summary>
    public new const string NAME = "factionMeetingInfoMediator";

    public factionMeetingInfoMediator(object viewComponent) : base(NAME, viewComponent) { }

    public factionMeetingInfoPanel getView()
    {
        // The `as` cast yields null if the view component is some other type.
        return ViewComponent as factionMeetingInfoPanel;
    }

    public override IList<string> ListNotificationInterests()
    {
        IList<string> Interests = new List<string>();
        Interests.Add("rPartyRewardInfo");
        return Interests;
    }

    public override void HandleNotification(INotification notification)
    {
        string name = notification.Name;
        object body = notification.Body;
        switch (name)
        {
            case ("rPartyRewardInfo"):
                getView().updateInfo();
                break;
            default:
                break;
        }
    }
    
}
