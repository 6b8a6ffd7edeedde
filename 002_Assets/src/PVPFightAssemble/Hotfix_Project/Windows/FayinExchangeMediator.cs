/*
 * Connects the exchange window to two notifications. Both refresh the piece count and every cell's
 * cost colour, and updateFayinPiece also shows the success message for the entry the window last
 * recorded.
 */
using PureMVC.Interfaces;
using PureMVC.Patterns;
using System.Collections.Generic;

public class FayinExchangeMediator : Mediator
{
    public new const string NAME = "FayinExchangeMediator";
    public FayinExchangeMediator(System.Object viewComponent) : base(NAME, viewComponent)
    {
    }

    public FayinExchangeWindow getView()
    {
        return ViewComponent as FayinExchangeWindow;
    }

    /// <summary>
    /// These names must match the strings sent elsewhere; a notification not listed here never
    /// reaches HandleNotification.
    /// </summary>
    public override IList<string> ListNotificationInterests()
    {
        return new List<string>() {
			"rFayinInfo",
            "updateFayinPiece",
		};
    }

    public override void HandleNotification(INotification notification)
    {
        string name = notification.Name;
        object data = notification.Body;
        switch (name)
        {
            case "rFayinInfo":
                getView().UpdateCellList();
                break;
            case "updateFayinPiece":
                getView().UpdateCellList();
                getView().ExchageSuccessDo();
                break;
        }
    }

}
