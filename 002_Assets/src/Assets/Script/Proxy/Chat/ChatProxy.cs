/*
 * Runs the client side of chat. It opens a dedicated chat connection, logs in once connected,
 * keeps the link alive with a heartbeat, and sends requests built from the values ChatCommand
 * passes in. Horn messages, horn purchases and flaunt sends go over the default game connection
 * instead. Server replies arrive through MsgUtil listeners registered in the constructor. Most
 * handlers check the error code, deserialize the body, and then either republish it as a
 * notification for ChatMediator or update player data. Voice clips are cached in chatMsgData with
 * oldest-first eviction, and broadcast templates are filled from shout details.
 */
using System;
using PureMVC.Interfaces;
using PureMVC.Patterns;
using System.Collections.Generic;
using System.Collections;


using UnityEngine;
using Proto;
using AssemblyCSharp;
public class ChatProxy : Proxy
{
	public static ChatProxy instances;
	public static string NAME = "ChatProxy";
	private Connection cons;
	private IConnection serverCon;
	private bool isConnect;
	private Dictionary<int,broadcastDelegate> broadcastDic;
	/// <summary>
	/// The last proxy constructed is exposed through instances. Without player data the constructor
	/// returns early: it creates no chat connection, registers no listener and adds no frame-timer
	/// pump.
	/// </summary>
	public ChatProxy():base(NAME)
	{
		instances = this;
		IConnection _mainconn = ConnectionManager.getConnection(ConnectionManager.DEFAULT);
		
		serverCon = ConnectionManager.getConnection("default");

		if(PlayerData.getInstance().data == null)
			return;

		broadcastDic = new Dictionary<int, broadcastDelegate>();

		cons = new Connection(null, 0,  "chatConnection",1);
		cons.bagMax = 3;

		MsgUtil.addEventListener("50200004",returnUnifHistoryMsg); //下发统一历史消息列表
		MsgUtil.addEventListener("50200005",returnPrivtaeHistoryMsg); //下发私聊历史消息列表
		MsgUtil.addEventListener("50200006",returnVoiceMsg); //下发语音聊天消息
		MsgUtil.addEventListener("50200007",rgetFlauntInfo); //下发显摆信息

		MsgUtil.addEventListener("51400010",refreshHornCount);

		MsgUtil.addEventListener("80200001",returnChatMsg); //下发聊天消息
		MsgUtil.addEventListener("80200002",returnHornMsg); //下发世界喇叭消息
		MsgUtil.addEventListener("80200003",returnPrivateChatMsg); //下发聊天消息
		MsgUtil.addEventListener("80200004",synchronizationChatWin);
		MsgUtil.addEventListener("80200006",returnAutoBroadcasting);

		// The chatConnection event fires when the socket connects. onConnected removes this
		// listener, so the login step runs once.
		MsgUtil.addEventListener("chatConnection",onConnected);

		MsgUtil.addEventListener("80200007",returnBroadcast);
		// All listeners are registered before connecting, so replies that come right after the
		// connection already have handlers.
		cons.connect(ServerConfig.single_chatServer, ServerConfig.single_chatPort);

		FrameTimerManager.getInstance("chat").add(1,0,msgHandler);
	}

	/// <summary>
	/// Runs on each tick of the chat frame timer and calls onBagTimer only while the chat
	/// connection reports it is connected.
	/// </summary>
	private void msgHandler()
	{
		if(cons.isConnect())
		{
			cons.onBagTimer();
		}
	}

	#region 接收服务端消息

	/// <summary>
	/// Forwards only broadcasts whose type is neither 0 nor 1. They are packed with the same id,
	/// channel and content keys that returnAutoBroadcasting uses, so the view treats both kinds of
	/// broadcast alike.
	/// </summary>
	private void returnBroadcast(object bc)
	{
		Proto80200007 cmd = MsgUtil.unSerialize(((ByteCode)bc).getBody(),typeof(Proto80200007)) as Proto80200007;
		if(cmd.type != 1)
		{
			if(cmd.type != 0)
			{
				Hashtable ht = new Hashtable();
				ht.Add("id",0);
				ht.Add("channel",4);
				ht.Add("content",cmd.content);
				AppFacade.getInstance().SendNotification("chatMsgBroadcast",ht);
			}
		}
	}

	/// <summary>
	/// Adds the heartbeat to the default frame timer and marks the proxy connected. It then drops
	/// the connection listener and sends the login request with the account and the current role
	/// id.
	/// </summary>
	private void onConnected(System.Object bc)
	{
		FrameTimerManager.getTimer("default").add(8,0,onChatHeart);

		isConnect = true;
		MsgUtil.removeEventListener("chatConnection");
		Proto10200001 pt = new Proto10200001();
		pt.account = ServerConfig.userID;
		pt.role_id = PlayerData.getInstance().data.roleId;
		cons.sendMsg<Proto.Proto10200001>(pt);
	}

	/// <summary>
	/// The heartbeat is a bare BaseCmd with no body, sent on the chat connection.
	/// </summary>
	private void onChatHeart()
	{
		BaseCmd bc = new BaseCmd(10999999);
		cons.sendMsg<BaseCmd>(bc);
	}

	public void sendHornMsg(string str)
	{
		Proto11400001 pt = new Proto11400001();
		pt.content = str;
		serverCon.sendMsg<Proto.Proto11400001>(pt);
	}

	public void sBuyHorn(int num)
	{
		Proto11400010 pt = new Proto11400010();
		pt.item_num = num;
		serverCon.sendMsg<Proto11400010>(pt);
	}

	#region 显摆
	/// <summary>
	/// Channel 5 is sent as 6; any other channel passes through unchanged. goods_id is text parsed
	/// with int.Parse, which throws FormatException for empty or non-numeric text and
	/// OverflowException past the Int32 range.
	/// </summary>
	public void sendFlauntInfo(FlauntSendVO vo)
	{
		Proto11400002 pt = new Proto11400002();
		pt.channel = vo.channel;
		if(vo.channel == 5)
		{
			pt.channel = 6;
		}
		pt.type = vo.type;
		pt.pack_type = vo.pack_type;

		pt.goods_id = int.Parse(vo.goods_id);
		pt.index = vo.index;
		pt.roleID = vo.roleID;

		serverCon.sendMsg<Proto11400002>(pt);
	}

	/// <summary>
	/// The request goes over the chat connection. The reply reaches rgetFlauntInfo, which
	/// republishes it as rGetFlauntInfo.
	/// </summary>
	public void getFlauntInfo(long flauntID)
	{
		Proto10200007 pt = new Proto10200007();
		pt.flaunt_id = flauntID;
		cons.sendMsg<Proto10200007>(pt);
	}

	private void rgetFlauntInfo(System.Object bc)
	{
		if(((ByteCode)bc).getErrorCode() == 0)
		{
			Proto50200007 cmd = MsgUtil.unSerialize(((ByteCode)bc).getBody(),typeof(Proto50200007)) as Proto50200007;
			FlauntVO vo = new FlauntVO();
			vo.flaunt_id = cmd.flaunt_id;

			vo.msg = cmd.msg;
			vo.type = cmd.type;
			AppFacade.getInstance().SendNotification("rGetFlauntInfo",vo);
		}
	}

	#endregion

	/// <summary>
	/// Only a reply with error code 0 refreshes the count in the horn window.
	/// </summary>
	private void refreshHornCount(System.Object bc)
	{
		if(((ByteCode)bc).getErrorCode() == 0)
			SendHornWindow.getInstance().refreshCount();
	}

	/// <summary>
	/// Only channel 3 sync messages change state. opra 1 sets the player's hasTeam flag, and any
	/// other opra clears it.
	/// </summary>
	private void synchronizationChatWin(System.Object bc)
	{
		if(((ByteCode)bc).getErrorCode() == 0)
		{
			Proto80200004 cmd = MsgUtil.unSerialize(((ByteCode)bc).getBody(),typeof(Proto80200004)) as Proto80200004;
			if(cmd.chat_channel == 3)
			{
				if(cmd.opra == 1)
				{
					PlayerData.getInstance().data.teamVo.hasTeam = true;
				}
				else
				{
					PlayerData.getInstance().data.teamVo.hasTeam = false;
				}
			}
		}
	}
	#endregion

	#region 发送消息

	/// <summary>
	/// Copies the VO field by field into the public request. roleid is not sent here; only
	/// sendPrivateMsg uses it.
	/// </summary>
	public void sendChatMsg(ChatSendVO vo)
	{
		Proto10200002 pt = new Proto10200002();
		pt.channel = vo.channel;
		pt.type = vo.chatType;
		pt.voice_len = vo.voiceLen;
		pt.wcontent = vo.wcontent;
		pt.vcontent = vo.vcontent;
		cons.sendMsg<Proto10200002>(pt);
	}

	/// <summary>
	/// Players at level 19 or below get an alert and nothing is sent; a level 20 player passes. For
	/// type 2, the content and length are also stored in chatMsgData.tempVoice with voiceId 0
	/// before sending.
	/// </summary>
	public void sendPrivateMsg(ChatSendVO vo)
	{
		if(PlayerData.getInstance().data.lvl <= 19)
		{
			OperateAlert.getInstance().show(LanUtil.getValue("105116"));
			return;
		}
		Proto10200003 pt = new Proto10200003();
		pt.dst_role_id = vo.roleid;
		pt.type = vo.chatType;
		pt.voice_len = vo.voiceLen;
		pt.wcontent = vo.wcontent;
		pt.vcontent = vo.vcontent;

		if(pt.type == 2)
		{
			VoiceMsgVO vo1 = new VoiceMsgVO();
			vo1.voiceId = 0;
			vo1.vcontent = vo.vcontent;
			vo1.voiceLength = vo.voiceLen;

			chatMsgData.tempVoice.Add(vo1);
		}
		cons.sendMsg<Proto10200003>(pt);
		vo = null;
	}
	#endregion 

	#region 加载历史消息

	/// <summary>
	/// The timestamp goes out as time_offset. The list reply arrives at returnUnifHistoryMsg and
	/// reaches the view as rUnifHsitoryMsg.
	/// </summary>
	public void getUnifHistoryMsg(int timestamp)
	{
		Proto10200004 pt = new Proto10200004();
		pt.time_offset = timestamp;
		cons.sendMsg<Proto10200004>(pt);
	}

	private void returnUnifHistoryMsg(System.Object bc)
	{
		if(((ByteCode)bc).getErrorCode() == 0)
		{
			Proto50200004 cmd = MsgUtil.unSerialize(((ByteCode)bc).getBody(),typeof(Proto50200004)) as Proto50200004;
			List<ProtoChatInfo> ls = cmd.content;
			SendNotification("rUnifHsitoryMsg",ls);
		}
	}

	/// <summary>
	/// VoiceMsgVO serves as the request carrier here; only its roleID and timestamp are read.
	/// </summary>
	public void getPriHistoryMsg(VoiceMsgVO vo)
	{
		Proto10200005 pt = new Proto10200005();
		pt.peer_role_id = vo.roleID;
		pt.time_offset = vo.timestamp;
		cons.sendMsg<Proto10200005>(pt);
	}

	private void returnPrivtaeHistoryMsg(System.Object bc)
	{
		if(((ByteCode)bc).getErrorCode() == 0)
		{
			Proto50200005 cmd = MsgUtil.unSerialize(((ByteCode)bc).getBody(),typeof(Proto50200005)) as Proto50200005;
			List<ProtoChatInfo> ls = cmd.content;
			SendNotification("rPrivHsitoryMsg",ls);
		}
	}
	#endregion

	#region 语音信息
	/// <summary>
	/// Expects a Hashtable whose voice_id is a boxed long and whose channel is a boxed int; other
	/// types make the casts throw. A cached clip is republished at once. Otherwise the server is
	/// asked, and returnVoiceMsg later sends the same rVoiceMsg notification, so the view gets one
	/// path either way.
	/// </summary>
	public void getVoiceMsg(System.Object data)
	{
		Hashtable ht = data as Hashtable;

		long voiceID = (long)ht["voice_id"];
		if(chatMsgData.voiceDic.ContainsKey(voiceID))
		{
			SendNotification("rVoiceMsg",chatMsgData.voiceDic[voiceID]);
		}
		else
		{
			Proto10200006 pt = new Proto10200006();
			pt.voice_id = voiceID;
			pt.channel = (int)ht["channel"];
			cons.sendMsg<Proto10200006>(pt);
		}
	}

	private void returnVoiceMsg(System.Object bc)
	{
		if(((ByteCode)bc).getErrorCode() == 0)
		{
			Proto50200006 cmd = MsgUtil.unSerialize(((ByteCode)bc).getBody(),typeof(Proto50200006)) as Proto50200006;
			
			VoiceMsgVO vo = new VoiceMsgVO();
			vo.voiceId = cmd.voice_id;
			vo.vcontent = cmd.content;
			vo.voiceLength = cmd.voice_length;
			// A clip already cached is not stored again, but the freshly built VO is still sent to
			// the view.
			if(!chatMsgData.voiceDic.ContainsKey(vo.voiceId))
			{
				chatMsgData.saveVoiceList.Add(cmd.voice_id);
				chatMsgData.voiceDic[cmd.voice_id] = vo;
				
				// saveVoiceList records insertion order for voiceDic. Once the count passes
				// voiceListMaxValue, the oldest id is evicted from both. Example: with a maximum
				// of 2 and ids 7, 8 and 9 arriving, adding 9 makes the count 3, so 7 is removed.
				if(chatMsgData.voiceDic.Count > chatMsgData.voiceListMaxValue)
				{
					chatMsgData.voiceDic[chatMsgData.saveVoiceList[0]] = null;
					chatMsgData.voiceDic.Remove(chatMsgData.saveVoiceList[0]);
					chatMsgData.saveVoiceList.RemoveAt(0);
				}
			}

			SendNotification("rVoiceMsg",vo);
		}
	}
	#endregion

	#region 收信息
	
	private void returnChatMsg(System.Object bc)
	{
		if(((ByteCode)bc).getErrorCode() == 0)
		{
			Proto80200001 cmd = MsgUtil.unSerialize(((ByteCode)bc).getBody(),typeof(Proto80200001)) as Proto80200001;
			// Only the first chat entry is forwarded, and replies with a non-zero error code are
			// dropped. The horn and private handlers below work the same way.
			ProtoChatInfo ctn = cmd.content[0];
			SendNotification("chatMsgNormal",ctn);
			ctn = null;
			cmd = null;
		}
	}

	private void returnHornMsg(System.Object bc)
	{
		if(((ByteCode)bc).getErrorCode() == 0)
		{
			Proto80200002 cmd = MsgUtil.unSerialize(((ByteCode)bc).getBody(),typeof(Proto80200002)) as Proto80200002;
			ProtoChatInfo ctn = cmd.content[0];
			SendNotification("chatMsgHorn",ctn);
			ctn = null;
			cmd = null;
		}
	}

	private void returnPrivateChatMsg(System.Object bc)
	{//80200003
		if(((ByteCode)bc).getErrorCode() == 0)
		{
			Proto80200003 cmd = MsgUtil.unSerialize(((ByteCode)bc).getBody(),typeof(Proto80200003)) as Proto80200003;
			ProtoChatInfo ctn = cmd.content[0];
			SendNotification("chatMsgPrivate",ctn);
		}
	}

	#endregion


	#region auto broadcast

	private void returnAutoBroadcasting(System.Object bc)
	{
		if(((ByteCode)bc).getErrorCode() == 0)
		{
			//80200006(系统提示20-2通用播报)
			Proto.Proto80200006 pp = MsgUtil.unSerialize(((ByteCode)bc).getBody(),
				typeof(Proto80200006)) as Proto.Proto80200006;


			// scene_id 0 shows the broadcast in every scene. Any other value shows it only when it
			// matches the player's current scene.
			if(pp.scene_id != 0 && pp.scene_id != PlayerData.getInstance().data.sceneId)
				return;

			Hashtable hst = new Hashtable();



			int id = pp.shout_id;
			hst.Add("id",id);
			hst.Add("channel",pp.channel_type);

			int lenth = pp.shout_detail_list.Count;
			// Each shout detail becomes one format argument in list order, so detail i fills
			// placeholder {i} of the template.
			tempStr = new object[lenth];
			for(int i = 0;i < lenth;i++)
			{
				tempStr[i] = getStrngByType(pp.shout_detail_list[i]);
			}

			if(id == 4001)
			{
				tempStr[1] = tempStr[1] as string;
			}

			List<object> VethList= JsonUtil.getMiniObject(ConfigManager.getInstance().getMiniJson("NewRadio"),"newRadio") as List<object>;
				
			int VethLenth=VethList.Count;
			// The template is looked up by shout id. A template containing {0} is filled with the
			// arguments. If it names an index past them, such as {2} with two details,
			// string.Format throws and a fallback message with the id is shown. Templates without
			// {0} are shown as they are, and an unknown id gets a different fallback.
			if(chatMsgData.getConfig().ContainsKey(id.ToString()))
			{
				string str = JsonUtil.getString(chatMsgData.getConfig(),id.ToString());
				if(str.IndexOf("{0}")>=0)
				{
					try
					{
						str = string.Format(str,tempStr);
						hst.Add("content",str);

					}catch(Exception ex)
					{
						hst.Add("content",LanUtil.getValue("105117") + id + LanUtil.getValue("105118"));
					}
				}
				else
				{
					hst.Add("content",str);
				}
			}
			else
			{
				hst.Add("content",LanUtil.getValue("105117") + id + LanUtil.getValue("105119"));
			}
			
			AppFacade.getInstance().SendNotification("chatMsgBroadcast",hst);
		}
	}

	/// <summary>
	/// Holds the format arguments for the broadcast being built. It is replaced on each call to
	/// returnAutoBroadcasting.
	/// </summary>
	private object[] tempStr;
	/// <summary>
	/// Turns one shout detail into display text based on parse_type. Types 1 and 2 print numbers, 3
	/// gives raw text, 4 a role-name link, 5 a coloured item name and 6 an item link. Any other
	/// type gives an empty string.
	/// </summary>
	private string getStrngByType(ProtoShoutDetail detail)
	{
		string ss = "";
		switch(detail.parse_type)
		{
			case 1:
				ss = detail.single_value.ToString();
				break;
			case 2:
				ss = detail.single_id.ToString();
				break;
			case 3:
				ss = detail.single_content;
				break;
			case 4:
				ss = msgChangeObj(detail.role_info);
				break;
			case 5:
				ss = ToolUtil.getItemNameWithColorById(detail.single_id.ToString());
				break;
			case 6:
				FlauntVO vo = new FlauntVO();
				
				vo.flaunt_id = detail.item_tips.item_id;
				vo.msg = detail.item_tips.msg;
				vo.type = detail.item_tips.type;
				int num = detail.item_tips.item_num;
				string res = num > 1 ? "×" + num : "";
				// The link index is itemDetailArr.Count taken before the VO is added, so it
				// matches the VO's own slot: with 3 entries, the link carries 3 and the VO lands
				// at index 3. A quantity above 1 appends ×n, for example ×5.
				ss = LanUtil.StringProfile("[url=getItemDetail,",
				                           (ChatUtil.itemDetailArr.Count).ToString() + "]["
				                           ,ToolUtil.QuasInt[detail.item_tips.color],"]【",
				                           detail.item_tips.item_name,"】[-][/url]", res);
				ChatUtil.itemDetailArr.Add(vo);
				break;
			default:
				ss = "";
				break;
		}
		
		return ss;
	}
	
	private string msgChangeObj(ProtoBrocastRole roleInfo)
	{
		// Builds an underlined nameClick link whose payload is roleId/roleName and whose visible
		// text is the role name.
		return LanUtil.StringProfile("[u][url=nameClick,",roleInfo.role_id.ToString(),"/",
		                             roleInfo.role_name,"]",roleInfo.role_name,"[/u][/url]");
	}


	#endregion
	public delegate string broadcastDelegate(byte[] content);

}
