/*
 * Declares the Lua hook interface and the numeric codes for frame types, handler results, dispatch
 * status and exceptions. It also declares the Call and Context records passed through dispatch.
 */
using System;

namespace rpc
{
	public interface ILuaRpc
	{
		/// <summary>
		/// Receives the unread bytes of the call body as a plain array.
		/// </summary>
		int handleCall(Context cont, Call call, byte[] buf);
		int handleCallBack(Context cont, byte[] buf);
		void bindSession(int handle);
		void unBindSession(int handle);
		void handleTimeout(int handle);
	}

	public class MessageType
	{
		public const int MessageTypeCall = 0;
		public const int MessageTypeCallRet = 1;
		public const int MessageTypeMQ = 2;
        public const int MessageTypeSynTime = 3;
	}

	public class HANDLERETURN
	{
		public const int handleOk = 0;
		public const int handleLenError = 1;
		public const int handleBobyError = 2;
		public const int handleNotExist = 3;
		public const int handleScriptExp = 4;
	}

	public class ResponseType
	{
		public const int ResponseImd = 0;
		public const int ResponseDelay = 1;
	}

	/// <summary>
	/// Inside namespace rpc, the name Exception binds to this constants class, not to
	/// System.Exception.
	/// </summary>
	public class Exception
	{
		public const int EXCEPTION_OVERFLOW = 101;
		public const int EXCEPTION_TIMEOUT = 102;
		public const int EXCEPTION_PACKERROR = 201;
	}

	public class Call
	{
		public string identity;
		public int oper;
		public msg.ProtoMessage msg;
    }

    public class Context
	{
		public Session session;
		public NetInfo netInfo;
		public int messageId;
        /// <summary>
        /// Session.handleTimeout sets this to DispatchTimeOut before the callback runs.
        /// </summary>
        public int dispatchStatus;

    }

	public class DispatchStatus
	{
		public const int DispatchOK = 0;
		public const int DispatchTimeOut = 1;
		public const int DispatchException = 2;
		public const int DispatchObjectNotExist = 3;
        public const int DispatchOperationNotExist = 4;
    }
}
