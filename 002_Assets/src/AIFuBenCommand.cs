/*
 * Forwards the two AIFuBen request notifications to AIFuBenProxy, casting each body to int: panel
 * info takes the team flag, and single entry takes the difficulty.
 */
using UnityEngine;
using PureMVC.Patterns;
using PureMVC.Interfaces;

public class AIFuBenCommand : SimpleCommand
{
	private AIFuBenProxy proxy;

	public override void Execute(INotification notification)
	{ 
		object data = notification.Body;
		string fName = notification.Name;

		if(this.proxy == null)
		{
			// Fetched once, then cached.
			this.proxy = Facade.RetrieveProxy(AIFuBenProxy.NAME) as AIFuBenProxy;
		}

		switch (fName) 
		{
		case AppConstant.S_AIFUBEN_INFO:
			proxy.sGetPanelInfo((int)data);
			break;
		case AppConstant.S_AIFUBEN_SINGLE:
			proxy.sEnterSigle((int)data);
			break;
		default:
			break;
		}
	}

}
