using System;
using LuaInterface;

/// <summary>
/// Exposes the static members of FloatTextControl to Lua. Each static wrapper reads its arguments
/// from the Lua stack by position, starting at index 1, and returns how many values it pushed back.
/// </summary>
public class FloatTextControlWrap {
	public static void Register(IntPtr L) {
		// Each entry maps the name Lua scripts call to the wrapper below, so renaming a string
		// changes the Lua-side API.
		LuaMethod[] methods = new LuaMethod[] {
			new LuaMethod("Show", Show),
			new LuaMethod("addTopRoll", addTopRoll),
			new LuaMethod("showTopBroadcase", showTopBroadcase),
			new LuaMethod("addBottomRoll", addBottomRoll),
			new LuaMethod("addBottomNewRoll", addBottomNewRoll),
			new LuaMethod("showBottomBroadcase", showBottomBroadcase),
			new LuaMethod("addCenterMulti", addCenterMulti),
			new LuaMethod("addCenterSingle", addCenterSingle),
			new LuaMethod("addCenterSingleright", addCenterSingleright),
			new LuaMethod("isCenterSingleContain", isCenterSingleContain),
			new LuaMethod("addLeftMulti", addLeftMulti),
			new LuaMethod("New", _CreateFloatTextControl),
			new LuaMethod("GetClassType", GetClassType),
		};

		// No fields or properties are exposed, so Lua can reach FloatTextControl only through the
		// methods listed above.
		LuaField[] fields = new LuaField[0];

		// Registers the table under the global name FloatTextControl, with object given as its
		// base type.
		LuaScriptMgr.RegisterLib(L, "FloatTextControl", typeof(FloatTextControl), methods, fields, typeof(object));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateFloatTextControl(IntPtr L) {
		int count = LuaDLL.lua_gettop(L);

		// New accepts no arguments. Calling FloatTextControl.New(x) from Lua raises an error
		// instead of ignoring x.
		if (count == 0) {
			FloatTextControl obj = new FloatTextControl();
			LuaScriptMgr.PushObject(L, obj);
			return 1;
		} else {
			// In standard Lua, luaL_error does not return normally, so the return 0 below is not
			// reached on this path.
			LuaDLL.luaL_error(L, "invalid arguments to method: FloatTextControl.New");
		}
		
		return 0;
	}

	/// <summary>
	/// Caching the Type means GetClassType pushes the same value on every call.
	/// </summary>
	static Type classType = typeof(FloatTextControl);

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L) {
		LuaScriptMgr.Push(L, classType);
		return 1;
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Show(IntPtr L) {
		int count = LuaDLL.lua_gettop(L);

		// The overload is chosen by argument count: one argument calls Show(msg), two call
		// Show(msg, rollId), and zero or three or more raise a Lua error.
		if (count == 1) {
			string msg = LuaScriptMgr.GetLuaString(L, 1);
			FloatTextControl.Show(msg);
			return 0;
		} else if (count == 2) {
			string msg = LuaScriptMgr.GetLuaString(L, 1);
			// Lua numbers arrive as double, and the cast truncates toward zero, so 3.7 becomes
			// rollId 3 and -1.5 becomes -1.
			int rollId=(int)LuaScriptMgr.GetNumber(L,2);
			FloatTextControl.Show(msg,rollId);
			return 0;
		} else {
			LuaDLL.luaL_error(L, "invalid arguments to method: FloatTextControl.Show");
		}

		return 0;
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int addTopRoll(IntPtr L) {
		// Checks the argument count first, so a wrong count is reported before any argument is
		// read.
		LuaScriptMgr.CheckArgsCount(L, 2);
		string msg = LuaScriptMgr.GetLuaString(L, 1);
		bool isshowfirst = LuaScriptMgr.GetBoolean(L, 2);
		FloatTextControl.addTopRoll(msg, isshowfirst);
		return 0;
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int showTopBroadcase(IntPtr L) {
		LuaScriptMgr.CheckArgsCount(L, 1);
		bool isshow = LuaScriptMgr.GetBoolean(L, 1);
		FloatTextControl.showTopBroadcase(isshow);
		return 0;
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int addBottomRoll(IntPtr L) {
		LuaScriptMgr.CheckArgsCount(L, 1);
		string msg = LuaScriptMgr.GetLuaString(L, 1);
		FloatTextControl.addBottomRoll(msg);
		return 0;
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int addBottomNewRoll(IntPtr L) {
		LuaScriptMgr.CheckArgsCount(L, 1);
		string msg = LuaScriptMgr.GetLuaString(L, 1);
		FloatTextControl.addBottomNewRoll(msg);
		return 0;
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int showBottomBroadcase(IntPtr L) {
		LuaScriptMgr.CheckArgsCount(L, 1);
		bool isshow = LuaScriptMgr.GetBoolean(L, 1);
		FloatTextControl.showBottomBroadcase(isshow);
		return 0;
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int addCenterMulti(IntPtr L) {
		LuaScriptMgr.CheckArgsCount(L, 1);
		string msg = LuaScriptMgr.GetLuaString(L, 1);
		FloatTextControl.addCenterMulti(msg);
		return 0;
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int addCenterSingle(IntPtr L) {
		LuaScriptMgr.CheckArgsCount(L, 1);
		string msg = LuaScriptMgr.GetLuaString(L, 1);
		FloatTextControl.addCenterSingle(msg);
		return 0;
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int addCenterSingleright(IntPtr L) {
		LuaScriptMgr.CheckArgsCount(L, 1);
		string msg = LuaScriptMgr.GetLuaString(L, 1);
		FloatTextControl.addCenterSingleright(msg);
		return 0;
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int isCenterSingleContain(IntPtr L) {
		LuaScriptMgr.CheckArgsCount(L, 1);
		string msg = LuaScriptMgr.GetLuaString(L, 1);
		bool o = FloatTextControl.isCenterSingleContain(msg);
		// Of the listed methods, only this one and GetClassType return a value to Lua: here a
		// boolean, hence the return of 1.
		LuaScriptMgr.Push(L, o);
		return 1;
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int addLeftMulti(IntPtr L) {
		LuaScriptMgr.CheckArgsCount(L, 1);
		string msg = LuaScriptMgr.GetLuaString(L, 1);
		FloatTextControl.addLeftMulti(msg);
		return 0;
	}
}
