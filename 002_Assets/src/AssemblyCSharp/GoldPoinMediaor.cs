/*
 * Connects a GoldPointWindow to facade notifications: history, reward-selection and winning
 * results each call the matching window method, with the body cast by as, so a body of another
 * type arrives as null.
 */
using System.Collections;
using System.Collections.Generic;
using msg;
using PureMVC.Interfaces;
using PureMVC.Patterns;
using AssemblyCSharp;

namespace AssemblyCSharp
{
	public class GoldPoinMediaor : Mediator
	{	
		public new const string NAME = "GoldPoinMediaor";

		public GoldPoinMediaor(object viewComponent) : base(NAME,viewComponent)
		{
		
		}
		
		public GoldPointWindow getView()
		{
			return (ViewComponent as GoldPointWindow);
		}
		
		public override IList<string> ListNotificationInterests()
		{
			return new List<string>(){"CLICK_CompoundMAINTYPE","rGetGoldHistory"," updataReward","rGetGoldWinning"};
		}
		
		public override void HandleNotification(INotification notification) 
		{			
			System.String str = notification.Name;
			object obj = notification.Body;
			
			switch(str)
			{
			case "CLICK_CompoundMAINTYPE":
				break;
			case "rGetGoldHistory":
				getView().OpenRecordPanel();
				break;
			// The leading space is part of the name and must match the string GoldPoinPartCell
			// sends and the entry in ListNotificationInterests.
			case " updataReward":
				getView().UpdataReward(obj as GoldPointManager.GoldButtonData);
				break;
			case "rGetGoldWinning":
				getView().PlayGame(obj as msg.GoldPointResult);
				break;
			}
		}
	}
}
