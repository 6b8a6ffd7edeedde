/*
 * Sends the ranking and reward requests over the default connection and turns the replies into
 * AIFuBenData state before it notifies the view. Reply handlers are registered in the constructor,
 * once per proxy instance. A reply with a nonzero error code is dropped: no data changes and no
 * notification goes out.
 */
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
		MsgUtil.addEventListener("50101202", rRankData);
		MsgUtil.addEventListener("50101203", rReward);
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

	//榜单: 名次, 名字, 模式 - 时间
	private void rRankData(object bc)
	{
		if (((ByteCode)bc).getErrorCode() != 0) return;
		Proto50101202 vo = MsgUtil.unSerialize(((ByteCode)bc).getBody(), typeof(Proto50101202)) as Proto50101202;
		// The list is replaced rather than appended to, so each reply alone defines the ranking
		// shown.
		AIFuBenData.getInstance().rankData = new System.Collections.Generic.List<object>();
		foreach (ProtoAIFuBenRank r in vo.rank_list)
		{
			FubenRankVo rank = new FubenRankVo();
			rank.index = r.rank;
			rank.name = r.role_name;
			// The value is the formatted pass time, then " - ", then the mode string for
			// difficulty minus one; for example, difficulty 1 gives getModelStr(0).
			rank.value = AIFuBenUtil.formateTime(r.pass_time) + " - " + AIFuBenUtil.getModelStr(r.difficuty - 1);
			AIFuBenData.getInstance().rankData.Add(rank);
		}
		AppFacade.getInstance().SendNotification(NotiConst.R_AIFUBEN_RANKDATA);
	}

	//领了奖励
	private void rReward(object bc)
	{
		if (((ByteCode)bc).getErrorCode() != 0) return;
		AIFuBenData.getInstance().isHasReward = false;
		AppFacade.getInstance().SendNotification(NotiConst.R_AIFUBEN_REWARD);
	}
}
