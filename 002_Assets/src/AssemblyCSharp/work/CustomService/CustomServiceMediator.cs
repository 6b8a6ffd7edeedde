/*
 * Connects the customer-service window to PureMVC notifications: results update the window or the
 * open reply panel, and a reply that was read or deleted triggers a reload of the reply list.
 */
using System.Collections;
using System.Collections.Generic;
using PureMVC.Patterns;
using PureMVC.Interfaces;

/// <summary>
/// 客服窗口的 mediator: 未读回复数和回复列表
/// </summary>
public class CustomServiceMediator : Mediator
{
    public new const string NAME = "CustomServiceMediator";

    public CustomServiceMediator(object viewComponent) : base(NAME, viewComponent)
    {
    }

    public CustomServiceWin getView()
    {
        return ViewComponent as CustomServiceWin;
    }

    public override IList<string> ListNotificationInterests()
    {
        return new List<string>() { "rOpenFeedBack", "NewReply", "rOpenReply", "rReadReply", "rDelReply", "rSubmitFb" };
    }

    public override void HandleNotification(INotification notification)
    {
        object body = notification.Body;
        switch (notification.Name)
        {
            case "rOpenFeedBack":
                getView().rOpenFeedBack(body);
                break;
            case "NewReply":
                // NewReply carries a Hashtable with count and list; count must be a boxed int,
                // since the unboxing cast throws for any other numeric type.
                getView().SetUnReadCount((int)(body as Hashtable)["count"]);
                if (ReplyPanel.instance != null)
                    ReplyPanel.instance.setData((body as Hashtable)["list"]);
                break;
            case "rOpenReply":
                if (ReplyPanel.instance != null)
                    ReplyPanel.instance.setData(body);
                break;
            case "rSubmitFb":
                getView().rSubmit(body);
                break;
            case "rReadReply":
            case "rDelReply":
                // Sends sOpenReply, which the command passes to proxy.sOpenReply, to reload the
                // replies instead of editing the list here.
                SendNotification("sOpenReply");
                break;
        }
    }
}
