/*
 * Registered by GoldPoinRecordView; when the proxy reports one item's equipment through rGetEquip,
 * it opens that item's detail tip in the view.
 */
using System.Collections;
using System.Collections.Generic;
using msg;
using PureMVC.Interfaces;
using PureMVC.Patterns;

namespace AssemblyCSharp
{
	public class GoldPoinRecordMediaor : Mediator
	{
		public new const string NAME = "GoldPoinRecordMediaor";
		
		public GoldPoinRecordMediaor(object viewComponent) : base(NAME,viewComponent)
		{
		}
		
		public GoldPoinRecordView getView()
		{
			return (ViewComponent as GoldPoinRecordView);
		}
		
		public override IList<string> ListNotificationInterests()
		{
			return new List<string>(){"rGetEquip"};
		}
		
		public override void HandleNotification(INotification notification) 
		{			
			System.String str = notification.Name;
			object obj = notification.Body;
			switch(str)
			{
				case "rGetEquip":
				// A body that is not a GoldPointSingleItem becomes null here.
				getView().OpenTipPanel(obj as GoldPointSingleItem);
			break;
			}
		}
	}
}
