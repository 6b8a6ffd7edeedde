/*
 * Routes two notifications to the sacrifice proxy, which is fetched from the facade on first use
 * and cached. sSacrificeBallInfoReq must carry a boxed int ball index, and sSacrificeResultInfoReq
 * carries a SacrificeSendVO.
 */
using UnityEngine;
using PureMVC.Interfaces;
using PureMVC.Patterns;

public class SacrificeCommand : SimpleCommand
{
	private SacrificePorxy proxy;

	public override void Execute (INotification notification)
	{
		if(proxy == null)
		{
			proxy = Facade.RetrieveProxy(SacrificePorxy.NAME) as SacrificePorxy;
		}

		string type = notification.Name;
		object body = notification.Body;

		switch (type)
		{
		case "sSacrificeBallInfoReq":
			
			proxy.sBallInfo( (int)body );
			
			break;
		case "sSacrificeResultInfoReq":

			proxy.sBallSacrifice( body as SacrificeSendVO );
			
			break;
		}
		
	}
}
