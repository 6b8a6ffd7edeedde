/*
 * Connects FuBenZhanyaoWindow to PureMVC notifications. It listens for four names and passes each
 * body to the matching window method, casting protocol bodies to their message types and the
 * chapter body to an int. A scene change destroys the window, which in turn removes this mediator
 * by NAME.
 */
using UnityEngine;
using System.Collections;
using PureMVC.Interfaces;
using PureMVC.Patterns;
using System.Collections.Generic;
using Proto;
namespace AssemblyCSharp
{
public class FuBenZhanyaoMediator : Mediator{
	public new const string NAME = "FuBenZhanyaoMediator";
	
	public FuBenZhanyaoMediator(Component viewComponent=null) : base(NAME, viewComponent){}
	
	public FuBenZhanyaoWindow view
	{
		get
		{
			return ViewComponent as FuBenZhanyaoWindow;
		}
	}
	
	public override IList<string> ListNotificationInterests()
	{
		return new List<string>(){
			"rFubenZhanyao",
			"rFubenChapter",
			"rZhayaoAwardInfo",
			"rSceneChanged"
		};
	}
	
	public override void HandleNotification(INotification notification)
	{
		string ns = notification.Name;
		var body = notification.Body;
		
		switch(ns)
		{
		case "rFubenZhanyao":
			Proto50400909  msg909=body as Proto50400909;
			this.view.setData(msg909);
			break;
		case "rFubenChapter":
			this.view.showChapter(System.Convert.ToInt32(body));
			break;
		case "rZhayaoAwardInfo":
			Proto50400933 msg = body as Proto50400933;
			this.view.awardInfo(msg);
			break;
		// The window's destroy unregisters this mediator, so no later notification reaches the
		// destroyed view.
		case "rSceneChanged":
			this.view.destroy();
			break;

		}
	}
}
}
