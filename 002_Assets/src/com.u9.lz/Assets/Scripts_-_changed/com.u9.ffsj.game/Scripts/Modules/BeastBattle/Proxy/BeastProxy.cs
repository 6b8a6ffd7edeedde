/*
 * Bridges the beast module and the server RPC layer. The constructor looks up the two registered
 * RPC objects and attaches handlers: replies to this client's own requests go through C2UBeast,
 * and server-pushed updates go through U2CBeast. The public Send methods wrap their loosely typed
 * argument in the RPC message type and fire an async call. Each data handler first writes into the
 * BeastManager singleton and only then sends a PureMVC notification, so mediators that react to it
 * read the already-updated state.
 */
using PureMVC.Patterns;
using AssemblyCSharp;
using rpc;
using msg;
using idlrpc;
using System.Collections.Generic;

public class BeastProxy : Proxy
{
    public static new string NAME = "BeastProxy";

    //rpc对象
    private RPCC2UBeast RPCC2UBeast;
    private RPCU2CBeast RPCU2CBeast;

    public BeastProxy() : base(NAME)
    {
		//注册rpc对象
        RPCC2UBeast = rpc.ObjectMgr.getRegisterBy("C2UBeast") as idlrpc.RPCC2UBeast;
        RPCU2CBeast = rpc.ObjectMgr.getRegisterBy("U2CBeast") as idlrpc.RPCU2CBeast;
        
		//相应服务器的返回
		RPCC2UBeast.getBeast_response = new idlrpc.RPCC2UBeast.getBeast_responseHandler(GetBeastResponse);
        RPCC2UBeast.swapBItem_response = new idlrpc.RPCC2UBeast.swapBItem_responseHandler(SwapBItemResponse);
        RPCC2UBeast.reqFightBeast_response = new idlrpc.RPCC2UBeast.reqFightBeast_responseHandler(ReqFightBeastResponse);
        RPCC2UBeast.strongEquip_response = new idlrpc.RPCC2UBeast.strongEquip_responseHandler(StrongEquipResponse);
        RPCC2UBeast.takeDownAllEquip_response = new idlrpc.RPCC2UBeast.takeDownAllEquip_responseHandler(TakeDownAllEquip);
        RPCC2UBeast.soldItem_response = new idlrpc.RPCC2UBeast.soldItem_responseHandler(rSoldItem_response);

		//相应服务器多出更新
		RPCU2CBeast.updateAllBeast = new idlrpc.RPCU2CBeast.updateAllBeastHandler(updateAllBeast);
        RPCU2CBeast.updateBItemByUuid = new idlrpc.RPCU2CBeast.updateBItemByUuidHandler(updateBItemByUuid);
        RPCU2CBeast.updateBeast = new idlrpc.RPCU2CBeast.updateBeastHandler(updateBeast);
        RPCU2CBeast.updateBeastCount = new idlrpc.RPCU2CBeast.updateBeastCountHandler(updateBeastCount);
    }
    #region sell
    private void rSoldItem_response(SoldItem msg)
    {
        // Only a zero code shows the floating text with the copper earned; any other code is
        // ignored without a message.
        if (msg.code == 0)
        {
            FloatTextControl.addCenterMulti(string.Format(LanUtil.getValue(105127),msg.copper));
        }
    }
    public void SendSellBeast(object data)
    {
        // The sell request takes a string list, but this builds it with exactly one entry from
        // data.ToString(), so data must not be null.
        MyStringList m = new MyStringList();
        m.valList = new List<string>();
        m.valList.Add(data.ToString());
        RPCC2UBeast.soldItem_async(m, 10);
    }
    #endregion
    #region CS
    /// <summary>
    /// 获取要是列表和数据
    /// </summary>
    public void SendGetBestInfo()
    {
        RPCC2UBeast.getBeast_async(10);
    }
    /// <summary>
	/// 设置上阵的战兽
	/// </summary>
	/// <param name="idHelp">Identifier help.</param>
    public void SendHelpFight(object idHelp)
    {
        Int m = new Int();
        // This is an unboxing cast, so idHelp must be a boxed int; any other type, even a long,
        // throws InvalidCastException.
        m.val = (int)idHelp;
        RPCC2UBeast.reqFightBeast_async(m, 10);
    }
	/// <summary>
    /// 取消战兽上阵
    /// </summary>
    /// <param name="idHelp">Identifier help.</param>
    public void SendNoHelp(object idHelp)
    {
        Int m = new Int();
        m.val = (int)idHelp;
        RPCC2UBeast.reqRecallBeast_async(m, 10);
    }
    /// <summary>
    /// 发送强化装备
    /// </summary>
    /// <param name="body">Body.</param>
    public void SendStrongBeaste(object body)
    {
        BeastEquipStrong m = body as BeastEquipStrong;
        // Anything that is not a BeastEquipStrong is dropped without sending a request or showing
        // a message.
        if (m == null)
        {
            return;
        }
        RPCC2UBeast.strongEquip_async(m, 10);
    }
    /// <summary>
    /// 发送脱装备
    /// </summary>
    /// <param name="body">Body.</param>
    public void SendPutOffEquip(object body)
    {
        SwapBItem swap = body as SwapBItem;
        RPCC2UBeast.swapBItem_async(swap, 10);
    }
	/// <summary>
	/// 请求开启道具法宝格子
	/// </summary>
	public void SendOpenBeast()
	{
		RPCC2UBeast.reqAddBeastCount_async(10);
	}
	/// <summary>
	/// 请求战兽一键脱装备
	/// </summary>
	public void SendoffAll(object idBeast)
	{
		Int intx = new Int();
		// The same unboxing rule as in SendHelpFight applies to idBeast.
		intx.val = (int)idBeast;
		RPCC2UBeast.takeDownAllEquip_async(intx,10);
	}
	#endregion
	#region SC
    /// <summary>
	/// 成功获取消息信息返回
	/// </summary>
	/// <param name="info">Info.</param>
    private void GetBeastResponse(BeastInfo info)
    {
        // The data is stored before notifying, so the UpdateData calls that both mediators make on
        // "rBeastInfo" read the new data.
        BeastManager.GetInstance().SetBeastInfoData(info);
        AppFacade.getInstance().SendNotification("rBeastInfo");
    }
	/// <summary>
	/// 交换装备返回
	/// </summary>
	/// <param name="msg">Message.</param>
    private void SwapBItemResponse(RetCode msg)
    {
        if (msg.code == 0)
        {
        }
    }
	/// <summary>
	/// 请求上阵战兽返回
	/// </summary>
	/// <param name="msg">Message.</param>
    private void ReqFightBeastResponse(RetCode msg)
    {
        if (msg.code == 0)
        {

        }
    }
	/// <summary>
	/// 强化装备返回
	/// </summary>
	/// <param name="msg">Message.</param>
    private void StrongEquipResponse(RetCode msg)
    {
        if (msg.code == 0)
        {
			// Failures send nothing, so a rejected strengthen leaves the view unchanged.
			AppFacade.getInstance().SendNotification("rBeastStrong");
        }
    }
	/// <summary>
	/// 一键脱装备
	/// </summary>
	/// <param name="msg">Message.</param>
    private void TakeDownAllEquip(RetCode msg)
	{
		if (msg.code == 0)
		{
			AppFacade.getInstance().SendNotification("r_offBeastAll");
		}
	}
	/// <summary>
	/// 接收到消息更新数据
	/// </summary>
	/// <param name="cont">Cont.</param>
	/// <param name="info">Info.</param>
    private void updateAllBeast(Context cont, BeastInfo info)
    {
        // Uses the same storage as the initial fetch but a different notification, "uBeastInfo",
        // which BeastMediaor answers with the info and fight refreshes instead of a full
        // UpdateData.
        BeastManager.GetInstance().SetBeastInfoData(info);
        AppFacade.getInstance().SendNotification("uBeastInfo");
    }
    private void updateBItemByUuid(Context cont, UpdateBItemByUuids info)
    {
        // Bag items changed; BeastStrongMediaor refreshes its strengthen panel when it receives
        // "uBeastBag".
        BeastManager.GetInstance().UpdataBeastBadBody(info);
        AppFacade.getInstance().SendNotification("uBeastBag");
    }

    private void updateBeast(Context cont, UpdateBeast info)
    {
        BeastManager.GetInstance().UpdataBeastOne(info);
        AppFacade.getInstance().SendNotification("uBeastOneInfo");
    }
	/// <summary>
	/// 道具法宝开启格子更新消息
	/// </summary>
	/// <param name="cont">Cont.</param>
	/// <param name="intCount">Int count.</param>
	private void updateBeastCount(Context cont,Int intCount)
	{
		// Only the count value is passed on, and BeastMediaor then refreshes the fight display on
		// "rOpenBeastCount".
		BeastManager.GetInstance().UpdataCountFight(intCount.val);
		AppFacade.getInstance().SendNotification("rOpenBeastCount");
	}
    #endregion
}
