/*
 * Client-side RPC calls for four activity operations. Each *_async method sends a request under a
 * fixed slot number, and the reply comes back through the private handlers the constructor
 * registered for that slot. A reply buffer is parsed into its message type, passed to
 * rpc.ObjectMgr.response, then forwarded to the matching public delegate. An error arrives as an
 * int code and goes to the matching exception delegate. When a delegate is still null, the result
 * is only traced, so callers must assign the delegates for their results to be seen.
 */
using System;
using rpc;
using idlrpc;
using msg;

namespace idlrpc
{
/// <summary>
/// 服务 
/// </summary>
public class RPCC2UActivityLua : rpc.RpcObject {
	/// <summary>
	/// One response and one exception delegate exist for each operation, and each stays null until
	/// the caller assigns it.
	/// </summary>
	public delegate void buyYungou_responseHandler(RetCode msg);
	public buyYungou_responseHandler buyYungou_response;
	public delegate void getActivityYungou_responseHandler(RetCode msg);
	public getActivityYungou_responseHandler getActivityYungou_response;
	public delegate void getActivityYungouLastValue_responseHandler(ActivityYungouLastValue msg);
	public getActivityYungouLastValue_responseHandler getActivityYungouLastValue_response;
	public delegate void getLimitGiftBagTime_responseHandler(msg.Double msg);
	public getLimitGiftBagTime_responseHandler getLimitGiftBagTime_response;
	public delegate void buyYungou_exceptionHandler(int error);
	public buyYungou_exceptionHandler buyYungou_exception;
	public delegate void getActivityYungou_exceptionHandler(int error);
	public getActivityYungou_exceptionHandler getActivityYungou_exception;
	public delegate void getActivityYungouLastValue_exceptionHandler(int error);
	public getActivityYungouLastValue_exceptionHandler getActivityYungouLastValue_exception;
	public delegate void getLimitGiftBagTime_exceptionHandler(int error);
	public getLimitGiftBagTime_exceptionHandler getLimitGiftBagTime_exception;

	public const string __identity = "C2UActivityLua";

	public RPCC2UActivityLua() {
		identity = __identity;
		// 该连接对象可以进行调用的函数
		netNumber = NetInfo.NET_NUMBER_toStruct(1, 23);

		// Slots 0 to 3 here are the keys the *_async methods pass to __async, so a slot and its
		// call must change together or replies reach the wrong parser. The second OperInfo
		// argument is null in every entry.
		insert(0, new OperInfo(new ResponseHandler(__buyYungou_response), 
			null, new ExceptionHandler(__buyYungou_exception)));
		insert(1, new OperInfo(new ResponseHandler(__getActivityYungou_response), 
			null, new ExceptionHandler(__getActivityYungou_exception)));
		insert(2, new OperInfo(new ResponseHandler(__getActivityYungouLastValue_response), 
			null, new ExceptionHandler(__getActivityYungouLastValue_exception)));
		insert(3, new OperInfo(new ResponseHandler(__getLimitGiftBagTime_response), 
			null, new ExceptionHandler(__getLimitGiftBagTime_exception)));

	}
	/// <summary>
	/// 调度的调用
	/// </summary>
	public void buyYungou_async(msg.Int msg, int  time_out = 10)
	{
		// Sends msg under slot 0 with this object as the receiver, and time_out is 10 when
		// omitted.
		__async(0, msg, this, time_out);
	}
	/// <summary>
	/// 调度的调用
	/// </summary>
	public void getActivityYungou_async(int  time_out = 10)
	{
		// This operation has no request body, so null is passed as the message.
		__async(1, null, this, time_out);
	}
	/// <summary>
	/// 调度的调用
	/// </summary>
	public void getActivityYungouLastValue_async(int  time_out = 10)
	{
		__async(2, null, this, time_out);
	}
	/// <summary>
	/// 调度的调用
	/// </summary>
	public void getLimitGiftBagTime_async(int  time_out = 10)
	{
		__async(3, null, this, time_out);
	}
	/// <summary>
	/// 调度的调用
	/// </summary>
	private void __buyYungou_response(ByteArray buf)
	{
		// The type-name string and the cast must name the same message, because if the parsed
		// object is of another type the cast throws InvalidCastException.
		RetCode stru = (RetCode)Protocol.parseFromArray("RetCode", buf);
		// ObjectMgr.response is called before the delegate check, so it runs even when no delegate
		// is assigned.
		rpc.ObjectMgr.response(stru);
		// With no delegate assigned, the parsed reply goes no further than this method after the
		// trace.
		if (buyYungou_response != null)
			buyYungou_response(stru);
		else
			rpc.ObjectMgr.trace("function buyYungou must override!");
	}
	/// <summary>
	/// Receives the int error code for slot 0 and forwards it unchanged, falling back to the same
	/// trace as the response path.
	/// </summary>
	private void __buyYungou_exception(int err)
	{
		// 这里处理函数异常
		if (buyYungou_exception != null)
			buyYungou_exception(err);
		else
			rpc.ObjectMgr.trace("function buyYungou must override!");
	}
	/// <summary>
	/// 调度的调用
	/// </summary>
	private void __getActivityYungou_response(ByteArray buf)
	{
		RetCode stru = (RetCode)Protocol.parseFromArray("RetCode", buf);
		rpc.ObjectMgr.response(stru);
		if (getActivityYungou_response != null)
			getActivityYungou_response(stru);
		else
			rpc.ObjectMgr.trace("function getActivityYungou must override!");
	}
	private void __getActivityYungou_exception(int err)
	{
		// 这里处理函数异常
		if (getActivityYungou_exception != null)
			getActivityYungou_exception(err);
		else
			rpc.ObjectMgr.trace("function getActivityYungou must override!");
	}
	/// <summary>
	/// 调度的调用
	/// </summary>
	private void __getActivityYungouLastValue_response(ByteArray buf)
	{
		ActivityYungouLastValue stru = (ActivityYungouLastValue)Protocol.parseFromArray("ActivityYungouLastValue", buf);
		rpc.ObjectMgr.response(stru);
		if (getActivityYungouLastValue_response != null)
			getActivityYungouLastValue_response(stru);
		else
			rpc.ObjectMgr.trace("function getActivityYungouLastValue must override!");
	}
	private void __getActivityYungouLastValue_exception(int err)
	{
		// 这里处理函数异常
		if (getActivityYungouLastValue_exception != null)
			getActivityYungouLastValue_exception(err);
		else
			rpc.ObjectMgr.trace("function getActivityYungouLastValue must override!");
	}
	/// <summary>
	/// 调度的调用
	/// </summary>
	private void __getLimitGiftBagTime_response(ByteArray buf)
	{
		// Parsed by the short name "Double" and cast to msg.Double, and the two must stay in step.
		msg.Double stru = (msg.Double)Protocol.parseFromArray("Double", buf);
		rpc.ObjectMgr.response(stru);
		if (getLimitGiftBagTime_response != null)
			getLimitGiftBagTime_response(stru);
		else
			rpc.ObjectMgr.trace("function getLimitGiftBagTime must override!");
	}
	/// <summary>
	/// Like the other exception paths, it only forwards err, so any recovery is left to the
	/// assigned delegate.
	/// </summary>
	private void __getLimitGiftBagTime_exception(int err)
	{
		// 这里处理函数异常
		if (getLimitGiftBagTime_exception != null)
			getLimitGiftBagTime_exception(err);
		else
			rpc.ObjectMgr.trace("function getLimitGiftBagTime must override!");
	}




}
}
