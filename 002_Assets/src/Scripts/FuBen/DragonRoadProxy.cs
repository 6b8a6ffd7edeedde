using PureMVC.Patterns;
using AssemblyCSharp;

/// <summary>
/// 龙舟之路: 开始, 进入, 掷骰子, 领奖, 清冷却 (协议 family 0102 04xx)
/// </summary>
public class DragonRoadProxy : Proxy
{
	public new static string NAME = "DragonRoadProxy";
	private IConnection con;

	public DragonRoadProxy() : base(NAME)
	{
		con = ConnectionManager.getConnection("default");
	}

	public void sBeginDragonRoad()
	{
		con.sendMsg<BaseCmd>(new BaseCmd(10102401));
	}

	public void sEnterDragonRoad()
	{
		con.sendMsg<BaseCmd>(new BaseCmd(10102402));
	}

	public void sDragonBoatDice()
	{
		con.sendMsg<BaseCmd>(new BaseCmd(10102403));
	}

	public void sGetWardDragonroad()
	{
		con.sendMsg<BaseCmd>(new BaseCmd(10102404));
	}

	public void sClearCoolTimeRoad()
	{
		con.sendMsg<BaseCmd>(new BaseCmd(10102405));
	}
}
