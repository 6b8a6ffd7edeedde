/*
 * PureMVC mediator for a FunctionQuickWindow view. It listens only for "hideAllMainPanel" and
 * answers by sending "menuOpen" with a ModuleParam that names "FunctionQuilkWindow". The
 * constructor takes the view first but passes the name first to the base.
 */
using UnityEngine;
using System.Collections;
using AssemblyCSharp;
using System.Collections.Generic;
using PureMVC.Interfaces;

public class FunctionQuickMediator : PureMVC.Patterns.Mediator
{
    public new const string Name = "FunctionQuickMediator";
    public FunctionQuickMediator(object viewComponent, string NAME) : base(NAME, viewComponent)
    {
    }
    public FunctionQuickWindow getView()
    {
        return (ViewComponent as FunctionQuickWindow);
    }
    
    public override IList<string> ListNotificationInterests()
    {
        return new List<string>() { "hideAllMainPanel" };
    }
    public override void HandleNotification(INotification notification)
    {
        string name = notification.Name;
        object body = notification.Body;
        switch (name)
        {
            case "hideAllMainPanel":
                // The module name is spelled "FunctionQuilkWindow" and must match the name the
                // menu system registered.
                AppFacade.getInstance().SendNotification("menuOpen", new ModuleParam("FunctionQuilkWindow", 0, 2, null, null));
                break;

        }
    }
}
