/*
 * Sends the equipment-upgrade requests on the "default" connection and listens for the upgrade
 * reply. A reply with error code 0 is deserialized, and its target item id is broadcast as
 * "rUpgradeEquip". Replies with other codes are dropped. The listener is added once, in the
 * constructor.
 */
using System;
using System.Collections;
using PureMVC.Patterns;
using AssemblyCSharp;
using Proto;

/// <summary>
/// 装备升阶: 向服务器要升阶信息, 升阶/特殊升阶/精炼 (协议 family 0102 01xx)
/// </summary>
public class UpgradeEquipProxy : Proxy
{
	public new static string NAME = "UpgradeEquipProxy";
	private IConnection con;

	public UpgradeEquipProxy() : base(NAME)
	{
		con = ConnectionManager.getConnection("default");
		MsgUtil.addEventListener("50102102", rUpgradeEquip);
	}

	public void sGetUpgradeEquipInfo()
	{
		con.sendMsg<BaseCmd>(new BaseCmd(10102101));
	}

	//body: id, packType, index, uuid, autoBuy (UpgradeEquipWindow)
	public void sUpgradeEquip(Hashtable body)
	{
		Proto10102102 vo = new Proto10102102();
		// Convert gives an empty string for a missing key. The Convert.ToInt32 fields below give
		// 0, so an incomplete body is sent rather than rejected.
		vo.equip_id = Convert.ToString(body["id"]);
		vo.pack_type = Convert.ToInt32(body["packType"]);
		vo.index = Convert.ToInt32(body["index"]);
		vo.uuid = Convert.ToString(body["uuid"]);
		vo.auto_buy = Convert.ToInt32(body["autoBuy"]);
		con.sendMsg<Proto10102102>(vo);
	}

	private void rUpgradeEquip(object bc)
	{
		if ((bc as ByteCode).getErrorCode() == 0)
		{
			Proto50102102 data = MsgUtil.unSerialize((bc as ByteCode).getBody(), typeof(Proto50102102)) as Proto50102102;
			SendNotification("rUpgradeEquip", data.aim_item_id);
		}
	}

	//body: 装备的 uuid
	public void sExUpgradeEquip(object body)
	{
		Proto10102103 vo = new Proto10102103();
		vo.uuid = Convert.ToString(body);
		con.sendMsg<Proto10102103>(vo);
	}

	//body: 装备的 uuid
	public void sRefineEquip(object body)
	{
		Proto10102104 vo = new Proto10102104();
		vo.uuid = Convert.ToString(body);
		con.sendMsg<Proto10102104>(vo);
	}
}
