/*
 * Forwards four notifications to MeleeInfoPanel. The first two parse their bodies as bools from
 * ToString, and the last two ignore their bodies. NAME uses new to hide the base constant, and it
 * is the key the panel passes to RemoveMediator.
 */
using PureMVC.Interfaces;
using PureMVC.Patterns;
using System.Collections.Generic;

	public class MeleeInfoMediator : Mediator
	{
		public new const string NAME = "MeleeInfoMediator";

		public MeleeInfoMediator(object viewComponent) : base(NAME, viewComponent)
		{
		}

		public MeleeInfoPanel getView()
		{
			return ViewComponent as MeleeInfoPanel;
		}

		public override IList<string> ListNotificationInterests()
		{
			IList<string> list = new List<string>();
			list.Add("TaskAndTeamVisible");
			list.Add("EnterToprightState");
			list.Add("rUpdateMeleeInfo");
			list.Add("rShenFuUpdate");
			return list;
		}

		public override void HandleNotification(INotification notification)
		{
			var msgName = notification.Name;
			var info = notification.Body;
			switch (msgName)
			{
				case "TaskAndTeamVisible":
					getView().showEverything(bool.Parse(info.ToString()));
					break;
				case "EnterToprightState":
					getView().rIconsShow(bool.Parse(info.ToString()));
					break;
				case "rUpdateMeleeInfo":
					getView().rUpdateInfo();
					break;
				case "rShenFuUpdate":
					getView().rUpdateShenFu();
					break;
			}
		}
	}
