/*
 * Connects PureMVC notifications to a GodSoulWindow view. The mediator registers under a fixed
 * name and subscribes to five notification names. For each one it calls the matching refresh or
 * effect methods on the view, ignoring the notification body.
 */
using System.Collections.Generic;
using PureMVC.Interfaces;

public class GodSoulMediator : PureMVC.Patterns.Mediator
{
	public new const string NAME = "GodSoulMediator";
	public GodSoulMediator(System.Object viewComponent):base(NAME, viewComponent)
	{
	}

	public GodSoulWindow getView()
	{
		// The as cast yields null when the view component is not a GodSoulWindow.
		return ViewComponent as GodSoulWindow;
	}

    public override IList<string> ListNotificationInterests()
    {
        return new List<string>()
            {
                "updateGodSoulInfo",
                "updateGodsoulBag",
                "updateGodsoulCells",
                "updateGodsoulCost",
                "godSoulDecomposeSuccess",
            };
    }

	
	public override void HandleNotification(PureMVC.Interfaces.INotification notification)
    {
        string name = notification.Name;
        object body = notification.Body;
        switch (name)
        {
            case "updateGodSoulInfo":
                {
                    getView().UpdateData();
                }

                break;
            case "updateGodsoulBag":
                {
                    getView().UpdateBag();
                }
                break;
            case "updateGodsoulCells":
                {
                    // A cell change refreshes both the cell display and the bag-side cell effect.
                    getView().UpdateCells();
                    getView().UpdateBagCellEffect();
                }
                break;
            case "updateGodsoulCost":
                {
                    // The cost effect is started before the cost values are redrawn.
                    getView().PlayCostEffect();
                        getView().UpdateCost();
                }
                break;
            case "godSoulDecomposeSuccess":
                {
                    getView().PlaySuccessEffect();
                }
                break;

       }
    }
}
