/*
 * Routes two PureMVC notifications to the guwuTipsWindow view: "UpdateGuwuInfo" hands its body to
 * refreshInfo, and "ShowGuwuTips" calls showGuwuTips.
 */
using System.Collections.Generic;
using PureMVC.Interfaces;
using PureMVC.Patterns;
using AssemblyCSharp;

public  class guwuTipsMediator : Mediator {
	new public const string NAME = "guwuTipsMediator";
	
	public guwuTipsMediator(object viewComponent):base(NAME, viewComponent){
		
	}
	
	public guwuTipsWindow getView(){
		return ViewComponent as guwuTipsWindow;
	}
	
	public override IList<string> ListNotificationInterests ()
	{
		List<string> list = new List<string> ();	
		list.Add ("UpdateGuwuInfo");
		list.Add ("ShowGuwuTips");
		return list;
	}
	
	/// <summary>
	/// getView uses an as-cast, so both cases need the view component to be a guwuTipsWindow; other
	/// names fall through.
	/// </summary>
	public override void HandleNotification(INotification notification)
	{
		string name = notification.Name;
		object body = notification.Body;
		switch(name){
		case "UpdateGuwuInfo":
			getView().refreshInfo(body);
			break;
		case "ShowGuwuTips":
			getView().showGuwuTips();
			break;
		}
	}
}
