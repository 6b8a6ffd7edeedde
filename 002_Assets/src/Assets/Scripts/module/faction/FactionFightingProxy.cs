/*
 * Sends each legion war request on the default connection. Six requests carry only a command id,
 * and the two list requests also carry a page index. No reply listeners are registered here.
 */
using System;
using PureMVC.Patterns;
using AssemblyCSharp;
using Proto;

/// <summary>
/// 帮派战: 报名, 进入, 领奖, 玩家/帮派排行, 窗口开关, 状态 (协议 family 0102 02xx)
/// </summary>
public class FactionFightingProxy : Proxy
{
	public new static string NAME = "FactionFightingProxy";
	private IConnection con;

	public FactionFightingProxy() : base(NAME)
	{
		con = ConnectionManager.getConnection("default");
	}

	public void sRegisterFactionFighting()
	{
		con.sendMsg<BaseCmd>(new BaseCmd(10102201));
	}

	public void sEnterFactionFighting()
	{
		con.sendMsg<BaseCmd>(new BaseCmd(10102202));
	}

	public void sGetFactionFightingAward()
	{
		con.sendMsg<BaseCmd>(new BaseCmd(10102203));
	}

	//body: 页码
	public void sGetFactionFightingPlayerList(object body)
	{
		Proto10102204 vo = new Proto10102204();
		// Convert.ToInt32 accepts a boxed int or a numeric string; null becomes 0 and non-numeric
		// text throws.
		vo.page_index = Convert.ToInt32(body);
		con.sendMsg<Proto10102204>(vo);
	}

	//body: 页码
	public void sGetFactionFightingFactionList(object body)
	{
		Proto10102205 vo = new Proto10102205();
		// Uses the same page conversion as the player list.
		vo.page_index = Convert.ToInt32(body);
		con.sendMsg<Proto10102205>(vo);
	}

	public void sOpenFactionFightingWindow()
	{
		con.sendMsg<BaseCmd>(new BaseCmd(10102206));
	}

	public void sCloseFactionFightingWindow()
	{
		con.sendMsg<BaseCmd>(new BaseCmd(10102207));
	}

	public void sGetFactionFightingState()
	{
		con.sendMsg<BaseCmd>(new BaseCmd(10102208));
	}
}
