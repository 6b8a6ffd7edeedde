/*
 * Sends ShuShan requests over the default connection and handles the two server messages it
 * subscribes to in its constructor. A boss-info push is stored in ShuShanUtil, announced as
 * rGetShushanBossInfo and, when the info panel exists, applied to it directly; the vendetta record
 * reply is republished as rGetVendettaRecordInfo.
 */
using System.Collections;
using Proto;
using PureMVC.Patterns;
using PureMVC.Interfaces;
using AssemblyCSharp;

namespace AssemblyCSharp
{
	public class ShuShanProxy : Proxy
	{
		public static string NAME = "ShuShanProxy";
		private IConnection con;
		
		public ShuShanProxy() : base (NAME)
		{
			con = ConnectionManager.getConnection("default");
			MsgUtil.addEventListener("50401103", rVendettaRecordInfo);
			MsgUtil.addEventListener("80401101", OnShuShanInfoNoti);
		}
		
		private void OnShuShanInfoNoti(object evt)
		{
			ByteCode bytes = (ByteCode)evt;
			// Messages with a nonzero error code are dropped without any notification.
			if(bytes.getErrorCode() == 0)
			{
				Proto80401101 p = MsgUtil.unSerialize(bytes.getBody(),typeof(Proto80401101)) as Proto80401101;
				ShuShanUtil.SetBossInfo(p.boss_info);
				SendNotification("rGetShushanBossInfo");
				if(ShuShanInfoPanel.instance != null)
				{
					ShuShanInfoPanel.instance.updateBossInfo();
					// Uses the current fight selection as the boss whose killer is shown; an id of
					// zero hides the head.
					ShuShanInfoPanel.instance.updateBossKillerInfoByBossID(FightConfig.selectedId);
				}
			}
		}
		
		public void sEnterShushan(int floor)
		{
			Proto10401101 p = new Proto10401101();
			p.floor = floor;
			
			con.sendMsg<Proto10401101>(p);
		}

		public void sGetBossInfo()
		{
			BaseCmd baseCmd = new BaseCmd(10401102);
			con.sendMsg<BaseCmd>(baseCmd);
		}


		public void sGetVendettaRecordInfo()
		{
			BaseCmd baseCmd = new BaseCmd(10401103);
			con.sendMsg<BaseCmd>(baseCmd);
		}
		private void rVendettaRecordInfo(object evt)
		{
			ByteCode bytes = (ByteCode)evt;
			if(bytes.getErrorCode() == 0)
			{
				Proto50401103 p = MsgUtil.unSerialize(bytes.getBody(),typeof(Proto50401103)) as Proto50401103;
				// Packs both record lists under fixed keys for the receiving view.
				Hashtable hashtable = new Hashtable();
				hashtable["kill_myself_list"] = p.kill_myself_list;
				hashtable["killed_player_list"] = p.killed_player_list;
				SendNotification("rGetVendettaRecordInfo" , hashtable);
			}
		
		}
		
		
	}
}
