/*
 * A PureMVC mediator that listens only for "updateFayinDataBag". On that notification it refreshes
 * FayinBagWindow and then sends "menuOpen" with FayinBagWindow parameters. The window registers it
 * in OnStart and removes it by NAME in destroy.
 */
using System.Collections.Generic;
using UnityEngine;
using PureMVC.Patterns;
using PureMVC.Interfaces;
using msg;
using ProtoBuf.Meta;
using AssemblyCSharp;

public class FayinBagMediator : Mediator {
	public new  const string NAME = "FayinBagMediator";

	public FayinBagMediator(object viewComponent):base(NAME, viewComponent)
	{
	}

	public FayinBagWindow getView(){
		return this.ViewComponent as FayinBagWindow;
	}
    public override IList<string> ListNotificationInterests()
	{
		List<string> att = new List<string>();
		att.Add("updateFayinDataBag");			
		return att;
	}

	public override void  HandleNotification(INotification notification)
	{
		string name = notification.Name;
		object data = notification.Body;
		switch (name)
		{	
            case "updateFayinDataBag":
                getView().UpdateData();  
                AppFacade.getInstance().SendNotification("menuOpen", new ModuleParam("FayinBagWindow", 0, 2, null, null));
                break;
		}		
	}
}
