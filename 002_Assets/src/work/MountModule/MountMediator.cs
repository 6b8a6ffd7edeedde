/*
 * Listens for mount reply notifications and forwards each one to MountWindow or its mountPanel.
 * Bodies are cast with as, so a body of the wrong type reaches the panel as null.
 */
using System.Collections.Generic;
using PureMVC.Interfaces;
using PureMVC.Patterns;
using UnityEngine;
using Proto;

public class MountMediator:PureMVC.Patterns.Mediator
{
	public new const string NAME = "MountMediator";
	
	public MountMediator(object viewComponent):base(NAME,viewComponent)
	{
		
	}

	public MountWindow getView()
	{
		return ViewComponent as MountWindow;
	}
	
	public override IList<string> ListNotificationInterests()
	{
		return new List<string>{ 
			"rGetMountInfo",
			"rSitonMount",
			"rGetOffMount",
			"rChooseMount",
			"rMountEvolution",
			"updateMoney",
			"R_PANEL_MONEY" 
		};
	}

    public override void HandleNotification(INotification notification)
	{
		string name = notification.Name;
		object data = notification.Body;
		switch (name)
		{
		case "rGetMountInfo" :
		{
			getView().mountPanel.setData(data as MountInfoVO);
			break;
		}
		case "rSitonMount" :
		{	
			getView().mountPanel.rSitOnMount();
			break;
		}
		case "rGetOffMount" :
		{
			getView().mountPanel.rGetOffMount();
			break;
		}
		case "rChooseMount" :
		{
			// Choosing a mount shows a text alert before the panel refreshes.
			OperateAlert.getInstance().show(LanUtil.getValue("104900"));
			getView().mountPanel.rHuanxing();
			break;
		}
		case "rMountEvolution" :
		{
			getView().mountPanel.returnEvolution(data as Proto51400402);
			break;
		}
			
			
		case "updateMoney" :
		{
			getView().mountPanel.setMoneyLabel();break;
		}
			
		case "R_PANEL_MONEY" :
		{
			// Panel money goes to the window itself rather than to mountPanel.
			getView().setPanelMoney(data as Proto.Proto51400152);break;
		}
			
		}		
	}
}
