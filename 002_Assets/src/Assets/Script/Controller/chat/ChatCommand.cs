/*
 * Routes chat request notifications to ChatProxy. Each notification name picks one proxy method,
 * and the body is cast to the type that method takes. A name with no case does nothing.
 */
using PureMVC.Patterns;
using PureMVC.Interfaces;

public class ChatCommand : SimpleCommand
{
	private ChatProxy proxy;
	public override void Execute(PureMVC.Interfaces.INotification notification)
	{
		object body = notification.Body;
		string name = notification.Name;
		
		if(proxy == null)
		{
			// The proxy is looked up once and kept in the field for later Execute calls on this
			// instance.
			proxy = (ChatProxy)Facade.RetrieveProxy(ChatProxy.NAME);	
		}

		switch(name)
		{
			case "sSendMsgPublic":
				proxy.sendChatMsg(body as ChatSendVO);
				break;
			case "sSendMsgPrivate":
				proxy.sendPrivateMsg(body as ChatSendVO);
				break;
			case "sUnifHsitoryMsg":
				// Unboxing needs a boxed int here and a boxed long for sGetFlauntInfo; any other
				// body type throws InvalidCastException.
				proxy.getUnifHistoryMsg((int)body);
				break;
			case "sPrivHsitoryMsg":
				proxy.getPriHistoryMsg(body as VoiceMsgVO);
				break;
			case "sVoiceMsg":
				proxy.getVoiceMsg(body);
				break;
			case "sSendFlaunt":
				proxy.sendFlauntInfo(body as FlauntSendVO);
				break;
			case "sGetFlauntInfo":
				proxy.getFlauntInfo((long)body);
				break;
			case "sSendHorn":
				proxy.sendHornMsg(body as string);
				break;
			case "sBuyHorn":
				proxy.sBuyHorn((int)body);
				break;
		}
	}
}
