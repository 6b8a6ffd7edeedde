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
		vo.ball_index = data.index;
		vo.sacrifice_type = data.type;
		con.sendMsg<Proto10102702>(vo);
	}
}
