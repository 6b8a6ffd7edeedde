/*
 * Connects a TopWarRankWindow to the rGetTopWarRank notification that TopWarProxy sends after a
 * rank reply. It hands the Hashtable body, holding myRank and list, to the window's setDatas.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using PureMVC.Interfaces;

public class TopWarMediator : PureMVC.Patterns.Mediator
{
	public const string NAME = "TopWarMediator";
	
	public TopWarMediator (object viewComponent) : base(NAME, viewComponent)
	{
		
	}
	
	public TopWarRankWindow getView()
	{
		return ViewComponent as TopWarRankWindow;
	}
	
	public override IList<string> ListNotificationInterests ()
	{
		return new List<string>{
			"rGetTopWarRank"
		};
	}
	
	public override void HandleNotification (INotification notification)
	{
		string type = notification.Name;
		object obj = notification.Body;
		
		switch(type)
		{
		case "rGetTopWarRank":
			getView().setDatas(obj);
			break;
		}
	}
}
