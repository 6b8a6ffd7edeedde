/*
 * Connects arena reply notifications to ArenaWindow. rGetArenaRank and rGetArenaPanel each call
 * the window method of the same name; the body is not passed on.
 */
using System.Collections.Generic;
using AssemblyCSharp;
using PureMVC.Interfaces;
using PureMVC.Patterns;

public class ArenaMediator : Mediator
{

    public new const string NAME = "ArenaMediator";

    /// <summary>
    /// The view component must be the ArenaWindow that getView casts to and that HandleNotification
    /// updates.
    /// </summary>
    public ArenaMediator(object viewComponent) : base(NAME, viewComponent)
    {
    }

    public ArenaWindow getView()
    {
        return ViewComponent as ArenaWindow;
    }

    public override IList<string> ListNotificationInterests()
    {
        IList<string> list = new List<string>
        {
            "rGetArenaRank",
            "rGetArenaPanel",
        };
        return list;
    }

    public override void HandleNotification(INotification notification)
    {
        string name = notification.Name;
        object body = notification.Body;
        switch (name)
        {
            case "rGetArenaRank":
                getView().rGetArenaRank();
                break;
            case "rGetArenaPanel":
                getView().rGetArenaPanel();
                break;
            default:
                break;
        }
    }
}
