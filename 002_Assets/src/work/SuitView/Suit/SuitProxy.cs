/*
 * Wraps the equipment RPC endpoints used for suits. The constructor hooks the response and
 * server-push callbacks, and the two methods send the get and forge requests. Suit info from
 * either the get response or a server update replaces SuitManager._TaozhuangInfo. A forge that
 * returns code 0 plays the effect and refreshes the window. Gold-strengthen updates patch
 * IntensifyData.ServerGoldStrongData and then recheck red points.
 */
using UnityEngine;
using msg;
using PureMVC.Interfaces;
using PureMVC.Patterns;
using idlrpc;
using rpc;
using AssemblyCSharp;

public class SuitProxy:Proxy
{
	public static new string NAME="SuitProxy";
	private IConnection con;
	private RPCC2UEquip RPCC2UEquip;
	private RPCU2CEquip RPCU2CEquip;
	public SuitProxy() : base(NAME){
		con = ConnectionManager.getConnection ("default");
		RPCC2UEquip=rpc.ObjectMgr.getRegisterBy("C2UEquip") as RPCC2UEquip;
		RPCC2UEquip.getTaozhuang_response = getTaozhuangresponse;
		RPCC2UEquip.taozhuangDuanzhao_response=taozhuangDuanzhaoresponse;
		RPCU2CEquip=rpc.ObjectMgr.getRegisterBy("U2CEquip") as RPCU2CEquip;
		RPCU2CEquip.updateTaozhuang=updateTaozhuang;
		RPCU2CEquip.updateGoldStrong=updateGoldStrong;
	}
	public void SendgetTaozhuang()
	{
		RPCC2UEquip.getTaozhuang_async(10);
	}
	public void getTaozhuangresponse(TaozhuangInfo Data)
	{
		SuitManager.GetInstance ()._TaozhuangInfo = Data;
	}
	public void StaozhuangDuanzhao(int part)
	{
		Int oidd = new Int ();
		oidd.val = part;
		RPCC2UEquip.taozhuangDuanzhao_async (oidd, 10);
	}
	public void taozhuangDuanzhaoresponse(RetCode Data)
	{
		// Any code other than 0 does nothing, so the window is not refreshed.
		if(Data.code==0)
		{
			AppFacade.getInstance().SendNotification("playeffe");
			AppFacade.getInstance().SendNotification("ShowChoiceMes");
		}
	}
	public void updateTaozhuang(Context cont,TaozhuangInfo Data)
	{
		SuitManager.GetInstance ()._TaozhuangInfo = Data;
	}
	public void updateGoldStrong(Context cont,GoldStrongList msg)
	{
		if (msg == null)
			return;
		
		// Replaces each stored entry whose number matches an incoming entry. Incoming entries with
		// no match are ignored, so the stored list never grows.
		for (int i = 0; i < msg.list.Count; i++) {
			for (int j = 0; j < IntensifyData.ServerGoldStrongData.Count; j++) {
				if (msg.list [i].number == IntensifyData.ServerGoldStrongData [j].number) {
					IntensifyData.ServerGoldStrongData [j] = msg.list [i];

				}
			}
		}
		RedPointDataManager.GetInstance().CheckEquipStrengRedPoin ();
	}
}
