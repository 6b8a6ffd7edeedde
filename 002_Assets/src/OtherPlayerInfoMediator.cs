/*
 * Registers interest in rGetHumanInfo for OtherPlayerInfoWinodw. HandleNotification recognizes
 * that name but takes no action, and getView returns null when the view component is not that
 * window type.
 */
using PureMVC.Interfaces;
using PureMVC.Patterns;
using System.Collections.Generic;

public class OtherPlayerInfoMediator : Mediator
{
    public const string NAME = "OtherPetMountMediator";

    public OtherPlayerInfoMediator(object viewComponent)
            : base(NAME, viewComponent)
    {

    }

    public OtherPlayerInfoWinodw getView()
    {
        return (ViewComponent as OtherPlayerInfoWinodw);
    }

    public override IList<string> ListNotificationInterests()
    {
        List<string> m_InterestList = new List<string>();
        m_InterestList.Add("rGetHumanInfo");

        return m_InterestList;
    }

    public override void HandleNotification(INotification notification)
    {
        string name = notification.Name;
        object body = notification.Body;
        switch (name)
        {
            case "rGetHumanInfo":
                break;
        }
    }
}
