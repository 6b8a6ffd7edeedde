/*
 * Client-side proxy for the C2URechargeEx service, exposing five request/reply operations in the
 * same shape as the other C2U proxies. Each *_async call sends its message under a fixed index,
 * and the reply or error comes back through the handler pair registered at that index. A reply is
 * parsed by type name into AccumulationInfo, Int, EveryDayFirstChargeInfo or RetCode. It goes to
 * rpc.ObjectMgr.response first, then to the caller's delegate, or to a trace line if the delegate
 * is null.
 */
namespace idlrpc {

public class RPCC2URechargeEx : rpc.RpcObject
{
	public const string __identity = "C2URechargeEx";

	public RPCC2URechargeEx()
	{
		identity = __identity;
		// Same (1, 23) pair as the other C2U proxies.
		netNumber = rpc.NetInfo.NET_NUMBER_toStruct(1, 23);
		// Indices 0 to 4 pair each *_async method with its handlers. No slot is empty here, so
		// every call has both a reply and an error path.
		insert(0, new rpc.OperInfo(new rpc.ResponseHandler(__getAccumulationInfo_response), null, new rpc.ExceptionHandler(__getAccumulationInfo_exception)));
		insert(1, new rpc.OperInfo(new rpc.ResponseHandler(__getAccumulationAward_response), null, new rpc.ExceptionHandler(__getAccumulationAward_exception)));
		insert(2, new rpc.OperInfo(new rpc.ResponseHandler(__getAccumulationTime_response), null, new rpc.ExceptionHandler(__getAccumulationTime_exception)));
		insert(3, new rpc.OperInfo(new rpc.ResponseHandler(__getEveryDayFirstRechargeInfo_response), null, new rpc.ExceptionHandler(__getEveryDayFirstRechargeInfo_exception)));
		insert(4, new rpc.OperInfo(new rpc.ResponseHandler(__getEveryDayFirstRechargeAward_response), null, new rpc.ExceptionHandler(__getEveryDayFirstRechargeAward_exception)));
	}

	public delegate void getAccumulationAward_exceptionHandler(int error);
	public delegate void getAccumulationAward_responseHandler(msg.RetCode msg);
	public delegate void getAccumulationInfo_exceptionHandler(int error);
	public delegate void getAccumulationInfo_responseHandler(msg.AccumulationInfo msg);
	public delegate void getAccumulationTime_exceptionHandler(int error);
	/// <summary>
	/// The reply for getAccumulationTime is a bare msg.Int, passed on with no conversion in this
	/// class.
	/// </summary>
	public delegate void getAccumulationTime_responseHandler(msg.Int msg);
	public delegate void getEveryDayFirstRechargeAward_exceptionHandler(int error);
	public delegate void getEveryDayFirstRechargeAward_responseHandler(msg.RetCode msg);
	public delegate void getEveryDayFirstRechargeInfo_exceptionHandler(int error);
	/// <summary>
	/// The delegate name says Recharge while the message type is EveryDayFirstChargeInfo. The parse
	/// string in the response handler follows the type name, not the operation name.
	/// </summary>
	public delegate void getEveryDayFirstRechargeInfo_responseHandler(msg.EveryDayFirstChargeInfo msg);

	public getAccumulationInfo_responseHandler getAccumulationInfo_response;
	public getAccumulationAward_responseHandler getAccumulationAward_response;
	public getAccumulationTime_responseHandler getAccumulationTime_response;
	public getEveryDayFirstRechargeInfo_responseHandler getEveryDayFirstRechargeInfo_response;
	public getEveryDayFirstRechargeAward_responseHandler getEveryDayFirstRechargeAward_response;

	public getAccumulationInfo_exceptionHandler getAccumulationInfo_exception;
	public getAccumulationAward_exceptionHandler getAccumulationAward_exception;
	public getAccumulationTime_exceptionHandler getAccumulationTime_exception;
	public getEveryDayFirstRechargeInfo_exceptionHandler getEveryDayFirstRechargeInfo_exception;
	public getEveryDayFirstRechargeAward_exceptionHandler getEveryDayFirstRechargeAward_exception;

	/// <summary>
	/// Three of the five calls (getAccumulationInfo, getAccumulationTime and
	/// getEveryDayFirstRechargeInfo) send a null message.
	/// </summary>
	public void getAccumulationInfo_async(int time_out=10)
	{
		__async(0, null, this, time_out);
	}

	/// <summary>
	/// The only request here with its own message type, msg.AccumulationAward; the reply is parsed
	/// as RetCode.
	/// </summary>
	public void getAccumulationAward_async(msg.AccumulationAward msg, int time_out=10)
	{
		__async(1, msg, this, time_out);
	}

	public void getAccumulationTime_async(int time_out=10)
	{
		__async(2, null, this, time_out);
	}

	public void getEveryDayFirstRechargeInfo_async(int time_out=10)
	{
		__async(3, null, this, time_out);
	}

	/// <summary>
	/// Takes a msg.Int and delivers the RetCode reply through
	/// getEveryDayFirstRechargeAward_response.
	/// </summary>
	public void getEveryDayFirstRechargeAward_async(msg.Int msg, int time_out=10)
	{
		__async(4, msg, this, time_out);
	}

	void __getAccumulationInfo_response(rpc.ByteArray buf)
	{
		msg.AccumulationInfo data = (msg.AccumulationInfo)rpc.Protocol.parseFromArray("AccumulationInfo", buf);
		rpc.ObjectMgr.response(data);
		if (getAccumulationInfo_response != null) getAccumulationInfo_response(data);
		else rpc.ObjectMgr.trace("function getAccumulationInfo must override!");
	}

	void __getAccumulationInfo_exception(int err)
	{
		if (getAccumulationInfo_exception != null) getAccumulationInfo_exception(err);
		else rpc.ObjectMgr.trace("function getAccumulationInfo must override!");
	}

	void __getAccumulationAward_response(rpc.ByteArray buf)
	{
		msg.RetCode data = (msg.RetCode)rpc.Protocol.parseFromArray("RetCode", buf);
		rpc.ObjectMgr.response(data);
		if (getAccumulationAward_response != null) getAccumulationAward_response(data);
		else rpc.ObjectMgr.trace("function getAccumulationAward must override!");
	}

	void __getAccumulationAward_exception(int err)
	{
		if (getAccumulationAward_exception != null) getAccumulationAward_exception(err);
		else rpc.ObjectMgr.trace("function getAccumulationAward must override!");
	}

	void __getAccumulationTime_response(rpc.ByteArray buf)
	{
		// Parsed with the type string "Int"; that string and the cast to msg.Int must agree, or
		// the cast throws.
		msg.Int data = (msg.Int)rpc.Protocol.parseFromArray("Int", buf);
		rpc.ObjectMgr.response(data);
		if (getAccumulationTime_response != null) getAccumulationTime_response(data);
		else rpc.ObjectMgr.trace("function getAccumulationTime must override!");
	}

	void __getAccumulationTime_exception(int err)
	{
		if (getAccumulationTime_exception != null) getAccumulationTime_exception(err);
		else rpc.ObjectMgr.trace("function getAccumulationTime must override!");
	}

	void __getEveryDayFirstRechargeInfo_response(rpc.ByteArray buf)
	{
		// The string passed here must match the EveryDayFirstChargeInfo type exactly, not the
		// Recharge spelling used in the operation name.
		msg.EveryDayFirstChargeInfo data = (msg.EveryDayFirstChargeInfo)rpc.Protocol.parseFromArray("EveryDayFirstChargeInfo", buf);
		rpc.ObjectMgr.response(data);
		if (getEveryDayFirstRechargeInfo_response != null) getEveryDayFirstRechargeInfo_response(data);
		else rpc.ObjectMgr.trace("function getEveryDayFirstRechargeInfo must override!");
	}

	void __getEveryDayFirstRechargeInfo_exception(int err)
	{
		if (getEveryDayFirstRechargeInfo_exception != null) getEveryDayFirstRechargeInfo_exception(err);
		else rpc.ObjectMgr.trace("function getEveryDayFirstRechargeInfo must override!");
	}

	void __getEveryDayFirstRechargeAward_response(rpc.ByteArray buf)
	{
		msg.RetCode data = (msg.RetCode)rpc.Protocol.parseFromArray("RetCode", buf);
		rpc.ObjectMgr.response(data);
		if (getEveryDayFirstRechargeAward_response != null) getEveryDayFirstRechargeAward_response(data);
		else rpc.ObjectMgr.trace("function getEveryDayFirstRechargeAward must override!");
	}

	void __getEveryDayFirstRechargeAward_exception(int err)
	{
		if (getEveryDayFirstRechargeAward_exception != null) getEveryDayFirstRechargeAward_exception(err);
		else rpc.ObjectMgr.trace("function getEveryDayFirstRechargeAward must override!");
	}
}
} // namespace idlrpc
