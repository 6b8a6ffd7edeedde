/*
 * Client-side proxy for the C2UInvest service, with six request/reply operations built on the same
 * pattern as RPCC2UEquip. Each *_async call sends its message under a slot index, and the reply or
 * error is routed through the handler pair registered at that index. Replies are parsed into
 * InvestGoldInfo, MonthCardInfo or RetCode, passed to rpc.ObjectMgr.response, and then handed to
 * the caller's delegate field, or traced if that field is null. Every slot from 0 to 5 has both a
 * response and an exception handler.
 */
namespace idlrpc {

public class RPCC2UInvest : rpc.RpcObject
{
	public const string __identity = "C2UInvest";

	public RPCC2UInvest()
	{
		identity = __identity;
		// Same (1, 23) pair as the other C2U proxies; RPCU2CInvest uses the reversed (23, 1).
		netNumber = rpc.NetInfo.NET_NUMBER_toStruct(1, 23);
		// The slot order here (getInvestGold at 0 through getMonthCardRebate at 5) differs from
		// the delegate declaration order below. Only the numbers passed in the *_async calls must
		// match these indices; declaration order does not matter.
		insert(0, new rpc.OperInfo(new rpc.ResponseHandler(__getInvestGold_response), null, new rpc.ExceptionHandler(__getInvestGold_exception)));
		insert(1, new rpc.OperInfo(new rpc.ResponseHandler(__getMonthCard_response), null, new rpc.ExceptionHandler(__getMonthCard_exception)));
		insert(2, new rpc.OperInfo(new rpc.ResponseHandler(__investGold_response), null, new rpc.ExceptionHandler(__investGold_exception)));
		insert(3, new rpc.OperInfo(new rpc.ResponseHandler(__getGoldRebate_response), null, new rpc.ExceptionHandler(__getGoldRebate_exception)));
		insert(4, new rpc.OperInfo(new rpc.ResponseHandler(__investMonthCard_response), null, new rpc.ExceptionHandler(__investMonthCard_exception)));
		insert(5, new rpc.OperInfo(new rpc.ResponseHandler(__getMonthCardRebate_response), null, new rpc.ExceptionHandler(__getMonthCardRebate_exception)));
	}

	public delegate void getGoldRebate_exceptionHandler(int error);
	public delegate void getGoldRebate_responseHandler(msg.RetCode msg);
	public delegate void getInvestGold_exceptionHandler(int error);
	/// <summary>
	/// Only getInvestGold and getMonthCard return data messages; the other four return RetCode.
	/// </summary>
	public delegate void getInvestGold_responseHandler(msg.InvestGoldInfo msg);
	public delegate void getMonthCardRebate_exceptionHandler(int error);
	public delegate void getMonthCardRebate_responseHandler(msg.RetCode msg);
	public delegate void getMonthCard_exceptionHandler(int error);
	public delegate void getMonthCard_responseHandler(msg.MonthCardInfo msg);
	public delegate void investGold_exceptionHandler(int error);
	public delegate void investGold_responseHandler(msg.RetCode msg);
	public delegate void investMonthCard_exceptionHandler(int error);
	public delegate void investMonthCard_responseHandler(msg.RetCode msg);

	/// <summary>
	/// A null response field does not stop the reply from reaching rpc.ObjectMgr.response; only the
	/// user callback is skipped, and a trace is written instead.
	/// </summary>
	public getInvestGold_responseHandler getInvestGold_response;
	public getMonthCard_responseHandler getMonthCard_response;
	public investGold_responseHandler investGold_response;
	public getGoldRebate_responseHandler getGoldRebate_response;
	public investMonthCard_responseHandler investMonthCard_response;
	public getMonthCardRebate_responseHandler getMonthCardRebate_response;

	public getInvestGold_exceptionHandler getInvestGold_exception;
	public getMonthCard_exceptionHandler getMonthCard_exception;
	public investGold_exceptionHandler investGold_exception;
	public getGoldRebate_exceptionHandler getGoldRebate_exception;
	public investMonthCard_exceptionHandler investMonthCard_exception;
	public getMonthCardRebate_exceptionHandler getMonthCardRebate_exception;

	/// <summary>
	/// getInvestGold_async, getMonthCard_async and investMonthCard_async all send null as the
	/// message, so only the operation index tells them apart.
	/// </summary>
	public void getInvestGold_async(int time_out=10)
	{
		__async(0, null, this, time_out);
	}

	public void getMonthCard_async(int time_out=10)
	{
		__async(1, null, this, time_out);
	}

	/// <summary>
	/// investGold, getGoldRebate and getMonthCardRebate all take a msg.Int; the index passed (2, 3
	/// or 5) is what distinguishes them.
	/// </summary>
	public void investGold_async(msg.Int msg, int time_out=10)
	{
		__async(2, msg, this, time_out);
	}

	public void getGoldRebate_async(msg.Int msg, int time_out=10)
	{
		__async(3, msg, this, time_out);
	}

	public void investMonthCard_async(int time_out=10)
	{
		__async(4, null, this, time_out);
	}

	public void getMonthCardRebate_async(msg.Int msg, int time_out=10)
	{
		__async(5, msg, this, time_out);
	}

	void __getInvestGold_response(rpc.ByteArray buf)
	{
		// InvestGoldInfo also arrives as the payload of the updateInvestGold push in RPCU2CInvest,
		// so the same type comes both as this reply and as a push.
		msg.InvestGoldInfo data = (msg.InvestGoldInfo)rpc.Protocol.parseFromArray("InvestGoldInfo", buf);
		rpc.ObjectMgr.response(data);
		if (getInvestGold_response != null) getInvestGold_response(data);
		else rpc.ObjectMgr.trace("function getInvestGold must override!");
	}

	/// <summary>
	/// An error never reaches rpc.ObjectMgr.response; only the reply path calls it.
	/// </summary>
	void __getInvestGold_exception(int err)
	{
		if (getInvestGold_exception != null) getInvestGold_exception(err);
		else rpc.ObjectMgr.trace("function getInvestGold must override!");
	}

	void __getMonthCard_response(rpc.ByteArray buf)
	{
		// MonthCardInfo is likewise the payload of the updateMonthCard push in RPCU2CInvest.
		msg.MonthCardInfo data = (msg.MonthCardInfo)rpc.Protocol.parseFromArray("MonthCardInfo", buf);
		rpc.ObjectMgr.response(data);
		if (getMonthCard_response != null) getMonthCard_response(data);
		else rpc.ObjectMgr.trace("function getMonthCard must override!");
	}

	void __getMonthCard_exception(int err)
	{
		if (getMonthCard_exception != null) getMonthCard_exception(err);
		else rpc.ObjectMgr.trace("function getMonthCard must override!");
	}

	void __investGold_response(rpc.ByteArray buf)
	{
		msg.RetCode data = (msg.RetCode)rpc.Protocol.parseFromArray("RetCode", buf);
		rpc.ObjectMgr.response(data);
		if (investGold_response != null) investGold_response(data);
		else rpc.ObjectMgr.trace("function investGold must override!");
	}

	void __investGold_exception(int err)
	{
		if (investGold_exception != null) investGold_exception(err);
		else rpc.ObjectMgr.trace("function investGold must override!");
	}

	void __getGoldRebate_response(rpc.ByteArray buf)
	{
		msg.RetCode data = (msg.RetCode)rpc.Protocol.parseFromArray("RetCode", buf);
		rpc.ObjectMgr.response(data);
		if (getGoldRebate_response != null) getGoldRebate_response(data);
		else rpc.ObjectMgr.trace("function getGoldRebate must override!");
	}

	void __getGoldRebate_exception(int err)
	{
		if (getGoldRebate_exception != null) getGoldRebate_exception(err);
		else rpc.ObjectMgr.trace("function getGoldRebate must override!");
	}

	void __investMonthCard_response(rpc.ByteArray buf)
	{
		msg.RetCode data = (msg.RetCode)rpc.Protocol.parseFromArray("RetCode", buf);
		rpc.ObjectMgr.response(data);
		if (investMonthCard_response != null) investMonthCard_response(data);
		else rpc.ObjectMgr.trace("function investMonthCard must override!");
	}

	void __investMonthCard_exception(int err)
	{
		if (investMonthCard_exception != null) investMonthCard_exception(err);
		else rpc.ObjectMgr.trace("function investMonthCard must override!");
	}

	void __getMonthCardRebate_response(rpc.ByteArray buf)
	{
		msg.RetCode data = (msg.RetCode)rpc.Protocol.parseFromArray("RetCode", buf);
		rpc.ObjectMgr.response(data);
		if (getMonthCardRebate_response != null) getMonthCardRebate_response(data);
		else rpc.ObjectMgr.trace("function getMonthCardRebate must override!");
	}

	void __getMonthCardRebate_exception(int err)
	{
		if (getMonthCardRebate_exception != null) getMonthCardRebate_exception(err);
		else rpc.ObjectMgr.trace("function getMonthCardRebate must override!");
	}
}
} // namespace idlrpc
