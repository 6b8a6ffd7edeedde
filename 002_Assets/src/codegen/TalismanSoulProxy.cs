/*
 * Sends four talisman requests on the "default" connection and turns each matching reply into a
 * notification. Requests are built from an id or from a Hashtable body. The constructor ties reply
 * events to handlers. Each handler unpacks its reply through answer, which drops replies with a
 * nonzero error code, and reshapes the result into a TalismanVo, a list, a Hashtable or a bool.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using PureMVC.Patterns;
using AssemblyCSharp;
using Proto;

/// <summary>
/// 法宝强化 (注魂): 信息, 激活, 注魂, 穿戴/卸下 (协议 family 0102 09xx)
/// </summary>
public class TalismanSoulProxy : Proxy
{
	public new static string NAME = "TalismanSoulProxy";
	private IConnection con;

	public TalismanSoulProxy() : base(NAME)
	{
		con = ConnectionManager.getConnection("default");
		// Each reply event is its request number with the leading 1 replaced by 5, so 10102901 is
		// answered by 50102901.
		MsgUtil.addEventListener("50102901", rGetInfo);
		MsgUtil.addEventListener("50102902", rActivity);
		MsgUtil.addEventListener("50102903", rUpgrade);
		MsgUtil.addEventListener("50102904", rChangeTalisman);
	}

	public void sGetTalismanInfo()
	{
		con.sendMsg<BaseCmd>(new BaseCmd(10102901));
	}

	public void sActivityTalisman(int id)
	{
		Proto10102902 vo = new Proto10102902();
		vo.talisman_id = id;
		con.sendMsg<Proto10102902>(vo);
	}

	//body: id, autoUse (TalismanPromotePanel)
	public void sSoulTailsman(object body)
	{
		Hashtable table = body as Hashtable;
		Proto10102903 vo = new Proto10102903();
		vo.talisman_id = Convert.ToInt32(table["id"]);
		// Flags go out as 1 or 0, and a missing "autoUse" key converts to false, so it sends 0.
		vo.auto_use = Convert.ToBoolean(table["autoUse"]) ? 1 : 0;
		con.sendMsg<Proto10102903>(vo);
	}

	//body: id, isPut
	public void sChangeTalisman(object body)
	{
		Hashtable table = body as Hashtable;
		Proto10102904 vo = new Proto10102904();
		vo.talisman_id = Convert.ToInt32(table["id"]);
		vo.is_put = Convert.ToBoolean(table["isPut"]) ? 1 : 0;
		con.sendMsg<Proto10102904>(vo);
	}

	private T answer<T>(object evt) where T : class
	{
		ByteCode bc = (ByteCode)evt;
		// A nonzero error code gives null, so the caller sends no notification; otherwise the body
		// is deserialized as T.
		return bc.getErrorCode() != 0 ? null : MsgUtil.unSerialize(bc.getBody(), typeof(T)) as T;
	}

	private void rGetInfo(object evt)
	{
		Proto50102901 proto = answer<Proto50102901>(evt);
		if (proto == null) return;
		List<object> list = new List<object>();
		// Every talisman in the reply is wrapped as a TalismanVo, and an empty reply list still
		// notifies, with an empty list.
		foreach (ProtoTalisman t in proto.talisman_list) list.Add(new TalismanVo(t));
		SendNotification("rGetTalismanSoulInfo", list);
	}

	private void rActivity(object evt)
	{
		Proto50102902 proto = answer<Proto50102902>(evt);
		if (proto != null) SendNotification("rActivityTalismanSoul", new TalismanVo(proto.talisman));
	}

	private void rUpgrade(object evt)
	{
		Proto50102903 proto = answer<Proto50102903>(evt);
		if (proto == null) return;
		TalismanVo vo = new TalismanVo(proto.talisman);
		Hashtable table = new Hashtable();
		// Only the id, quality and skill fields of the upgraded talisman are passed on, keyed by
		// these names.
		table["id"] = vo.id;
		table["qualityLvl"] = vo.qualityLvl;
		table["qualityGrade"] = vo.qualityGrade;
		table["qualityStar"] = vo.qualityStar;
		table["qualityValue"] = vo.qualityValue;
		table["skillId"] = vo.skillId;
		table["skillLvl"] = vo.skillLvl;
		SendNotification("rSoulTalisman", table);
	}

	private void rChangeTalisman(object evt)
	{
		Proto50102904 proto = answer<Proto50102904>(evt);
		// Listeners get true only when is_put is 1, meaning the talisman was put on.
		if (proto != null) SendNotification("rChangeTalisman", proto.is_put == 1);
	}
}
