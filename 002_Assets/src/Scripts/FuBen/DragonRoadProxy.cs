/*
 * Sends the five dragon road requests on the default connection and turns their replies into
 * notifications for DragonRoadMediator or the menu. Requests go out as 101024xx, and the
 * constructor subscribes to 501024xx with matching last digits. Begin and dice replies share one
 * board layout, which road converts into DragonVo cells. Entry opens the "fubenDragonRoad" module,
 * and awards and cool-down time are passed through. A reply with a nonzero error code produces
 * nothing.
 */
using System.Collections.Generic;
using PureMVC.Patterns;
using Proto;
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
		MsgUtil.addEventListener("50102401", rBeginDragonRoad);
		MsgUtil.addEventListener("50102402", rEnterDragonRoad);
		MsgUtil.addEventListener("50102403", rDragonBoatDice);
		MsgUtil.addEventListener("50102404", rGetWardDragonroad);
		MsgUtil.addEventListener("50102405", rClearCoolTimeRoad);
	}

	private void rBeginDragonRoad(object bc)
	{
		if ((bc as ByteCode).getErrorCode() == 0) AppFacade.getInstance().SendNotification("rBeginDragonRoad", road(bc));
	}

	private void rEnterDragonRoad(object bc)
	{
		if ((bc as ByteCode).getErrorCode() == 0) AppFacade.getInstance().SendNotification("menuOpen", new ModuleParam("fubenDragonRoad"));
	}

	//掷了骰子; 走完一轮时带来新一轮的格子
	private void rDragonBoatDice(object bc)
	{
		if ((bc as ByteCode).getErrorCode() != 0) return;
		// The dice notification goes out first, before any new-round board.
		AppFacade.getInstance().SendNotification("rDragonBoatDice");
		List<object> cells = road(bc);
		// With zero cells, only the dice notification is sent; the road is replaced only when the
		// reply carries cells.
		if (cells.Count > 0) AppFacade.getInstance().SendNotification("rNewRoundDragonRoad", cells);
	}

	//领了奖: 奖励的物品
	private void rGetWardDragonroad(object bc)
	{
		if ((bc as ByteCode).getErrorCode() != 0) return;
		Proto50102404 data = MsgUtil.unSerialize((bc as ByteCode).getBody(), typeof(Proto50102404)) as Proto50102404;
		AppFacade.getInstance().SendNotification("rGetWardDragonroad", data.item_list);
	}

	//清了冷却: 剩下的冷却 (秒)
	private void rClearCoolTimeRoad(object bc)
	{
		if ((bc as ByteCode).getErrorCode() != 0) return;
		Proto50102405 data = MsgUtil.unSerialize((bc as ByteCode).getBody(), typeof(Proto50102405)) as Proto50102405;
		AppFacade.getInstance().SendNotification("rClearCoolTimeRoad", data.cool_time);
	}

	private List<object> road(object bc)
	{
		// Both 50102401 and 50102403 bodies are decoded with the Proto50102401 layout, and each
		// cell's type and value are copied into a new DragonVo.
		Proto50102401 data = MsgUtil.unSerialize((bc as ByteCode).getBody(), typeof(Proto50102401)) as Proto50102401;
		List<object> list = new List<object>();
		foreach (ProtoDragonCell c in data.cells) list.Add(new DragonVo { type = c.type, value = c.value });
		return list;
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
