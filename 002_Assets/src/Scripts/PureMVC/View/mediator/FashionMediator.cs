/*
 * Routes four fashion notifications to the FashionWindow view: a full data refresh, a show/hide
 * confirmation, a put-on or take-off confirmation with its ChangeData, and the resolve effect.
 */
using System.Collections.Generic;
using PureMVC.Interfaces;
using PureMVC.Patterns;
using UnityEngine;
using System;

namespace AssemblyCSharp
{
	public class FashionMediator : Mediator {
		public const string NAME = "FashionMediator";

		public FashionMediator(System.Object viewComponent) : base(NAME, viewComponent) {

		}
		public FashionWindow getView() {
			return (ViewComponent as FashionWindow);
		}
		public override IList<string> ListNotificationInterests() {
			return new List<String>() {
				"sFashionInfo",
				"rShowHideFashion",
				"rPutOffFahion",
				"rResolveFahshion"
			};
		}
		
		public override void HandleNotification(INotification notification) {
			String name = notification.Name;
			System.Object ctx = notification.Body;
			switch(name){
				case "sFashionInfo":
					getView().UpdateData();
					break;
				case "rShowHideFashion":
					getView().updataModel();
					break;
				case "rPutOffFahion":
					// The body is cast directly, so whoever sends "rPutOffFahion" must pass a
					// ChangeData; FashionProxy passes the one it stored.
					getView().updataPutOffModel((ChangeData)ctx);
					break;
				case "rResolveFahshion":
					getView().Playeffe();
					break;
			}
		}
	}
}
