/*
 * Request stub for the C2UShenbing service, built like the other C2U classes. Four request methods
 * send by operation number 0 to 3 through __async, and the constructor binds the same numbers to
 * private reply and error handlers. Replies are parsed, reported to ObjectMgr.response and
 * forwarded to the public *_response delegate fields, while error codes go only to the *_exception
 * fields. A field left unset only produces a trace line.
 */
namespace idlrpc
{
using rpc;

///////////////////////////////////////////////////////////////////////////////////
// 服务端处理客户端请求
// ***不可修改***
///////////////////////////////////////////////////////////////////////////////////
public class RPCC2UShenbing : RpcObject
{
    public delegate void getSB_exceptionHandler(int error);

    public delegate void addSBExp_exceptionHandler(int error);

    public delegate void openSB_exceptionHandler(int error);

    public delegate void autoAddSBExp_exceptionHandler(int error);

    /// <summary>
    /// getSB replies carry a shenbingInfo message, and the other three operations reply with
    /// RetCode.
    /// </summary>
    public delegate void getSB_responseHandler(msg.shenbingInfo msg);

    public delegate void addSBExp_responseHandler(msg.RetCode msg);

    public delegate void openSB_responseHandler(msg.RetCode msg);

    public delegate void autoAddSBExp_responseHandler(msg.RetCode msg);

    public const string __identity = "C2UShenbing";
    public getSB_responseHandler getSB_response;
    public addSBExp_responseHandler addSBExp_response;
    public openSB_responseHandler openSB_response;
    public autoAddSBExp_responseHandler autoAddSBExp_response;
    public getSB_exceptionHandler getSB_exception;
    public addSBExp_exceptionHandler addSBExp_exception;
    public openSB_exceptionHandler openSB_exception;
    public autoAddSBExp_exceptionHandler autoAddSBExp_exception;

    public RPCC2UShenbing() 
    { 
        identity = __identity;
        // This is the same number pair as in the other C2U stubs, and the U2C receivers pass it
        // reversed.
        netNumber = NetInfo.NET_NUMBER_toStruct(1, 23);
		// Slot 0 pairs with getSB_async, and each insert index must stay equal to the number its
		// request method passes to __async.
		insert(0, new OperInfo(new ResponseHandler(__getSB_response), null, new ExceptionHandler(__getSB_exception)));
		insert(1, new OperInfo(new ResponseHandler(__addSBExp_response), null, new ExceptionHandler(__addSBExp_exception)));
		insert(2, new OperInfo(new ResponseHandler(__openSB_response), null, new ExceptionHandler(__openSB_exception)));
		insert(3, new OperInfo(new ResponseHandler(__autoAddSBExp_response), null, new ExceptionHandler(__autoAddSBExp_exception)));
    }

    // //打开Shenbing面板的信息
    public void getSB_async(int time_out = 10)
    {
        // No request body is sent: null is passed in place of a message.
        __async(0, null, this, time_out);
    }

    // //装备神兵
    public void addSBExp_async(msg.addShenbingExp msg, int time_out = 10)
    {
        __async(1, msg, this, time_out);
    }

    // //开启槽
    public void openSB_async(msg.Int msg, int time_out = 10)
    {
        // openSB and autoAddSBExp both take a msg.Int, so only the operation number tells the two
        // requests apart.
        __async(2, msg, this, time_out);
    }

    // //自动寄生
    public void autoAddSBExp_async(msg.Int msg, int time_out = 10)
    {
        __async(3, msg, this, time_out);
    }

    // //打开Shenbing面板的信息
    private void __getSB_response(ByteArray buf)
    {
        // The parse name must agree with the cast type, or the cast throws InvalidCastException
        // before ObjectMgr.response is reached.
        msg.shenbingInfo usermsg = (msg.shenbingInfo)Protocol.parseFromArray("shenbingInfo", buf);
        ObjectMgr.response(usermsg);
        // With no delegate assigned, the parsed reply is traced and dropped, after
        // ObjectMgr.response has already seen it.
        if (getSB_response != null)
            getSB_response(usermsg);
        else
            ObjectMgr.trace("function getSB must override!");
    }

    // //装备神兵
    private void __addSBExp_response(ByteArray buf)
    {
        msg.RetCode usermsg = (msg.RetCode)Protocol.parseFromArray("RetCode", buf);
        ObjectMgr.response(usermsg);
        if (addSBExp_response != null)
            addSBExp_response(usermsg);
        else
            ObjectMgr.trace("function addSBExp must override!");
    }

    // //开启槽
    private void __openSB_response(ByteArray buf)
    {
        msg.RetCode usermsg = (msg.RetCode)Protocol.parseFromArray("RetCode", buf);
        ObjectMgr.response(usermsg);
        if (openSB_response != null)
            openSB_response(usermsg);
        else
            ObjectMgr.trace("function openSB must override!");
    }

    // //自动寄生
    private void __autoAddSBExp_response(ByteArray buf)
    {
        msg.RetCode usermsg = (msg.RetCode)Protocol.parseFromArray("RetCode", buf);
        ObjectMgr.response(usermsg);
        if (autoAddSBExp_response != null)
            autoAddSBExp_response(usermsg);
        else
            ObjectMgr.trace("function autoAddSBExp must override!");
    }

    // //打开Shenbing面板的信息
    private void __getSB_exception(int err)
    {
        // Error codes bypass ObjectMgr.response and are handed to the delegate unchanged.
        if (getSB_exception != null)
            getSB_exception(err);
        else
            ObjectMgr.trace("function getSB must override!");
    }

    // //装备神兵
    private void __addSBExp_exception(int err)
    {
        if (addSBExp_exception != null)
            addSBExp_exception(err);
        else
            ObjectMgr.trace("function addSBExp must override!");
    }

    // //开启槽
    private void __openSB_exception(int err)
    {
        if (openSB_exception != null)
            openSB_exception(err);
        else
            ObjectMgr.trace("function openSB must override!");
    }

    // //自动寄生
    private void __autoAddSBExp_exception(int err)
    {
        if (autoAddSBExp_exception != null)
            autoAddSBExp_exception(err);
        else
            ObjectMgr.trace("function autoAddSBExp must override!");
    }
}
}
