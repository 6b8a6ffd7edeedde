/*
 * Passes three notifications to CurMarryVideoWindow: a list update rebuilds it, an operation
 * message goes to updateMarryPanelOper, and the wine cooldown is set from MarryManager.
 */
using PureMVC.Interfaces;
using PureMVC.Patterns;

using System.Collections.Generic;

	public class CurMarryVideoMediator : Mediator
	{
		public const string NAME = "CurMarryVideoMediator";
		public CurMarryVideoMediator(System.Object viewComponent) : base(CurMarryVideoMediator.NAME, viewComponent)
		{
		}
		public CurMarryVideoWindow getView()
		{
			return ViewComponent as CurMarryVideoWindow;
		}
		public override IList<string> ListNotificationInterests()
		{
			IList<string> list = new List<string>();
			list.Add ("updateCurMarryVideo");
			list.Add ("rupdateMarryPanelOper");
			list.Add ("S_SETMARRYWINECD");
			return list;
		}
		public override void HandleNotification(INotification notification)
		{
			string msgName = notification.Name;
			object info = notification.Body;
			switch( msgName)
			{
				case "updateCurMarryVideo":
					getView().initdata();
					break;
				case "rupdateMarryPanelOper":
					// A body that is not a marryOperInfo reaches the view as null.
					getView().updateMarryPanelOper(info as msg.marryOperInfo);
					break;
				case "S_SETMARRYWINECD":
					// The cooldown is read from MarryManager.curwinecdtime, not from the
					// notification body.
					getView().SetCDTime(MarryManager.GetInstance().curwinecdtime);
					break;
			}
		}
}
