using System;
using System.Collections;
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
}
