/*
 * Sends suit server requests to SuitProxy. "S_GETTAOZHUANG" fetches the suit info.
 * "S_taozhuangDuanzhao" forges the part given in the notification body.
 */
using UnityEngine;
using msg;
using rpc;
using PureMVC.Interfaces;
using PureMVC.Patterns;
using AssemblyCSharp;

/// <summary>
/// Suit command.套装服务器请求命令
/// </summary>
public class SuitCommand:SimpleCommand
{
	private SuitProxy proxy;
	
	public SuitCommand()
	{
		proxy=Facade.RetrieveProxy(SuitProxy.NAME) as SuitProxy;
	}
	public override void Execute (INotification notification)
	{
		object info=notification.Body;
		string nameStr=notification.Name;
		switch(nameStr){
		case "S_GETTAOZHUANG":
			proxy.SendgetTaozhuang();
			break;
		case "S_taozhuangDuanzhao":
			// The body must parse as an int part number, or int.Parse throws.
			proxy.StaozhuangDuanzhao(int.Parse (info.ToString ()));
			break;
		}
	}
	
}
