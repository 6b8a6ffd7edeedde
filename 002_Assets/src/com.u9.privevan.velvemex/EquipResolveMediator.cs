/*
 * Binds an EquipResolveWindow to two notifications: "TransEquipInfo" passes an item body to the
 * window's PutIntoLeft, and "r_ResolveEquip", which EquipResolveProxy sends after a successful
 * reply, passes the result list to rResolveItem.
 */
using AssemblyCSharp;
using Proto;
using PureMVC.Interfaces;
using PureMVC.Patterns;
using System.Collections;
using System.Collections.Generic;

public class EquipResolveMediator : Mediator
{
    /// <summary>
    /// Registers under the name "Mediator", so any later retrieval or removal must use that same
    /// name.
    /// </summary>
    public EquipResolveMediator(object viewComponent):base("Mediator",viewComponent)
    {

    }

    public EquipResolveWindow view
    {
        get { return this.ViewComponent as EquipResolveWindow; }
    }

    public override IList<string> ListNotificationInterests()
    {
        List<string> list = new List<string>();
        list.Add("TransEquipInfo");
        list.Add("r_ResolveEquip");
        return list;
    }

    public override void HandleNotification(PureMVC.Interfaces.INotification notification)
    {
		string notificationName = notification.Name;
		object body = notification.Body;
        switch (notificationName)
        {
            case "TransEquipInfo":
                view.PutIntoLeft(body);
                break;
            case "r_ResolveEquip":
                view.rResolveItem(body);
                break;
        }
    }
}
