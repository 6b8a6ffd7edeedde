/*
 * Exposes rpc.NetInfo to Lua scripts as the library "rpc.NetInfo". It offers three static helpers,
 * a constructor, read-only static NET_NUMBER_* constants and two read/write instance fields.
 * Register must be run on a Lua state before scripts can reach any of these. Each callback reads
 * its arguments from the Lua stack at L, calls into rpc.NetInfo, pushes any results and returns
 * how many values it pushed. Field accessors find the target object at stack index 1, and setters
 * take the new value from index 3.
 */
using System;
using LuaInterface;
using UnityEngine;



public class rpc_NetInfoWrap
{
	public static void Register(IntPtr L)
	{
		// Each entry binds a Lua-side name to a callback below; "New" builds an instance and
		// "GetClassType" hands back the CLR Type.
		LuaMethod[] regs = new LuaMethod[]
		{			
			new LuaMethod("NET_NUMBER_toStruct", NET_NUMBER_toStruct),
			new LuaMethod("NET_NUMBER_toNumber", NET_NUMBER_toNumber),
			new LuaMethod("NET_NUMBER_toSwap", NET_NUMBER_toSwap),
			new LuaMethod("New", _Createrpc_NetInfo),
			new LuaMethod("GetClassType", GetClassType),
		};

		// The constants have a null setter, so Lua can read them but not assign them; only netID
		// and netNumber have both a getter and a setter.
		LuaField[] fields = new LuaField[]
		{
			new LuaField("NET_NUMBER_ERROR", get_NET_NUMBER_ERROR, null),
			new LuaField("NET_NUMBER_CLIENT", get_NET_NUMBER_CLIENT, null),
			new LuaField("NET_NUMBER_BG", get_NET_NUMBER_BG, null),
			new LuaField("NET_NUMBER_MANAGER", get_NET_NUMBER_MANAGER, null),
			new LuaField("NET_NUMBER_LOGIN", get_NET_NUMBER_LOGIN, null),
			new LuaField("NET_NUMBER_GATE", get_NET_NUMBER_GATE, null),
			new LuaField("NET_NUMBER_CEIL", get_NET_NUMBER_CEIL, null),
			new LuaField("NET_NUMBER_USER", get_NET_NUMBER_USER, null),
			new LuaField("NET_NUMBER_COMMON", get_NET_NUMBER_COMMON, null),
			new LuaField("NET_NUMBER_TRADE_G", get_NET_NUMBER_TRADE_G, null),
			new LuaField("NET_NUMBER_TRADE_S", get_NET_NUMBER_TRADE_S, null),
			new LuaField("NET_NUMBER_TRADE_R", get_NET_NUMBER_TRADE_R, null),
			new LuaField("NET_NUMBER_TRADE_M", get_NET_NUMBER_TRADE_M, null),
			new LuaField("NET_NUMBER_GM", get_NET_NUMBER_GM, null),
			new LuaField("NET_NUMBER_CHAT", get_NET_NUMBER_CHAT, null),
			new LuaField("NET_NUMBER_ALL", get_NET_NUMBER_ALL, null),
			new LuaField("NET_NUMBER_CROSSMGR", get_NET_NUMBER_CROSSMGR, null),
			new LuaField("netID", get_netID, set_netID),
			new LuaField("netNumber", get_netNumber, set_netNumber),
		};

		// Binds the methods and fields above to the name "rpc.NetInfo" and gives object as the
		// base type.
		LuaScriptMgr.RegisterLib(L, "rpc.NetInfo", typeof(rpc.NetInfo), regs, fields, typeof(object));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _Createrpc_NetInfo(IntPtr L)
	{
		// lua_gettop returns the number of arguments Lua passed, so only a call with no arguments
		// builds an object.
		int count = LuaDLL.lua_gettop(L);

		if (count == 0)
		{
			rpc.NetInfo obj = new rpc.NetInfo();
			LuaScriptMgr.PushObject(L, obj);
			return 1;
		}
		else
		{
			// Any call with one or more arguments raises a Lua error with this message instead of
			// building an object.
			LuaDLL.luaL_error(L, "invalid arguments to method: rpc.NetInfo.New");
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		// Pushes the cached classType field declared at the end of the class.
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_NET_NUMBER_ERROR(IntPtr L)
	{
		// Every NET_NUMBER_* getter follows this pattern: it pushes the static value of the same
		// name and returns 1, the count of values left for Lua.
		LuaScriptMgr.Push(L, rpc.NetInfo.NET_NUMBER_ERROR);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_NET_NUMBER_CLIENT(IntPtr L)
	{
		LuaScriptMgr.Push(L, rpc.NetInfo.NET_NUMBER_CLIENT);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_NET_NUMBER_BG(IntPtr L)
	{
		LuaScriptMgr.Push(L, rpc.NetInfo.NET_NUMBER_BG);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_NET_NUMBER_MANAGER(IntPtr L)
	{
		LuaScriptMgr.Push(L, rpc.NetInfo.NET_NUMBER_MANAGER);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_NET_NUMBER_LOGIN(IntPtr L)
	{
		LuaScriptMgr.Push(L, rpc.NetInfo.NET_NUMBER_LOGIN);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_NET_NUMBER_GATE(IntPtr L)
	{
		LuaScriptMgr.Push(L, rpc.NetInfo.NET_NUMBER_GATE);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_NET_NUMBER_CEIL(IntPtr L)
	{
		LuaScriptMgr.Push(L, rpc.NetInfo.NET_NUMBER_CEIL);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_NET_NUMBER_USER(IntPtr L)
	{
		LuaScriptMgr.Push(L, rpc.NetInfo.NET_NUMBER_USER);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_NET_NUMBER_COMMON(IntPtr L)
	{
		LuaScriptMgr.Push(L, rpc.NetInfo.NET_NUMBER_COMMON);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_NET_NUMBER_TRADE_G(IntPtr L)
	{
		LuaScriptMgr.Push(L, rpc.NetInfo.NET_NUMBER_TRADE_G);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_NET_NUMBER_TRADE_S(IntPtr L)
	{
		LuaScriptMgr.Push(L, rpc.NetInfo.NET_NUMBER_TRADE_S);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_NET_NUMBER_TRADE_R(IntPtr L)
	{
		LuaScriptMgr.Push(L, rpc.NetInfo.NET_NUMBER_TRADE_R);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_NET_NUMBER_TRADE_M(IntPtr L)
	{
		LuaScriptMgr.Push(L, rpc.NetInfo.NET_NUMBER_TRADE_M);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_NET_NUMBER_GM(IntPtr L)
	{
		LuaScriptMgr.Push(L, rpc.NetInfo.NET_NUMBER_GM);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_NET_NUMBER_CHAT(IntPtr L)
	{
		LuaScriptMgr.Push(L, rpc.NetInfo.NET_NUMBER_CHAT);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_NET_NUMBER_ALL(IntPtr L)
	{
		LuaScriptMgr.Push(L, rpc.NetInfo.NET_NUMBER_ALL);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_NET_NUMBER_CROSSMGR(IntPtr L)
	{
		LuaScriptMgr.Push(L, rpc.NetInfo.NET_NUMBER_CROSSMGR);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_netID(IntPtr L)
	{
		// Stack index 1 holds the object being indexed, and it is cast to rpc.NetInfo before use.
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		rpc.NetInfo o = (rpc.NetInfo)obj;

		// The message depends on the Lua type at index 1: a table means the member is unknown, and
		// anything else is reported as indexing a nil value.
		if (o == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name netID");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index netID on a nil value");
			}
		}

		LuaScriptMgr.Push(L, o.netID);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_netNumber(IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		rpc.NetInfo o = (rpc.NetInfo)obj;

		if (o == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name netNumber");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index netNumber on a nil value");
			}
		}

		LuaScriptMgr.Push(L, o.netNumber);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_netID(IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		rpc.NetInfo o = (rpc.NetInfo)obj;

		if (o == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name netID");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index netID on a nil value");
			}
		}

		// Reads the new value from stack index 3, after the object at index 1, and stores it as a
		// double.
		o.netID = (double)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_netNumber(IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		rpc.NetInfo o = (rpc.NetInfo)obj;

		if (o == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name netNumber");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index netNumber on a nil value");
			}
		}

		// The cast to short drops any fractional part, so 3.7 is stored as 3.
		o.netNumber = (short)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int NET_NUMBER_toStruct(IntPtr L)
	{
		// Exactly two arguments are required, and each is narrowed to a byte before
		// NET_NUMBER_toStruct combines them into one short.
		LuaScriptMgr.CheckArgsCount(L, 2);
		byte arg0 = (byte)LuaScriptMgr.GetNumber(L, 1);
		byte arg1 = (byte)LuaScriptMgr.GetNumber(L, 2);
		short o = rpc.NetInfo.NET_NUMBER_toStruct(arg0,arg1);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int NET_NUMBER_toNumber(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		// The short at index 1 is split by NET_NUMBER_toNumber into two bytes through out
		// parameters.
		short arg0 = (short)LuaScriptMgr.GetNumber(L, 1);
		byte arg1;
		byte arg2;
		rpc.NetInfo.NET_NUMBER_toNumber(arg0,out arg1,out arg2);
		// Both bytes are pushed in order and the callback returns 2, so Lua receives them as two
		// return values.
		LuaScriptMgr.Push(L, arg1);
		LuaScriptMgr.Push(L, arg2);
		return 2;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int NET_NUMBER_toSwap(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		// The single argument is narrowed to short, and whatever NET_NUMBER_toSwap returns is
		// pushed back as the one result.
		short arg0 = (short)LuaScriptMgr.GetNumber(L, 1);
		short o = rpc.NetInfo.NET_NUMBER_toSwap(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	/// <summary>
	/// Cached Type that GetClassType returns to Lua.
	/// </summary>
	static Type classType = typeof(rpc.NetInfo);
}
