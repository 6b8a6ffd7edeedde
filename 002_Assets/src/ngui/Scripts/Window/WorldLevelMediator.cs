/*
 * Routes the "updateWorldLevel" notification to the WorldLevelWindow it was created with. It is
 * registered and removed under the fixed NAME.
 */
using UnityEngine;
using Hashtable = System.Collections.Hashtable;

namespace AssemblyCSharp
{
	public class WorldLevelMediator:PureMVC.Patterns.Mediator
	{
		public const string NAME="WorldLevelMediator";
		public WorldLevelMediator(object viewComponent) : base(WorldLevelMediator.NAME, viewComponent)
		{
		}

		
		public WorldLevelWindow view{
			get{
				return ViewComponent as WorldLevelWindow;
			}
		}
		
		public override System.Collections.Generic.IList<string> ListNotificationInterests ()
		{
			System.Collections.Generic.IList<string> it = new System.Collections.Generic.List<string> ();
			it.Add ("updateWorldLevel");
			return it;
		}
		
		public override void HandleNotification(PureMVC.Interfaces.INotification notification)
		{
			string name = notification.Name;
			object data =notification.Body;
			switch(name){
			case "updateWorldLevel":
				// The body must be a msg.WorldLevel, because any other type makes this cast throw.
				view.UpdateWorldLevel((msg.WorldLevel)data);
				break;
			}
		}
	}
}
