/*
 * Command bound to the mini chat proxy, which it retrieves from the facade when constructed;
 * Execute takes no action for any notification.
 */
using PureMVC.Interfaces;
using PureMVC.Patterns;
using UnityEngine;
using msg;
using PureMVC.Core;
using idlrpc;
using rpc;


public class MiniChatCommand: SimpleCommand
{
	private MiniChatProxy proxy;

	public MiniChatCommand()
	{
		proxy = this.Facade.RetrieveProxy(MiniChatProxy.NAME) as MiniChatProxy;
	}

	override public void Execute(INotification notification)	
	{
		object body = notification.Body;
		string name = notification.Name;

	}



}
