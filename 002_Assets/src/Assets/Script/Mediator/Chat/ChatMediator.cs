/*
 * Connects ChatWindow to chat notifications. It registers for a fixed list of names.
 * HandleNotification casts each body to the type the matching window method needs and calls that
 * method. Most of these bodies come from ChatProxy reply handlers.
 */
using System.Collections.Generic;
using PureMVC.Patterns;
using System.Collections;
using PureMVC.Interfaces;
using Proto;
using AssemblyCSharp;
public class ChatMediator : Mediator
{
	public const string NAME = "chatMediator";
	
	public ChatMediator( object viewComponent ):base(NAME,viewComponent)
	{
	}
	
	public ChatWindow getView()
	{
		return ViewComponent as ChatWindow;
	}
	
	override public  IList<string> ListNotificationInterests()
	{
		// Only names in this list reach HandleNotification, so a case added to the switch also
		// needs its name here.
		return new List<string>(){ "chatMsgNormal","chatMsgHorn","rUnifHsitoryMsg",
			"sClickFriendItem","rPrivHsitoryMsg","rVoiceMsg","chatNoticeChange",
			"chatOpenPrivtae","chatOpenClose","chatSelectMenu","chatMsgBroadcast",
			"chatMsgPrivate","hideMiniChat"
		};
		
	}
	
	override public void  HandleNotification(PureMVC.Interfaces.INotification notification)
	{
		string name = notification.Name;
		object body = notification.Body;
		switch(name)
		{
			case "chatMsgNormal":
				getView().returnNormalMsg(body as ProtoChatInfo);
				break;
			case "chatMsgHorn":
				getView().returnHornMsg(body as ProtoChatInfo);
				break;
			case "chatMsgPrivate":
				getView().returnPrivateMsg(body as ProtoChatInfo);
				break;
			case "rVoiceMsg":
				getView().returnVoiceContact(body as VoiceMsgVO);
				break;
			case "rUnifHsitoryMsg":
				getView().returnUnifHistoryMsg(body as List<ProtoChatInfo>);
				break;
			case "rPrivHsitoryMsg":
				getView().returnPriHistoryMsg(body as List<ProtoChatInfo>);
				break;
			case "chatOpenClose":
				// chatOpenClose, chatSelectMenu and hideMiniChat unbox the body as int, so they
				// need a boxed int or the cast throws.
				getView().setThisUnclickArea((int)body,true);
				break;
			case "chatNoticeChange":
				getView().noticeChatChange();
				break;
			case "chatMsgBroadcast":
				// The body is the Hashtable with id, channel and content keys that ChatProxy
				// builds for both kinds of broadcast.
				getView().broadCastInfo(body);
				break;
			case "chatSelectMenu":
				getView().OpenOtherChatWindow((int)body);
				break;
			case "chatOpenPrivtae":
				// This notification is received, but no action is taken.
				break;
			case "sClickFriendItem":
				// Reacts only when the friend popup was opened from the chat window. It closes the
				// popup and builds a PrivateChatVO from the clicked FriendVO.
				if(FriendPopup.WhichOneOpenMe == "ChatWindow")
				{
					FriendPopup.friendPopUp.destroy();
					PrivateChatVO vo = new PrivateChatVO();
					vo.roleName = (body as FriendVO).name;
					vo.roleID = (body as FriendVO).id.ToString();
				}
				break;
			case "hideMiniChat":
				getView().showEverything((int)body);
				break;
		}
	}
}
