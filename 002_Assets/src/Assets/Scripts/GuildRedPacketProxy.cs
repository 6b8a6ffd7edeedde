/*
 * Connects the red-packet RPC objects to PureMVC notifications. The constructor looks up the
 * client-to-server and server-to-client RPC registrations and binds their callbacks to this proxy,
 * but only when GuildRedPacketManager's open flag is set. The s-prefixed methods send requests.
 * The reply and push handlers first write the received data into the GuildRedPacketManager
 * singleton and then send a notification named after the handler, so listeners such as the tip
 * panel's mediator read data that is already updated.
 */
using UnityEngine;
using PureMVC.Patterns;
using idlrpc;
using rpc;
using msg;
using AssemblyCSharp;
/// <summary>
/// 红包系统
/// </summary>
public class GuildRedPacketProxy : Proxy {
	public static string NAME = "GuildRedPacketProxy";

	RPCC2URedPacket RPCC2URedPacket;
	RPCU2CRedPacket RPCU2CRedPacket;
	public GuildRedPacketProxy() : base(NAME)
	{
		RPCC2URedPacket = ObjectMgr.getRegisterBy("C2URedPacket") as RPCC2URedPacket;
		RPCU2CRedPacket = ObjectMgr.getRegisterBy("U2CRedPacket") as RPCU2CRedPacket;
		// Callbacks are bound only here, so if the flag is false when the proxy is built, no
		// replies or pushes reach these handlers, even if the flag changes later.
		if(GuildRedPacketManager.GetInstance().m_isopen)
		{
			RPCC2URedPacket.reqRedPacketInfo_response = new RPCC2URedPacket.reqRedPacketInfo_responseHandler(rGetRedPacketInfo);
			RPCC2URedPacket.openRedPacket_response = new RPCC2URedPacket.openRedPacket_responseHandler(rGetOpenPacket);
			RPCC2URedPacket.giveRedPacket_response = new RPCC2URedPacket.giveRedPacket_responseHandler(rGetGiveRedPacket);
			RPCC2URedPacket.reqOpenInfo_response = new RPCC2URedPacket.reqOpenInfo_responseHandler(rGetOneRedPacket);
			RPCU2CRedPacket.pushRedPacketBoard = new RPCU2CRedPacket.pushRedPacketBoardHandler(pushRedPacketBoard);
			RPCU2CRedPacket.updateBasicInfo = new RPCU2CRedPacket.updateBasicInfoHandler(updateRedPacketPanelBasic);
			RPCU2CRedPacket.updateRedPacketInfo =new RPCU2CRedPacket.updateRedPacketInfoHandler(updateRedPacketInfo);
			RPCU2CRedPacket.updateRedPoint = new RPCU2CRedPacket.updateRedPointHandler(updateRedPoint);
		}
	}
	/// <summary>
	/// 请求红包列表
	/// </summary>
	public void sGetPacketInfo()
	{
		// Every request in this proxy passes the same trailing argument of 10 to the async call.
		RPCC2URedPacket.reqRedPacketInfo_async(10);
	}

	public void sGiveRedPacket(object obj)
	{
		// The body is cast with as, so a body of any other type becomes null here and is passed on
		// as it is.
		RedPacketGiveInfo m = obj as RedPacketGiveInfo;
		RPCC2URedPacket.giveRedPacket_async(m,10);
	}
	public void sOpenRedPacket(object obj)
	{
		// The open request takes a MyString wrapper, so the notification body (the packet uuid) is
		// converted with ToString into its val.
		MyString s = new MyString ();
		s.val = obj.ToString();
		RPCC2URedPacket.openRedPacket_async(s,10);
	}
	public void sOneRedInfo(object obj)
	{
		MyString s = new MyString();
		s.val = obj.ToString();
		RPCC2URedPacket.reqOpenInfo_async(s,10);
	}

	/// <summary>
	/// 获取红包所有信息
	/// </summary>
	/// <param name="msg">Message.</param>
	public void rGetRedPacketInfo(RedPacketInfo msg)
	{
		// The manager is updated before the notification, so listeners that query it get the new
		// list.
		GuildRedPacketManager.GetInstance().SetRedPacketInfo(msg);
		AppFacade.getInstance().SendNotification ("rGetRedPacketInfo");
	}
	/// <summary>
	/// 发送红包服务器返回
	/// </summary>
	/// <param name="msg">Message.</param>
	public void rGetGiveRedPacket(RetCode msg)
	{
		AppFacade.getInstance().SendNotification("rGetGiveRedPacket");
	}
	/// <summary>
	/// 领取红包
	/// </summary>
	/// <param name="msg">Message.</param>
	public void rGetOpenPacket(RetCode msg)
	{
		AppFacade.getInstance().SendNotification ("rGetOpenPacket");
	}
	/// <summary>
	/// 获取一直红包信息
	/// </summary>
	/// <param name="msg">Message.</param>
	public void rGetOneRedPacket(OpenInfoDetail msg)
	{
	}
	/// <summary>
	/// 剩余金钱
	/// </summary>
	/// <param name="cont">Cont.</param>
	/// <param name="msg">Message.</param>
	public void updateRedPacketPanelBasic(Context cont, RedPacketPanelBasic msg)
	{
		GuildRedPacketManager.GetInstance().SetRedPackMoney(msg);
	}
	/// <summary>
	/// 打开红包之后的操作
	/// </summary>
	/// <param name="cont">Cont.</param>
	/// <param name="msg">Message.</param>
	public void updateRedPacketInfo(Context cont, RedPacketOpt msg)
	{
		// The single packet entry is replaced and SetRedState runs before the notification. The
		// tip mediator's Updata then re-reads this entry through Init.
		GuildRedPacketManager.GetInstance().UpdataRedPacketInfo(msg.info, msg.opt,msg.uuid);
		GuildRedPacketManager.GetInstance().SetRedState();
		AppFacade.getInstance().SendNotification("updateRedPacketInfo");
	}
	/// <summary>
	/// 发送红包记录
	/// </summary>
	/// <param name="cont">Cont.</param>
	/// <param name="msg">Message.</param>
	public void pushRedPacketBoard(Context cont, RedPacketBoard msg)
	{
		GuildRedPacketManager.GetInstance().UpdataBoardList (msg);
		AppFacade.getInstance().SendNotification("pushRedPacketBoard");
	}
	/// <summary>
	/// 红点
	/// </summary>
	/// <param name="cont">Cont.</param>
	/// <param name="msg">Message.</param>
	public void updateRedPoint(Context cont, Int msg) 
	{
		// Only a value of exactly 1 turns the red point on; 0 or any other value turns it off.
		bool bo = (msg.val == 1) ;
		GuildRedPacketManager.GetInstance().isShowRed = bo;
		AppFacade.getInstance().SendNotification("updateRedPoint",bo);
		// The same flag is stored on the manager, sent as the notification body and passed to
		// RedPointManager under the fixed key 81.
		RedPointManager.GetInstance().SetState(81,bo);
	}
}
