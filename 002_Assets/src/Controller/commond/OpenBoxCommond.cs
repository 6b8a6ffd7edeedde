/*
 * Routes outgoing open-box requests: each S_OPENBOX notification is matched by name and its body
 * is handed to the OpenBoxProxy method that sends the server message, and replies come back
 * through the proxy as R_OPENBOX notifications.
 */
using PureMVC.Interfaces;
using PureMVC.Patterns;
	public class OpenBoxCommond:SimpleCommand
	{
			public override void Execute(INotification notification)
			{
					object body = notification.Body;
					string name = notification.Name;
					OpenBoxProxy proxy = Facade.RetrieveProxy(OpenBoxProxy.NAME) as OpenBoxProxy;;
					switch (name)
					{
							//服务器进面板
							case MsgConst.S_OPENBOX_INFO:
								// The body must be a boxed int activity id, or the cast throws.
								proxy.getPanelData((int)body);
								break;
							//点击领取
							case MsgConst.S_OPENBOX_REWARD:
								proxy.getBox(body);
								break;
							//点击开箱
							case MsgConst.S_OPENBOX_REWARD2:
								proxy.getAward(body);
								break;

							case MsgConst.S_OPENBOX_RANK_S:
								proxy.panelOpen() ;
								break ;
							 
							case MsgConst.S_OPENBOX_RANK_C:
								proxy.panelClose() ;
								break ;

							case MsgConst.S_OPENBOX_MULTIREWARD:
								proxy.getDraws(body);
								break;
					}

			}
	}
