/*
 * Mediator bound to a PetStoneWindow under the name PetStoneMediator, subscribing to
 * SHOW_GROW_MODEL and R_UPDATA_PETDATA; both handler cases break without further work.
 */
using UnityEngine;
using System.Collections.Generic;
using PureMVC.Interfaces;

	public class PetStoneMediator : PureMVC.Patterns.Mediator
	{
		public new  const string NAME = "PetStoneMediator";
		
		public PetStoneMediator(object viewComponent):base(NAME, viewComponent)
		{

		}

        public PetStoneWindow getView()
        {
            // The as cast yields null when the view component is not a PetStoneWindow.
            return (ViewComponent as PetStoneWindow);
        }

		public override IList<string> ListNotificationInterests()
		{
			List<string> list = new List<string> ();
		    list.Add("SHOW_GROW_MODEL");
            list.Add("R_UPDATA_PETDATA");
			return list;
		}
		
		public override void HandleNotification(INotification notification)
		{
			switch (notification.Name)
			{
			    case "SHOW_GROW_MODEL":
			    {
			        break;    
			    }
				case "R_UPDATA_PETDATA":
                {
                    break;
                }
			}
		}
		
	}
