/*
 * Connects GodSoulDecomposeWindow to three notifications, a removed cell, a refreshed bag and a
 * finished decompose, each forwarded to one window method.
 */
using System.Collections.Generic;
using msg;
using PureMVC.Interfaces;
using PureMVC.Patterns;

public class GodSoulDecomposeMediator : Mediator 
{
	/// <summary>
	/// The window's destroy removes the mediator with this same string.
	/// </summary>
	public new const string NAME = "GodSoulDecomposeMediator";
	
	public GodSoulDecomposeMediator(object viewComponent) : base(NAME, viewComponent) {
		
	}
	
	public GodSoulDecomposeWindow getView()
	{
		return ViewComponent as GodSoulDecomposeWindow;
	}


    public override IList<string> ListNotificationInterests()
	{
		return new List<string>() {
            "godSoulRemoveDecompose",
            "updateGodsoulBag",
            "godSoulDecomposeSuccess",
        };
	}
	
	public override void HandleNotification(INotification notification)
	{
		string name = notification.Name;
		object data = notification.Body;
		
		switch(name)
		{
            case "godSoulRemoveDecompose":
                // The body is the GodSoulVO sent by the clicked GodSoulDecomposeItem.
                getView().RemoveDecompose((GodSoulVO)data);
                break;
            case "updateGodsoulBag"://背包刷新之后,重新计算待分解的经验值
                getView().UpdateData();
                break;
            case "godSoulDecomposeSuccess":
                getView().DecomposeSuccess();
                break;
		}
	}
}
