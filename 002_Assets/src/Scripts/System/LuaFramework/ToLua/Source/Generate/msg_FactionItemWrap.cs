/*
 * Makes msg.FactionItem usable from Lua scripts. Register builds two tables: one of callable
 * methods and one of getter/setter pairs for uuid and count. It hands both to
 * LuaScriptMgr.RegisterLib under the name "msg.FactionItem". Each callback takes the Lua state and
 * reads its operands from the Lua stack. It then acts on the C# object and returns how many values
 * it pushed back. The callbacks are private, so Lua reaches them only through the tables that
 * Register installs.
 */
using LuaInterface;

public class msg_FactionItemWrap
{
	public static void Register(System.IntPtr L)
	{
		LuaMethod[] regs1 = new LuaMethod[]
		{
			new LuaMethod("reset", reset),
			new LuaMethod("Dispose", Dispose),
			new LuaMethod("Serialize", Serialize),
			new LuaMethod("Deserialize", Deserialize),
			new LuaMethod("New", _Createmsg_FactionItem),
			new LuaMethod("GetClassType", GetClassType),
		};
		
		LuaField[] regs2 = new LuaField[]
		{
			new LuaField("uuid", get_uuid, set_uuid),
			new LuaField("count", get_count, set_count),
		};
		
		// The final argument passes msg.ProtoMessage as the related base type, alongside the
		// method and field tables.
		LuaScriptMgr.RegisterLib(L, "msg.FactionItem", typeof(msg.FactionItem), regs1, regs2, typeof(msg.ProtoMessage));
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _Createmsg_FactionItem(System.IntPtr L)
	{
		int count = LuaDLL.lua_gettop(L);

		// Only a call with no arguments builds an object. New() pushes one fresh msg.FactionItem
		// and returns 1, while New(x) with any argument raises the error below.
		if (count == 0)
		{
			msg.FactionItem obj = new msg.FactionItem();
			LuaScriptMgr.PushObject(L, obj);
			return 1;
		}
		else
		{
			LuaDLL.luaL_error(L, "invalid arguments to method: msg.FactionItem.New");
			// luaL_error raises a Lua error rather than returning normally, so this return only
			// satisfies the C# compiler.
			return 0;
		}
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(System.IntPtr L)
	{
		// Pushes the cached classType field, so every call hands back the same Type.
		LuaScriptMgr.Push(L, classType);
		return 1;
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_uuid(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		msg.FactionItem obj = (msg.FactionItem)o;
		// A null object means slot 1 did not yield a FactionItem. A Lua table there reports an
		// unknown member, and any other type, not only nil, gets the "nil value" message.
		if(obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);			
			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name uuid");						
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index uuid on a nil value");
			}
		}
		// Getters push exactly one value, the field's current content, hence the return of 1.
		LuaScriptMgr.Push(L, obj.uuid);
		return 1;
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_count(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		msg.FactionItem obj = (msg.FactionItem)o;
		if(obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);			
			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name count");						
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index count on a nil value");
			}
		}
		LuaScriptMgr.Push(L, obj.count);
		return 1;
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_uuid(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		msg.FactionItem obj = (msg.FactionItem)o;
		if(obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);			
			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name uuid");						
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index uuid on a nil value");
			}
		}
		// Setters take the object from slot 1 and the new value from slot 3, and push nothing
		// back.
		obj.uuid = LuaScriptMgr.GetString(L, 3);
		return 0;
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_count(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		msg.FactionItem obj = (msg.FactionItem)o;
		if(obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);			
			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name count");						
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index count on a nil value");
			}
		}
		// The cast truncates toward zero, so assigning 4.9 stores 4 and -2.5 stores -2.
		obj.count = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int reset(System.IntPtr L)
	{
		// The count passed is 1, the object alone, as in item:reset().
		LuaScriptMgr.CheckArgsCount(L, 1);
		// GetNetObjectSelf locates slot 1 by the registered name string, unlike the typed
		// GetNetObject used for extra arguments.
		msg.FactionItem obj = (msg.FactionItem)LuaScriptMgr.GetNetObjectSelf(L, 1, "msg.FactionItem");
		obj.reset();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Dispose(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		msg.FactionItem obj = (msg.FactionItem)LuaScriptMgr.GetNetObjectSelf(L, 1, "msg.FactionItem");
		obj.Dispose();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Serialize(System.IntPtr L)
	{
		// Two operands are expected: the object, then at slot 2 a stream that is cast to
		// msg.ProtoWriterStream and passed to obj.Serialize.
		LuaScriptMgr.CheckArgsCount(L, 2);
		msg.FactionItem obj = (msg.FactionItem)LuaScriptMgr.GetNetObjectSelf(L, 1, "msg.FactionItem");
		msg.ProtoWriterStream arg0 = (msg.ProtoWriterStream)LuaScriptMgr.GetNetObject(L, 2, typeof(msg.ProtoWriterStream));
		obj.Serialize(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Deserialize(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		msg.FactionItem obj = (msg.FactionItem)LuaScriptMgr.GetNetObjectSelf(L, 1, "msg.FactionItem");
		// Same shape as Serialize, but slot 2 is cast to msg.ProtoReaderStream and obj.Deserialize
		// fills the object from it.
		msg.ProtoReaderStream arg0 = (msg.ProtoReaderStream)LuaScriptMgr.GetNetObject(L, 2, typeof(msg.ProtoReaderStream));
		obj.Deserialize(arg0);
		return 0;
	}
	/// <summary>
	/// Cached Type returned by GetClassType. It is a static field, so it is set once for the class.
	/// </summary>
	static System.Type classType = typeof(msg.FactionItem);
}
