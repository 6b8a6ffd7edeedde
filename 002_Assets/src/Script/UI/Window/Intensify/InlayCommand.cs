/*
 * Maps gem notifications to server calls, and handles the equipment-gem RPC replies. InlayCommand
 * forwards "sAddJewel", "sReplaceJewel", "sRemoveJewel" and "autoInlay" to InlayProxy. InlayProxy
 * binds its response handlers in its constructor and builds requests from IntensifyData.
 * ChoiceGemuid, Choicenowholeindex and NowInLayData must therefore be set before a notification is
 * sent. Code 0 replies send "ShowChoiceMes" (and "playeffe" after an inlay) so InlayMediator
 * refreshes. Other codes are ignored.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using AssemblyCSharp;
using PureMVC.Interfaces;
using PureMVC.Patterns;
using UnityEngine;
using Proto;

public class InlayCommand : SimpleCommand {
	private InlayProxy proxy;
	/// <summary>
	/// Finds the registered InlayProxy once when the command is built, so the proxy must be
	/// registered first.
	/// </summary>
	public InlayCommand() {
		proxy = Facade.RetrieveProxy(InlayProxy.NAME) as InlayProxy;
	}

	/// <summary>
	/// Any other notification name falls through and does nothing.
	/// </summary>
	public override void Execute(INotification notification)
	{
		object body = notification.Body;
		string name = notification.Name;

		switch (name)
		{
			case "sAddJewel":
				proxy.SendGemInlay();
				break;
			case "sReplaceJewel":
				proxy.SendGemUpgrade();
				break;
			case "sRemoveJewel":
				proxy.SendGemTakeDown();
				break;
			case "autoInlay":
				proxy.autoInlay();
				break;
		}
	}
}

public class InlayProxy : Proxy {
	public static string NAME = "InlayProxy";

	private IConnection con;
	private idlrpc.RPCC2UEquip RPCU2CEquip;
	/// <summary>
	/// Replaces the four response callbacks on the shared "C2UEquip" RPC object, so the last proxy
	/// built receives the replies.
	/// </summary>
	public InlayProxy() : base(InlayProxy.NAME) {
		this.con = ConnectionManager.getConnection();
		RPCU2CEquip = (rpc.ObjectMgr.getRegisterBy("C2UEquip") as idlrpc.RPCC2UEquip);
		RPCU2CEquip.gemInlay_response = GemInlay_response;
		RPCU2CEquip.gemTakeDown_response = TakeDown_response;
		RPCU2CEquip.gemUpgrade_response = GemUpgrade_response;
		RPCU2CEquip.autoInlay_response = autoInlay_response;
	}

	#region 镶嵌宝石
	/// <summary>
	/// Sends the chosen gem item, the chosen hole number and the selected equipment's uuid.
	/// </summary>
	public void SendGemInlay()
	{
		msg.GemInlay gemInlay = new msg.GemInlay();
		gemInlay.itemId = IntensifyData.ChoiceGemuid;
		gemInlay.number = IntensifyData.Choicenowholeindex;
		gemInlay.uuid = IntensifyData.NowInLayData.uuid;
		RPCU2CEquip.gemInlay_async(gemInlay);
	}

	public void GemInlay_response(msg.RetCode Data)
	{
		if (Data.code == 0)
		{
			AppFacade.getInstance().SendNotification("ShowChoiceMes");
			AppFacade.getInstance().SendNotification("playeffe");
		
		}
	}


	#endregion


	#region 卸下宝石

	/// <summary>
	/// Uses the same GemInlay message and fields as inlaying, sent through the take-down call.
	/// </summary>
	public void SendGemTakeDown()
	{
		msg.GemInlay gemInlay = new msg.GemInlay();
		gemInlay.itemId = IntensifyData.ChoiceGemuid;
		gemInlay.number = IntensifyData.Choicenowholeindex;
		gemInlay.uuid = IntensifyData.NowInLayData.uuid;
		RPCU2CEquip.gemTakeDown_async(gemInlay);
	}

	public void TakeDown_response(msg.RetCode Data)
	{
		if (Data.code == 0)
		{
			AppFacade.getInstance().SendNotification("ShowChoiceMes");
			FloatTextControl.addCenterMulti(LanUtil.getValue("293009"));
		}
	}

	#endregion

	/// <summary>
	/// Recomputes the EquipInlay red point over all equipped items. Tools whose id characters 1–2
	/// equal the WEAPON jewel sub-type count as weapon stones, and any other tool counts as another
	/// stone.
	/// </summary>
	public void checkedred()
	{
		Hashtable PackdataProvider = PackListUtil.getInstance().getDataProvides(2);
		
		bool WeaponMarkstone = false;
		bool othermarkstone = false;

		foreach (object value in PackdataProvider.Values)
		{
			if (value is ToolVO)
			{
				ToolVO vo = value as ToolVO;
				string PropsVOid = vo.id;
				int Propstypeid = int.Parse(PropsVOid.Substring(1, 2));
				if (Propstypeid == (int)ToolVO.TOOL_JEWEL_SUB.WEAPON)
					WeaponMarkstone = true;
				else
					othermarkstone = true;
			}
		}
		// The check is on every bag entry, not just tools. A bag without tools still resets the
		// point to false.
		if (PackdataProvider.Count > 0 )
		{

			RedPointManager.GetInstance().SetState(RedPointType.EquipInlay, false);
			Dictionary<int, EquipVO> equips = PlayerData.getInstance().data.equipList;
			foreach (var item in equips)
			{
				EquipVO vo = item.Value;
				// Wing, cuff and foot slots never count toward the red point.
				if (vo.index == ToolUtil.PART_WING || vo.index == ToolUtil.PART_CUFF || vo.index == ToolUtil.PART_FOOT)
					continue;
				else
				{
					if (IntensifyData.Ishavekong(vo))
					{

						// Shoe, pant, belt, cloth and helm slots with a free hole need a
						// non-weapon stone. Every other slot needs a weapon stone. The loop keeps
						// going after the point is set.
						if (vo.index == ToolUtil.PART_SHOE || vo.index == ToolUtil.PART_PANT || vo.index == ToolUtil.PART_BELT || vo.index == ToolUtil.PART_CLOTH || vo.index == ToolUtil.PART_HELM)
						{
							if (othermarkstone)
							{
								FunctionManager.GetInstance().IsOpenedFunction("BaoshiQiangqian");
								RedPointManager.GetInstance().SetState(RedPointType.EquipInlay, true);
							}
						}
						else
						{
							if (WeaponMarkstone)
							{
								FunctionManager.GetInstance().IsOpenedFunction("BaoshiQiangqian");
								RedPointManager.GetInstance().SetState(RedPointType.EquipInlay, true);
							}
						}

					}
				}
			}

		}
		else
		{
			RedPointManager.GetInstance().SetState(RedPointType.EquipInlay, false);
		}

	}

	#region 宝石升级
	/// <summary>
	/// Only the hole number and equipment uuid are sent; no gem item is chosen.
	/// </summary>
	public void SendGemUpgrade()
	{
		msg.GemUpgrade gemInlay = new msg.GemUpgrade();
		gemInlay.number = IntensifyData.Choicenowholeindex;
		gemInlay.uuid = IntensifyData.NowInLayData.uuid;
		RPCU2CEquip.gemUpgrade_async(gemInlay);
	}

	public void GemUpgrade_response(msg.RetCode Data)
	{
		if (Data.code == 0)
		{
			AppFacade.getInstance().SendNotification("ShowChoiceMes");
			FloatTextControl.addCenterMulti(LanUtil.getValue("293010"));
		}
	}


	#endregion



	#region 镶嵌 卸下 替换宝石
	/// <summary>
	/// Convert.ToInt32 turns a missing key's null into 0, so absent fields go out as 0.
	/// </summary>
	public void sInlayEquip(object body)
	{
		Proto11400617 proto = new Proto11400617();
		var ht = body as Hashtable;
		proto.operate = Convert.ToInt32(ht["operate"]);                 //操作类型（1:镶嵌,2:卸下,3:替换）
		proto.jewel_src_id = Convert.ToInt32(ht["jewel_src_id"]);             //镶嵌的宝石id
		proto.src_bind_status = Convert.ToInt32(ht["src_bind"]);                 //镶嵌的宝石绑定状态
		proto.jewel_des_id = Convert.ToInt32(ht["jewel_des_id"]);           //被替换的宝石id
		proto.des_bind_status = Convert.ToInt32(ht["des_bind"]);                 //被替换的宝石绑定状态
		proto.equip_id = Convert.ToInt32(ht["id"]);               //装备id
		proto.equip_type = Convert.ToInt32(ht["type"]);              //装备类型
		proto.equip_index = Convert.ToInt32(ht["index"]);             //装备位置
		con.sendMsg<Proto11400617>(proto);
	}
	#endregion
	/// <summary>
	/// A nonzero error code sends "rInlayEquip" with 0. A zero error code with a nonzero result
	/// sends nothing.
	/// </summary>
	private void rInlayEquip(object evt)
	{
		if ((evt as ByteCode).getErrorCode() == 0)
		{
			Proto51400617 proto5 = MsgUtil.unSerialize((evt as ByteCode).getBody(), typeof(Proto51400617)) as Proto51400617;
			if (proto5.result == 0)
			{
				AppFacade.getInstance().SendNotification("rInlayEquip", proto5.equip_id);
			}
		}
		else
			AppFacade.getInstance().SendNotification("rInlayEquip", 0);
	}

	public void autoInlay()
	{

		RPCU2CEquip.autoInlay_async(10);


	}

	/// <summary>
	/// On success, shows a floating message and sends "SautoInlay", which marks the mediator to
	/// rebuild on the next pack refresh.
	/// </summary>
	private void autoInlay_response(msg.RetCode msg)
	{
		if (msg.code == 0)
		{
			FloatTextControl.addCenterMulti(LanUtil.getValue("293011"));
			AppFacade.getInstance().SendNotification("SautoInlay");
		}
	}

}
