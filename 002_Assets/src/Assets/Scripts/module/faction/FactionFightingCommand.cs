/*
 * Routes each legion war notification to the FactionFightingProxy method of the same name,
 * fetching the proxy from the facade on each call.
 */
using PureMVC.Patterns;
using PureMVC.Interfaces;

/// <summary>
/// 帮派战
/// </summary>
public class FactionFightingCommand : SimpleCommand
{
	public override void Execute(INotification notification)
	{
		FactionFightingProxy proxy = Facade.RetrieveProxy(FactionFightingProxy.NAME) as FactionFightingProxy;
		object body = notification.Body;
		switch (notification.Name)
		{
		case "sRegisterFactionFighting":
			proxy.sRegisterFactionFighting();
			break;
		case "sEnterFactionFighting":
			proxy.sEnterFactionFighting();
			break;
		case "sGetFactionFightingAward":
			proxy.sGetFactionFightingAward();
			break;
		case "sGetFactionFightingPlayerList":
			// The list requests pass the body on untouched; the proxy converts it with
			// Convert.ToInt32, so a boxed int or a numeric string both work.
			proxy.sGetFactionFightingPlayerList(body);
			break;
		case "sGetFactionFightingFactionList":
			proxy.sGetFactionFightingFactionList(body);
			break;
		case "sOpenFactionFightingWindow":
			proxy.sOpenFactionFightingWindow();
			break;
		case "sCloseFactionFightingWindow":
			proxy.sCloseFactionFightingWindow();
			break;
		case "sGetFactionFightingState":
			proxy.sGetFactionFightingState();
			break;
		}
	}
}
