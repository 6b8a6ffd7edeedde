/*
 * Bridges the trade feature between the UI and the server connection. The internal s-methods turn
 * UI requests into protocol messages sent on the "default" connection. The constructor registers
 * r-handlers for replies to this client's own requests and a-handlers for server broadcasts. Each
 * handler unpacks a ByteCode, drops it when its error code is nonzero, and turns the rest into
 * facade notifications. Trade state is shared through TradeUtil's static fields: the invitation
 * broadcasts write traderId and traderName, sRespondTradeRequest reads traderId back, and
 * rLockTrade sets isLock.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using PureMVC.Patterns;
using Proto;
using AssemblyCSharp;

/// <summary>
/// Trade代理：处理交易相关的请求、响应、广播
/// 交易请求 → 确认 → 物品放入 → 锁定 → 完成 的完整流程
/// </summary>
public class TradeProxy : Proxy {

    public static string NAME = "TradeProxy";

    /// <summary>
    /// Connection used by every request method; it is fetched once in the constructor, so all
    /// requests go through whatever ConnectionManager returned for "default" at that time.
    /// </summary>
    private IConnection con;

    public TradeProxy() : base(NAME) {
        // The connection and all message listeners are set up here, so the handlers run from the
        // moment the proxy exists, whether or not a trade window is open.
        con = ConnectionManager.getConnection("default");

        // 监听玩家收到的交易相关事件
        MsgUtil.addEventListener("51402402", rInviteeOpenTrade);
        MsgUtil.addEventListener("51402403", rPutInTrade);
        MsgUtil.addEventListener("51402404", rTakeOutTrade);
        MsgUtil.addEventListener("51402405", rLockTrade);

        //监听广播
        MsgUtil.addEventListener("80400241", aNoticeTradeInvitee);
        MsgUtil.addEventListener("80400242", aNoticeTradeInviter);
        MsgUtil.addEventListener("80400243", aTradeRequestIsRejected);
        MsgUtil.addEventListener("80400244", aDisappearTradeIcon);
        MsgUtil.addEventListener("80400245", aCancelTrade);
        MsgUtil.addEventListener("80400246", aPutInTrade);
        MsgUtil.addEventListener("80400247", aTakeOutTrade);
        MsgUtil.addEventListener("80400249", aAtivateTradeButton);
        MsgUtil.addEventListener("80400250", aTradeSuccess);
        MsgUtil.addEventListener("80400251", aOppositeLock);
    }

    // ==================== 客户端请求 ====================

    /// <summary>
    /// 请求交易：向指定玩家发起交易申请
    /// </summary>
    internal void sRequestTrade(long id) {
        // Starts the flow as inviter; role_id is the player being invited. The answer comes back
        // as the 80400242 broadcast, handled by aNoticeTradeInviter.
        Proto11402401 request = new Proto11402401();
        request.role_id = id;
        con.sendMsg(request);
    }

    /// <summary>
    /// 响应交易请求：接受(1)或拒绝(0)交易
    /// </summary>
    internal void sRespondTradeRequest(int op) {
        Proto11402402 request = new Proto11402402();
        request.respone_type = op;
        // The inviter is not passed in. It is the traderId stored by aNoticeTradeInvitee, so this
        // must follow that broadcast; otherwise the field holds its initial 0 or whatever an
        // earlier trade left there.
        request.role_id = TradeUtil.traderId;
        con.sendMsg(request);
    }

    /// <summary>
    /// 放入物品到交易栏
    /// </summary>
    internal void sPutInTrade(object body) {
        Hashtable item = body as Hashtable;
        Proto11402403 request = new Proto11402403();
        // id goes through Convert.ToInt32, which accepts any convertible boxed value. index and
        // count are unboxed with direct casts, so they must be stored in the Hashtable as int; a
        // boxed long or short there throws InvalidCastException.
        request.item_id = Convert.ToInt32(item["id"]);
        request.pack_index = (int)item["index"];
        request.item_amount = (int)item["count"];
        con.sendMsg(request);
    }

    /// <summary>
    /// 从交易栏取出物品
    /// </summary>
    internal void sTakeOutTrade(object body) {
        // Uses the same message fields and Hashtable contract as sPutInTrade; only the protocol
        // type differs, so the message id alone tells put from take.
        Hashtable item = body as Hashtable;
        Proto11402404 request = new Proto11402404();
        request.item_id = Convert.ToInt32(item["id"]);
        request.pack_index = (int)item["index"];
        request.item_amount = (int)item["count"];
        con.sendMsg(request);
    }

    /// <summary>
    /// 锁定交易（确认当前报价）
    /// </summary>
    internal void sLockTrade() {
        // Lock, apply and cancel carry no payload, so each sends a bare BaseCmd holding just its
        // command number.
        BaseCmd request = new BaseCmd(11402405);
        con.sendMsg(request);
    }

    /// <summary>
    /// 申请交易（双方都锁定后发起最终交易）
    /// </summary>
    internal void sApplyTrade() {
        BaseCmd request = new BaseCmd(11402406);
        con.sendMsg(request);
    }

    /// <summary>
    /// 取消交易
    /// </summary>
    internal void sCancelTrade() {
        BaseCmd request = new BaseCmd(11402407);
        con.sendMsg(request);
    }

    // ==================== 服务器响应 ====================

    /// <summary>
    /// 被邀请方收到回复：condition 不为0时打开交易窗口
    /// </summary>
    private void rInviteeOpenTrade(object evt) {
        // Error replies are dropped silently here and in every handler below, so the UI gets no
        // notification when the server reports a failure.
        if (((ByteCode)evt).getErrorCode() != 0)
            return;

        Proto51402402 msg = MsgUtil.unSerialize(((ByteCode)evt).getBody(), typeof(Proto51402402)) as Proto51402402;
        // A zero condition changes nothing. Otherwise all popups are closed and the trade module
        // is opened with third argument 1. The inviter path in aNoticeTradeInviter uses 0, and
        // cancel and success use 2.
        if (msg.condition != 0) {
            PopupUtil.closeAllWin();
            AppFacade.getInstance().SendNotification("menuOpen", new ModuleParam("Trade", 0, 1));
        }
    }

    /// <summary>
    /// 放入物品响应：刷新本方交易栏
    /// </summary>
    private void rPutInTrade(object evt) {
        if (((ByteCode)evt).getErrorCode() != 0)
            return;

        Proto51402403 msg = MsgUtil.unSerialize(((ByteCode)evt).getBody(), typeof(Proto51402403)) as Proto51402403;
        // The whole item list from the reply is converted and forwarded under the same name as
        // this handler.
        AppFacade.getInstance().SendNotification("rPutInTrade", getVoListFromProtoItemList(msg.item_list));
    }

    /// <summary>
    /// 取出物品响应：刷新本方交易栏
    /// </summary>
    private void rTakeOutTrade(object evt) {
        if (((ByteCode)evt).getErrorCode() != 0)
            return;

        Proto51402404 msg = MsgUtil.unSerialize(((ByteCode)evt).getBody(), typeof(Proto51402404)) as Proto51402404;
        AppFacade.getInstance().SendNotification("rTakeOutTrade", getVoListFromProtoItemList(msg.item_list));
    }

    /// <summary>
    /// 锁定交易响应
    /// </summary>
    private void rLockTrade(object evt) {
        // Only a successful reply sets isLock; on failure the flag keeps its value, which
        // TradeWindow resets to false each time it starts.
        if (((ByteCode)evt).getErrorCode() == 0) {
            AppFacade.getInstance().SendNotification("rLockTrade");
            TradeUtil.isLock = true;
        }
    }

    // ==================== 服务器广播 ====================

    /// <summary>
    /// 收到交易邀请：记录对方信息并显示交易图标
    /// </summary>
    private void aNoticeTradeInvitee(object evt) {
        if (((ByteCode)evt).getErrorCode() != 0)
            return;

        Proto80400241 msg = MsgUtil.unSerialize(((ByteCode)evt).getBody(), typeof(Proto80400241)) as Proto80400241;
        // The invitation is surfaced as a trade icon rather than a popup, with the inviter's name
        // as its data.
        IconVo vo = new IconVo();
        vo.type = IconPanel.ICON_TRADE;
        vo.isRemove = true;
        vo.data = msg.role_name;
        // Stored before the icon notification, so a later answer through sRespondTradeRequest
        // targets this inviter; a new invitation overwrites the previous one.
        TradeUtil.traderId = msg.role_id;
        TradeUtil.traderName = msg.role_name;
        AppFacade.getInstance().SendNotification("sShowIcon", vo);
    }

    /// <summary>
    /// 发起方收到交易邀请结果：接受则打开交易窗口，拒绝则清空对方信息
    /// </summary>
    private void aNoticeTradeInviter(object evt) {
        if (((ByteCode)evt).getErrorCode() != 0)
            return;

        Proto80400242 msg = MsgUtil.unSerialize(((ByteCode)evt).getBody(), typeof(Proto80400242)) as Proto80400242;

        // respone_type 0, matching the refuse value of sRespondTradeRequest, clears the stored
        // partner. Any other value opens the trade window and stores the partner from the message.
        if (msg.respone_type == 0) {
            TradeUtil.traderId = 0;
            TradeUtil.traderName = "";
        } else {
            PopupUtil.closeAllWin();
            AppFacade.getInstance().SendNotification("menuOpen", new ModuleParam("Trade", 0, 0));
            TradeUtil.traderId = msg.role_id;
            TradeUtil.traderName = msg.role_name;
        }
    }

    /// <summary>
    /// 交易请求被拒绝
    /// </summary>
    private void aTradeRequestIsRejected(object evt) {
        if (((ByteCode)evt).getErrorCode() != 0) {
        }
    }

    /// <summary>
    /// 通知移除交易图标
    /// </summary>
    private void aDisappearTradeIcon(object evt) {
        if (((ByteCode)evt).getErrorCode() != 0)
            return;

        AppFacade.getInstance().SendNotification("sRemoveIcon", IconPanel.ICON_TRADE);
    }

    /// <summary>
    /// 交易取消：关闭交易窗口
    /// </summary>
    private void aCancelTrade(object evt) {
        if (((ByteCode)evt).getErrorCode() != 0)
            return;

        // Uses the same menu call with third argument 2 that aTradeSuccess makes after a completed
        // trade.
        AppFacade.getInstance().SendNotification("menuOpen", new ModuleParam("Trade", 0, 2));
    }

    /// <summary>
    /// 对方放入物品：更新对方交易栏
    /// </summary>
    private void aPutInTrade(object evt) {
        if (((ByteCode)evt).getErrorCode() != 0)
            return;

        Proto80400246 msg = MsgUtil.unSerialize(((ByteCode)evt).getBody(), typeof(Proto80400246)) as Proto80400246;
        // Same conversion as rPutInTrade, but for the other player's offer.
        AppFacade.getInstance().SendNotification("aPutInTrade", getVoListFromProtoItemList(msg.item_list));
    }

    /// <summary>
    /// 对方取出物品：更新对方交易栏
    /// </summary>
    private void aTakeOutTrade(object evt) {
        if (((ByteCode)evt).getErrorCode() != 0)
            return;

        Proto80400247 msg = MsgUtil.unSerialize(((ByteCode)evt).getBody(), typeof(Proto80400247)) as Proto80400247;
        AppFacade.getInstance().SendNotification("aTakeOutTrade", getVoListFromProtoItemList(msg.item_list));
    }

    /// <summary>
    /// 双方都已锁定：激活交易按钮
    /// </summary>
    private void aAtivateTradeButton(object evt) {
        if (((ByteCode)evt).getErrorCode() != 0)
            return;

        AppFacade.getInstance().SendNotification("aAtivateTradeButton");
    }

    /// <summary>
    /// 交易成功：刷新背包、关闭交易窗口
    /// </summary>
    private void aTradeSuccess(object evt) {
        if (((ByteCode)evt).getErrorCode() != 0)
            return;

        // First fresh pack data is requested (argument 2, the same value tradeOperate sends), then
        // success is announced, and only then is the trade module closed.
        AppFacade.getInstance().SendNotification("sGetPackInfo", 2);
        AppFacade.getInstance().SendNotification("aTradeSuccess");
        AppFacade.getInstance().SendNotification("menuOpen", new ModuleParam("Trade", 0, 2));
    }

    /// <summary>
    /// 对方已锁定交易
    /// </summary>
    private void aOppositeLock(object evt) {
        if (((ByteCode)evt).getErrorCode() != 0)
            return;

        AppFacade.getInstance().SendNotification("aOppositeLock");
    }

    // ==================== 工具方法 ====================

    /// <summary>
    /// 将协议物品列表转换为 ToolVO 列表
    /// </summary>
    public List<ToolVO> getVoListFromProtoItemList(List<ProtoItem> itemList) {
        // Keeps the server's order, so index i of the result matches item i of the message; an
        // empty list gives an empty result.
        List<ToolVO> voList = new List<ToolVO>();
        for (int i = 0; i < itemList.Count; i++) {
            voList.Add(getVoFromProtoItem(itemList[i]));
        }
        return voList;
    }

    /// <summary>
    /// 将协议物品转换为 EquipVO 或 PropsVO
    /// </summary>
    public ToolVO getVoFromProtoItem(ProtoItem item) {
        // The first type derived from the item id picks the view object: 1 builds an EquipVO with
        // its wash info, and every other value builds a PropsVO.
        int type = ToolUtil.getFirstType(item.id.ToString());
        switch (type) {
            case 1: {
                // For type-1 ids, PackVo must return an EquipVO, otherwise the as-cast gives null.
                // The object it returns is handed to getInstanceEquipVo along with the id, and the
                // result of that call is the one filled in.
                EquipVO vo = (MoreUtil.PackVo(item.id.ToString()) as EquipVO);
                vo = vo.getInstanceEquipVo(vo, item.id.ToString());
                // Both branches set packType to 5 and copy index, amount and bind. index is the
                // slot in the owner's pack, which TradeWindow.tradeOperate uses as the key into
                // TradeUtil.packClone.
                vo.packType = 5;
                vo.index = item.index;
                vo.counts = item.amount;
                vo.bind = item.bind;
                // Only equipment takes wash info from item.equipment; the props branch ignores
                // that field.
                PackUtil.SetEquipWashInfo(vo, item.equipment);
                return vo;
            }
            default: {
                PropsVO vo = (MoreUtil.PackVo(item.id.ToString()) as PropsVO);
                vo.packType = 5;
                vo.index = item.index;
                vo.counts = item.amount;
                vo.bind = item.bind;
                return vo;
            }
        }
    }
}
