/*
 * Keeps a static registry from identity string to RpcObject and routes incoming calls to the
 * object registered under the call's identity. When no object is registered there, the call goes
 * to the ILuaRpc hook. Static hooks for tracing and for nonzero response codes live here too. All
 * state is static, so one registry serves every session.
 */
using System.Collections.Generic;

namespace rpc
{
	public class ObjectMgr
	{
		public delegate void traceDele(string msg);
		public static traceDele traceHandler = null;

        public delegate void responseCodeDele(int code);
        public static responseCodeDele responseCodeHandler = null;

		static Dictionary<string, RpcObject> _objArr = new Dictionary<string, RpcObject>();
		public static Session session;
		public static void registerObject(string id, RpcObject obj, Session sess)
		{
			obj.session = sess;
			_objArr[id] = obj;
		}
		/// <summary>
		/// Uses the static session as it stands at call time; changing session later does not
		/// update objects already registered.
		/// </summary>
		public static void registerObject(string id, RpcObject obj)
		{
			registerObject(id, obj, session);
		}

		public static void unregisterObject(string id)
		{
			_objArr.Remove(id);
		}

		/// <summary>
		/// The dictionary indexer throws KeyNotFoundException for an unknown id.
		/// </summary>
		public static RpcObject getRegisterBy(string id)
		{
			return _objArr[id];
		}

		public static int dispatch(Context cont, Call call, ByteArray buf)
		{
			int ret;
			RpcObject obj = null;
			if (_objArr.ContainsKey(call.identity))
			{
				obj = _objArr[call.identity];
			}
			if (obj != null)
			{
				ret = obj.__dispatch(cont, call, buf);
				// The object's status becomes a HANDLERETURN code: 0 (DispatchOK) becomes
				// handleOk, DispatchException becomes handleBobyError, and any other status
				// becomes handleNotExist.
				if(ret == 0)
				{
					ret = HANDLERETURN.handleOk;
				}
				else if(ret ==  DispatchStatus.DispatchException)
				{
					ret = HANDLERETURN.handleBobyError;
				}
				else
				{
					ret = HANDLERETURN.handleNotExist;
				}
			}
			else
			{
				ret = luaHandleCall(cont, call, buf);
			}
			return ret;
		}

        public static void trace(string msg)
        {
            if (ObjectMgr.traceHandler != null)
            {
                ObjectMgr.traceHandler(msg);
            }
        }

        /// <summary>
        /// Reads a public instance field named code by reflection and parses its text as an int. A
        /// type without that field is ignored, and a code of 0 never reaches the handler.
        /// </summary>
        public static void response(object msg)
        {
            System.Reflection.FieldInfo fieldInfo = msg.GetType().GetField("code", System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance);
            if (fieldInfo == null)
            {
                return;
            }
            int code = int.Parse(fieldInfo.GetValue(msg).ToString());
            if (code != 0 && responseCodeHandler != null)
            {
                responseCodeHandler.Invoke(code);
            }
        }

		public static ILuaRpc luaRpc
		{
			get;
			set;
		}
		public static int luaHandleCall(Context cont, Call call, ByteArray buf)
		{
			if (luaRpc == null)
				return HANDLERETURN.handleNotExist;

			// Hands over every unread byte of buf, which leaves buf fully consumed.
			return luaRpc.handleCall(cont, call, buf.readBytes(buf.remain));
		}
		public static int luaHandleCallBack(Context cont, ByteArray buf)
		{
			if (luaRpc == null)
				return HANDLERETURN.handleNotExist;

			return luaRpc.handleCallBack(cont, buf.readBytes(buf.remain));
		}

		public static void luaHandleTimeout(int handle)
		{
			if (luaRpc == null)
				return;
			luaRpc.handleTimeout(handle);
		}

	}
}
