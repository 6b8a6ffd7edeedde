/*
 * Remembers one pending call's operation code, target RpcObject and deadline; __back passes a
 * DispatchOK reply buffer to __response, reports DispatchException through __exception, and
 * ignores any other status.
 */
using System;


namespace rpc
{

	public class BindObject
	{
		public BindObject(int oper, RpcObject rpcObject, int timeout)
		{
			_oper = oper;
			_rpcObject = rpcObject;
			// Deadline in whole seconds: TickCount milliseconds divided by 1000, plus timeout.
			_time = Environment.TickCount / 1000 + timeout;
		}
		public int time {
			get { return _time; }
		}
		public RpcObject rpcObject {
			get { return _rpcObject; }
		}

		public void __back(Context cont, ByteArray buf)
		{
			switch (cont.dispatchStatus) {
			case DispatchStatus.DispatchOK:
				_rpcObject.__response (_oper, buf);
				break;
			case DispatchStatus.DispatchException:
				_rpcObject.__exception (_oper, DispatchStatus.DispatchException);
				break;
			default:
				break;
			}
		}

		private RpcObject _rpcObject;
		private int _time;
		private int _oper;
		
	}
}
