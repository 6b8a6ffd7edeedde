/*
 * Binds an AIFuBenWindow to PureMVC: when the proxy reports new panel info, the window redraws
 * from the shared data, and any scene change destroys it.
 */
using PureMVC.Interfaces;
using PureMVC.Patterns;
using System.Collections.Generic;

using AssemblyCSharp;
using UnityEngine;
using Proto;
public class AIFuBenMediator : Mediator
{
	public new const string NAME = "AIFuBenMediator";

	public AIFuBenMediator( object viewComponent ) : base(NAME, viewComponent)
	{
	}

	public AIFuBenWindow view
	{
		// Null when the component is not an AIFuBenWindow, so the constructor must receive one.
		get { return ViewComponent as AIFuBenWindow; }
	}

	public override IList<string> ListNotificationInterests()
	{
		return new List<string>(){AppConstant.R_AIFUBEN_INFO, 
			AppConstant.rSceneChanged
		};
	}

	public override void HandleNotification( INotification notification )
	{ 
		string fName = notification.Name;

		object body = notification.Body;
		
		switch (fName) {
		case AppConstant.R_AIFUBEN_INFO:
			view.setData();
			break;
		case AppConstant.rSceneChanged:
			view.destroy();
			break;
		default:
			break;
		}
	}
}
