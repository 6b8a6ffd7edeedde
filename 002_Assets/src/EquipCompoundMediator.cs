/*
 * A PureMVC mediator that passes five compound notifications to EquipCompoundWindow, mapping each
 * notification name to one window method.
 */
using System.Collections.Generic;
using PureMVC.Interfaces;
using PureMVC.Patterns;

public class EquipCompoundMediator : Mediator
{
    public EquipCompoundMediator(object viewComponent, string NAME)
        : base(NAME, viewComponent) { }

    public EquipCompoundWindow view
    {
        // This is null when the view component is not an EquipCompoundWindow.
        get { return ViewComponent as EquipCompoundWindow; }
    }

    public override IList<string> ListNotificationInterests()
    {
        // Only these names reach HandleNotification, so a new message must be added here and in
        // the switch.
        return new List<string> { "GetCompoundInfo", "CLICK_CompoundMAINTYPE", "showsue", "playeffe", "GetCompoundInfo1" };
    }
    public override void HandleNotification(INotification notification)
    {
        // A name with no case is ignored without error.
        switch (notification.Name)
        {
            case "CLICK_CompoundMAINTYPE":
                view.OnChangeMainType(notification.Body);
                break;
            case "GetCompoundInfo":
                view.Initdata();
                break;
            case "GetCompoundInfo1":
                view.InitShowdata();   
                break;	
            case "showsue":
                view.Initsueshow();
                break;
            case "playeffe":
                view.PlayEffe();
                break;
        }
    }
}
