/*
 * Connects SuitWindow to PureMVC notifications. "ShowChoiceMes", sent after a cell click or a
 * successful forge, refreshes the window. "playeffe" plays the forge effect. The two red-dot
 * notifications pass their integer body to SetRedstate or SetRedstate1.
 */
using UnityEngine;
using System.Collections.Generic;
using PureMVC.Interfaces;
using PureMVC.Patterns;
using idlrpc;
using msg;
using rpc;

	public class SuitMediator:Mediator
	{
		public new const string NAME="SuitMediator";
		public SuitMediator(object viewComponent):base(NAME,viewComponent)
		{
		}
		public SuitWindow view
		{ 
			get { return ViewComponent as SuitWindow; }
		}
		public override IList<string> ListNotificationInterests ()
		{
			return new List<string>{
				"ShowChoiceMes",//选择方式
				"playeffe",
				"showsuitswichred",
				"showsuitswichreddown"
			} ;
		}
		public override void HandleNotification (INotification notification)
		{
			string nameStr = notification.Name;
			object body = notification.Body;
			switch(nameStr)
			{
			case "ShowChoiceMes":
				view.InitData();
				break;
			case "playeffe":
				view.PlayEffe();
				break;
			case "showsuitswichred":
				// Cells always send 1 as the body. It must parse as an int.
				view.SetRedstate(int.Parse (body.ToString ()));
				break;
			case "showsuitswichreddown":
				view.SetRedstate1(int.Parse (body.ToString ()));
				break;
			}
		}
	}
