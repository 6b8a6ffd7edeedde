/*
 * Mediates the full chat window for the single notification "rChatContent", handing each message
 * to ChatView and to ChatManager.
 */
using System.Security.Cryptography;
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using msg;
using PureMVC.Interfaces;
using PureMVC.Patterns;
using PureMVC.Core;


public class ChatViewMediator: Mediator
{
    public new const string NAME = "ChatViewMediator";

    public ChatViewMediator(object viewComponent)
        : base(NAME, viewComponent)
    {
	}
	
   	public ChatView getView()
	{ 
		return ViewComponent as ChatView;
	}

	override public IList<string> ListNotificationInterests()
	{ 
		List<string> mylist = new List<string>(new string[] { "rChatContent"});
		return mylist;
	}
	
	override public void HandleNotification(INotification notification)
	{
		string name = notification.Name;
		object body = notification.Body;
		switch (name)
		{
            case "rChatContent":
                // The view is updated only when the chat UI exists and its object is active.
                // tosave below runs for every message, so messages that arrive while the window is
                // closed or missing are still passed to it.
                if (ChatManager.GetInstance().ChatUI != null)
                {
                    if (ChatManager.GetInstance().ChatUI.gameObject.activeSelf)
                    {
                        getView().newMessage(body);
                    }
                }
                ChatManager.GetInstance().tosave(body as msg.ChatContent);
                break;          
		}
	}

}
