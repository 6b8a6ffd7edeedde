/*
 * Sends compound requests by two routes and turns replies into facade notifications. Info and
 * exchange requests go as proto messages on the "default" connection, and replies arrive through
 * listeners registered by message id. Ticket, material and equipment synthesis use RPC objects
 * whose response callbacks are assigned in the constructor. Ticket and material sends read the
 * current selection from CompoundCenter, so a sub-category must be selected first. A successful
 * synthesis sends "playeffe" and, for most calls, "GetCompoundInfo" so the view reloads.
 */
using System;
using System.Collections;

using PureMVC.Patterns;
using Proto;
using AssemblyCSharp;

public class CompoundProxy : Proxy
{
    public static string NAME = "CompoundProxy";

    private idlrpc.RPCCUHuman RPCCUHuman;
    private idlrpc.RPCC2USynthetic RPCC2USynthetic;

    private IConnection con;

    public CompoundProxy()
        : base(NAME)
    {
        // Listeners and RPC callbacks are all hooked up here, so replies are only handled once
        // this proxy has been constructed.
        con = ConnectionManager.getConnection("default");
        MsgUtil.addEventListener("51401601", rGetCompoundInfo);
        MsgUtil.addEventListener("51401602", rCompoundItem);

        RPCCUHuman = rpc.ObjectMgr.getRegisterBy("CUHuman") as idlrpc.RPCCUHuman;
        // The normal and shortcut ticket calls share one response handler, so the view cannot tell
        // which one succeeded.
        RPCCUHuman.synthetizeTicket_response = rsynthetizeTicket;
        RPCCUHuman.shortcutSynTicket_response = rsynthetizeTicket;

        RPCCUHuman.synthetizeMaterial_response = rsynthetizeMaterial;
        RPCCUHuman.shortcutSynMaterial_response = rsynthetizeMaterial;


        RPCC2USynthetic = rpc.ObjectMgr.getRegisterBy("C2USynthetic") as idlrpc.RPCC2USynthetic;
        RPCC2USynthetic.reqEquipSynthetic_response = reqEquipSyntheticresponse;
        RPCC2USynthetic.reqYHEquipSynthetic_response = reqYHEquipSyntheticresponse;
    }

    public void SendCompoundTicket(int i)
    {
        msg.SynthetizeTicket a = new msg.SynthetizeTicket();
        // The ticket index comes from the selected sub-category's GameObject name: a cell named
        // "7" reads the config key "7.Index". A null NowCompoundCell throws here.
        a.index = JsonUtil.getInt(CompoundConfig.getConfig(), CompoundCenter.NowCompoundCell.name + ".Index");
        // 0 sends a normal request and 1 a shortcut request; any other value sends nothing.
        if (i == 0)
        {
            RPCCUHuman.synthetizeTicket_async(a, 10);
        }
        else if (i == 1)
        {
            RPCCUHuman.shortcutSynTicket_async(a, 10);
        }
    }


    private void rsynthetizeTicket(msg.RetCode Data)
    {
        // A failed ticket reply is ignored, while the material handler below shows the error text.
        if (Data.code == 0)
        {
            AppFacade.getInstance().SendNotification("GetCompoundInfo");
            AppFacade.getInstance().SendNotification("playeffe");
            
        } 
    }

    //合成材料
    public void SendCompoundMaterial(int i)
    {
        msg.SynthetizeMaterial a = new msg.SynthetizeMaterial();
        // The main and sub indices are read from CompoundCenter when the request is sent, not
        // passed in by the caller.
        a.mID = CompoundCenter.GetMainIndex();
        a.sID = CompoundCenter.GetsIndex();
        if (i == 0)
        {
            RPCCUHuman.synthetizeMaterial_async(a, 10);
        }
        else if (i == 1)
        {
            RPCCUHuman.shortcutSynMaterial_async(a, 10);
        }
    }
    private void rsynthetizeMaterial(msg.RetCode Data)
    {
        if (Data.code == 0)
        {
            AppFacade.getInstance().SendNotification("GetCompoundInfo");
            AppFacade.getInstance().SendNotification("playeffe");
        }
        else
        {
            // Nonzero codes are turned into text through ErrorUtil and shown as floating text in
            // the centre.
            FloatTextControl.addCenterMulti(ErrorUtil.getValue(Data.code));
        }

    }
    //发包翅膀强化
    public void SreqEquipSynthetic(msg.EquipSynthetic data)
    {
        msg.EquipSynthetic EquipSyntheticData = data;
        RPCC2USynthetic.reqEquipSynthetic_async(EquipSyntheticData, 10);
    }
    //包返回
    private void reqEquipSyntheticresponse(msg.RetCode Data)
    {
        //强化成功
        if (Data.code == 0)
        {
            AppFacade.getInstance().SendNotification("playeffe");
        }
        else//强化失败
        {
        }
        // Sent whether the code is zero or not, so the listener refreshes after failures too; only
        // success also plays the effect.
        AppFacade.getInstance().SendNotification("GetCompoundInfo1");
    }
    //发包翅膀颜值合成
    public void SreqYHEquipSynthetic(msg.YHEquipSynthetic data)
    {
        msg.YHEquipSynthetic EquipSyntheticData = data;
        RPCC2USynthetic.reqYHEquipSynthetic_async(EquipSyntheticData, 10);
    }
    //包返回
    private void reqYHEquipSyntheticresponse(msg.RetCode Data)
    {
        //强化成功
        if (Data.code == 0)
        {
            AppFacade.getInstance().SendNotification("playeffe");
        }
        else//强化失败
        {
        }
        // As above, the refresh goes out on success and failure alike, here under
        // "GetCompoundInfo".
        AppFacade.getInstance().SendNotification("GetCompoundInfo");
    }


    public void sGetCompoundInfo(int type)
    {
        Proto.Proto11401601 a = new Proto11401601();
        a.shop_type = type;
        con.sendMsg<Proto11401601>(a);
    }
    private void rGetCompoundInfo(object data)
    {
        ByteCode be = data as ByteCode;

        // A reply with a nonzero error code is dropped without any notification.
        if (be.getErrorCode() == 0)
        {
            Proto.Proto51401601 Data = MsgUtil.unSerialize(be.getBody(), typeof(Proto51401601)) as Proto.Proto51401601;


            AppFacade.getInstance().SendNotification("rGetCompoundInfo", Data);
        }

    }

    //兑换商品
    public void sCompoundItem(object data)
    {
        
        Proto.Proto11401602 a = new Proto11401602();
        // Expects a Hashtable with keys type, id, amount and payType; a missing key gives null,
        // which Convert.ToInt32 turns into 0, and a body that is not a Hashtable throws.
        Hashtable info = data as Hashtable;
        a.shop_type = Convert.ToInt32(info["type"]);
        a.item_id = Convert.ToInt32(info["id"]);
        a.buy_amount = Convert.ToInt32(info["amount"]);
        a.pay_type = Convert.ToInt32(info["payType"]);
        con.sendMsg<Proto11401602>(a);
    }
    private void rCompoundItem(object data)
    {
        ByteCode be = data as ByteCode;
        if (be.getErrorCode() == 0)
        {
            Proto.Proto51401602 Data = MsgUtil.unSerialize(be.getBody(), typeof(Proto51401602)) as Proto.Proto51401602;
            // Only the shop type and item id of the reply are passed on, repackaged as a
            // Hashtable.
            Hashtable d = new Hashtable();
            d["type"] = Data.shop_type;
            d["id"] = Data.item_id;
            AppFacade.getInstance().SendNotification("rCompoundItem",d);
        }
    }
}
