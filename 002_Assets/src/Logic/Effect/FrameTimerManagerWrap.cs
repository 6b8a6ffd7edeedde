/*
 * Lets Lua scripts reach the static FrameTimerManager API. Register publishes seven functions and
 * no fields as the "FrameTimerManager" library. Each callback checks its Lua argument count, reads
 * any string key, and forwards the call to the matching static method. Any FrameTimer,
 * FrameEventer or TimerFrame that comes back is pushed to Lua as an object. "New" builds an
 * instance only when it is called with no arguments.
 */
using System;
using LuaInterface;

public class FrameTimerManagerWrap
{
	public static void Register(IntPtr L)
	{
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("getInstance", getInstance),
			new LuaMethod("getEventer", getEventer),
			new LuaMethod("clear", clear),
			new LuaMethod("getTimer", getTimer),
			new LuaMethod("frameHandle", frameHandle),
			new LuaMethod("New", _CreateFrameTimerManager),
			new LuaMethod("GetClassType", GetClassType),
		};

		// Empty on purpose: the class exposes no fields to Lua.
		LuaField[] fields = new LuaField[]
		{
		};

		LuaScriptMgr.RegisterLib(L, "FrameTimerManager", typeof(FrameTimerManager), regs, fields, typeof(object));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateFrameTimerManager(IntPtr L)
	{
		int count = LuaDLL.lua_gettop(L);

		if (count == 0)
		{
			FrameTimerManager obj = new FrameTimerManager();
			LuaScriptMgr.PushObject(L, obj);
			return 1;
		}
		else
		{
			LuaDLL.luaL_error(L, "invalid arguments to method: FrameTimerManager.New");
		}

		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int getInstance(IntPtr L)
	{
		// Picks the overload by argument count: getInstance() with none, getInstance(name) with
		// one string, and a Lua error for two or more.
		int count = LuaDLL.lua_gettop(L);

		if (count == 0)
		{
			FrameTimer o = FrameTimerManager.getInstance();
			LuaScriptMgr.PushObject(L, o);
			return 1;
		}
		else if (count == 1)
		{
			string arg0 = LuaScriptMgr.GetLuaString(L, 1);
			FrameTimer o = FrameTimerManager.getInstance(arg0);
			LuaScriptMgr.PushObject(L, o);
			return 1;
		}
		else
		{
			LuaDLL.luaL_error(L, "invalid arguments to method: FrameTimerManager.getInstance");
		}

		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int getEventer(IntPtr L)
	{
		// CheckArgsCount enforces exactly one argument, the string key that is passed on to
		// getEventer.
		LuaScriptMgr.CheckArgsCount(L, 1);
		string arg0 = LuaScriptMgr.GetLuaString(L, 1);
		FrameEventer o = FrameTimerManager.getEventer(arg0);
		LuaScriptMgr.PushObject(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int clear(IntPtr L)
	{
		// clear and frameHandle below both take no arguments and return nothing to Lua.
		LuaScriptMgr.CheckArgsCount(L, 0);
		FrameTimerManager.clear();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int getTimer(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		string arg0 = LuaScriptMgr.GetLuaString(L, 1);
		TimerFrame o = FrameTimerManager.getTimer(arg0);
		LuaScriptMgr.PushObject(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int frameHandle(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 0);
		FrameTimerManager.frameHandle();
		return 0;
	}

	static Type classType = typeof(FrameTimerManager);
}
