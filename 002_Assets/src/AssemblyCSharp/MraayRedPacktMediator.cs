/*
 * Routes three notification names to the MraayRedPacktWindow it wraps: one redraws the packet
 * list, one redraws the note board, and one opens a tip for the string in the body.
 */
using System.Collections;
using System.Collections.Generic;
using PureMVC.Interfaces;
using PureMVC.Patterns;
using msg;
using UnityEngine;

namespace AssemblyCSharp
{
	internal class MraayRedPacktMediator : Mediator
	{
		public new const string NAME = "MraayRedPacktMediator";
		
		public MraayRedPacktMediator(object viewComponent) : base(NAME, viewComponent)
		{}

		public MraayRedPacktWindow getView{
			get{return ViewComponent as MraayRedPacktWindow;}
		}

		#region implemented abstract members of Mediator
		
		public override System.Collections.Generic.IList<string> ListNotificationInterests()
		{
			return new List<string>() 
			{
				"RupdateRedGift",
				"RupdateRedGiftNote",
				"openRedPacketTip",
			};
		}
		
		public override void HandleNotification (INotification notification)
		{
			string name = notification.Name;
			object body = notification.Body;
			switch(name)
			{

				case "RupdateRedGift":
				getView.UpdataRedList();
				break;
				
				case "RupdateRedGiftNote":
				getView.UpdataBoard();
				break;

				case "openRedPacketTip":
				// The body must be a string, the value OpenTip receives as uuid; a body of any
				// other type makes this cast throw.
				getView.OpenTip((string)body);
				break;
			}
		}

		#endregion
	}
}
