/*
 * Sends the four talisman requests on the default connection and, in the constructor, listens for
 * their replies. Each reply is unpacked by answer. A failed reply is dropped quietly; a good one
 * is turned into TalismanVo data and posted as a notification: a list for info, one VO for
 * activation, a flat table for upgrade and a bool for put on or take off.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using PureMVC.Patterns;
using AssemblyCSharp;
using Proto;

/// <summary>
/// 法宝培养: 信息, 激活, 培养, 穿戴/卸下 (协议 family 0102 08xx)
/// </summary>
public class TalismanUpgradeProxy : Proxy
{
	public new static string NAME = "TalismanUpgradeProxy";
	private IConnection con;

	public TalismanUpgradeProxy() : base(NAME)
	{
		// Listeners are added once, in the constructor, so each reply code 5010280x is handled by
		// the matching r method below.
		con = ConnectionManager.getConnection("default");
		MsgUtil.addEventListener("50102801", rGetInfo);
		MsgUtil.addEventListener("50102802", rActivity);
		MsgUtil.addEventListener("50102803", rUpgrade);
		MsgUtil.addEventListener("50102804", rChangeTalisman);
	}

	public void sGetTalismanInfo()
	{
		con.sendMsg<BaseCmd>(new BaseCmd(10102801));
	}

	public void sActivityTalisman(int id)
	{
		Proto10102802 vo = new Proto10102802();
		vo.talisman_id = id;
		con.sendMsg<Proto10102802>(vo);
	}

	//body: id, autoUse (TalismanPromotePanel)
	public void sUpgradeTalisman(object body)
	{
		Hashtable table = body as Hashtable;
		Proto10102803 vo = new Proto10102803();
		vo.talisman_id = Convert.ToInt32(table["id"]);
		// Convert.ToBoolean and Convert.ToInt32 turn a missing key, which reads as null, into
		// false and 0, so a missing autoUse is sent as 0.
		vo.auto_use = Convert.ToBoolean(table["autoUse"]) ? 1 : 0;
		con.sendMsg<Proto10102803>(vo);
	}

	//body: id, isPut (TalismanUpgradeWindow)
	public void sChangeTalisman(object body)
	{
		Hashtable table = body as Hashtable;
		Proto10102804 vo = new Proto10102804();
		vo.talisman_id = Convert.ToInt32(table["id"]);
		// isPut true is sent as 1 and false as 0; rChangeTalisman reads the reply's is_put back
		// the same way.
		vo.is_put = Convert.ToBoolean(table["isPut"]) ? 1 : 0;
		con.sendMsg<Proto10102804>(vo);
	}

	private T answer<T>(object evt) where T : class
	{
		ByteCode bc = (ByteCode)evt;
		// A nonzero error code gives null without reading the body, so every handler below returns
		// early and posts nothing on a failed reply.
		return bc.getErrorCode() != 0 ? null : MsgUtil.unSerialize(bc.getBody(), typeof(T)) as T;
	}

	private void rGetInfo(object evt)
	{
		Proto50102801 proto = answer<Proto50102801>(evt);
		if (proto == null) return;
		List<object> list = new List<object>();
		// Each ProtoTalisman is wrapped in a TalismanVo, and the list is typed List<object> for
		// whoever receives the notification.
		foreach (ProtoTalisman t in proto.talisman_list) list.Add(new TalismanVo(t));
		SendNotification("rGetTalismanUpgradeInfo", list);
	}

	private void rActivity(object evt)
	{
		Proto50102802 proto = answer<Proto50102802>(evt);
		if (proto != null) SendNotification("rActivityTalismanUpgrade", new TalismanVo(proto.talisman));
	}

	private void rUpgrade(object evt)
	{
		Proto50102803 proto = answer<Proto50102803>(evt);
		if (proto == null) return;
		TalismanVo vo = new TalismanVo(proto.talisman);
		// The upgrade reply is posted as a table of id and rank fields, not as the VO, so
		// listeners read these keys by name.
		Hashtable table = new Hashtable();
		table["id"] = vo.id;
		table["rankLvl"] = vo.rankLvl;
		table["rankGrade"] = vo.rankGrade;
		table["rankStar"] = vo.rankStar;
		table["rankValue"] = vo.rankValue;
		SendNotification("rUpgradeTalisman", table);
	}

	private void rChangeTalisman(object evt)
	{
		Proto50102804 proto = answer<Proto50102804>(evt);
		// The bool is true only when is_put is exactly 1.
		if (proto != null) SendNotification("rChangeTalisman", proto.is_put == 1);
	}
}
