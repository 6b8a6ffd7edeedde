/*
 * PureMVC mediator for a YungouWindow. It turns "R_yungouvalue" into a data refresh of the window
 * and "playeffe" into a replay of its effect. The window creates and registers this mediator
 * itself in OnStart and removes it by NAME in destroy.
 */
using System.Collections.Generic;
using UnityEngine;
using PureMVC.Interfaces;
using PureMVC.Patterns;
using AssemblyCSharp;

namespace AssemblyCSharp
{
public class YungouMediator : Mediator
{
		public const string NAME = "YungouMediator";
		public YungouMediator(object viewComponent)
			: base(NAME, viewComponent)
		{}
		public YungouWindow view
		{
            get { return this.ViewComponent as YungouWindow; }
		}
		public override IList<string> ListNotificationInterests()
		{
			var list = new List<string>();
            list.Add("R_yungouvalue");
            list.Add("playeffe");
            return list;
		}
		
		public override void HandleNotification(INotification notification)
		{
			var name = notification.Name;
			var body = notification.Body;
            switch (name)
            {
                case "R_yungouvalue":
                    view.ToUpdatadata();
                    break;
                case "playeffe":
                    view.PlayEffe();
                    break;
            }
		}
}
}
