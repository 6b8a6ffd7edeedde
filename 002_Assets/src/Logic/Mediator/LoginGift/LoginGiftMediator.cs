/*
 * Connects a LoginGiftWindow to the facade. It listens only for rGetLoginGift, which
 * LoginGiftProxy sends after the server confirms a claim, and passes the claimed day to the
 * window's TookGift. The window creates and registers this mediator in OnStart and removes it by
 * NAME in destroy.
 */
using PureMVC.Interfaces;
using PureMVC.Patterns;
using AssemblyCSharp;

public class LoginGiftMediator : Mediator

{
    public const string NAME = "LoginGiftMediator";

    public LoginGiftMediator(object viewComponent)
        : base(NAME, viewComponent)
    {
    }

    public LoginGiftWindow getView()
    {
        return ViewComponent as LoginGiftWindow;
    }

    public override System.Collections.Generic.IList<string> ListNotificationInterests()
    {
        return new System.Collections.Generic.List<string>()
        {
            "rGetLoginGift"
        };
    }

    /**
	 * Handle PureMVC notifications.
	 * 
	 * @param notification
	 *            the notification to handle.
	 * @see PureMVC.patterns.Mediator#handleNotification
	 */

    public override void HandleNotification(PureMVC.Interfaces.INotification notification)
    {
         
        string name = notification.Name;
        object body = notification.Body;
        switch (name)
        {
            case "rGetLoginGift":
                // The day arrives as a boxed int echoed by the server and is read by the window as
                // a 1-based row number.
                getView().TookGift((int)body);
                break;
        }
    }
}
