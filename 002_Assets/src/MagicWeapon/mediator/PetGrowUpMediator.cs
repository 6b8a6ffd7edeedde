/*
 * PureMVC mediator that sends three notifications straight to PetGrowUpWindow. They refresh its
 * model, reload its shown data or hide its model. Unlike PetGrowMediator it does not check for
 * null or inactive, so the view component must be a live PetGrowUpWindow while this mediator is
 * registered.
 */
using System;
using System.Collections.Generic;
using PureMVC.Interfaces;
using PureMVC.Patterns;
using AssemblyCSharp;
public class PetGrowUpMediator : Mediator
{
    public new const String NAME = "PetGrowUpMediator";

    public PetGrowUpMediator(object viewComponent):base(NAME, viewComponent)
	{
	}
	
	public PetGrowUpWindow getView()
	{
		return ViewComponent as PetGrowUpWindow;
	}
    public override System.Collections.Generic.IList<string> ListNotificationInterests()
        {
            return new List<string>
			{
                 OtherModule.SHOW_GROW_MODEL,
				 PetModule.R_UPDATA_PETDATA ,
                 OtherModule.HIDE_GROW_MODEL
			};
		}
		/// <summary>
		/// The same R_UPDATA_PETDATA notification also reaches PetGrowMediator, which redraws the
		/// panel, while here it re-initialises the window's data.
		/// </summary>
		public override void HandleNotification(PureMVC.Interfaces.INotification notification)
		{
			String notificationName = notification.Name;
			
			switch (notificationName) {
				case OtherModule.SHOW_GROW_MODEL:
                    getView().refreshList();
			    break;
                case PetModule.R_UPDATA_PETDATA:
                getView().Initshowdata();
			    break;
                case OtherModule.HIDE_GROW_MODEL:
                getView().HideModel();
			    break;
			}
		}
}
