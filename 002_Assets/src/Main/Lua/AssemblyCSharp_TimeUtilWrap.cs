/*
 * Exposes the static time helpers and tick fields of AssemblyCSharp.TimeUtil to Lua scripts
 * through LuaInterface. Register builds a table of named callbacks and field accessors and hands
 * it to LuaScriptMgr.RegisterLib. Each callback reads its arguments from the Lua stack by position
 * and calls the matching TimeUtil member. It then pushes any result and returns how many values it
 * pushed. Register has to run on a Lua state before scripts there can reach any of these names.
 */
using System;
using LuaInterface;

public class AssemblyCSharp_TimeUtilWrap {
	public static void Register(IntPtr L) {
		LuaMethod[] regs = new LuaMethod[] {
			new LuaMethod("init", init),
			new LuaMethod("refreshServerTime", refreshServerTime),
			new LuaMethod("getNowTick", getNowTick),
			new LuaMethod("getNowTick_s", getNowTick_s),
			new LuaMethod("getNowTickDt", getNowTickDt),
			new LuaMethod("getNow", getNow),
			new LuaMethod("DateTimeToUnixTimestamp", DateTimeToUnixTimestamp),
			new LuaMethod("getLimitTime", getLimitTime),
			new LuaMethod("getLimitTime_buyLua", getLimitTime_buyLua),
			new LuaMethod("GetTargetTime", GetTargetTime),
			new LuaMethod("ConvertTimeByString", ConvertTimeByString),
			new LuaMethod("New", _CreateAssemblyCSharp_TimeUtil),
			new LuaMethod("GetClassType", GetClassType),
		};

		// GREENWICH_TIME gets a null setter, so Lua can only read it, while serverTick and
		// currTick can be both read and assigned.
		LuaField[] fields = new LuaField[] {
			new LuaField("GREENWICH_TIME", get_GREENWICH_TIME, null),
			new LuaField("serverTick", get_serverTick, set_serverTick),
			new LuaField("currTick", get_currTick, set_currTick),
		};

		// The string given here is the table path Lua scripts use to reach every method and field
		// listed above.
		LuaScriptMgr.RegisterLib(L, "AssemblyCSharp.TimeUtil", typeof(AssemblyCSharp.TimeUtil), regs, fields, typeof(object));
	}

	/// <summary>
	/// Backs the Lua name New; only a call with no arguments creates and pushes an instance, and
	/// any argument count above zero raises a Lua error instead.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int _CreateAssemblyCSharp_TimeUtil(IntPtr L) {
		int count = LuaDLL.lua_gettop(L);

		if (count == 0) {
			AssemblyCSharp.TimeUtil obj = new AssemblyCSharp.TimeUtil();
			LuaScriptMgr.PushObject(L, obj);
			return 1;
		}
		else {
			LuaDLL.luaL_error(L, "invalid arguments to method: AssemblyCSharp.TimeUtil.New");
			return 0;
		}	
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetClassType(IntPtr L) {
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_GREENWICH_TIME(IntPtr L)
    {
		LuaScriptMgr.Push(L, AssemblyCSharp.TimeUtil.GREENWICH_TIME);
        return 1;
    }

    /// <summary>
    /// Cached type object that GetClassType pushes when Lua asks for the class type.
    /// </summary>
    static Type classType = typeof(AssemblyCSharp.TimeUtil);

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_serverTick(IntPtr L) {
		LuaScriptMgr.Push(L, AssemblyCSharp.TimeUtil.serverTick);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_currTick(IntPtr L) {
		LuaScriptMgr.Push(L, AssemblyCSharp.TimeUtil.currTick);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_serverTick(IntPtr L) {
		// The new value is read from stack slot 3 because a field assignment arrives as table,
		// key, value. The Lua number is cast to Int64, which drops any fraction, so 1.9 is stored
		// as 1.
		AssemblyCSharp.TimeUtil.serverTick = (System.Int64)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_currTick(IntPtr L) {
		// Same slot-3 read and truncating cast as set_serverTick.
		AssemblyCSharp.TimeUtil.currTick = (System.Int64)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int init(IntPtr L) {
		// Calls that pass any arguments are rejected by the count check before TimeUtil.init runs.
		LuaScriptMgr.CheckArgsCount(L, 0);
		AssemblyCSharp.TimeUtil.init();
		return 0;		
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int refreshServerTime(IntPtr L) {
		LuaScriptMgr.CheckArgsCount(L, 1);
		// Takes the first argument as a Lua number and truncates it to Int64 before passing it on.
		System.Int64 arg0 = (System.Int64)LuaScriptMgr.GetNumber(L, 1);
		AssemblyCSharp.TimeUtil.refreshServerTime(arg0);
		return 0;		
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int getNowTick(IntPtr L) {
		LuaScriptMgr.CheckArgsCount(L, 0);
		System.Int64 o = AssemblyCSharp.TimeUtil.getNowTick();
		LuaScriptMgr.Push(L, o);
		return 1;		
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int getNowTick_s(IntPtr L) {
		LuaScriptMgr.CheckArgsCount(L, 0);
		System.Int64 o = AssemblyCSharp.TimeUtil.getNowTick_s();
		LuaScriptMgr.Push(L, o);
		return 1;		
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int getNowTickDt(IntPtr L) {
		LuaScriptMgr.CheckArgsCount(L, 0);
		System.Int64 o = AssemblyCSharp.TimeUtil.getNowTickDt();
		LuaScriptMgr.Push(L, o);
		return 1;		
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int getNow(IntPtr L) {
		// Picks the overload by argument count. No arguments calls getNow(), one argument is cast
		// to Int64 and calls getNow(long), and any other count raises a Lua error.
		int count = LuaDLL.lua_gettop(L);

		if (count == 0) {
			System.DateTime o = AssemblyCSharp.TimeUtil.getNow();
			LuaScriptMgr.PushValue(L, o);
			return 1;
		}
		else if (count == 1) {
			System.Int64 arg0 = (System.Int64)LuaScriptMgr.GetNumber(L, 1);
			System.DateTime o = AssemblyCSharp.TimeUtil.getNow(arg0);
			LuaScriptMgr.PushValue(L, o);
			return 1;
		}
		else {
			LuaDLL.luaL_error(L, "invalid arguments to method: AssemblyCSharp.TimeUtil.getNow");
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int DateTimeToUnixTimestamp(IntPtr L) {
		LuaScriptMgr.CheckArgsCount(L, 1);
		// The argument must already be a .NET DateTime object on the Lua side, and it is cast back
		// to the struct here.
		System.DateTime arg0 = (System.DateTime)LuaScriptMgr.GetNetObject(L, 1, typeof(System.DateTime));
		System.Int64 o = AssemblyCSharp.TimeUtil.DateTimeToUnixTimestamp(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;		
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int getLimitTime(IntPtr L) {
		LuaScriptMgr.CheckArgsCount(L, 1);
		System.Int64 arg0 = (System.Int64)LuaScriptMgr.GetNumber(L, 1);
		// The TimeSpan result is pushed with PushValue, as the DateTime results in this class are.
		System.TimeSpan o = AssemblyCSharp.TimeUtil.getLimitTime(arg0);
		LuaScriptMgr.PushValue(L, o);
		return 1;		
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int getLimitTime_buyLua(IntPtr L) {
		LuaScriptMgr.CheckArgsCount(L, 1);
		// Any Lua value is accepted here and passed on as a plain object with no type check.
		System.Object arg0 = LuaScriptMgr.GetVarObject(L, 1);
		System.TimeSpan o = AssemblyCSharp.TimeUtil.getLimitTime_buyLua(arg0);
		LuaScriptMgr.PushValue(L, o);
		return 1;		
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetTargetTime(IntPtr L) {
		LuaScriptMgr.CheckArgsCount(L, 1);
		// The single argument is read as a string and handed to GetTargetTime, and the resulting
		// DateTime is pushed back.
		System.String arg0 = LuaScriptMgr.GetLuaString(L, 1);
		System.DateTime o = AssemblyCSharp.TimeUtil.GetTargetTime(arg0);
		LuaScriptMgr.PushValue(L, o);
		return 1;		
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ConvertTimeByString(IntPtr L) {
		LuaScriptMgr.CheckArgsCount(L, 1);
		// Reads the one string argument the same way as GetTargetTime, but hands it to
		// ConvertTimeByString.
		System.String arg0 = LuaScriptMgr.GetLuaString(L, 1);
		System.DateTime o = AssemblyCSharp.TimeUtil.ConvertTimeByString(arg0);
		LuaScriptMgr.PushValue(L, o);
		return 1;		
	}
}
