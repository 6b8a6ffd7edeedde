/*
 * Sends each PureMVC notification, by its name, to a request method on ObtainTreasureProxy. The
 * proxy is looked up once, in the constructor. The notification body is converted differently in
 * each case. Names with no matching case, and "sGetEvilBossTimes", do nothing.
 */
using System;
using System.Collections.Generic;
using PureMVC.Patterns;
using PureMVC.Interfaces;


public class ObtainTreasureCommand : SimpleCommand 
{
	private ObtainTreasureProxy proxy;
	public ObtainTreasureCommand()
	{
		proxy = Facade.RetrieveProxy(ObtainTreasureProxy.NAME) as ObtainTreasureProxy;
	}
	
	public override void Execute (INotification notification)
	{
		Object body = notification.Body;
		string type = notification.Name;
		int i = 0;
		int j = 0;
		switch(type)
		{
			case "sGetBossInfo":
				// The body must be a boxed int, or the unboxing cast throws.
				proxy.sGetBossInfo ((int)body);
				break;
			case "sFocusBoss":
				proxy.sFocusBoss(body as List<string >);
				break;
			case "sGetDropList":
				proxy.sGetDropList();
				break;

			case "sSpanGetDropList":
				// Going through ToString lets the body be either a string or a number, but text
				// that is not numeric makes int.Parse throw.
				proxy.sGetDropList(int.Parse(body.ToString()));
				break;
			case "sEnter_Obtain_Treasure_Scene":
				proxy.sEnterOvtainTreasureScene(body as List<object>);
				break;
			case "sGetEvilBossTimes":
				break;
			case "sGetDaoBaoTreasure":
				proxy.sGetDaoBaoRewards();
				break;
			case "sGetDaoBaoMapInfo":
				proxy.sGetDaoBaoMapInfo();
				break;
			case "sEnterSpanScene":
				proxy.sEnterSpanScene(body as List<object>);
				break;
			case "sGetbosslist":
				proxy.sgetBossState();
				break;
		}
	}
}
