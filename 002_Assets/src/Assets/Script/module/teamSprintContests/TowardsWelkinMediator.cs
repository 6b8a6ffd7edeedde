/*
 * Connects TowardsWelkinWindow to the vote-panel reply. When the proxy posts r_GetVotePanelInfo
 * after storing TowardsWelkinVO.data, the window is told to redraw through SetData. The
 * notification body is not used; the window reads the shared static instead.
 */
using AssemblyCSharp;
using System.Collections.Generic;
using PureMVC.Patterns;
using PureMVC.Interfaces;

public class TowardsWelkinMediator : Mediator
{
    public new const string NAME = "TowardsWelkinMediator";

    public TowardsWelkinMediator(object viewCompontent) : base(NAME, viewCompontent) { }

    public TowardsWelkinWindow getView()
    {
        return ViewComponent as TowardsWelkinWindow;
    }

    public override IList<string> ListNotificationInterests()
    {
        return new List<string> {
             "r_GetVotePanelInfo"
            };
    }

    public override void HandleNotification(INotification notification)
    {
        string name = notification.Name;
        object body = notification.Body;
        switch (name)
        {
            case "r_GetVotePanelInfo":
                getView().SetData();
                break;
        }
    }
}
