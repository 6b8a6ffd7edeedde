/*
 * Bridges PureMVC notifications to HellYuLingWindow. The window registers it under NAME after
 * building its UI and removes it on destroy, and each rHellYingZhaoLevelUp notification makes the
 * window refresh its YingZhao panel.
 */
using System.Collections.Generic;
using PureMVC.Interfaces;
using PureMVC.Patterns;

namespace AssemblyCSharp
{
	public class HellYuLingMediator : Mediator
	{
		public new const string NAME = "HellYuLingMediator";

		public HellYuLingMediator(object viewComponent) : base(NAME, viewComponent)
		{
		}

		public HellYuLingWindow view {
			get {
				return ViewComponent as HellYuLingWindow;
			}
		}

		public override IList<string> ListNotificationInterests()
		{
			return new List<string>() { "rHellYingZhaoLevelUp" };
		}

		public override void HandleNotification(INotification notification)
		{
			switch (notification.Name) {
			case "rHellYingZhaoLevelUp":
				view.LevelUpYZ();
				break;
			}
		}
	}
}
