/*
 * Request stub for the C2UFayin service. Each *_async method sends a request by operation number
 * through the inherited __async. The constructor registers a private reply handler and a private
 * error handler under the same numbers, 0 to 4. A reply buffer is parsed into its message type,
 * handed to ObjectMgr.response, and then passed to the matching public *_response delegate field,
 * while an error code goes straight to the *_exception field. Callers assign those fields before
 * sending, since a field left null only produces a trace line and the result is dropped.
 */
namespace idlrpc
{
using rpc;

///////////////////////////////////////////////////////////////////////////////////
// 服务端处理客户端请求
// ***不可修改***
///////////////////////////////////////////////////////////////////////////////////
public class RPCC2UFayin : RpcObject
{
    /// <summary>
    /// Error callbacks get only the integer code, and no message body reaches them.
    /// </summary>
    public delegate void getFayin_exceptionHandler(int error);

    public delegate void inlayFayin_exceptionHandler(int error);

    public delegate void resolveFayin_exceptionHandler(int error);

    public delegate void exchangeFayin_exceptionHandler(int error);

    public delegate void upgradeFayin_exceptionHandler(int error);

    /// <summary>
    /// Each response delegate is typed to the message its reply handler casts to: getFayin gets
    /// FayinInfo and the other four get RetCode.
    /// </summary>
    public delegate void getFayin_responseHandler(msg.FayinInfo msg);

    public delegate void inlayFayin_responseHandler(msg.RetCode msg);

    public delegate void resolveFayin_responseHandler(msg.RetCode msg);

    public delegate void exchangeFayin_responseHandler(msg.RetCode msg);

    public delegate void upgradeFayin_responseHandler(msg.RetCode msg);

    public const string __identity = "C2UFayin";
    /// <summary>
    /// These are public delegate fields, not events, so assigning with = replaces any earlier
    /// handler. The field is read when the reply arrives, not when the request is sent.
    /// </summary>
    public getFayin_responseHandler getFayin_response;
    public inlayFayin_responseHandler inlayFayin_response;
    public resolveFayin_responseHandler resolveFayin_response;
    public exchangeFayin_responseHandler exchangeFayin_response;
    public upgradeFayin_responseHandler upgradeFayin_response;
    public getFayin_exceptionHandler getFayin_exception;
    public inlayFayin_exceptionHandler inlayFayin_exception;
    public resolveFayin_exceptionHandler resolveFayin_exception;
    public exchangeFayin_exceptionHandler exchangeFayin_exception;
    public upgradeFayin_exceptionHandler upgradeFayin_exception;

    public RPCC2UFayin() 
    { 
        identity = __identity;
        // The U2C receiver classes give these two numbers in the opposite order.
        netNumber = NetInfo.NET_NUMBER_toStruct(1, 23);
		// The first OperInfo argument takes the reply handler and the third takes the error
		// handler. The middle one stays null here, while the U2C classes fill only that slot. The
		// slot number must stay equal to the one the matching *_async method passes to __async.
		insert(0, new OperInfo(new ResponseHandler(__getFayin_response), null, new ExceptionHandler(__getFayin_exception)));
		insert(1, new OperInfo(new ResponseHandler(__inlayFayin_response), null, new ExceptionHandler(__inlayFayin_exception)));
		insert(2, new OperInfo(new ResponseHandler(__resolveFayin_response), null, new ExceptionHandler(__resolveFayin_exception)));
		insert(3, new OperInfo(new ResponseHandler(__exchangeFayin_response), null, new ExceptionHandler(__exchangeFayin_exception)));
		insert(4, new OperInfo(new ResponseHandler(__upgradeFayin_response), null, new ExceptionHandler(__upgradeFayin_exception)));
    }

    // //打开Fayin面板的信息，初始化所有该显示的内容
    public void getFayin_async(int time_out = 10)
    {
        // Null is sent as the body, so this request carries no parameters, and the default
        // time_out of 10 is passed through unchanged.
        __async(0, null, this, time_out);
    }

    // //镶嵌
    public void inlayFayin_async(msg.InlayFayin msg, int time_out = 10)
    {
        __async(1, msg, this, time_out);
    }

    // //分解
    public void resolveFayin_async(msg.ResolveFayin msg, int time_out = 10)
    {
        __async(2, msg, this, time_out);
    }

    // //兑换
    public void exchangeFayin_async(msg.ExchangeFayin msg, int time_out = 10)
    {
        __async(3, msg, this, time_out);
    }

    // //升级
    public void upgradeFayin_async(msg.Int msg, int time_out = 10)
    {
        __async(4, msg, this, time_out);
    }

    // //打开Fayin面板的信息，初始化所有该显示的内容
    private void __getFayin_response(ByteArray buf)
    {
        // The type name string and the cast must name the same message; if parseFromArray yields
        // another type, the cast throws InvalidCastException before any handler runs.
        msg.FayinInfo usermsg = (msg.FayinInfo)Protocol.parseFromArray("FayinInfo", buf);
        // ObjectMgr.response sees every parsed reply, even when no delegate is set.
        ObjectMgr.response(usermsg);
        // This check happens at reply time; with no delegate assigned, the reply is logged by
        // operation name and otherwise discarded.
        if (getFayin_response != null)
            getFayin_response(usermsg);
        else
            ObjectMgr.trace("function getFayin must override!");
    }

    // //镶嵌
    private void __inlayFayin_response(ByteArray buf)
    {
        msg.RetCode usermsg = (msg.RetCode)Protocol.parseFromArray("RetCode", buf);
        ObjectMgr.response(usermsg);
        if (inlayFayin_response != null)
            inlayFayin_response(usermsg);
        else
            ObjectMgr.trace("function inlayFayin must override!");
    }

    // //分解
    private void __resolveFayin_response(ByteArray buf)
    {
        msg.RetCode usermsg = (msg.RetCode)Protocol.parseFromArray("RetCode", buf);
        ObjectMgr.response(usermsg);
        if (resolveFayin_response != null)
            resolveFayin_response(usermsg);
        else
            ObjectMgr.trace("function resolveFayin must override!");
    }

    // //兑换
    private void __exchangeFayin_response(ByteArray buf)
    {
        msg.RetCode usermsg = (msg.RetCode)Protocol.parseFromArray("RetCode", buf);
        ObjectMgr.response(usermsg);
        if (exchangeFayin_response != null)
            exchangeFayin_response(usermsg);
        else
            ObjectMgr.trace("function exchangeFayin must override!");
    }

    // //升级
    private void __upgradeFayin_response(ByteArray buf)
    {
        msg.RetCode usermsg = (msg.RetCode)Protocol.parseFromArray("RetCode", buf);
        ObjectMgr.response(usermsg);
        if (upgradeFayin_response != null)
            upgradeFayin_response(usermsg);
        else
            ObjectMgr.trace("function upgradeFayin must override!");
    }

    // //打开Fayin面板的信息，初始化所有该显示的内容
    private void __getFayin_exception(int err)
    {
        // Unlike the reply path, errors skip ObjectMgr.response and go only to the delegate or the
        // trace.
        if (getFayin_exception != null)
            getFayin_exception(err);
        else
            ObjectMgr.trace("function getFayin must override!");
    }

    // //镶嵌
    private void __inlayFayin_exception(int err)
    {
        if (inlayFayin_exception != null)
            inlayFayin_exception(err);
        else
            ObjectMgr.trace("function inlayFayin must override!");
    }

    // //分解
    private void __resolveFayin_exception(int err)
    {
        if (resolveFayin_exception != null)
            resolveFayin_exception(err);
        else
            ObjectMgr.trace("function resolveFayin must override!");
    }

    // //兑换
    private void __exchangeFayin_exception(int err)
    {
        if (exchangeFayin_exception != null)
            exchangeFayin_exception(err);
        else
            ObjectMgr.trace("function exchangeFayin must override!");
    }

    // //升级
    private void __upgradeFayin_exception(int err)
    {
        if (upgradeFayin_exception != null)
            upgradeFayin_exception(err);
        else
            ObjectMgr.trace("function upgradeFayin must override!");
    }
}
}
