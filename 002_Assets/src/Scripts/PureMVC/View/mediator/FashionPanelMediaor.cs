/*
 * Drives the FashionPanel popup from two notifications: "sFashionInfo" refreshes its items, and
 * "rPutOffFahion" updates items or the model from the confirmed ChangeData.
 */
using System.Collections.Generic;
using PureMVC.Interfaces;
using PureMVC.Patterns;
using UnityEngine;
using System;

namespace AssemblyCSharp
{
	/// <summary>
	/// 时装弹出
	/// </summary>
	public class FashionPanelMediaor : Mediator {
		public const string NAME = "FashionPanelMediaor";
		
		public FashionPanelMediaor(System.Object viewComponent) : base(NAME, viewComponent) {
			
		}
		public FashionPanel getView() {
			return (ViewComponent as FashionPanel);
		}
		public override IList<string> ListNotificationInterests() {
			return new List<String>() {
				"sFashionInfo",
				"rPutOffFahion"
			};
		}
		
		/// <summary>
		/// Names outside these two cases are ignored; the "rPutOffFahion" body must be a ChangeData
		/// or the cast throws.
		/// </summary>
		public override void HandleNotification(INotification notification) {
			String name = notification.Name;
			System.Object ctx = notification.Body;
			switch(name){
				case "sFashionInfo":
					getView().UpdataItemPanel();
					break;
				case "rPutOffFahion":
					getView().UpdataItemOrModel((ChangeData)ctx);
					break;
			}
		}
	}
}
