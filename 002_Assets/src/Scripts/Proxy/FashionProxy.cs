/*
 * Connects the fashion RPC stubs to PureMVC notifications. The constructor finds the
 * client-to-server and server-to-client stubs and binds the info reply and the push callback. The
 * s-methods send async requests, and the r-methods update FashionManager and notify the mediators.
 * Change and hide requests share changeFashion_response, so each rebinds it just before sending,
 * and the last request sent decides which handler runs. changeD and stateid keep the request data
 * for that handler.
 */
using System;
using AssemblyCSharp;
using PureMVC.Interfaces;
using PureMVC.Patterns;
using UnityEngine;
using msg;


public class FashionProxy : Proxy
{
	public static string NAME = "FashionProxy";

	private idlrpc.RPCC2UFashion RPCC2UFashion;
	private idlrpc.RPCU2CFashion RPCU2CFashion;
	private ChangeData changeD;
	//0显示，1隐藏
	private int stateid = 0;
	public FashionProxy() : base(NAME) {
		RPCC2UFashion = rpc.ObjectMgr.getRegisterBy("C2UFashion") as idlrpc.RPCC2UFashion;
		RPCC2UFashion.reqFashionInfo_response = rGetFashionData;
		RPCU2CFashion = rpc.ObjectMgr.getRegisterBy("U2CFashion") as idlrpc.RPCU2CFashion;
		RPCU2CFashion.upFashionInfo = UpdataGetFashionData;
	}
	/// <summary>
	/// 开始请求角色的时装数据
	/// </summary>
	public void sGetFashionData() {
		RPCC2UFashion.reqFashionInfo_async(10);
	}
	/// <summary>
	/// 请求的时装分解
	/// </summary>
	/// <param name="body">Body.</param>
	public void sGetFashionResolve(System.Object body) {
		RPCC2UFashion.resolveFashion_async(body as ResolveFashion, 10);
	}
	/// <summary>
	/// 切换时装状态，1为激活，0为未激活
	/// </summary>
	/// <param name="change">Change.</param>
	public void sChangeFashion(ChangeData change) {
		// Kept so rChargeFahion can forward the same ChangeData to the mediators once the server
		// accepts it.
		changeD = change;
		ChangeFashion data = new ChangeFashion();
		data.id = change.m_id;
		// m_state 0 is sent as true; states 1 and 2 are both sent as false.
		data.state = change.m_state == 0;
		RPCC2UFashion.changeFashion_response = rChargeFahion;
		RPCC2UFashion.changeFashion_async(data, 10);
	}
	/// <summary>
	/// 隐藏时装
	/// </summary>
	public void sHideFashion(System.Object change){
		// The body must be a boxed int. The value 1 is sent as state true, and on success
		// UpdataHideShow(1) sets isHideFashion.
		stateid = (int)change;
		ChangeFashion data = new ChangeFashion();
		data.state = stateid == 1;
		RPCC2UFashion.changeFashion_response = rHideFahion;
		RPCC2UFashion.changeFashion_async(data, 10);
	}
	/// <summary>
	/// 接受时装返回的通知
	/// </summary>
	/// <param name="msg">Message.</param>
	public void rGetFashionData(FashionInfo msg){
		// Marks that a full info reply has arrived; FashionManager.ClearData resets this flag.
		FashionManager.GetInstance().isSendProxy = true;

		FashionManager.GetInstance().UpdataFashion(msg);
		AppFacade.getInstance().SendNotification("sFashionInfo");
	}
	/// <summary>
	/// 接受切换时装的返回信息
	/// </summary>
	public void rChargeFahion(RetCode msg){
		// Nonzero codes are dropped, so the views get no notification when a change is refused.
		if(msg.code == 0){
			AppFacade.getInstance().SendNotification("rPutOffFahion",changeD);
		}
	}
	/// <summary>
	/// 接受时装隐藏的返回信息
	/// </summary>
	public void rHideFahion(RetCode msg){
		if (msg.code == 0) {
			FashionManager.GetInstance().UpdataHideShow(stateid);
			AppFacade.getInstance().SendNotification("rShowHideFashion");
		}
	}
	/// <summary>
	/// 推送过来的值
	/// </summary>
	/// <param name="cont">Cont.</param>
	/// <param name="msg">Message.</param>
	public void UpdataGetFashionData(rpc.Context cont,FashionInfo msg){
		// Pushes take the same update and notification path as the reply, but they leave
		// isSendProxy unchanged.
		FashionManager.GetInstance().UpdataFashion(msg);
		AppFacade.getInstance().SendNotification("sFashionInfo");
	}
}
