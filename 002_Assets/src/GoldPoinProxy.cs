/*
 * Wraps the C2UGoldPoint RPC object: the s methods send requests, and the r handlers, attached in
 * the constructor, turn replies into facade notifications that the gold-point mediators handle.
 * History replies are stored in GoldPointManager before rGetGoldHistory is sent.
 */
using PureMVC.Interfaces;
using PureMVC.Patterns;
using idlrpc;
using AssemblyCSharp;
using msg;

public class GoldPoinProxy : Proxy
{
	public static string NAME = "GoldPoinProxy";
	
	private RPCC2UGoldPoint RPCC2UGold;
	
	public GoldPoinProxy():base(NAME)
	{
		RPCC2UGold = rpc.ObjectMgr.getRegisterBy("C2UGoldPoint") as RPCC2UGoldPoint;	
		
		RPCC2UGold.getEquip_response = rOneItemEquip;
		RPCC2UGold.getEquipList_response = rHistoryList;
		RPCC2UGold.goldPoint_response = rWinningInfo;
		
	}
	public void sGetGoldWinning(object body)
	{
		// The body must be an OccuGradePart; otherwise cb is null and reading its fields throws.
		OccuGradePart cb = body as OccuGradePart;
		GoldPointStrcut gpSend = new GoldPointStrcut();
		gpSend.mOcc = cb.m_occu;
		gpSend.part = cb.m_part;
		gpSend.grade = cb.m_grade;
		RPCC2UGold.goldPoint_async(gpSend,10);
	}
	
	public void sGetGoldHistory() //发送请求获取历史点金记录
	{
		RPCC2UGold.getEquipList_async(10);
	}
	
	public void sGetEquip(object body)
	{
		msg.MyString ms = new msg.MyString();
		ms.val = body.ToString();
		RPCC2UGold.getEquip_async(ms,10);
	}
	
	public void sRunningEnd(){
		RPCC2UGold.reqBroadcast_async(10);
	}
	
	private void rWinningInfo(GoldPointResult msg)
	{
		// Results with a non-zero code are dropped, so no notification follows.
		if(msg.code==0)
		{
			AppFacade.getInstance().SendNotification("rGetGoldWinning",msg);
		}
	}
	
	private void rHistoryList(GoldPointEquipList msg)
	{
		GoldPointManager.GetInstance().UpdataHistory(msg);
		AppFacade.getInstance().SendNotification("rGetGoldHistory");
	}
	
	private void rOneItemEquip(msg.GoldPointSingleItem msg)
	{
		AppFacade.getInstance().SendNotification("rGetEquip",msg);
	}
}
