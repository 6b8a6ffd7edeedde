/*
 * Routes notifications to FayinInlayWindow. An info reply reloads all data, and unlock and data
 * updates refresh the cells; data updates also refresh the current selection. A telvarelHua update
 * refreshes its label, tower info passes its body to the view, and a level-up reply plays the
 * effect, refreshes the selection and recomputes red points. updateFayinPiece is subscribed but
 * calls nothing on the view.
 */
using PureMVC.Interfaces;
using PureMVC.Patterns;
using System.Collections.Generic;

public class FayinInlayMediator : Mediator
{
    public new const string NAME = "FayinInlayMediator";

    public FayinInlayMediator(System.Object viewComponent) : base(NAME, viewComponent)
    {}

    public FayinInlayWindow getView()
    {
        return ViewComponent as FayinInlayWindow;
    }

    public override IList<string> ListNotificationInterests()
    {
        return new List<string>() {
			"rFayinInfo",
            "updateFayinUnlock",
            "updateFayinData",
            "updateFayinTelvarelHua",
            "updateFayinPiece",
            "rFayinLevelUp",
            "rFayinTowerInfo",
		};
    }

    public override void HandleNotification(INotification notification)
    {
        string name = notification.Name;
        object data = notification.Body;
        switch (name)
        {
            case "rFayinInfo":
                getView().UpdateData();
                break;
            case "updateFayinUnlock":
                getView().UpdateCell();
                break;
            case "updateFayinData":
                getView().UpdateCell();
                getView().UpdateCurSelectData();
                break;
            case "updateFayinTelvarelHua":
                getView().UpdateJinghua();
                break;
            case "updateFayinPiece":
                break;
            case "rFayinTowerInfo":
                getView().UpdateFayinTower(data);
                break;
            // The effect plays first, then the selection refresh, and GeRedPoid runs last.
            case "rFayinLevelUp":
                getView().PlayLevelUpEffect();
                getView().UpdateSelectData();
                getView().GeRedPoid();
                break;
        }
    }
}
