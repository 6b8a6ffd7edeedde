/*
 * Request stub for the C2uEmail service. Five request methods send by operation number 0 to 4
 * through __async, and the constructor registers a private reply handler and error handler under
 * each of those numbers. Replies are parsed by type name, passed to ObjectMgr.response and then to
 * the public *_response delegate fields, while error codes go only to the *_exception fields. Only
 * getEmailList_async sends no body. The other four all send an EmailIdList and get a RetCode back,
 * so the operation number alone tells those requests apart.
 */
namespace idlrpc
{
using rpc;

///////////////////////////////////////////////////////////////////////////////////
// 服务端处理客户端请求
// ***不可修改***
///////////////////////////////////////////////////////////////////////////////////
public class RPCC2uEmail : RpcObject
{
    public delegate void getEmailList_exceptionHandler(int error);

    public delegate void deleteEmail_exceptionHandler(int error);

    public delegate void readEmail_exceptionHandler(int error);

    public delegate void getAttach_exceptionHandler(int error);

    public delegate void delAllEmail_exceptionHandler(int error);

    /// <summary>
    /// Only the list request replies with a full EmailList, and every other operation here replies
    /// with RetCode.
    /// </summary>
    public delegate void getEmailList_responseHandler(msg.EmailList msg);

    public delegate void deleteEmail_responseHandler(msg.RetCode msg);

    public delegate void readEmail_responseHandler(msg.RetCode msg);

    public delegate void getAttach_responseHandler(msg.RetCode msg);

    public delegate void delAllEmail_responseHandler(msg.RetCode msg);

    public const string __identity = "C2uEmail";
    /// <summary>
    /// Each handler is a single delegate field, so assigning with = replaces the previous handler
    /// for all later replies.
    /// </summary>
    public getEmailList_responseHandler getEmailList_response;
    public deleteEmail_responseHandler deleteEmail_response;
    public readEmail_responseHandler readEmail_response;
    public getAttach_responseHandler getAttach_response;
    public delAllEmail_responseHandler delAllEmail_response;
    public getEmailList_exceptionHandler getEmailList_exception;
    public deleteEmail_exceptionHandler deleteEmail_exception;
    public readEmail_exceptionHandler readEmail_exception;
    public getAttach_exceptionHandler getAttach_exception;
    public delAllEmail_exceptionHandler delAllEmail_exception;

    public RPCC2uEmail() 
    { 
        identity = __identity;
        // This is the same number pair as in the other C2U stubs, and the U2C receivers give it
        // reversed.
        netNumber = NetInfo.NET_NUMBER_toStruct(1, 23);
		// Indices 0 to 4 must stay equal to the number each *_async method passes to __async. The
		// null middle argument is the slot the U2C receivers use instead.
		insert(0, new OperInfo(new ResponseHandler(__getEmailList_response), null, new ExceptionHandler(__getEmailList_exception)));
		insert(1, new OperInfo(new ResponseHandler(__deleteEmail_response), null, new ExceptionHandler(__deleteEmail_exception)));
		insert(2, new OperInfo(new ResponseHandler(__readEmail_response), null, new ExceptionHandler(__readEmail_exception)));
		insert(3, new OperInfo(new ResponseHandler(__getAttach_response), null, new ExceptionHandler(__getAttach_exception)));
		insert(4, new OperInfo(new ResponseHandler(__delAllEmail_response), null, new ExceptionHandler(__delAllEmail_exception)));
    }

    // //请求email数据
    public void getEmailList_async(int time_out = 10)
    {
        // Null is passed as the message, so the request has no parameters.
        __async(0, null, this, time_out);
    }

    // //删除email  回应 retcode=1删除成功
    public void deleteEmail_async(msg.EmailIdList msg, int time_out = 10)
    {
        __async(1, msg, this, time_out);
    }

    /// <summary>
    /// This takes the same EmailIdList as deleteEmail_async, and only operation number 2
    /// distinguishes it.
    /// </summary>
    public void readEmail_async(msg.EmailIdList msg, int time_out = 10)
    {
        __async(2, msg, this, time_out);
    }

    /// <summary>
    /// Operation 3, again with an EmailIdList body.
    /// </summary>
    public void getAttach_async(msg.EmailIdList msg, int time_out = 10)
    {
        __async(3, msg, this, time_out);
    }

    /// <summary>
    /// Operation 4; the EmailIdList is forwarded to __async exactly as given, with no check here.
    /// </summary>
    public void delAllEmail_async(msg.EmailIdList msg, int time_out = 10)
    {
        __async(4, msg, this, time_out);
    }

    // //请求email数据
    private void __getEmailList_response(ByteArray buf)
    {
        // The type name and the cast must agree, or a different parsed type throws
        // InvalidCastException before any callback.
        msg.EmailList usermsg = (msg.EmailList)Protocol.parseFromArray("EmailList", buf);
        ObjectMgr.response(usermsg);
        // If the delegate is unset, the list is traced and discarded after ObjectMgr.response has
        // seen it.
        if (getEmailList_response != null)
            getEmailList_response(usermsg);
        else
            ObjectMgr.trace("function getEmailList must override!");
    }

    // //删除email  回应 retcode=1删除成功
    private void __deleteEmail_response(ByteArray buf)
    {
        msg.RetCode usermsg = (msg.RetCode)Protocol.parseFromArray("RetCode", buf);
        ObjectMgr.response(usermsg);
        if (deleteEmail_response != null)
            deleteEmail_response(usermsg);
        else
            ObjectMgr.trace("function deleteEmail must override!");
    }

    private void __readEmail_response(ByteArray buf)
    {
        // This reply is parsed and routed exactly like the delete reply, only through
        // readEmail_response.
        msg.RetCode usermsg = (msg.RetCode)Protocol.parseFromArray("RetCode", buf);
        ObjectMgr.response(usermsg);
        if (readEmail_response != null)
            readEmail_response(usermsg);
        else
            ObjectMgr.trace("function readEmail must override!");
    }

    private void __getAttach_response(ByteArray buf)
    {
        msg.RetCode usermsg = (msg.RetCode)Protocol.parseFromArray("RetCode", buf);
        ObjectMgr.response(usermsg);
        if (getAttach_response != null)
            getAttach_response(usermsg);
        else
            ObjectMgr.trace("function getAttach must override!");
    }

    private void __delAllEmail_response(ByteArray buf)
    {
        msg.RetCode usermsg = (msg.RetCode)Protocol.parseFromArray("RetCode", buf);
        ObjectMgr.response(usermsg);
        if (delAllEmail_response != null)
            delAllEmail_response(usermsg);
        else
            ObjectMgr.trace("function delAllEmail must override!");
    }

    // //请求email数据
    private void __getEmailList_exception(int err)
    {
        // Error codes skip ObjectMgr.response and reach only the delegate or the trace.
        if (getEmailList_exception != null)
            getEmailList_exception(err);
        else
            ObjectMgr.trace("function getEmailList must override!");
    }

    // //删除email  回应 retcode=1删除成功
    private void __deleteEmail_exception(int err)
    {
        if (deleteEmail_exception != null)
            deleteEmail_exception(err);
        else
            ObjectMgr.trace("function deleteEmail must override!");
    }

    private void __readEmail_exception(int err)
    {
        if (readEmail_exception != null)
            readEmail_exception(err);
        else
            ObjectMgr.trace("function readEmail must override!");
    }

    private void __getAttach_exception(int err)
    {
        if (getAttach_exception != null)
            getAttach_exception(err);
        else
            ObjectMgr.trace("function getAttach must override!");
    }

    private void __delAllEmail_exception(int err)
    {
        if (delAllEmail_exception != null)
            delAllEmail_exception(err);
        else
            ObjectMgr.trace("function delAllEmail must override!");
    }
}
}
