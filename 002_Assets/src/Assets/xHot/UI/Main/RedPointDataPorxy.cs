/*
 * Connects the red point RPCs to RedPointDataManager. SgetRadPoint requests the full snapshot, and
 * its response replaces RedPointInfo and runs all checks. A pushed equip update replaces only the
 * equip part and rechecks strengthening, so it needs a snapshot that has already arrived.
 */
using UnityEngine;
using PureMVC.Patterns;
using msg;
using idlrpc;

public class RedPointDataPorxy : Proxy {
    public static string NAME = "RedPointDataPorxy";
    private AssemblyCSharp.IConnection con;
    private RPCC2URedPoint RPCC2URedPoint;
	private RPCU2CRedPoint RPCU2CRedPoint;
	public RedPointDataPorxy():base( NAME ) {
        RPCC2URedPoint = rpc.ObjectMgr.getRegisterBy("C2URedPoint") as RPCC2URedPoint;
        RPCC2URedPoint.getRadPoint_response = ( getRadPointresponse );
		RPCU2CRedPoint = rpc.ObjectMgr.getRegisterBy("U2CRedPoint") as RPCU2CRedPoint;
		RPCU2CRedPoint.updateRPEquip = ( updateRPEquip );
    }
	public void SgetRadPoint(){
		RPCC2URedPoint.getRadPoint_async(10);
	}
	public void getRadPointresponse(RedPointInfo Data){
		RedPointDataManager.GetInstance().RedPointInfo = Data;
		RedPointDataManager.GetInstance().CheckRedPoinByData();
	}
	public void updateRPEquip(rpc.Context cont, RedPointEquipList Data){
		RedPointDataManager.GetInstance().RedPointInfo.equip = Data;
		RedPointDataManager.GetInstance().CheckEquipStrengRedPoin();
	}
}
