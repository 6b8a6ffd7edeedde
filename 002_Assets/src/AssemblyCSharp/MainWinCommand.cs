/*
 * Routes command notifications by name to MainWinProxy request methods, passing the notification
 * body where the request needs an id; names without a proxy call just break.
 */
using UnityEngine;
using PureMVC.Interfaces;
using PureMVC.Patterns;

namespace AssemblyCSharp
{
	public class MainWinCommand : SimpleCommand
	{
		public override void Execute (INotification notification)
		{
			object data = notification.Body;
			string msh_str = notification.Name;
			// The proxy is looked up on every Execute; a null result would make any case that
			// calls it throw.
			MainWinProxy MainWinProx = Facade.RetrieveProxy (MainWinProxy.NAME) as MainWinProxy;

			switch (msh_str) {
			case "sTipIconinfo":
				break;
			case "sClickTipIcon":
				break;
			case "ignoreTipsItem":
				break;

			case "sResourceRewardState":
				break;
			case "sResourceRewardGet":
				break;
			case "sGetOpenedModules":
				break;
			case "sGetHumanInfo":
				MainWinProx.sGetHuman (data);
				break;
			case "sGetGeneralInfo":
				MainWinProx.getGeneralInfo ();
				break;
			case "sGetWorldLevel":
				MainWinProx.sGetWorldLevel ();
				break;
			case "sGetRankHumanInfo":
				MainWinProx.sGetRankHuman (data);
				break;
			}
		}
	}

}
