/*
 * Client-side stub for the C2UOffline operations. Each *_async method passes an operation index
 * from 0 to 3 to the inherited __async. The constructor registers a private response decoder and
 * an exception forwarder at the same index. A decoder parses the buffer by type name, hands the
 * result to rpc.ObjectMgr.response and then to the public delegate the caller assigned, or traces
 * if none is set.
 */
namespace idlrpc
{
using rpc;


public class RPCC2UOffline:rpc.RpcObject
{
	public RPCC2UOffline()
	{
		identity = __identity;
		// The pair (1, 23) is the reverse of the (23, 1) used by RPCU2COffline and RPCUCHuman.
		netNumber = rpc.NetInfo.NET_NUMBER_toStruct(1, 23);
		// Each slot number must equal the index the matching *_async method passes to __async. For
		// example, saveSetting_async passes 0, and slot 0 holds __saveSetting_response. Changing
		// one side alone routes replies to the wrong decoder.
		insert(0, new rpc.OperInfo(new rpc.ResponseHandler(__saveSetting_response), null, new rpc.ExceptionHandler(__saveSetting_exception)));
		insert(1, new rpc.OperInfo(new rpc.ResponseHandler(__offlineIncome_response), null, new rpc.ExceptionHandler(__offlineIncome_exception)));
		insert(2, new rpc.OperInfo(new rpc.ResponseHandler(__recoveryExp_response), null, new rpc.ExceptionHandler(__recoveryExp_exception)));
		insert(3, new rpc.OperInfo(new rpc.ResponseHandler(__getSetting_response), null, new rpc.ExceptionHandler(__getSetting_exception)));
	}
	public const string __identity = "C2UOffline";
	/// <summary>
	/// Only saveSetting carries a request payload; the other three pass null. time_out defaults to
	/// 10 and is passed on unchanged.
	/// </summary>
	public void saveSetting_async(msg.OfflineSetting msg, int time_out=10)
	{
		__async(0, msg, this, time_out);
	}
	public void offlineIncome_async(int time_out=10)
	{
		__async(1, null, this, time_out);
	}
	public void recoveryExp_async(int time_out=10)
	{
		__async(2, null, this, time_out);
	}
	public void getSetting_async(int time_out=10)
	{
		__async(3, null, this, time_out);
	}
	public delegate void saveSetting_responseHandler(msg.RetCode msg);
	/// <summary>
	/// These are public delegate fields, so = replaces an earlier handler and += chains another.
	/// </summary>
	public saveSetting_responseHandler saveSetting_response;
	public delegate void offlineIncome_responseHandler(msg.offlineIncome msg);
	public offlineIncome_responseHandler offlineIncome_response;
	public delegate void recoveryExp_responseHandler(msg.RetCode msg);
	public recoveryExp_responseHandler recoveryExp_response;
	public delegate void getSetting_responseHandler(msg.OfflineSetting msg);
	public getSetting_responseHandler getSetting_response;
	private void __saveSetting_response(rpc.ByteArray buf)
	{
		// The type name string must name the type of the cast. saveSetting and recoveryExp both
		// reply with RetCode, so the registered slot, not the payload type, tells them apart.
		msg.RetCode res1 = (msg.RetCode)rpc.Protocol.parseFromArray("RetCode", buf);
		// This call runs before the delegate check, so ObjectMgr.response gets every decoded reply
		// even when no delegate is assigned.
		rpc.ObjectMgr.response(res1);
		if (saveSetting_response != null)
			saveSetting_response(res1);
		else
		rpc.ObjectMgr.trace("function saveSetting must override!");
	}
	private void __offlineIncome_response(rpc.ByteArray buf)
	{
		msg.offlineIncome res1 = (msg.offlineIncome)rpc.Protocol.parseFromArray("offlineIncome", buf);
		rpc.ObjectMgr.response(res1);
		if (offlineIncome_response != null)
			offlineIncome_response(res1);
		else
		rpc.ObjectMgr.trace("function offlineIncome must override!");
	}
	private void __recoveryExp_response(rpc.ByteArray buf)
	{
		msg.RetCode res1 = (msg.RetCode)rpc.Protocol.parseFromArray("RetCode", buf);
		rpc.ObjectMgr.response(res1);
		if (recoveryExp_response != null)
			recoveryExp_response(res1);
		else
		rpc.ObjectMgr.trace("function recoveryExp must override!");
	}
	private void __getSetting_response(rpc.ByteArray buf)
	{
		msg.OfflineSetting res1 = (msg.OfflineSetting)rpc.Protocol.parseFromArray("OfflineSetting", buf);
		rpc.ObjectMgr.response(res1);
		if (getSetting_response != null)
			getSetting_response(res1);
		else
		rpc.ObjectMgr.trace("function getSetting must override!");
	}
	public delegate void saveSetting_exceptionHandler(int error);
	public saveSetting_exceptionHandler saveSetting_exception;
	public delegate void offlineIncome_exceptionHandler(int error);
	public offlineIncome_exceptionHandler offlineIncome_exception;
	public delegate void recoveryExp_exceptionHandler(int error);
	public recoveryExp_exceptionHandler recoveryExp_exception;
	public delegate void getSetting_exceptionHandler(int error);
	public getSetting_exceptionHandler getSetting_exception;
	/// <summary>
	/// The error code is forwarded as received. The trace text matches the response path's, so the
	/// log alone does not show which path ran.
	/// </summary>
	private void __saveSetting_exception(int err)
	{
		if (saveSetting_exception != null)
			saveSetting_exception(err);
		else
		rpc.ObjectMgr.trace("function saveSetting must override!");
	}
	private void __offlineIncome_exception(int err)
	{
		if (offlineIncome_exception != null)
			offlineIncome_exception(err);
		else
		rpc.ObjectMgr.trace("function offlineIncome must override!");
	}
	private void __recoveryExp_exception(int err)
	{
		if (recoveryExp_exception != null)
			recoveryExp_exception(err);
		else
		rpc.ObjectMgr.trace("function recoveryExp must override!");
	}
	private void __getSetting_exception(int err)
	{
		if (getSetting_exception != null)
			getSetting_exception(err);
		else
		rpc.ObjectMgr.trace("function getSetting must override!");
	}
}
}
