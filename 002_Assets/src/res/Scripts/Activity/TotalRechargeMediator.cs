/*
 * PureMVC mediator for TotalRechargeWindow that listens only for R_SingleRechargeT and then tells
 * the window to rebuild its tier list.
 */
using PureMVC.Interfaces;
using PureMVC.Patterns;

using System.Collections.Generic;

public class TotalRechargeMediator : Mediator {

	public const string NAME = "TotalRechargeMediator";
	public TotalRechargeMediator (object ViewComponent)
        : base(TotalRechargeMediator.NAME, ViewComponent)
	{
		
	}
	
	public TotalRechargeWindow getView()
	{
		// Null if the view component is not a TotalRechargeWindow.
		return (ViewComponent as TotalRechargeWindow);
	}
	
	public override IList<string> ListNotificationInterests()
	{
		return new List<string>{"R_SingleRechargeT"};
	}
	
	public override void HandleNotification( INotification notification )
	{
		string name = notification.Name;
		System.Object body = notification.Body;
		
		switch (name) {
		case "R_SingleRechargeT": //更新界面
                getView().Toupdata();
                break;
		default:
			break;
		}
	}
}
