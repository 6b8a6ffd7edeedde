/*
 * A PureMVC proxy that connects the equip treasure activity's remote calls to the client's shared
 * state and views. The constructor looks up the registered RPC objects and assigns handlers for
 * replies to client requests (C2U) and for messages the server pushes on its own (U2C). The public
 * s-methods send async requests, and each reply or push arrives in an r-method. That method writes
 * into shared singletons (EquipCJWareHouse, PlayerCJMsg, TreasureUtil.equipCJInfo,
 * RedPointManager) and then sends a notification for mediators. Request and push handlers for the
 * same data share logic and notification names, so listeners cannot tell which path produced an
 * update.
 */
using PureMVC.Patterns;
using UnityEngine;
using System.Collections.Generic;
using System;
using msg;
using AssemblyCSharp;
using idlrpc;
using rpc;

public class EquipTreasureProxy : Proxy
{
	/// <summary>
	/// The key passed to the base Proxy constructor, under which this proxy is registered.
	/// </summary>
	public static string NAME = "EquipTreasureProxy";

	
	IConnection con;
	/// <summary>
	/// RPC stubs: the C2U objects send requests and deliver their replies, and the U2C object
	/// delivers server pushes.
	/// </summary>
	RPCC2UFixedActivity RPCC2UFixedActivity;
	RPCU2CFixedActivity RPCU2CFixedActivity;
	RPCC2USampleItem RPCC2USampleItem;
	public EquipTreasureProxy() : base(NAME)
	{

		
        con = ConnectionManager.getConnection("default");
		
        // Each lookup must find an object of the cast type before this proxy is built, because
        // `as` yields null on a mismatch and the handler assignment on the next line would then
        // throw.
        RPCU2CFixedActivity = rpc.ObjectMgr.getRegisterBy("U2CFixedActivity") as RPCU2CFixedActivity;
		RPCU2CFixedActivity.updateEquipCJInfo = rUpdateEquipCJInfo;
        RPCU2CFixedActivity.updateEquipCJList = rUpdateEquipCJList;
        RPCU2CFixedActivity.updateEquipCJAffiche = rUpdateEquipCJAffiche;
        RPCU2CFixedActivity.updateEquipCJPersonRecord = rUpdateEquipPersonRecord;
        RPCU2CFixedActivity.updateEquipCJBagItem = rUpdateEquipCJBagItem;

        RPCC2UFixedActivity = rpc.ObjectMgr.getRegisterBy("C2UFixedActivity") as RPCC2UFixedActivity;
        RPCC2UFixedActivity.getEquipCJSocreStore_response = rGetEquipCJSocreStore;
        RPCC2UFixedActivity.scoreExchange_response = rScoreExchange;
        RPCC2UFixedActivity.takeoutOneEquip_response = rTakeoutOneEquip;
        RPCC2UFixedActivity.takeoutAllEquip_response = rTakeoutAllEquip;
        RPCC2UFixedActivity.getEquipCJInfo_response = rGetEquipCJInfo;
        RPCC2UFixedActivity.getEquipCJBag_response = rGetEquipCJBag;
        RPCC2UFixedActivity.getEquipCJAffiche_response = rGetEquipCJAffiche;
        RPCC2UFixedActivity.getEquipCJPersonRecord_response = rGetEquipPersonRecord;


        RPCC2USampleItem = (object)rpc.ObjectMgr.getRegisterBy("C2USampleItem") as RPCC2USampleItem;
        RPCC2USampleItem.getItemList_response = rGetItemList;
    }

    private void updateKaiFuJNHAll(Context cont, msg.kaifuJNHActivityList msg)
    {
        Debug.Log("000");
    }
    /// <summary>
    /// While true, sGetEquipAwardBag sends no bag request.
    /// </summary>
    public static bool isGetEquipBag = false;

    /// <summary>
    /// Replaces cjMsg_server with a new list instead of appending, so it always mirrors the latest
    /// reply; an empty record leaves an empty list.
    /// </summary>
    private void rGetEquipCJAffiche(msg.EquipCJAffiche msg)
    {
        PlayerCJMsg.getInstance().cjMsg_server = new List<CJInfo>();
        for (int i = 0; i < msg.record.Count; i++)
        {
            CJInfo ccj = new CJInfo();
            ccj.equipName = msg.record[i].equipName;
            ccj.playerName = msg.record[i].playerName;
            ccj.color = msg.record[i].color;
            PlayerCJMsg.getInstance().cjMsg_server.Add(ccj);
        }
        SendNotification("rGetEquipCJAffiche", 0);
    }

    private void rGetEquipCJBag(msg.EquipCJBag msg)
    {
        // A nonzero code leaves the warehouse untouched and sends no notification.
        if (msg.code == 0)
        {
            EquipCJWareHouse equipWareHouse = EquipCJWareHouse.getInstance();
            // The existing list is cleared rather than replaced when present, so anything holding
            // the same list reference sees the refresh.
            if (equipWareHouse.cjItemList == null)
            {
                equipWareHouse.cjItemList = new List<ToolVO>();
            }
            else
            {
                equipWareHouse.cjItemList.Clear();
            }
            List<ToolVO> EquipInBag = new List<ToolVO>();
            List<ToolVO> OtherInBag = new List<ToolVO>();
            for (int i = 0; i < msg.itemList.Count; i++)
            {
                // The VO is built from the item id, and its uuid, count and id are then
                // overwritten with the server's values.
                ToolVO tmpVo = PackListUtil.getInstance().getVoInBag(msg.itemList[i].itemId.ToString(), false);
                tmpVo.uuid = msg.itemList[i].uuid;
                tmpVo.counts = msg.itemList[i].count;
                tmpVo.id = msg.itemList[i].itemId.ToString();
                if (tmpVo is EquipVO)
                {
                    (tmpVo as EquipVO).SetEquipInfo(msg.itemList[i].iMsg);
                    EquipInBag.Add(tmpVo);
                    continue;
                }
                OtherInBag.Add(tmpVo);
            }
            List<ToolVO> EquipInBag2;
            // EquipVoSort returns the sorted equipment and also gives a second list through out,
            // which PropsVoSort uses to order the other items. Equipment comes first in the final
            // list: a reply with 2 equips and 3 props yields 5 entries, with the 2 equips at the
            // front.
            EquipInBag = ItemCommand.EquipVoSort(EquipInBag, out EquipInBag2);
            OtherInBag = ItemCommand.PropsVoSort(OtherInBag, EquipInBag2);
            equipWareHouse.cjItemList.AddRange(EquipInBag);
            equipWareHouse.cjItemList.AddRange(OtherInBag);
            SendNotification("rGetEquipAwardBag");
        }
    }

    private void rGetEquipCJInfo(msg.EquipCJInfo msg)
    {
        if (msg.code == 0)
        {
            // The reply is cached for other readers, and a failed reply clears the cache to null.
            TreasureUtil.equipCJInfo = msg;
            SetRedPoint(msg);
            SendNotification("rGetEquipAward", msg);
        }
        else
        {
            TreasureUtil.equipCJInfo = null;
        }
    }

    /// <summary>
    /// Sets red point 210 on only when the free time has arrived and the EquipTreasure function is
    /// open. The tick is divided by 1000 to match freeTm's unit. For example, with freeTm 1000 and
    /// a tick of 995000, diff is 5, so the point is off; with a tick of 1000000, diff is 0, so the
    /// point follows the function check.
    /// </summary>
    private static void SetRedPoint(EquipCJInfo msg)
    {
        long diff = (long)msg.freeTm - TimeUtil.getNowTick()/1000;
        if (diff > 0)
        {
            RedPointManager.GetInstance().SetState(210, false);
            return;
        }
        if (FunctionManager.GetInstance().IsOpenedFunction("EquipTreasure"))
        {
            RedPointManager.GetInstance().SetState(210, true);
            return;
        }
        RedPointManager.GetInstance().SetState(210, false);
    }

    private void rGetItemList(msg.SampleItemList msg)
    {
        for (int i = 0; i < msg.itemList.Count; i++)
        {
           // Each returned id is resolved to an EquipVO, and its detail view is opened in turn.
           EquipVO eqVO = MoreUtil.equip(msg.itemList[i].itemId.ToString()) as EquipVO;
           eqVO.SetEquipInfo(msg.itemList[i].iMsg);
           ItemDetailUtil.BackOpenDetail(eqVO);
        }
    }

    public void sGetItemList(object data)
    {
        SampleItemIdList msg = new SampleItemIdList();
        msg.itemIdList = new List<double>();
        // The data must be a List<double> of item ids, which are copied into the request.
        List<double> tmpList = data as  List<double>;
        for (int i = 0; i < tmpList.Count; i++)
        {
            msg.itemIdList.Add(tmpList[i]);
        }
        RPCC2USampleItem.getItemList_async(msg, 10);
    }

    private void rTakeoutAllEquip(msg.RetCode msg)
    {
        if (msg.code == 0)
        {
            // The window and the local list are cleared only when the window has set its
            // DelAllItem callback.
            if (lotteryWarehouseWindow.DelAllItem != null)
            {
                lotteryWarehouseWindow.DelAllItem();
                EquipCJWareHouse.getInstance().cjItemList.Clear();
            }
        }
        else
        {
            
        }
        // The bag is requested again whatever the code, so rGetEquipCJBag reloads the warehouse
        // from the server.
        RPCC2UFixedActivity.getEquipCJBag_async(10);
    }

    private void rTakeoutOneEquip(msg.RetCode msg)
    {
        if (msg.code == 0)
        {
            // Only the window is updated here; the local warehouse list is left until the next bag
            // load or push.
            if (lotteryWarehouseWindow.DelItem != null)
                lotteryWarehouseWindow.DelItem();
        }
    }

    private void rScoreExchange(msg.RetCode msg)
    {
        if(msg.code == 0)
        {
            SendNotification("rScoreExchange");
        }
    }

    private void rGetEquipCJSocreStore(msg.EquipCJScoreStore msg)
    {
        // The score store message goes to listeners unchanged.
        SendNotification("rGetCreditsShop", msg);
    }

    private void rUpdateEquipCJAffiche(Context cont, msg.EquipCJAffiche msg)
    {
        PlayerCJMsg.getInstance().cjMsg_server = new List<CJInfo>();
        for (int i = 0; i < msg.record.Count; i++)
        {
            CJInfo ccj = new CJInfo();
            ccj.equipName = msg.record[i].equipName;
            ccj.playerName = msg.record[i].playerName;
            ccj.color = msg.record[i].color;
            PlayerCJMsg.getInstance().cjMsg_server.Add(ccj);
        }
        SendNotification("rGetEquipCJAffiche", 0);
    }

    /// <summary>
    /// The push path does not check a code, and it rebuilds the whole warehouse from the pushed
    /// items, so a push replaces the list instead of merging into it.
    /// </summary>
    private void rUpdateEquipCJBagItem(Context cont, msg.UpdateItemByUuids msg)
    {
        EquipCJWareHouse equipWareHouse = EquipCJWareHouse.getInstance();
        if (equipWareHouse.cjItemList == null)
        {
            equipWareHouse.cjItemList = new List<ToolVO>();
        }
        else
        {
            equipWareHouse.cjItemList.Clear();
        }
        List<ToolVO> EquipInBag = new List<ToolVO>();
        List<ToolVO> OtherInBag = new List<ToolVO>();
        for (int i = 0; i < msg.msg.Count; i++)
        {
            ToolVO tmpVo = PackListUtil.getInstance().getVoInBag(msg.msg[i].item.itemId.ToString(), false);
            tmpVo.uuid = msg.msg[i].item.uuid;
            tmpVo.counts = msg.msg[i].item.count;
            tmpVo.id = msg.msg[i].item.itemId.ToString();
            if (tmpVo is EquipVO)
            {
                (tmpVo as EquipVO).SetEquipInfo(msg.msg[i].item.iMsg);
                EquipInBag.Add(tmpVo);
                continue;
            }
            OtherInBag.Add(tmpVo);
        }
        List<ToolVO> EquipInBag2;
        EquipInBag = ItemCommand.EquipVoSort(EquipInBag, out EquipInBag2);
        OtherInBag = ItemCommand.PropsVoSort(OtherInBag, EquipInBag2);
        equipWareHouse.cjItemList.AddRange(EquipInBag);
        equipWareHouse.cjItemList.AddRange(OtherInBag);
        SendNotification("rGetEquipAwardBag");
    }

    private void rUpdateEquipCJList(Context cont, EquipCJList msg)
    {
        // The pushed list goes to listeners unchanged.
        SendNotification("rGetEquipLotteryList", msg);
    }

    private void rUpdateEquipCJInfo(Context cont, msg.EquipCJInfo msg)
    {
        if (msg.code == 0)
        {
            TreasureUtil.equipCJInfo = msg;
            SetRedPoint(msg);
            SendNotification("rGetEquipAward", msg);
        }
        else
        {
            TreasureUtil.equipCJInfo = null;
        }
    }



    /// <summary>
    /// Two separate requests are sent here, and their replies arrive independently in
    /// rGetEquipCJInfo and rGetEquipCJAffiche.
    /// </summary>
    public void sGetEquipAward()
	{
        RPCC2UFixedActivity.getEquipCJInfo_async(10);
        sGetEquipCJAffiche();
    }

    public void sGetEquipAwardBag()
    {
        if (!isGetEquipBag)
        {
            RPCC2UFixedActivity.getEquipCJBag_async(10);
        }
        else
        {
        }
    }

    public void sGetCreditsShop()
    {
        RPCC2UFixedActivity.getEquipCJSocreStore_async(10);
    }

    public void sEquipOneLottery()
	{
        // Both draw requests send an Int with val 1 and pass 1 as the second argument, where the
        // other requests pass 10; the constructor assigns no reply handler for either call.
        Int m_int = new Int();
		m_int.val = 1;
        RPCC2UFixedActivity.equipOnceCJ_async(m_int,1);
	}
    public void sEquipTenLottery()
    {
        Int m_int = new Int();
        m_int.val = 1;;
        RPCC2UFixedActivity.equipTentimesCJ_async(m_int, 1);
    }

    public void sTakeoutOneEquip(object data)
    {
        MyString m_str = new MyString();
        // The data is sent as its ToString text.
        m_str.val = data.ToString();
        RPCC2UFixedActivity.takeoutOneEquip_async(m_str, 10);
    }

    public void sTakeoutAllEquip()
    {
        RPCC2UFixedActivity.takeoutAllEquip_async(10);
    }


    public void sScoreExchange(object data)
    {
        msg.Double equipdata = new msg.Double();
        // double.Parse throws a FormatException if the data's text is not a number.
        equipdata.val = double.Parse(data.ToString());
        RPCC2UFixedActivity.scoreExchange_async(equipdata, 10);
    }



    public void sGetEquipCJAffiche()
    {
        RPCC2UFixedActivity.getEquipCJAffiche_async(10);
    }

    /// <summary>
    /// The reply fills PlayerCJMsg.cjMsg_my in rGetEquipPersonRecord.
    /// </summary>
    public void sGetMyEquipCJMsg()
    {
        RPCC2UFixedActivity.getEquipCJPersonRecord_async(10);
    }

    private void rGetEquipPersonRecord(msg.EquipCJPersonRecord msg)
    {
        // Like the server-wide list, the personal list is rebuilt from scratch on every reply, but
        // it is announced as rEquipCJPerson with argument 1.
        PlayerCJMsg.getInstance().cjMsg_my = new List<CJInfo>();
        for (int i = 0; i < msg.personRecord.Count; i++)
        {
            CJInfo ccj = new CJInfo();
            ccj.equipName = msg.personRecord[i].equipName;
            ccj.playerName = msg.personRecord[i].playerName;
            ccj.color = msg.personRecord[i].color;
            PlayerCJMsg.getInstance().cjMsg_my.Add(ccj);
        }
        SendNotification("rEquipCJPerson", 1);
    }

    /// <summary>
    /// The push path is identical to rGetEquipPersonRecord, so both sources overwrite the same
    /// cjMsg_my list.
    /// </summary>
    private void rUpdateEquipPersonRecord(Context cont, msg.EquipCJPersonRecord msg)
    {
        PlayerCJMsg.getInstance().cjMsg_my = new List<CJInfo>();
        for (int i = 0; i < msg.personRecord.Count; i++)
        {
            CJInfo ccj = new CJInfo();
            ccj.equipName = msg.personRecord[i].equipName;
            ccj.playerName = msg.personRecord[i].playerName;
            ccj.color = msg.personRecord[i].color;
            PlayerCJMsg.getInstance().cjMsg_my.Add(ccj);
        }
        SendNotification("rEquipCJPerson", 1);
    }


}
