/*
 * Subscribes to two pack notifications and forwards them to the RedPointManager held as its view
 * component: item refreshes go to UpdateItems, and pack info goes to PackInit.
 */
using PureMVC.Interfaces;
using System.Collections;
using System.Collections.Generic;

public class RedPointMediator : PureMVC.Patterns.Mediator
{
    /// <summary>
    /// new hides the base Name member; RedPointManager passes this value when it constructs the
    /// mediator.
    /// </summary>
    public new const string Name = "RedPointMediator";

    public RedPointMediator(object viewComponent, string NAME)
        : base(NAME, viewComponent)
    {

    }
    /// <summary>
    /// Returns null when the view component is not a RedPointManager, since it uses an as cast.
    /// </summary>
    public RedPointManager getView()
    {
        return this.ViewComponent as RedPointManager;
    }
    // 返回感兴趣的事件列表.
    public override IList<string> ListNotificationInterests()
    {
        IList<string> list = new List<string>{
             "RefreshPackItem"
			 ,"rGetPackInfo"
		 };
        return list;
    }
    // 处理订阅的事件.
    public override void HandleNotification(PureMVC.Interfaces.INotification notification)
    {
        string name = notification.Name;
        object data = notification.Body;
        switch (name)
        {
            case "RefreshPackItem":
                getView().UpdateItems(data as UpdateVO);
				break;
            case "rGetPackInfo":
                getView().PackInit();
                break;
            default:
                break;
        }
    }
}
