/*
 * A PureMVC mediator for TreasureHurtListWindow. It listens only for "rUpdateMainBossHurt" and, on
 * that notification, refreshes the window unless ObtainTreasureManager's isMainHurtRequest flag is
 * set. The window registers this mediator when it builds its UI and removes it by NAME on destroy.
 */
using PureMVC.Patterns;
using PureMVC.Interfaces;
using System.Collections.Generic;
using UnityEngine;

public class TreasureHurtListMediator : Mediator
{
    /// <summary>
    /// `new` hides the base Mediator NAME. The window uses this value to register and remove the
    /// mediator.
    /// </summary>
    public new const string NAME = "TreasureHurtListMediator";

    public TreasureHurtListMediator(object viewComponent)
        : base(NAME, viewComponent)
    {

    }
    public TreasureHurtListWindow view { get { return ViewComponent as TreasureHurtListWindow; } }
    public override IList<string> ListNotificationInterests()
    {
        List<string> lst = new List<string>();
        lst.Add("rUpdateMainBossHurt");
        return lst;
    }

    public override void HandleNotification(INotification notification)
    {
        string name = notification.Name;
        object body = notification.Body;
        switch (name)
        {
            case "rUpdateMainBossHurt":
                {
                    // The window clears this flag just before it sends its rank request, so the
                    // reply to that request refreshes the window.
                    if (!ObtainTreasureManager.getinstance().isMainHurtRequest)
                    {
                        view.rUpdateInfo();
                        
                    }
             
                }
                break;
         }
    }
}
