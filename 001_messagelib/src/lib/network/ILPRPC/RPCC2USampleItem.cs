/*
 * Sends a getItemList request and routes its reply. getItemList_async hands the SampleItemIdList
 * to __async as operation 0. The OperInfo registered at slot 0 sends a parsed reply to
 * __getItemList_response and an error code to __getItemList_exception. Each of these calls the
 * matching public delegate, or traces when that delegate is unset.
 */
using rpc;
using msg;

namespace idlrpc
{
	/// <summary>
	/// Summary description for RPCC2USampleItem.
	/// </summary>
	public class RPCC2USampleItem : RpcObject
	{
	/// <summary>
	/// The following code are all auto-generated. DO NOT TOUCH!!!
	/// </summary>
	public const string __identity = "C2USampleItem";
	public delegate void getItemList_responseHandler(SampleItemList msg);
	public delegate void getItemList_exceptionHandler(int error);
	public getItemList_responseHandler getItemList_response;
	public getItemList_exceptionHandler getItemList_exception;
	public RPCC2USampleItem()
	{
		identity = __identity;
		// The pair 1, 23 is the reverse of the 23, 1 used by RPCU2CActivityLua.
		netNumber = NetInfo.NET_NUMBER_toStruct(1, 23);
		insert(0, new OperInfo(new ResponseHandler(this.__getItemList_response), null, new ExceptionHandler(this.__getItemList_exception)));
	}

	public void getItemList_async(SampleItemIdList msg, int time_out = 10)
	{
		__async(0, msg, this, time_out);
	}

	private void __getItemList_response(ByteArray buf)
	{
		SampleItemList p0 = (SampleItemList)Protocol.parseFromArray("SampleItemList", buf);
		// ObjectMgr.response receives the parsed list before the delegate runs, even when no
		// delegate is attached.
		ObjectMgr.response(p0);
		if (getItemList_response != null)
			getItemList_response(p0);
		else
			ObjectMgr.trace("function getItemList must override!");
	}

	private void __getItemList_exception(int err)
	{
		if (getItemList_exception != null)
			getItemList_exception(err);
		else
			ObjectMgr.trace("function getItemList must override!");
	}

	}
}
