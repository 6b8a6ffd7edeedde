/*
 * Client side of the treasure draw protocol over the default connection. The s-methods each send a
 * fixed command id, mostly as a bare BaseCmd. The constructor subscribes reply handlers by message
 * id. Each handler drops errored messages, deserializes the body, then either raises a
 * notification for TreasureMediator or opens ChestOpenWindow with the drawn items. The 51400908
 * reply and the 81400901 push both become the rTreasureRecord notification.
 */
using UnityEngine;
using PureMVC.Patterns;
using AssemblyCSharp;
using System.Collections;
using Proto;

public class TreasureProxy : Proxy
{
	public static new string NAME = "TreasureProxy";
	/// <summary>
	/// Obtained once in the constructor and used by every send.
	/// </summary>
	private IConnection con ;
		
	public TreasureProxy():base(NAME){
		con = ConnectionManager.getConnection("default");
		MsgUtil.addEventListener("51400902", rTreasureItemPanelInfo);
		MsgUtil.addEventListener("51400903", rDrawOnce);
		MsgUtil.addEventListener("51400904", rDrawTenTimes);
		MsgUtil.addEventListener("51400905", rDrawFiftyTimes);//一龙
		MsgUtil.addEventListener("51400908", rTreasureRecord);
		MsgUtil.addEventListener("81400901", aTreasureRecord);
		MsgUtil.addEventListener("81400902", aFreeDrawLeftTime);
	}
	
	internal void sOpenTreasure ()
	{
		BaseCmd cmd = new BaseCmd(11400906);
		con.sendMsg(cmd);
	}
	
	internal void sCloseTreasure ()
	{
		BaseCmd cmd = new BaseCmd(11400907);
		con.sendMsg(cmd);
	}
	
	internal void sTreasurePanelInfo () {
		BaseCmd cmd = new BaseCmd(11400902);
		con.sendMsg(cmd);
	}
	
	internal void sFreeDraw () {
		BaseCmd cmd = new BaseCmd(11400913);
		con.sendMsg(cmd);
	}
	internal void sDrawOnce () {
		BaseCmd cmd = new BaseCmd(11400903);
		con.sendMsg(cmd);
	}
	internal void sDrawTenTimes () {
		BaseCmd cmd = new BaseCmd(11400904);
		con.sendMsg(cmd);
	}
	internal void sDrawFiftyTimes () {
		BaseCmd cmd = new BaseCmd(11400905);
		con.sendMsg(cmd);
	}
	internal void sTreasureRecord () {
		BaseCmd cmd = new BaseCmd(11400908);
		con.sendMsg(cmd);
	}
	/// <summary>
	/// body must be a Hashtable holding int values under opt and item_index; the unboxing casts
	/// throw otherwise.
	/// </summary>
	internal void sTakeOutTreasureStock (object body) {
		Hashtable hash = body as  Hashtable;
		Proto11400910 optCmd = new Proto11400910();
		optCmd.opt = (int)hash["opt"];
		optCmd.item_index = (int)hash["item_index"];
		TreasureUtil.easyTakeOut = true;
		con.sendMsg(optCmd);
	}
	internal void sTreasureStockInfo () {
		BaseCmd cmd = new BaseCmd(11400909);
		con.sendMsg(cmd);
	}
	
	
	private void rTreasureItemPanelInfo(object evt){
		if((evt as ByteCode).getErrorCode() != 0)return;
		Proto51400902 proto = MsgUtil.unSerialize((evt as ByteCode).getBody(),typeof(Proto51400902)) as Proto51400902;
		SendNotification("rTreasurePanelInfo",proto);
	}
	private void rDrawOnce(object evt){
		// On an error code ChestOpenWindow.showNewEquip is called and no results window opens.
		if((evt as ByteCode).getErrorCode() != 0){
			ChestOpenWindow.showNewEquip();
			return;
		}
		Proto51400903 proto = MsgUtil.unSerialize((evt as ByteCode).getBody(),typeof(Proto51400903)) as Proto51400903;
		// The last argument tells the window which draw kind ran: 1 single, 2 ten, 3 fifty.
		ChestOpenWindow.getInstance().showWindow(proto.item_list,1);
	}
	private void rDrawTenTimes(object evt){
		if((evt as ByteCode).getErrorCode() != 0){
			ChestOpenWindow.showNewEquip();
			return;
		}
		Proto51400904 proto = MsgUtil.unSerialize((evt as ByteCode).getBody(),typeof(Proto51400904)) as Proto51400904;
		ChestOpenWindow.getInstance().showWindow(proto.item_list,2);
	}
	private void rDrawFiftyTimes(object evt){
		
		if((evt as ByteCode).getErrorCode() != 0){
			ChestOpenWindow.showNewEquip();
			return;
		}
		Proto51400903 proto = MsgUtil.unSerialize((evt as ByteCode).getBody(),typeof(Proto51400903)) as Proto51400903;
		ChestOpenWindow.getInstance().showWindow(proto.item_list,3);
	}
	private void rTreasureRecord(object evt){
		if((evt as ByteCode).getErrorCode() != 0)return;
		Proto51400908 proto = MsgUtil.unSerialize((evt as ByteCode).getBody(),typeof(Proto51400908)) as Proto51400908;
		SendNotification("rTreasureRecord",proto.record_list);
	}
	private void aTreasureRecord(object evt){
		if((evt as ByteCode).getErrorCode() != 0)return;
		Proto81400901 proto = MsgUtil.unSerialize((evt as ByteCode).getBody(),typeof(Proto81400901)) as Proto81400901;
		// Pushed records reuse the rTreasureRecord notification, so the mediator handles them the
		// same as requested ones.
		SendNotification("rTreasureRecord",proto.record_list);
	}
	private void aFreeDrawLeftTime(object evt){
		if((evt as ByteCode).getErrorCode() != 0)return;
		Proto81400902 proto = MsgUtil.unSerialize((evt as ByteCode).getBody(),typeof(Proto81400902)) as Proto81400902;
		SendNotification("aFreeDrawLeftTime",proto.left_time);
	}	
}
