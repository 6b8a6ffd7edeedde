/*
 * Mediator that forwards four notifications to ZhanyaoAwardWindow. Award info goes to awardInfo
 * and a claim result to awardResult. The chapter count and a chosen chapter index are each
 * converted with Convert.ToInt32 and go to showChapter and setSelected.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using PureMVC.Interfaces;
using AssemblyCSharp;

namespace AssemblyCSharp
{

	public class ZhanyaoAwarMediator : PureMVC.Patterns.Mediator
	{
		public const string NAME = "ZhanyaoAwarMediator";
		
		public ZhanyaoAwarMediator(string mediatorName = null, Component viewComponent = null) :
			base(mediatorName, viewComponent) { }
		
		/// <summary>
		/// Null when the view component is not a ZhanyaoAwardWindow, because the cast uses as.
		/// </summary>
		public ZhanyaoAwardWindow view
		{
			get { return ViewComponent as ZhanyaoAwardWindow; }
		}
		
		public override IList<string> ListNotificationInterests()
		{

			return new List<string>()
			{
				"rZhayaoAwardInfo",
				"rGetZhanyaoAward",
				"rFubenChapter",
				"sSelectZhanYaoAward"
			};
		}

		public override void HandleNotification(INotification notification)
		{
			string name = notification.Name;
			object data = notification.Body;
			switch (name)
			{
			case "rZhayaoAwardInfo":
				view.awardInfo(data as Proto.Proto50400933);
				break;
			case "rGetZhanyaoAward":
				view.awardResult();
				break;
			case "rFubenChapter":
				view.showChapter(Convert.ToInt32(data));
				break;
			case "sSelectZhanYaoAward":
				view.setSelected(Convert.ToInt32(data));
				break;
			}
		}

	}
}
