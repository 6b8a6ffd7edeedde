/*
 * Receives chat pushes from the server and rebroadcasts them as "rChatContent" for both chat
 * mediators. updateChat and updateChatOnly share rUpdateChat. saveAndNew passes on only the
 * messages ChatManager says to show, and stores them itself when the chat UI does not exist.
 */
using UnityEngine;
using System.Collections;
using PureMVC.Patterns;
using PureMVC.Core;
using msg;
using PureMVC.Interfaces;
using MiniJSON;
using System.Collections.Generic;
using idlrpc;
using rpc;
using AssemblyCSharp;

public class MiniChatProxy: Proxy
{
    public new static string NAME = "MiniChatProxy";
	 IComparer con;
	
	RPCC2tChat RPCC2tChat = null;

	RPCT2cChat RPCT2cChat = null;
   
	public MiniChatProxy() : base(NAME)
	{
		RPCC2tChat = rpc.ObjectMgr.getRegisterBy("C2tChat") as RPCC2tChat;
        // If getRegisterBy returns the same object as in ChatViewProxy, whichever proxy is
        // constructed last owns chat_response.
        RPCC2tChat.chat_response = rChatContent;
		RPCT2cChat = rpc.ObjectMgr.getRegisterBy("T2cChat") as RPCT2cChat;
		RPCT2cChat.updateChat = rUpdateChat;
		RPCT2cChat.updateChatOnly = rUpdateChat;
	}

	void rUpdateChat(Context cont, ChatContent msg)
	{
		if (msg.type == 1)
		{
			// A type 1 push produces two notifications: this type 2 copy marked subType 12, which
			// MiniChatMediator drops after it goes to the bottom banner, and the original at the
			// end.
			ChatContent chatData = new ChatContent();
			chatData.type = 2;
			chatData.content = msg.content;
			chatData.subType = 12;
			chatData.kind = msg.kind;
            chatData.mapId = msg.mapId;
            chatData.psId = msg.psId;
            chatData.sourLevel = msg.sourLevel;
            chatData.sourName = msg.sourName;
            chatData.sourObjId = msg.sourObjId;
            chatData.sourOcc = msg.sourOcc;
            chatData.sourTitle = msg.sourTitle;
            chatData.sourVip = msg.sourVip;
            chatData.uuid = msg.uuid;
			saveAndNew(chatData);
			FloatTextControl.addBottomNewRoll(chatData.content);
		}
		saveAndNew(msg);
	}
	private void saveAndNew(ChatContent msg)
	{
		if (ChatManager.GetInstance().GetIsNeedshow(msg))//消息是否本需要发送
		{
			if (ChatManager.GetInstance().ChatUI == null)
			{
				ChatManager.GetInstance().tosave(msg);
			}
			AppFacade.getInstance().SendNotification("rChatContent", msg);
		}
	}
	

    void rChatContent(RetCode msg)
    {

    }

}
