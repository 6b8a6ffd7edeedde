/*
 * Mediator that subscribes the instance-list window to five notification names and forwards three
 * of them: "rFubenAddTimes" goes to onTimeResult, "rFubenList" to setFubenList as a Proto50400918
 * message, and "sClickFuben" to onSelectChange with its raw body.
 */
using UnityEngine;
using System.Collections.Generic;
using PureMVC.Patterns;
using PureMVC.Interfaces;
using AssemblyCSharp;
using Proto;

namespace  AssemblyCSharp
{
	public class FuBenListMediator:Mediator{

		public const string NAME = "FuBenListMediator";

		public FuBenListMediator(string mediatorName=null, UnityEngine.Component viewComponent=null ):base(mediatorName, viewComponent)
		{
		}
		
		
		public FuBenListWindow view
		{
			get{ return  (ViewComponent as FuBenListWindow);}
		}
	    public override IList<string> ListNotificationInterests()
		{
			return new List<string>(){
                "selectChoosenId","rSceneChanged","rFubenList","rFubenAddTimes","sClickFuben"
			};
		}

		public override void HandleNotification(INotification notification)
		{
			string name = notification.Name;
			object obj = notification.Body;
			switch (name)
			{

			case "rFubenAddTimes":
				// The body is unboxed with a direct cast, so the sender must post an int or an
				// InvalidCastException is thrown.
				view.onTimeResult((int)obj);
				break;
            case "rFubenList":
                view.setFubenList(obj as Proto50400918);
                break;

            case "sClickFuben":
                view.onSelectChange(obj);
                break;
			}

		} 

	}
}
