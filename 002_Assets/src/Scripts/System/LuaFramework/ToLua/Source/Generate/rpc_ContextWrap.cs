/*
 * Makes rpc.Context usable from Lua with four read/write fields: session, netInfo, messageId and
 * dispatchStatus. The only methods exposed are New and GetClassType. Register passes both tables
 * to LuaScriptMgr.RegisterLib under "rpc.Context", with System.Object as the related type instead
 * of msg.ProtoMessage. Object-typed fields cross with PushObject and GetNetObject, and integer
 * fields cross with Push and GetNumber.
 */
using LuaInterface;

public class rpc_ContextWrap
{
	public static void Register(System.IntPtr L)
	{
		// Unlike the message wrappers, no reset, Dispose, Serialize or Deserialize entries are
		// registered, so Lua sees only construction and type lookup.
		LuaMethod[] regs1 = new LuaMethod[]
		{
			new LuaMethod("New", _Createrpc_Context),
			new LuaMethod("GetClassType", GetClassType),
		};
		
		LuaField[] regs2 = new LuaField[]
		{
			new LuaField("session", get_session, set_session),
			new LuaField("netInfo", get_netInfo, set_netInfo),
			new LuaField("messageId", get_messageId, set_messageId),
			new LuaField("dispatchStatus", get_dispatchStatus, set_dispatchStatus),
		};
		
		LuaScriptMgr.RegisterLib(L, "rpc.Context", typeof(rpc.Context), regs1, regs2, typeof(System.Object));
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _Createrpc_Context(System.IntPtr L)
	{
		int count = LuaDLL.lua_gettop(L);

		// New() with no arguments pushes a fresh rpc.Context and returns 1. Any argument, e.g.
		// New(nil), makes the stack count nonzero and raises the error.
		if (count == 0)
		{
			rpc.Context obj = new rpc.Context();
			LuaScriptMgr.PushObject(L, obj);
			return 1;
		}
		else
		{
			LuaDLL.luaL_error(L, "invalid arguments to method: rpc.Context.New");
			// luaL_error raises a Lua error and does not return normally, so this return only
			// satisfies the compiler.
			return 0;
		}
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(System.IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_session(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		rpc.Context obj = (rpc.Context)o;
		// A null object means slot 1 held no rpc.Context. A Lua table reports an unknown member,
		// and any other type reports indexing a nil value.
		if(obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);			
			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name session");						
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index session on a nil value");
			}
		}
		// session is an object field, so it goes through PushObject rather than the Push used for
		// messageId.
		LuaScriptMgr.PushObject(L, obj.session);
		return 1;
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_netInfo(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		rpc.Context obj = (rpc.Context)o;
		if(obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);			
			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name netInfo");						
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index netInfo on a nil value");
			}
		}
		// netInfo is pushed as an object in the same way as session.
		LuaScriptMgr.PushObject(L, obj.netInfo);
		return 1;
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_messageId(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		rpc.Context obj = (rpc.Context)o;
		if(obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);			
			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name messageId");						
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index messageId on a nil value");
			}
		}
		LuaScriptMgr.Push(L, obj.messageId);
		return 1;
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_dispatchStatus(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		rpc.Context obj = (rpc.Context)o;
		if(obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);			
			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name dispatchStatus");						
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index dispatchStatus on a nil value");
			}
		}
		// dispatchStatus is pushed as its int value.
		LuaScriptMgr.Push(L, obj.dispatchStatus);
		return 1;
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_session(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		rpc.Context obj = (rpc.Context)o;
		if(obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);			
			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name session");						
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index session on a nil value");
			}
		}
		// The value at slot 3 is fetched as an rpc.Session via GetNetObject with the expected type
		// and stored on the context.
		obj.session = (rpc.Session)LuaScriptMgr.GetNetObject(L, 3, typeof(rpc.Session));
		return 0;
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_netInfo(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		rpc.Context obj = (rpc.Context)o;
		if(obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);			
			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name netInfo");						
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index netInfo on a nil value");
			}
		}
		// Slot 3 is fetched as an rpc.NetInfo in the same typed way as session.
		obj.netInfo = (rpc.NetInfo)LuaScriptMgr.GetNetObject(L, 3, typeof(rpc.NetInfo));
		return 0;
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_messageId(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		rpc.Context obj = (rpc.Context)o;
		if(obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);			
			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name messageId");						
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index messageId on a nil value");
			}
		}
		// The Lua number is cast to int, truncating toward zero: 12.9 becomes 12.
		obj.messageId = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_dispatchStatus(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		rpc.Context obj = (rpc.Context)o;
		if(obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);			
			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name dispatchStatus");						
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index dispatchStatus on a nil value");
			}
		}
		// Same truncation as messageId, so 2.5 stores 2.
		obj.dispatchStatus = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}
	/// <summary>
	/// Type pushed by GetClassType, held once in a static field.
	/// </summary>
	static System.Type classType = typeof(rpc.Context);
}
