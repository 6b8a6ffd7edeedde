/*
 * Relays "rCorRank" notifications to the FubenCorRankWindow this mediator was created with. The
 * body is cast to List<object> and goes straight into setData; a body of any other type reaches
 * the window as null.
 */
using System.Collections.Generic;
using PureMVC.Interfaces;
using PureMVC.Patterns;

namespace AssemblyCSharp
{
	/// <summary>
	/// 聚宝盆副本排行榜的 mediator
	/// </summary>
	public class FubenCorRankMediator : Mediator
	{
		public new const string NAME = "FubenCorRankMediator";

		public FubenCorRankMediator(object viewComponent) : base(NAME, viewComponent)
		{
		}

		public FubenCorRankWindow getView()
		{
			return ViewComponent as FubenCorRankWindow;
		}

		public override IList<string> ListNotificationInterests()
		{
			return new List<string> { "rCorRank" };
		}

		public override void HandleNotification(INotification notification)
		{
			switch (notification.Name)
			{
				case "rCorRank":
					getView().setData(notification.Body as List<object>);
					break;
			}
		}
	}
}
