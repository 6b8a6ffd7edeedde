/*
 * Sends faction war requests on the "default" connection and turns the server's replies into
 * notifications. The constructor subscribes to replies 50102601 to 50102603, which share their
 * last digits with the join, rank and exit requests. A rank reply is unpacked and sent as
 * "setFactionWarRankingData", and FactionWarMediator forwards it to the open ranking window.
 */
namespace AssemblyCSharp
{
	using PureMVC.Patterns;
	using Proto;

	/// <summary>
	/// 阵营战: 加入, 排行, 退出, 副本排行, 首次进入时的信息 (协议 family 0102 06xx)
	/// </summary>
	public class FactionWarProxy : Proxy
	{
		public new static string NAME = "FactionWarProxy";
		private IConnection con;

		public FactionWarProxy() : base(NAME)
		{
			con = ConnectionManager.getConnection("default");
			MsgUtil.addEventListener("50102602", rGetFactionWarRank);
			MsgUtil.addEventListener("50102601", rJoinFactionWar);
			MsgUtil.addEventListener("50102603", rExitFactionWar);
		}

		//加入了: 关掉活动窗口 (服务器把人送进战场, 如世界BOSS)
		private void rJoinFactionWar(object bc)
		{
			// Any nonzero error code drops the reply, so a failed join leaves the menus as they
			// are.
			if ((bc as ByteCode).getErrorCode() != 0) return;
			AppFacade.getInstance().SendNotification("menuOpen", new ModuleParam("activity", -1, 2));
		}

		//退出了: 收起战场的排行面板
		private void rExitFactionWar(object bc)
		{
			if ((bc as ByteCode).getErrorCode() != 0) return;
			AppFacade.getInstance().SendNotification("fubenFactionWarEnter", new FubenTypeVo());
		}

		private void rGetFactionWarRank(object bc)
		{
			if ((bc as ByteCode).getErrorCode() != 0) return;
			// Only rank_list is used; FubenRankVo.fromRank turns it into the body that
			// FactionWarMediator casts to List<object>.
			Proto50102602 data = MsgUtil.unSerialize((bc as ByteCode).getBody(), typeof(Proto50102602)) as Proto50102602;
			AppFacade.getInstance().SendNotification("setFactionWarRankingData", FubenRankVo.fromRank(data.rank_list));
		}

		public void sJoinFactionWar()
		{
			con.sendMsg<BaseCmd>(new BaseCmd(10102601));
		}

		public void sGetFactionWarRank(int page)
		{
			Proto10102602 vo = new Proto10102602();
			// FactionWarWindow asks for page 1 when it opens.
			vo.page_index = page;
			con.sendMsg<Proto10102602>(vo);
		}

		public void sExitFactionWar()
		{
			con.sendMsg<BaseCmd>(new BaseCmd(10102603));
		}

		public void sGetInstanceRankingData()
		{
			con.sendMsg<BaseCmd>(new BaseCmd(10102604));
		}

		public void sRequestInfoFirstTime()
		{
			con.sendMsg<BaseCmd>(new BaseCmd(10102605));
		}
	}
}
