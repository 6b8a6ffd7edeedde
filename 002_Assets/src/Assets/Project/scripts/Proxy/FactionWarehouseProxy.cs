/*
 * Sends faction warehouse requests to the server and turns the replies into UI updates. The
 * constructor takes the shared connection and registers handlers for four reply codes. Each
 * s-method builds either a bare BaseCmd or a proto filled from its argument, then sends it on that
 * connection. A reply with a non-zero error code is dropped. Otherwise its body is deserialized
 * and either broadcast as a PureMVC notification or passed straight to AskForGoodsWindow.
 */
using System;
using System.Collections;
using AssemblyCSharp;
using UnityEngine;
using PureMVC.Patterns;
using PureMVC.Interfaces;
using Proto;

/// <summary>
/// Proxy交换数据结构
/// </summary>
public class FactionWarehouseProxy : Proxy {

    /// <summary>
    /// The constructor passes this hiding NAME to the base Proxy, so the proxy is registered and
    /// looked up under this string.
    /// </summary>
    public static new string NAME = "FactionWarehouseProxy";
	
	IConnection con;
	public FactionWarehouseProxy() : base(NAME) 
    {
		// The connection is fetched once here, and every send method below reuses it.
		con = ConnectionManager.getConnection();
		// Each reply code is its request code with the leading 1 replaced by 5, for example
		// 10100801 and 50100801. Replies to sort, put-in, approve, open and close have no handler
		// here.
		MsgUtil.addEventListener("50100801", rGetFactionWarehouseInfo);
		MsgUtil.addEventListener("50100802", rGetApplyGoodsList);
		MsgUtil.addEventListener("50100805", rGetLeftTimes);
		MsgUtil.addEventListener("50100807", rGetFactionWarehouseRecords);
	}

	internal void sGetFactionWarehouseInfo(){//获取帮会仓库信息
		BaseCmd byteCode = new BaseCmd(10100801);
		con.sendMsg<BaseCmd>(byteCode);
	}
	internal void sGetApplyGoodsList(object body){//获取申请物资详细信息
		Hashtable obj = body as Hashtable;
		Proto10100802 pp = new Proto10100802();
		// The body must be a boxed int page index, because the cast unboxes it directly; any other
		// type, including a Hashtable, throws.
		pp.page_index = (int)body;
		con.sendMsg<Proto10100802>(pp);
	}
	internal void sSortFactionWarehose(){//整理帮会仓库物资
		BaseCmd bytecode = new BaseCmd(10100803);
		con.sendMsg<BaseCmd>(bytecode);
	}
	internal void sPutInFactionWarehouse(object body){//放入帮会仓库物资
		Hashtable obj = body as Hashtable;
		Proto10100804 pp = new Proto10100804();
		// The id goes through Convert.ToInt32, so a string or any numeric id works. Index and
		// count are unboxed directly, so they must be boxed ints.
		pp.item_id = Convert.ToInt32(obj["id"]);
		pp.item_index = (int)obj["index"];
		pp.item_num = (int)obj["count"];
		con.sendMsg<Proto10100804>(pp);
	}
	internal void sTakeOutFactionWarehouse(object body){//取出帮会仓库申请的物资
		Hashtable obj = body as Hashtable;
		Proto10100805 pp = new Proto10100805();
		pp.item_id = Convert.ToInt32(obj["id"]);
		pp.item_index = (int)obj["index"];
		pp.item_num = (int)obj["count"];
		con.sendMsg<Proto10100805>(pp);
	}
	internal void sCheckApplyGoods(object body){//审批帮会物资申请
		Hashtable obj = body as Hashtable;
		Proto10100806 pp = new Proto10100806();
		// The body must be a boxed long apply id, not a Hashtable.
		pp.apply_id = (long)body;
		pp.opt = 1;	//0拒绝，1同意
		con.sendMsg<Proto10100806>(pp);
	}
	internal void sGetFactionWarehouseRecords(){//获取帮会物资记录
		BaseCmd bytecode = new BaseCmd(10100807);
		con.sendMsg<BaseCmd>(bytecode);
	}
	internal void sOpenFactionWarehouse(){//打开帮会仓库
		BaseCmd bytecode = new BaseCmd(10100808);
		con.sendMsg<BaseCmd>(bytecode);
	}
	internal void sCloseFactionWarehouse(){//关闭帮会仓库
		BaseCmd bytecode = new BaseCmd(10100809);
		con.sendMsg<BaseCmd>(bytecode);
	}
	
	/**
	 * 获取帮会现有仓库物资
	 */
	private void rGetFactionWarehouseInfo(object evt){
		// A failed reply is ignored with no notification, so listeners are not told of the error.
		if(((ByteCode)evt).getErrorCode() != 0)
			return;
		Proto50100801 pp = MsgUtil.unSerialize(((ByteCode)evt).getBody(), typeof(Proto50100801)) as Proto50100801;
		SendNotification ("rGetFactionWarehouseInfo", pp);
	}
	private void rGetApplyGoodsList(object bc){
		if(((ByteCode)bc).getErrorCode() != 0)
			return;
		Proto50100802 pcs = MsgUtil.unSerialize(((ByteCode)bc).getBody(), typeof(Proto50100802))  as Proto50100802;
		// The apply list goes straight to the window singleton, bypassing the mediator.
		AskForGoodsWindow.getInstance().setApplyListPanel(pcs);
	}
	private void rGetLeftTimes(object bc){
		if(((ByteCode)bc).getErrorCode() != 0)
			return;
		Proto50100805 pcs = MsgUtil.unSerialize(((ByteCode)bc).getBody(), typeof(Proto50100805))  as Proto50100805;
		// The count is stored before the notification is sent, so the mediator's refreshLeftTimes
		// reads the new value.
		FactionWarehouseUtil.leftTimes = pcs.left_times;
		SendNotification("rTakeOutFactionWarehouse");
		OperateAlert.getInstance().show(LanUtil.getValue(110056));
	}
	private void rGetFactionWarehouseRecords(object bc){
		if(((ByteCode)bc).getErrorCode() != 0)
			return;
		Proto50100807 pcs = MsgUtil.unSerialize(((ByteCode)bc).getBody(), typeof(Proto50100807))  as Proto50100807;
		AskForGoodsWindow.getInstance().setRecordPanel(pcs);
	}
}
