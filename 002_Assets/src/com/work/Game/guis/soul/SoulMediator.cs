/*
 * Connects PureMVC notifications for the soul screen to the SoulWindow view: it subscribes to five
 * names and forwards each to one view method. SoulUpdateInfo and SoulOpen bodies must be boxed
 * ints, and RefreshPackItem is cast to UpdateVO.
 */
using System.Collections.Generic;
using PureMVC.Patterns;
using PureMVC.Interfaces;
using System.Collections;

public class SoulMediator : Mediator
{

    public const string NAME = "SoulMediator";
    

    public SoulMediator(object settingComponent)
        : base(NAME, settingComponent)
    {
    }

    public SoulWindow getView()
    {
        // Null when the view component is not a SoulWindow, so the handlers below would then
        // throw.
        return ViewComponent as SoulWindow;
    }

    public override IList<string> ListNotificationInterests()
    {
        List<string> list = new List<string>();
        list.Add("SoulCrit");
        list.Add("SoulUpdateInfo");
        list.Add("RefreshPackItem");
        list.Add("SoulOpen");
        list.Add("uOpenOrUpdateGrownDouble");
        return list;
    }

    public override void HandleNotification(INotification notification)
    {
        string name = notification.Name;
        object data = notification.Body;
        switch (name)
        {
            case "SoulCrit":
                getView().ShowCrit();
                break;
            case "SoulUpdateInfo":
                getView().UpdateInfo((int)data);
                break;
            case "RefreshPackItem":
                getView().UpdateItems(data as UpdateVO);
                break;
            case "SoulOpen":
                getView().PlayOpenEffect((int)data);
                break;
            case "uOpenOrUpdateGrownDouble":
                getView().SetDoubleBonusState();
                break;
        }
    }
}
