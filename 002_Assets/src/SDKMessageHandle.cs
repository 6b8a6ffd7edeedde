/*
 * Routes text messages from the native SDK, each written as "type;info", to game actions.
 * HandleMessage parses a numeric message type and covers network loss, login, phone info, logout,
 * user switch and memory warnings. Network loss and logout lead to a full teardown and a reload of
 * the "AutoUpdate" scene. HandleNotification takes messages written as "name;body" and forwards
 * them as PureMVC notifications. Both methods return false when a message does not split into
 * exactly two parts.
 */
using System;
using PureMVC.Interfaces;
using PureMVC.Patterns;
using UnityEngine;

public class SDKMessageHandle
{
	public static bool HandleMessage(string msg)
	{
		string[] array = msg.Split (new char[] {
						';'
				});
		
		// An info part that itself contains ';' produces more than two parts, so the whole message
		// is rejected.
		if (array.Length != 2) {
			return false;
		}
		
		// int.Parse throws when the first part is not numeric, and message types outside the cases
		// below fall through and return false.
		SDKMessageType msgEvent = (SDKMessageType)int.Parse(array [0]);
		string msgInfo = array [1];
		
		switch (msgEvent) {
		case SDKMessageType.ON_CHANGE_NET_STATE:
			{
				SDKInfo.NetState = msgInfo;
				
				// The SDK reports a lost network as the literal string "null", not as a null
				// reference.
				if (msgInfo == "null") {
					beforeReLogin();
					TipDialog.Show(Lang.getValue("10015"), reLogin, null, Lang.getValue("10002"), "Cancel");
				}
				
				return true;
			}
					
				case SDKMessageType.ON_LOGIN:
					{
						// Login is only processed while no user ID is set and the session URL was
						// built. Otherwise the message is still acknowledged with true.
						if (string.IsNullOrEmpty(ServerConfig.userID) && SDKPlatform.analytical(msgInfo)) {
						string className = "ServerProxy";
						Type ServerProxyT = null;
						// On Android with a separately loaded assembly, the ServerProxy type must
						// come from that assembly, so it is found and called through reflection.
						// If that fails, the compiled ServerProxy type is used.
						if (Application.platform == RuntimePlatform.Android && SceneData.assembly != null) {
								ServerProxyT = SceneData.assembly.GetType(className);
								GameObject panel = GameObject.Find("Panel");
								if (panel.GetComponent(ServerProxyT) != null) {
										System.Reflection.MethodInfo method = ServerProxyT.GetMethod("paltformLoginBack", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance);
										method.Invoke(panel.GetComponent(ServerProxyT), null);
										return true;
								}
						}
						GameObject.Find("Panel").GetComponent<ServerProxy>().paltformLoginBack();
						return true;
						}
						
						return true;
					}
					
				case SDKMessageType.ON_NOTIFICATION:
					{
						return true;
					}
					
				case SDKMessageType.ON_GET_PHONE_INFO:
					{
						SDKInfo.SetPhoneInfo(msgInfo);
						return true;
					}
					
				case SDKMessageType.ON_LOGOUT:
					{
						ReLoginManager.reLogin();
						return true;
					}
					
				case SDKMessageType.ON_CHANGE_USER:
					{
						ServerConfig.userID = "";
						// The "2;" prefix is stored together with the new user's info before the
						// userID is cleared, so the next login sees that this is a user switch.
						ServerConfig.switchingUserInfo = 2 + ";" + msgInfo;
						
						ReLoginManager.reLogin();
						return true;
					}
					
				case SDKMessageType.ON_CLICK_RETRY:
					{
						return true;
					}
					
				case SDKMessageType.ON_MEMORY_WARNING:
					{
						unloadResource();
						return true;
					}
		
		}
		
		return false;
	}
	
	private static void beforeReLogin ()
	{
		// Both null checks are needed because the manager or its main connection may not exist
		// yet.
		if (AssemblyCSharp.ConnectionManager.getManager () != null && AssemblyCSharp.ConnectionManager.getManager ().getMainConnection () != null) {
			AssemblyCSharp.ConnectionManager.getManager ().getMainConnection ().close ();
		}
		
		FrameTimerManager.getInstance ().dispose ();
		FrameTimerManager.getTimer ("default").dispose ();
		FrameTimerManager.getTimer ("audioManager").dispose ();
		AssemblyCSharp.MsgUtil.removeAllEventListener ();
	}

	private static void reLogin ()
	{
		FrameTimerManager.getInstance().dispose();
		FrameTimerManager.getTimer("default").dispose();
		FrameTimerManager.getTimer("audioManager").dispose();
		FrameTimerManager.clear();
		AssemblyCSharp.TimeManager.dispose();
		AssemblyCSharp.MsgUtil.removeAllEventListener();
		if (AssemblyCSharp.GlobalVar.gameWorld != null)
			AssemblyCSharp.GlobalVar.gameWorld.destroy();
		
		// If the network is still down after the reload, the dialog points back to this method, so
		// the player is asked again until the state changes.
		Application.LoadLevel("AutoUpdate");
		if (SDKInfo.NetState == "null") {
			TipDialog.Show(Lang.getValue("10015"), reLogin, null, Lang.getValue("10002"), "Cancel");
		}
	}

	private static void unloadResource ()
	{
		Resources.UnloadUnusedAssets();
	}
	
	public static bool HandleNotification (string msg)
	{
		string[] array = msg.Split (new char[] {
						';'
				});
		
		if (array.Length != 2) {
			return false;
		}
		
		string noteName = array [0];
		string note_body = array [1];
		
		switch (noteName) {
		case "ChangeZhiBoState":
			// This note name is renamed and its body parsed as an int. Every other two-part
			// message is forwarded with a string body and returns true.
			Facade.Instance.SendNotification("uChangeZhiBoState", int.Parse(note_body));
			return true;
		}
		
		Facade.Instance.SendNotification(noteName, note_body);
		return true;
	}
}
