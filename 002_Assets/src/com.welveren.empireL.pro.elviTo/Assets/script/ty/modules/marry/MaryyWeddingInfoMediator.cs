/*
 * Connects MaryyWeddingInfoPanel to PureMVC notifications under the NAME that the panel later
 * passes to RemoveMediator. HandleNotification reads each body differently: "EnterToprightState"
 * parses it as a bool from ToString, "rupdateMarryPanelOper" casts it to marryOperInfo, and
 * "S_SETMARRYWINECD" ignores it and reads MarryManager.curwinecdtime instead.
 */
using PureMVC.Interfaces;
using PureMVC.Patterns;

using System.Collections.Generic;
using System;
using System.Collections;

	public class MaryyWeddingInfoMediator : Mediator 
	{
		public const string NAME = "MaryyWeddingInfoMediator";
		public MaryyWeddingInfoMediator(System.Object viewComponent) : base(MaryyWeddingInfoMediator.NAME, viewComponent)
		{
		}
		public MaryyWeddingInfoPanel getView()
		{
			return ViewComponent as MaryyWeddingInfoPanel;
		}
		public override IList<string> ListNotificationInterests()
		{
			IList<string> list = new List<string>();	
			list.Add ("EnterToprightState");
			list.Add ("rupdateMarrySceneOper");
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
				case "EnterToprightState":
					getView().rIconsShow(bool.Parse(info.ToString()));
					break;
				case "rupdateMarryPanelOper":
					getView().updateMarryPanelOper(info as msg.marryOperInfo);
					break;
				case "S_SETMARRYWINECD":
					getView().SetCDTime(MarryManager.GetInstance().curwinecdtime);
					break;
			}
		}
}
