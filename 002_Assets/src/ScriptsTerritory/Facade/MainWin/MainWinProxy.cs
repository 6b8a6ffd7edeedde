/*
 * Wraps the human and scene RPC objects. The constructor takes the default connection, looks up
 * the registered CUHuman and C2mScene objects and installs its response handlers. The public
 * methods fire async requests, and replies come back only through those handlers, which fill
 * singletons or send facade notifications.
 */
using UnityEngine;
using PureMVC.Patterns;
using PureMVC.Interfaces;
using Proto;
using msg;

using idlrpc;


namespace AssemblyCSharp
{
	class MainWinProxy : Proxy
	{

		private IConnection con;
		
		
		private RPCCUHuman RPCCUHuman;
		private RPCC2mScene RPCC2mScene;
		
		private bool isFirstEnterGame=true;

		public static new string NAME ="MainWinProxy";

        RankUtil rankObj;
		
		public MainWinProxy ():base(NAME)
		{

			con = ConnectionManager.getConnection("default");

			// Plain assignment replaces any earlier handler, so the most recently constructed
			// proxy receives all these replies.
			RPCCUHuman = rpc.ObjectMgr.getRegisterBy("CUHuman") as RPCCUHuman;
			RPCCUHuman.getGeneralInfo_response = new RPCCUHuman.getGeneralInfo_responseHandler(getGeneralInfo_response);
			RPCCUHuman.getWorldLevel_response = new RPCCUHuman.getWorldLevel_responseHandler(rGetWorldLevel);
			
			RPCC2mScene = rpc.ObjectMgr.getRegisterBy("C2mScene") as RPCC2mScene;
			RPCC2mScene.getHumanInfo_response = new RPCC2mScene.getHumanInfo_responseHandler(rGetHuman);
		}
		
		public void sGetWorldLevel()
		{
			RPCCUHuman.getWorldLevel_async (10);
		}
		
		private void rGetWorldLevel(msg.WorldLevel  msg)
		{
			AppFacade.getInstance().SendNotification("updateWorldLevel", msg);
		}
		
		private void rGetHuman(msg.HumanInfo  msg)
		{
			// A nonzero code is ignored: no fields are copied and nothing is sent.
			if(msg.code == 0)
			{
				HumanInfoVO infoVo = HumanInfoVO.getInstance();
				infoVo.objId = msg.objId;
				infoVo.lvl = msg.lvl;
				infoVo.name = msg.name;
				infoVo.title = msg.title;
				infoVo.faction = msg.faction;
				infoVo.ce = msg.ce;
				infoVo.bag = msg.bag;
				infoVo.occ = msg.occ;
				infoVo.armId = msg.armId;
				infoVo.coatId = msg.coatId;
				infoVo.weaponId = msg.weaponId;
				// A hide value of 0 gives showFashion true; any other value gives false.
				infoVo.showFashion = (msg.hide != 0)?false:true;

				infoVo.isMarryActive=msg.ringInfo;

				//进入玩家信息界面
				if(MenuPopUpList.ShowPlayerInfo_Chat != null){
					MenuPopUpList.ShowPlayerInfo_Chat(infoVo);
					MenuPopUpList.ShowPlayerInfo_Chat = null;
				}
				//更新信息
				else{
					AppFacade.getInstance().SendNotification("rGetHumanInfo",infoVo);
				}
			}
		}
		
		public void sGetHuman(object data)
		{
			msg.ObjId sd =new msg.ObjId();
			// Accepts a number or numeric string, e.g. "10023" becomes 10023.0; non-numeric text
			// throws FormatException.
			sd.objId = double.Parse(data.ToString());
			RPCC2mScene.getHumanInfo_async(sd,10);
		}
		
		public void sGetRankHuman(object data)
		{
		}
		

		
		
		public void getGeneralInfo()
		{
			RPCCUHuman.getGeneralInfo_async (10);
		}



		private void getGeneralInfo_response(msg.GeneralInfo  msg)
		{
			// Each count is cast to int before storing.
			ObtainTreasureManager.getinstance().setObtainTreasureTimes((int)msg.bossTimes);
			ObtainTreasureManager.getinstance().setObtainCrystalTimes((int)msg.bigCrystalTimes);
			ObtainTreasureManager.getinstance().setObtainLingShouTimes((int)msg.lingShouBossTimes);
		}
		
	}
}
