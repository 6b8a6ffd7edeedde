/*
 * Routes chat notifications by name to ChatViewProxy, which is fetched from the facade once when
 * the command is constructed; names that match no branch are ignored.
 */
using System;
using PureMVC.Interfaces;
using PureMVC.Patterns;
using UnityEngine;
using msg;
using PureMVC.Core;
using idlrpc;
using rpc;


public class ChatViewCommand: SimpleCommand
{
	private ChatViewProxy proxy;

	public ChatViewCommand()
	{
		proxy = this.Facade.RetrieveProxy(ChatViewProxy.NAME) as ChatViewProxy;
	}

	override public void Execute(INotification notification)	
	{
		object body = notification.Body;
		string name = notification.Name;
		if(name.CompareTo("sChatContent") == 0)
		{
			// The body is passed as is; the proxy takes the channel from ChatManager's Chattype,
			// not from the notification.
			proxy.sChatContent(body);
			return;
		}
		if(name.CompareTo("sToTeamChatContent") == 0)
		{
			proxy.sToTeamChatContent(body as msg.ChatContent);
			return;
		}
		if(name.CompareTo("sGMCommand") == 0)
		{
			proxy.sGMCommand(body.ToString());
			return;
		}
		if(name.CompareTo("ssendEquipInfo") == 0)
		{
			proxy.ssendEquipInfo(body.ToString());
			return;
		}
		if(name.CompareTo("sgetEquipInfo") == 0)
		{
			proxy.sgetEquipInfo(body.ToString());
		}
		if(name.CompareTo("sgetChatLimitLevel") == 0)
		{
			proxy.sgetChatLimitLevel();
			return;
		}
	}

}
