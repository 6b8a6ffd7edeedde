/*
 * Routes customer-service requests to CustomServiceProxy by notification name: opening the
 * feedback and reply views, submitting feedback, and reading, deleting and rating replies. Names
 * not listed are ignored.
 */
using System.Collections;
using PureMVC.Patterns;
using PureMVC.Interfaces;

/// <summary>
/// 客服: 反馈和回复
/// </summary>
public class CustomServiceCommand : SimpleCommand
{
    public override void Execute(INotification notification)
    {
        CustomServiceProxy proxy = Facade.RetrieveProxy(CustomServiceProxy.NAME) as CustomServiceProxy;
        object body = notification.Body;
        switch (notification.Name)
        {
            case "sOpenFeedBack":
                proxy.sOpenFeedBack();
                break;
            case "sOpenReply":
                proxy.sOpenReply();
                break;
            case "sSubmitFb":
                proxy.sSubmit(body as Hashtable);
                break;
            case "sReadReply":
                // ToInt64 accepts any numeric or numeric-string body as the reply id; a null body
                // becomes 0.
                proxy.sReadReply(System.Convert.ToInt64(body));
                break;
            case "sDelReply":
                proxy.sDelReply(System.Convert.ToInt64(body));
                break;
            case "sAssess":
                proxy.sAssess(body as Hashtable);
                break;
        }
    }
}
