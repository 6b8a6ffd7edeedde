/*
 * Routes PureMVC notifications to the mount window. A ride refresh reloads its data. A pack-item
 * update passes the UpdateVO body to ChangeItems. The grow-double notice updates the bonus state.
 * The window is kept as the view component and cast back on each use.
 */
using System.Collections.Generic;
using PureMVC.Patterns;
using PureMVC.Interfaces;

/// <summary>
/// 坐骑中介|界面中介
/// </summary>
public class RideMediator : Mediator
{
    /// <summary>
    /// Hides the base NAME, so this mediator registers and is removed under its own key.
    /// </summary>
    public new const string NAME = "RideMediator";

    public RideMediator(object viewComponent) : base(NAME, viewComponent)
    {

    }

    public RideWindow getView()
    {
        return ViewComponent as RideWindow;
    }

    public override IList<string> ListNotificationInterests()
    {
        return new List<string>() { 
            NotiConst.REFRESH_RIDE,
            NotiConst.REFRESH_PACK_ITEM,
            NotiConst.R_OPENORUPDATEGROWNDOUBLE
        };
    }

    public override void HandleNotification(INotification notification)
    {
        string name = notification.Name;
        object body = notification.Body;
        switch (name)
        {
            case NotiConst.REFRESH_RIDE:
                getView().RefreshData();
                break;

            case NotiConst.REFRESH_PACK_ITEM:
                getView().ChangeItems(body as UpdateVO);
                break;
            case NotiConst.R_OPENORUPDATEGROWNDOUBLE:
                getView().SetDoubleBonusState();
                break;
        }
    }
}
