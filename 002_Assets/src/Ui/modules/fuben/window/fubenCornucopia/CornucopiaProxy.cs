/*
 * The send methods post the six requests on the default connection. The constructor listens only
 * for the choose, enter and rank replies. Each handler drops a reply with a nonzero error code.
 * Otherwise it raises a notification: choose switches the window to the game, enter stores the pot
 * data and opens the window, and rank posts FubenRankVo data.
 */
using System;
using System.Collections.Generic;
using PureMVC.Patterns;
using AssemblyCSharp;
using Proto;

/// <summary>
/// 聚宝盆副本: 选盆, 开始, 结果, 进入, 领奖, 排行 (协议 family 0102 03xx)
/// </summary>
public class CornucopiaProxy : Proxy
{
	public new static string NAME = "CornucopiaProxy";
	private IConnection con;

	public CornucopiaProxy() : base(NAME)
	{
		con = ConnectionManager.getConnection("default");
		MsgUtil.addEventListener("50102301", rChooseCor);
		MsgUtil.addEventListener("50102304", rEnterGameCor);
		MsgUtil.addEventListener("50102306", rCorRank);
	}

	//选了盆: 窗口换到游戏的面板
	private void rChooseCor(object bc)
	{
		if ((bc as ByteCode).getErrorCode() == 0) AppFacade.getInstance().SendNotification("showCorGamePanel");
	}

	//进入: 三个盆的耐久和花费, 打开选盆的窗口
	private void rEnterGameCor(object bc)
	{
		if ((bc as ByteCode).getErrorCode() != 0) return;
		Proto50102304 data = MsgUtil.unSerialize((bc as ByteCode).getBody(), typeof(Proto50102304)) as Proto50102304;
		// CopyTo writes into the existing three-slot arrays in CornucopiaUtil from index 0, so
		// code holding those arrays sees the new values.
		data.naijiu.CopyTo(CornucopiaUtil.naijiuDic);
		data.money.CopyTo(CornucopiaUtil.moneyDic);
		// The window is opened only after the pot data is stored, so it reads this reply's values.
		AppFacade.getInstance().SendNotification("menuOpen", new ModuleParam("fubenCornucopia"));
	}

	private void rCorRank(object bc)
	{
		if ((bc as ByteCode).getErrorCode() != 0) return;
		Proto50102306 data = MsgUtil.unSerialize((bc as ByteCode).getBody(), typeof(Proto50102306)) as Proto50102306;
		AppFacade.getInstance().SendNotification("rCorRank", FubenRankVo.fromRank(data.rank_list));
	}

	//index: 1 铜盆, 2 银盆, 3 金盆 (ChooseCorItem)
	public void sChooseCor(int index)
	{
		Proto10102301 vo = new Proto10102301();
		vo.cor_index = index;
		con.sendMsg<Proto10102301>(vo);
	}

	public void sBeginGameCor()
	{
		con.sendMsg<BaseCmd>(new BaseCmd(10102302));
	}

	//body: 本局的结果
	public void sCorResult(object body)
	{
		Proto10102303 vo = new Proto10102303();
		// Convert.ToInt32 accepts a boxed int or a numeric string; a null body becomes 0.
		vo.result = Convert.ToInt32(body);
		con.sendMsg<Proto10102303>(vo);
	}

	public void sEnterGameCor()
	{
		con.sendMsg<BaseCmd>(new BaseCmd(10102304));
	}

	public void sRewardCor()
	{
		con.sendMsg<BaseCmd>(new BaseCmd(10102305));
	}

	public void sCorRank()
	{
		con.sendMsg<BaseCmd>(new BaseCmd(10102306));
	}
}
