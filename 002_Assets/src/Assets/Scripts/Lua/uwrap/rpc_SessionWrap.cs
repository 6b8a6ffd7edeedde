/*
 * Exposes rpc.Session to Lua as the library "rpc.Session". It offers a constructor that takes an
 * rpc.RpcBridging, three instance methods, the static values min and max, and the read-only
 * instance values id and rpcBridging. Register must run on a Lua state first. Method callbacks
 * take the session from stack index 1, as with Lua's colon call syntax, and read any further
 * arguments from index 2 onward.
 */
using System;
using LuaInterface;
using UnityEngine;



public class rpc_SessionWrap
{
	public static void Register(IntPtr L)
	{
		LuaMethod[] regs = new LuaMethod[]
		{			
			new LuaMethod("handleTimeout", handleTimeout),
			new LuaMethod("insertBackObject", insertBackObject),
			new LuaMethod("findAndRemove", findAndRemove),
			new LuaMethod("New", _Createrpc_Session),
			new LuaMethod("GetClassType", GetClassType),
		};

		// Every field here has a null setter, so Lua can read these values but not assign them.
		LuaField[] fields = new LuaField[]
		{
			new LuaField("min", get_min, null),
			new LuaField("max", get_max, null),
			new LuaField("id", get_id, null),
			new LuaField("rpcBridging", get_rpcBridging, null),
		};

		LuaScriptMgr.RegisterLib(L, "rpc.Session", typeof(rpc.Session), regs, fields, typeof(object));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _Createrpc_Session(IntPtr L)
	{
		int count = LuaDLL.lua_gettop(L);

		// The constructor accepts exactly one argument: the bridging object at index 1, converted
		// to rpc.RpcBridging.
		if (count == 1)
		{
			rpc.RpcBridging arg0 = (rpc.RpcBridging)LuaScriptMgr.GetNetObject(L, 1, typeof(rpc.RpcBridging));
			rpc.Session obj = new rpc.Session(arg0);
			LuaScriptMgr.PushObject(L, obj);
			return 1;
		}
		else
		{
			LuaDLL.luaL_error(L, "invalid arguments to method: rpc.Session.New");
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_min(IntPtr L)
	{
		// min and max are static on rpc.Session, so no instance is read from the stack.
		LuaScriptMgr.Push(L, rpc.Session.min);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_max(IntPtr L)
	{
		LuaScriptMgr.Push(L, rpc.Session.max);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_id(IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		rpc.Session o = (rpc.Session)obj;

		// If the object is null, a table at index 1 is reported as an unknown member and any other
		// type as a nil index.
		if (o == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name id");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index id on a nil value");
			}
		}

		LuaScriptMgr.Push(L, o.id);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_rpcBridging(IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		rpc.Session o = (rpc.Session)obj;

		if (o == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name rpcBridging");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index rpcBridging on a nil value");
			}
		}

		// PushObject is used because rpcBridging is an object reference, not a number.
		LuaScriptMgr.PushObject(L, o.rpcBridging);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int handleTimeout(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		// Takes the session as self at index 1 and calls its handleTimeout; the callback returns 0
		// because nothing is pushed.
		rpc.Session obj = (rpc.Session)LuaScriptMgr.GetNetObjectSelf(L, 1, "rpc.Session");
		obj.handleTimeout();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int insertBackObject(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		rpc.Session obj = (rpc.Session)LuaScriptMgr.GetNetObjectSelf(L, 1, "rpc.Session");
		rpc.BindObject arg0 = (rpc.BindObject)LuaScriptMgr.GetNetObject(L, 2, typeof(rpc.BindObject));
		// The int returned by insertBackObject for the BindObject at index 2 is pushed as the
		// single result.
		int o = obj.insertBackObject(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int findAndRemove(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		rpc.Session obj = (rpc.Session)LuaScriptMgr.GetNetObjectSelf(L, 1, "rpc.Session");
		// The int key at index 2 is passed to findAndRemove, and the BindObject it returns is
		// pushed with PushObject.
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		rpc.BindObject o = obj.findAndRemove(arg0);
		LuaScriptMgr.PushObject(L, o);
		return 1;
	}

	static Type classType = typeof(rpc.Session);
}
