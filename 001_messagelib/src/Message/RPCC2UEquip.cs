/*
 * Client-side proxy for the C2UEquip service. Each *_async method sends its request through the
 * inherited __async under a fixed operation index, and the constructor maps that same index to a
 * private response/exception handler pair. When a reply arrives, the handler at that index parses
 * the bytes into the expected message type and passes it to rpc.ObjectMgr.response. It then
 * forwards the message to the public delegate field the caller assigned, or writes a trace line if
 * none is set. Callers should assign the *_response and *_exception fields before calling, since a
 * reply with no delegate is only traced.
 */
namespace idlrpc {

public class RPCC2UEquip : rpc.RpcObject
{
	/// <summary>
	/// Assigned to the inherited identity field in the constructor; each proxy and push receiver in
	/// this namespace uses its own string.
	/// </summary>
	public const string __identity = "C2UEquip";

	public RPCC2UEquip()
	{
		identity = __identity;
		// The pair (1, 23) is the reverse of the (23, 1) used by the RPCU2C* classes, which
		// register push handlers instead of response handlers.
		netNumber = rpc.NetInfo.NET_NUMBER_toStruct(1, 23);
		// Each insert index is the operation number that the matching *_async method passes to
		// __async, so renumbering a slot here means changing that method too. The OperInfo middle
		// argument is null because this class only makes calls; the RPCU2C* classes fill that
		// position with a RemoteHandler.
		insert(0, new rpc.OperInfo(new rpc.ResponseHandler(__goldStrong_response), null, new rpc.ExceptionHandler(__goldStrong_exception)));
		insert(1, new rpc.OperInfo(new rpc.ResponseHandler(__gemInlay_response), null, new rpc.ExceptionHandler(__gemInlay_exception)));
		insert(2, new rpc.OperInfo(new rpc.ResponseHandler(__gemTakeDown_response), null, new rpc.ExceptionHandler(__gemTakeDown_exception)));
		insert(3, new rpc.OperInfo(new rpc.ResponseHandler(__gemUpgrade_response), null, new rpc.ExceptionHandler(__gemUpgrade_exception)));
		insert(4, new rpc.OperInfo(new rpc.ResponseHandler(__openXilian_response), null, new rpc.ExceptionHandler(__openXilian_exception)));
		insert(5, new rpc.OperInfo(new rpc.ResponseHandler(__equipXilian_response), null, new rpc.ExceptionHandler(__equipXilian_exception)));
		insert(6, new rpc.OperInfo(new rpc.ResponseHandler(__taozhuangDuanzhao_response), null, new rpc.ExceptionHandler(__taozhuangDuanzhao_exception)));
		insert(7, new rpc.OperInfo(new rpc.ResponseHandler(__taozhuangChaixie_response), null, new rpc.ExceptionHandler(__taozhuangChaixie_exception)));
		insert(8, new rpc.OperInfo(new rpc.ResponseHandler(__getTaozhuang_response), null, new rpc.ExceptionHandler(__getTaozhuang_exception)));
		// Slot 9 registers no response or exception handler, and updateXilianCheck_async passes
		// null where the others pass this, so a reply or error for operation 9 has nothing in this
		// class to dispatch to.
		insert(9, new rpc.OperInfo(null, null, null));
		insert(10, new rpc.OperInfo(new rpc.ResponseHandler(__autoInlay_response), null, new rpc.ExceptionHandler(__autoInlay_exception)));
	}

	/// <summary>
	/// Each operation pairs an exception delegate taking an int error code with a response delegate
	/// taking the parsed reply. Most replies are msg.RetCode; getTaozhuang yields msg.TaozhuangInfo
	/// and goldStrong yields msg.GoldStrong.
	/// </summary>
	public delegate void autoInlay_exceptionHandler(int error);
	public delegate void autoInlay_responseHandler(msg.RetCode msg);
	public delegate void equipXilian_exceptionHandler(int error);
	public delegate void equipXilian_responseHandler(msg.RetCode msg);
	public delegate void gemInlay_exceptionHandler(int error);
	public delegate void gemInlay_responseHandler(msg.RetCode msg);
	public delegate void gemTakeDown_exceptionHandler(int error);
	public delegate void gemTakeDown_responseHandler(msg.RetCode msg);
	public delegate void gemUpgrade_exceptionHandler(int error);
	public delegate void gemUpgrade_responseHandler(msg.RetCode msg);
	public delegate void getTaozhuang_exceptionHandler(int error);
	public delegate void getTaozhuang_responseHandler(msg.TaozhuangInfo msg);
	public delegate void goldStrong_exceptionHandler(int error);
	public delegate void goldStrong_responseHandler(msg.GoldStrong msg);
	public delegate void openXilian_exceptionHandler(int error);
	public delegate void openXilian_responseHandler(msg.RetCode msg);
	public delegate void taozhuangChaixie_exceptionHandler(int error);
	public delegate void taozhuangChaixie_responseHandler(msg.RetCode msg);
	public delegate void taozhuangDuanzhao_exceptionHandler(int error);
	public delegate void taozhuangDuanzhao_responseHandler(msg.RetCode msg);

	/// <summary>
	/// Public callback slots invoked by the private __*_response methods. Assigning with = replaces
	/// any earlier handler, and leaving one null means the reply only produces a trace message.
	/// </summary>
	public goldStrong_responseHandler goldStrong_response;
	public gemInlay_responseHandler gemInlay_response;
	public gemTakeDown_responseHandler gemTakeDown_response;
	public gemUpgrade_responseHandler gemUpgrade_response;
	public openXilian_responseHandler openXilian_response;
	public equipXilian_responseHandler equipXilian_response;
	public taozhuangDuanzhao_responseHandler taozhuangDuanzhao_response;
	public taozhuangChaixie_responseHandler taozhuangChaixie_response;
	public getTaozhuang_responseHandler getTaozhuang_response;
	public autoInlay_responseHandler autoInlay_response;

	/// <summary>
	/// Invoked by the private __*_exception methods with the int code handed to them; a null field
	/// means the error is only traced.
	/// </summary>
	public goldStrong_exceptionHandler goldStrong_exception;
	public gemInlay_exceptionHandler gemInlay_exception;
	public gemTakeDown_exceptionHandler gemTakeDown_exception;
	public gemUpgrade_exceptionHandler gemUpgrade_exception;
	public openXilian_exceptionHandler openXilian_exception;
	public equipXilian_exceptionHandler equipXilian_exception;
	public taozhuangDuanzhao_exceptionHandler taozhuangDuanzhao_exception;
	public taozhuangChaixie_exceptionHandler taozhuangChaixie_exception;
	public getTaozhuang_exceptionHandler getTaozhuang_exception;
	public autoInlay_exceptionHandler autoInlay_exception;

	/// <summary>
	/// The time_out default of 10 is forwarded unchanged to __async; the first argument 0 must
	/// equal the slot where __goldStrong_response is registered.
	/// </summary>
	public void goldStrong_async(msg.GoldStrong msg, int time_out=10)
	{
		__async(0, msg, this, time_out);
	}

	public void gemInlay_async(msg.GemInlay msg, int time_out=10)
	{
		__async(1, msg, this, time_out);
	}

	/// <summary>
	/// Reuses the msg.GemInlay request type of gemInlay_async but targets operation 2, so the two
	/// calls differ only by index.
	/// </summary>
	public void gemTakeDown_async(msg.GemInlay msg, int time_out=10)
	{
		__async(2, msg, this, time_out);
	}

	public void gemUpgrade_async(msg.GemUpgrade msg, int time_out=10)
	{
		__async(3, msg, this, time_out);
	}

	public void openXilian_async(msg.OpenXilian msg, int time_out=10)
	{
		__async(4, msg, this, time_out);
	}

	public void equipXilian_async(msg.EquipXilian msg, int time_out=10)
	{
		__async(5, msg, this, time_out);
	}

	public void taozhuangDuanzhao_async(msg.Int msg, int time_out=10)
	{
		__async(6, msg, this, time_out);
	}

	public void taozhuangChaixie_async(msg.Int msg, int time_out=10)
	{
		__async(7, msg, this, time_out);
	}

	/// <summary>
	/// Takes no request body: null is sent as the message for operation 8, and the reply is parsed
	/// as TaozhuangInfo.
	/// </summary>
	public void getTaozhuang_async(int time_out=10)
	{
		__async(8, null, this, time_out);
	}

	/// <summary>
	/// Passes null where every other method passes this, and slot 9 holds no handlers, so no
	/// response delegate exists for this operation.
	/// </summary>
	public void updateXilianCheck_async(msg.UpdateXilianCheck msg, int time_out=10)
	{
		__async(9, msg, null, time_out);
	}

	/// <summary>
	/// Like getTaozhuang_async, sends a null message; the reply for operation 10 is parsed as
	/// RetCode.
	/// </summary>
	public void autoInlay_async(int time_out=10)
	{
		__async(10, null, this, time_out);
	}

	/// <summary>
	/// Pattern shared by every __*_response method below: parse the raw buffer by its type-name
	/// string, hand the result to rpc.ObjectMgr.response first, then call the user delegate. The
	/// string and the cast must name the same type; otherwise the explicit cast throws
	/// InvalidCastException before any delegate runs.
	/// </summary>
	void __goldStrong_response(rpc.ByteArray buf)
	{
		msg.GoldStrong data = (msg.GoldStrong)rpc.Protocol.parseFromArray("GoldStrong", buf);
		rpc.ObjectMgr.response(data);
		if (goldStrong_response != null) goldStrong_response(data);
		else rpc.ObjectMgr.trace("function goldStrong must override!");
	}

	/// <summary>
	/// Pattern shared by every __*_exception method: the int error is passed through unchanged, and
	/// nothing is sent to rpc.ObjectMgr.response on this path.
	/// </summary>
	void __goldStrong_exception(int err)
	{
		if (goldStrong_exception != null) goldStrong_exception(err);
		else rpc.ObjectMgr.trace("function goldStrong must override!");
	}

	void __gemInlay_response(rpc.ByteArray buf)
	{
		msg.RetCode data = (msg.RetCode)rpc.Protocol.parseFromArray("RetCode", buf);
		rpc.ObjectMgr.response(data);
		if (gemInlay_response != null) gemInlay_response(data);
		else rpc.ObjectMgr.trace("function gemInlay must override!");
	}

	void __gemInlay_exception(int err)
	{
		if (gemInlay_exception != null) gemInlay_exception(err);
		else rpc.ObjectMgr.trace("function gemInlay must override!");
	}

	void __gemTakeDown_response(rpc.ByteArray buf)
	{
		msg.RetCode data = (msg.RetCode)rpc.Protocol.parseFromArray("RetCode", buf);
		rpc.ObjectMgr.response(data);
		if (gemTakeDown_response != null) gemTakeDown_response(data);
		else rpc.ObjectMgr.trace("function gemTakeDown must override!");
	}

	void __gemTakeDown_exception(int err)
	{
		if (gemTakeDown_exception != null) gemTakeDown_exception(err);
		else rpc.ObjectMgr.trace("function gemTakeDown must override!");
	}

	void __gemUpgrade_response(rpc.ByteArray buf)
	{
		msg.RetCode data = (msg.RetCode)rpc.Protocol.parseFromArray("RetCode", buf);
		rpc.ObjectMgr.response(data);
		if (gemUpgrade_response != null) gemUpgrade_response(data);
		else rpc.ObjectMgr.trace("function gemUpgrade must override!");
	}

	void __gemUpgrade_exception(int err)
	{
		if (gemUpgrade_exception != null) gemUpgrade_exception(err);
		else rpc.ObjectMgr.trace("function gemUpgrade must override!");
	}

	void __openXilian_response(rpc.ByteArray buf)
	{
		msg.RetCode data = (msg.RetCode)rpc.Protocol.parseFromArray("RetCode", buf);
		rpc.ObjectMgr.response(data);
		if (openXilian_response != null) openXilian_response(data);
		else rpc.ObjectMgr.trace("function openXilian must override!");
	}

	void __openXilian_exception(int err)
	{
		if (openXilian_exception != null) openXilian_exception(err);
		else rpc.ObjectMgr.trace("function openXilian must override!");
	}

	void __equipXilian_response(rpc.ByteArray buf)
	{
		msg.RetCode data = (msg.RetCode)rpc.Protocol.parseFromArray("RetCode", buf);
		rpc.ObjectMgr.response(data);
		if (equipXilian_response != null) equipXilian_response(data);
		else rpc.ObjectMgr.trace("function equipXilian must override!");
	}

	void __equipXilian_exception(int err)
	{
		if (equipXilian_exception != null) equipXilian_exception(err);
		else rpc.ObjectMgr.trace("function equipXilian must override!");
	}

	void __taozhuangDuanzhao_response(rpc.ByteArray buf)
	{
		msg.RetCode data = (msg.RetCode)rpc.Protocol.parseFromArray("RetCode", buf);
		rpc.ObjectMgr.response(data);
		if (taozhuangDuanzhao_response != null) taozhuangDuanzhao_response(data);
		else rpc.ObjectMgr.trace("function taozhuangDuanzhao must override!");
	}

	void __taozhuangDuanzhao_exception(int err)
	{
		if (taozhuangDuanzhao_exception != null) taozhuangDuanzhao_exception(err);
		else rpc.ObjectMgr.trace("function taozhuangDuanzhao must override!");
	}

	void __taozhuangChaixie_response(rpc.ByteArray buf)
	{
		msg.RetCode data = (msg.RetCode)rpc.Protocol.parseFromArray("RetCode", buf);
		rpc.ObjectMgr.response(data);
		if (taozhuangChaixie_response != null) taozhuangChaixie_response(data);
		else rpc.ObjectMgr.trace("function taozhuangChaixie must override!");
	}

	void __taozhuangChaixie_exception(int err)
	{
		if (taozhuangChaixie_exception != null) taozhuangChaixie_exception(err);
		else rpc.ObjectMgr.trace("function taozhuangChaixie must override!");
	}

	/// <summary>
	/// Alongside goldStrong, this is the only reply here not parsed as RetCode. TaozhuangInfo is
	/// also the payload of the updateTaozhuang push in RPCU2CEquip.
	/// </summary>
	void __getTaozhuang_response(rpc.ByteArray buf)
	{
		msg.TaozhuangInfo data = (msg.TaozhuangInfo)rpc.Protocol.parseFromArray("TaozhuangInfo", buf);
		rpc.ObjectMgr.response(data);
		if (getTaozhuang_response != null) getTaozhuang_response(data);
		else rpc.ObjectMgr.trace("function getTaozhuang must override!");
	}

	void __getTaozhuang_exception(int err)
	{
		if (getTaozhuang_exception != null) getTaozhuang_exception(err);
		else rpc.ObjectMgr.trace("function getTaozhuang must override!");
	}

	void __autoInlay_response(rpc.ByteArray buf)
	{
		msg.RetCode data = (msg.RetCode)rpc.Protocol.parseFromArray("RetCode", buf);
		rpc.ObjectMgr.response(data);
		if (autoInlay_response != null) autoInlay_response(data);
		else rpc.ObjectMgr.trace("function autoInlay must override!");
	}

	void __autoInlay_exception(int err)
	{
		if (autoInlay_exception != null) autoInlay_exception(err);
		else rpc.ObjectMgr.trace("function autoInlay must override!");
	}
}
} // namespace idlrpc
