/*
 * Bundles the callbacks for one operation: a response handler, a remote handler that returns a
 * status code, and an optional exception handler.
 */
using msg;

namespace rpc
{
	public delegate void ResponseHandler(ByteArray buf);
	public delegate int RemoteHandler(Context cont, ByteArray buf);
	public delegate void ExceptionHandler(int err);

	public class OperInfo
	{
		public ResponseHandler _response;
		public ExceptionHandler _exception;
		public RemoteHandler _remote;
		public OperInfo(ResponseHandler response, RemoteHandler remote, ExceptionHandler exception = null)
		{
			_response = response;
			_remote = remote;
			_exception = exception;
		}
	}
}
