using PureMVC.Patterns;
using AssemblyCSharp;
using Proto;

/// <summary>
/// 苍龙塔榜单: 排行数据, 领排行奖励 (协议 10101202/10101203, 同地宫副本 AIFuBenProxy 的 101012xx)
/// </summary>
public class AIFuBenRankProxy : Proxy
{
	public new static string NAME = "AIFuBenRankProxy";
	private IConnection con;

	public AIFuBenRankProxy() : base(NAME)
	{
		con = ConnectionManager.getConnection("default");
	}

	//teamFlag: 0 单人, 1 组队
	public void sGetRankData(int teamFlag)
	{
		Proto10101202 vo = new Proto10101202();
		vo.team_script = teamFlag;
		con.sendMsg<Proto10101202>(vo);
	}

	public void sGetReward(int teamFlag)
	{
		Proto10101203 vo = new Proto10101203();
		vo.team_script = teamFlag;
		con.sendMsg<Proto10101203>(vo);
	}
}
