/*
 * Sends the siege requests on the default connection and turns two replies into notifications. The
 * activity info reply becomes rGetFactionSiegeActiveInfo and the apply list reply becomes
 * rGetFactionSiegeApply, each carrying its deserialized proto as body. The other requests get no
 * listener here.
 */
using PureMVC.Patterns;
using Proto;

namespace AssemblyCSharp
{
	/// <summary>
	/// 帮派攻城: 进入, 活动信息 (50101603), 报名列表 (50101604), 宣战, 膜拜雕像 (协议 101016xx, 同 FactionSiegeStoreProxy)
	/// </summary>
	public class FactionSiegeActionProxy : Proxy
	{
		public new static string NAME = "FactionSiegeActionProxy";
		IConnection con;

		public FactionSiegeActionProxy() : base(NAME)
		{
			con = ConnectionManager.getConnection("default");
			MsgUtil.addEventListener("50101603", rGetFactionSiegeActiveInfo);
			MsgUtil.addEventListener("50101604", rGetFactionSiegeApply);
		}

		public void sEnterFactionSiege()
		{
			con.sendMsg<BaseCmd>(new BaseCmd(10101601));
		}

		public void sProclaimSiege()
		{
			con.sendMsg<BaseCmd>(new BaseCmd(10101602));
		}

		public void sGetFactionSiegeActiveInfo()
		{
			con.sendMsg<BaseCmd>(new BaseCmd(10101603));
		}

		public void sGetFactionSiegeApply(int page)
		{
			Proto10101604 proto = new Proto10101604();
			// The page is sent unchanged; ApplyForFactionSiegeWindow passes its currentPageIndex.
			proto.page_index = page;
			con.sendMsg<Proto10101604>(proto);
		}

		public void sRespectStatue()
		{
			con.sendMsg<BaseCmd>(new BaseCmd(10101605));
		}

		private void rGetFactionSiegeActiveInfo(object evt)
		{
			// A reply with a non-zero error code sends no notification.
			if (((ByteCode)evt).getErrorCode() == 0)
			{
				Proto50101603 proto = MsgUtil.unSerialize(((ByteCode)evt).getBody(), typeof(Proto50101603)) as Proto50101603;
				SendNotification("rGetFactionSiegeActiveInfo", proto);
			}
		}

		private void rGetFactionSiegeApply(object evt)
		{
			if (((ByteCode)evt).getErrorCode() == 0)
			{
				Proto50101604 proto = MsgUtil.unSerialize(((ByteCode)evt).getBody(), typeof(Proto50101604)) as Proto50101604;
				SendNotification("rGetFactionSiegeApply", proto);
			}
		}
	}
}
