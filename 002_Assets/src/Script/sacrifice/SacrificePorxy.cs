/*
 * Requests ball info and sacrifices on the default connection and handles both replies. A
 * ball-info reply is copied into SacrificeUtil's static fields before R_SACRIFICE_BALL_INFO goes
 * out, so the mediator and the window read fresh values. A sacrifice reply only reports its ball
 * index in R_SACRIFICE_RESULT_INFO. A nonzero error code ends either handler with no notification.
 */
using PureMVC.Patterns;
using AssemblyCSharp;
using Proto;

/// <summary>
/// 祭坛祭祀: 球的信息, 祭祀 (普通/高级) (协议 family 0102 07xx)
/// </summary>
public class SacrificePorxy : Proxy
{
	public new static string NAME = "SacrificePorxy";
	private IConnection con;

	public SacrificePorxy() : base(NAME)
	{
		con = ConnectionManager.getConnection("default");
		MsgUtil.addEventListener("50102701", rBallInfo);
		MsgUtil.addEventListener("50102702", rBallSacrifice);
	}

	public void sBallInfo(int index)
	{
		Proto10102701 vo = new Proto10102701();
		vo.ball_index = index;
		con.sendMsg<Proto10102701>(vo);
	}

	public void sBallSacrifice(SacrificeSendVO data)
	{
		Proto10102702 vo = new Proto10102702();
		// index and type travel unchanged as ball_index and sacrifice_type.
		vo.ball_index = data.index;
		vo.sacrifice_type = data.type;
		con.sendMsg<Proto10102702>(vo);
	}

	//球的信息: 消耗, 剩余次数, 奖励
	private void rBallInfo(object bc)
	{
		if (((ByteCode)bc).getErrorCode() != 0) return;
		Proto50102701 vo = MsgUtil.unSerialize(((ByteCode)bc).getBody(), typeof(Proto50102701)) as Proto50102701;
		SacrificeUtil.normal_consume = vo.normal_consume;
		SacrificeUtil.senior_consume = vo.senior_consume;
		SacrificeUtil.normal_left_times = vo.normal_left_times;
		SacrificeUtil.senior_left_times = vo.senior_left_times;
		SacrificeUtil.money_amount = vo.money_amount;
		// An item_id of 0 or less clears toolVO instead of keeping the previous reward.
		SacrificeUtil.toolVO = vo.item_id > 0 ? MoreUtil.PackVo(vo.item_id.ToString()) : null;
		AppFacade.getInstance().SendNotification(NotiConst.R_SACRIFICE_BALL_INFO);
	}

	//祭祀完了 (球的新信息随后由服务器发来)
	private void rBallSacrifice(object bc)
	{
		if (((ByteCode)bc).getErrorCode() != 0) return;
		Proto50102702 vo = MsgUtil.unSerialize(((ByteCode)bc).getBody(), typeof(Proto50102702)) as Proto50102702;
		AppFacade.getInstance().SendNotification(NotiConst.R_SACRIFICE_RESULT_INFO, vo.ball_index);
	}
}
