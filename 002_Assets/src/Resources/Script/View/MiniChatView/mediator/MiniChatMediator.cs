/*
 * Connects MiniChatView to notifications: ListNotificationInterests names those it receives, and
 * HandleNotification forwards each to a view method, mostly to show or hide an icon or red point.
 * Flag bodies arrive as text and go through bool.Parse, so they must read "True" or "False" (case
 * ignored), or a FormatException is thrown. The int and bool casts need bodies boxed as exactly
 * that type.
 */
using System.Security.Cryptography;
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using msg;
using PureMVC.Interfaces;
using PureMVC.Patterns;
using PureMVC.Core;


public class MiniChatMediator: Mediator
{
    public new const string NAME = "MiniChatMediator";

    public MiniChatMediator(object viewComponent)
        : base(NAME, viewComponent)
    {
	}
	
   	public MiniChatView getView()
	{ 
		return ViewComponent as MiniChatView;
	}

	override public IList<string> ListNotificationInterests()
	{ 
		List<string> mylist = new List<string>(new string[] { "ChatUIOpen", "rChatContent", "RaskTeam", "haveNewMail", "hideNewMail", "ShowMail", "rFriendPushInfo", "RprivateChat", "sDaoBaoNotice",
        "updateRedPoint","hideNewOpinion","rnotifyWeddingStart","Rsetmarryredgiftstate", "RnotifyFateRecommand",
        "r_UpdateRedPoint_NationRedpacket","rnotifyXiZi","r_UpdateRedPoint_NationRedpacket",
		"uChangeZhiBoState","rUpdateBossBeAttack","changeHookStates","updataStrongButton"});

		return mylist;
	}
	
	override public void HandleNotification(INotification notification)
	{
		string name = notification.Name;
		object body = notification.Body;
		switch (name)
		{
			case "ChatUIOpen":
				getView().OpenChatUI();
				break;
			case "rChatContent":
				// Ordinary messages refresh the mini view. Messages with subType 12, such as the
				// copies MiniChatProxy makes of type 1 pushes, are dropped. The remaining type 6
				// messages only go to the top banner. Examples: type 2 with subType 12 is dropped,
				// type 6 with subType 0 scrolls, and type 2 with subType 0 refreshes.
				if ((body as msg.ChatContent).type != 6 && (body as msg.ChatContent).subType != 12)
				{
					getView().RefreshUI(body);
				}
				else
				{
					if ((body as msg.ChatContent).subType == 12)
					{
						return;
					}
					FloatTextControl.addTopRoll((body as msg.ChatContent).content,true);
				}
				break;
			case "RaskTeam":
				getView().showTeamtipsIcon();
				break;
			case "rFriendPushInfo":
				getView().showBtnfIcon();
				break;
			case "haveNewMail":
				getView().showMailNewIcon();
				break;
			case "hideNewMail":
				getView().HideMailNewIcon();
				break;
			case "hideNewOpinion":
				getView().HideOpinionMailIcon();
				break;
			case "ShowMail":
				// The body is the text of an integer and is parsed before being passed on.
				getView().HideMailIcon(int.Parse(body.ToString()));
				break;
			case "RprivateChat":
				// The new-chat icon appears only while FriendWindow has no instance; the red point
				// is set either way.
				if (FriendWindow.instance == null)
				{
					getView().showFchatIcon();
				}
				getView().ChangeFriendRedPoint(true);
				break;
			case "sDaoBaoNotice":
				getView().showDaoBaoIcon(bool.Parse(body.ToString()));
				break;
            case "updateRedPoint":
                getView().showRedPacketIcon(bool.Parse(body.ToString()));
                break;
            case "rnotifyWeddingStart":
                getView().showCurMarryIcon(bool.Parse(body.ToString()));
                break;
            case "rnotifyXiZi":
                getView().ToshowCurMarryIcon(bool.Parse(body.ToString()));
                break;
            case "Rsetmarryredgiftstate":
                getView().showMarryRedPacketIcon(bool.Parse(body.ToString()));
                break;
            case "RnotifyFateRecommand":
                getView().showFateIcon(bool.Parse(body.ToString()));
                break;
			case "r_UpdateRedPoint_NationRedpacket":
                getView().SetNationRedPacketRedPoint();
               break;
			case "uChangeZhiBoState":
				getView().ChangeZhiBoStates((int)body);
				break;
			case "rUpdateBossBeAttack":
				getView().ShowBossBubble((int)body);
				break;
            case "changeHookStates":
                getView().changeHookStates((bool)body);
                break;
			case "updataStrongButton":
				getView().UpDateStrongBtton();
				break;
        }
	}

}
