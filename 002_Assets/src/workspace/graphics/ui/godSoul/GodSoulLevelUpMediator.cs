/*
 * Passes godSoulLevelUpSuccess, its only notification, to GodSoulLevelUpWindow.LevelUpSuccess; the
 * body is not used.
 */
using System.Collections.Generic;
using msg;
using PureMVC.Interfaces;
using PureMVC.Patterns;

public class GodSoulLevelUpMediator : Mediator 
{
	/// <summary>
	/// The name it registers under, so removing it needs this same string.
	/// </summary>
	public new const string NAME = "GodSoulLevelUpMediator";
	
	public GodSoulLevelUpMediator(object viewComponent) : base(NAME, viewComponent) {
		
	}
	
	public GodSoulLevelUpWindow getView()
	{
		// Returns null if the view component is not a GodSoulLevelUpWindow.
		return ViewComponent as GodSoulLevelUpWindow;
	}


    public override IList<string> ListNotificationInterests()
	{
        return new List<string>()
        {
            "godSoulLevelUpSuccess"
        };
	}
	
	public override void HandleNotification(INotification notification)
	{
		string name = notification.Name;
		object data = notification.Body;
		
		switch(name)
		{
            case "godSoulLevelUpSuccess":
                getView().LevelUpSuccess();
                break;
		}
	}
}
