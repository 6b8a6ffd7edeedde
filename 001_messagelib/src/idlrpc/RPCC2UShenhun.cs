/*
 * Client-side proxy for five Shenhun operations. Each public _async method sends its request
 * through __async with a fixed index from 0 to 4, and the constructor binds that same index to a
 * private reply parser and an error forwarder. On reply, getShenhun's bytes become a ShenhunInfo,
 * while the other four replies become a RetCode. Each parsed reply goes to ObjectMgr.response
 * first and then to the caller's public delegate, or is only traced when that delegate is null.
 * Errors skip parsing and go straight to the matching _exception delegate.
 */
using rpc;
using msg;

namespace idlrpc {
public class RPCC2UShenhun : RpcObject
{
    public const string __identity = "C2UShenhun";
    /// <summary>
    /// Only this response carries a full ShenhunInfo; the four modifying operations below report
    /// back with just a RetCode.
    /// </summary>
    public delegate void getShenhun_responseHandler( ShenhunInfo msg);
    public getShenhun_responseHandler getShenhun_response;
    public delegate void inlayShenhun_responseHandler( RetCode msg);
    public inlayShenhun_responseHandler inlayShenhun_response;
    public delegate void takeDownShenhun_responseHandler( RetCode msg);
    public takeDownShenhun_responseHandler takeDownShenhun_response;
    public delegate void resolveShenhun_responseHandler( RetCode msg);
    public resolveShenhun_responseHandler resolveShenhun_response;
    public delegate void upgradeShenhun_responseHandler( RetCode msg);
    public upgradeShenhun_responseHandler upgradeShenhun_response;
    /// <summary>
    /// Every exception delegate takes the raw int error code, with no message around it.
    /// </summary>
    public delegate void getShenhun_exceptionHandler( int error);
    public getShenhun_exceptionHandler getShenhun_exception;
    public delegate void inlayShenhun_exceptionHandler( int error);
    public inlayShenhun_exceptionHandler inlayShenhun_exception;
    public delegate void takeDownShenhun_exceptionHandler( int error);
    public takeDownShenhun_exceptionHandler takeDownShenhun_exception;
    public delegate void resolveShenhun_exceptionHandler( int error);
    public resolveShenhun_exceptionHandler resolveShenhun_exception;
    public delegate void upgradeShenhun_exceptionHandler( int error);
    public upgradeShenhun_exceptionHandler upgradeShenhun_exception;

    public RPCC2UShenhun() {
        identity    = __identity;
        // Uses the same (1,23) pair as the other C2U proxies; the U2C classes use (23,1).
        netNumber   = NetInfo.NET_NUMBER_toStruct(1,23);
        // Each index must equal the one the matching _async method passes to __async: get 0, inlay
        // 1, takeDown 2, resolve 3, upgrade 4.
        insert(0,    new OperInfo(new ResponseHandler(__getShenhun_response), null, new ExceptionHandler(__getShenhun_exception)));
        insert(1,    new OperInfo(new ResponseHandler(__inlayShenhun_response), null, new ExceptionHandler(__inlayShenhun_exception)));
        insert(2,    new OperInfo(new ResponseHandler(__takeDownShenhun_response), null, new ExceptionHandler(__takeDownShenhun_exception)));
        insert(3,    new OperInfo(new ResponseHandler(__resolveShenhun_response), null, new ExceptionHandler(__resolveShenhun_exception)));
        insert(4,    new OperInfo(new ResponseHandler(__upgradeShenhun_response), null, new ExceptionHandler(__upgradeShenhun_exception)));
    }
    /// <summary>
    /// No request body: null goes to __async as the message.
    /// </summary>
    public void getShenhun_async(int time_out = 10) {
        __async(0, null, this, time_out);
    }
    /// <summary>
    /// inlayShenhun and resolveShenhun send their own request types, while takeDownShenhun and
    /// upgradeShenhun send only an Int.
    /// </summary>
    public void inlayShenhun_async(InlayShenhun msg, int time_out = 10) {
        __async(1, msg, this, time_out);
    }
    /// <summary>
    /// Uses the same Int request type as upgradeShenhun_async; only the index, 2 versus 4, selects
    /// which operation is called.
    /// </summary>
    public void takeDownShenhun_async(Int msg, int time_out = 10) {
        __async(2, msg, this, time_out);
    }
    public void resolveShenhun_async(ResolveShenhun msg, int time_out = 10) {
        __async(3, msg, this, time_out);
    }
    public void upgradeShenhun_async(Int msg, int time_out = 10) {
        __async(4, msg, this, time_out);
    }
    private void __getShenhun_response( ByteArray buf ) {
		// The string passed to parseFromArray must name the same type as the cast, or the cast
		// throws InvalidCastException.
		ShenhunInfo msg = (ShenhunInfo)Protocol.parseFromArray("ShenhunInfo", buf);
		// Called before the delegate is checked, so it sees every parsed reply even when no
		// handler is assigned.
		ObjectMgr.response(msg);
		if (getShenhun_response != null){
        	getShenhun_response(msg);
        	return;
		}
        // Fallback when getShenhun_response is unset; the reply is not forwarded any further here.
        ObjectMgr.trace("function getShenhun must override!");
    }
    private void __getShenhun_exception( int err ) {
		if (getShenhun_exception != null){
        	getShenhun_exception(err);
        	return;
		}
        ObjectMgr.trace("function getShenhun must override!");
    }
    private void __inlayShenhun_response( ByteArray buf ) {
		RetCode msg = (RetCode)Protocol.parseFromArray("RetCode", buf);
		ObjectMgr.response(msg);
		if (inlayShenhun_response != null){
        	inlayShenhun_response(msg);
        	return;
		}
        ObjectMgr.trace("function inlayShenhun must override!");
    }
    /// <summary>
    /// Inlay errors take this path without any parsing; the int code is passed on as received.
    /// </summary>
    private void __inlayShenhun_exception( int err ) {
		if (inlayShenhun_exception != null){
        	inlayShenhun_exception(err);
        	return;
		}
        ObjectMgr.trace("function inlayShenhun must override!");
    }
    private void __takeDownShenhun_response( ByteArray buf ) {
		RetCode msg = (RetCode)Protocol.parseFromArray("RetCode", buf);
		ObjectMgr.response(msg);
		if (takeDownShenhun_response != null){
        	takeDownShenhun_response(msg);
        	return;
		}
        ObjectMgr.trace("function takeDownShenhun must override!");
    }
    private void __takeDownShenhun_exception( int err ) {
		if (takeDownShenhun_exception != null){
        	takeDownShenhun_exception(err);
        	return;
		}
        ObjectMgr.trace("function takeDownShenhun must override!");
    }
    private void __resolveShenhun_response( ByteArray buf ) {
		// Resolve replies are parsed as RetCode here, which is separate from the ResolveShenhunRet
		// that RPCU2CShenhun receives through updateResoleExp.
		RetCode msg = (RetCode)Protocol.parseFromArray("RetCode", buf);
		ObjectMgr.response(msg);
		if (resolveShenhun_response != null){
        	resolveShenhun_response(msg);
        	return;
		}
        ObjectMgr.trace("function resolveShenhun must override!");
    }
    private void __resolveShenhun_exception( int err ) {
		if (resolveShenhun_exception != null){
        	resolveShenhun_exception(err);
        	return;
		}
        ObjectMgr.trace("function resolveShenhun must override!");
    }
    private void __upgradeShenhun_response( ByteArray buf ) {
		RetCode msg = (RetCode)Protocol.parseFromArray("RetCode", buf);
		ObjectMgr.response(msg);
		if (upgradeShenhun_response != null){
        	upgradeShenhun_response(msg);
        	return;
		}
        ObjectMgr.trace("function upgradeShenhun must override!");
    }
    private void __upgradeShenhun_exception( int err ) {
		if (upgradeShenhun_exception != null){
        	upgradeShenhun_exception(err);
        	return;
		}
        // Shares its trace text with the response fallback, so the log line does not say whether a
        // reply or an error was dropped.
        ObjectMgr.trace("function upgradeShenhun must override!");
    }
};
}//namespace idlrpc
