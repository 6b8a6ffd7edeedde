using System;
using System.Collections;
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
		con = ConnectionManager.getConnection("default");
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
		vo.auto_use = Convert.ToBoolean(table["autoUse"]) ? 1 : 0;
		con.sendMsg<Proto10102803>(vo);
	}

	//body: id, isPut (TalismanUpgradeWindow)
	public void sChangeTalisman(object body)
	{
		Hashtable table = body as Hashtable;
		Proto10102804 vo = new Proto10102804();
		vo.talisman_id = Convert.ToInt32(table["id"]);
		vo.is_put = Convert.ToBoolean(table["isPut"]) ? 1 : 0;
		con.sendMsg<Proto10102804>(vo);
	}
}
