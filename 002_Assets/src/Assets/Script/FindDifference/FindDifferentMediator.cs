/*
 * Forwards PureMVC notifications to the find-the-difference window. ListNotificationInterests
 * decides which notification names reach HandleNotification, and HandleNotification calls one
 * window refresh method for each name.
 */
using UnityEngine;

using System.Collections;
using System.Collections.Generic;
using PureMVC.Patterns;
using PureMVC.Interfaces;


namespace AssemblyCSharp
{
	public class FindDifferentMediator : PureMVC.Patterns.Mediator
	{
		public const string NAME = "FindDifferentMediator";

		public FindDifferentMediator(object viewComponent)
			: base(NAME, viewComponent) {
		}

		/// <summary>
		/// The `as` cast yields null if the view component is not a FindDifferentWindow, and every
		/// case below would then throw.
		/// </summary>
		public FindDifferentWindow view {
			get { return ViewComponent as FindDifferentWindow; }
		}

		/// <summary>
		/// A name must appear here for its case in HandleNotification to ever run.
		/// </summary>
		public override IList<string> ListNotificationInterests() {
			return new List<string>() {
				"reqFindDiffInfo",
				"rAddTiLi",
				"updateAwardInfocoin",
				"updateAwardInfoexp",
				"notifyClose",
				"updateAwardInfo",
			};
		}

		public override void HandleNotification( INotification notification ) {
			var name = notification.Name;
			var body = notification.Body;

			// The body is ignored, and each case only tells the window to reread shared state.
			switch(name)
			{
			case "reqFindDiffInfo":
				view.onUpdateInfo();
				break;
			case "rAddTiLi":
				view.onSetPower();
				break;
			case "updateAwardInfocoin":
				view.updateCoin();
				break;
			case "notifyClose":
				view.onCloseFindDiff();
				break;
			case "updateAwardInfoexp":
				view.updateExp();
				break;
			case "updateAwardInfo":
				view.updateCoinExp();
				break;

			}
		}
	}


}
