/*
 * Connects the faction war ranking window to PureMVC notifications. When FactionWarProxy publishes
 * "setFactionWarRankingData", HandleNotification passes the ranking list body to the window this
 * mediator was built with, which loads it into its drag list.
 */
using System.Collections.Generic;
using PureMVC.Interfaces;
using PureMVC.Patterns;

namespace AssemblyCSharp
{
	/// <summary>
	/// 阵营战排行窗口的 mediator
	/// </summary>
	public class FactionWarMediator : Mediator
	{
		public new const string NAME = "FactionWarMediator";

		public FactionWarMediator(object viewComponent) : base(NAME, viewComponent)
		{
		}

		public FactionWarWindow getView()
		{
			return ViewComponent as FactionWarWindow;
		}

		public override IList<string> ListNotificationInterests()
		{
			return new List<string> { "setFactionWarRankingData" };
		}

		public override void HandleNotification(INotification notification)
		{
			switch (notification.Name)
			{
				case "setFactionWarRankingData":
					getView().setData(notification.Body as List<object>);
					break;
			}
		}
	}
}
