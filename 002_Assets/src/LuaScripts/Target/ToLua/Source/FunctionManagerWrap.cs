/*
 * Exposes the FunctionManager class to Lua scripts through callbacks that follow the LuaCSFunction
 * signature. Register builds one table of method callbacks and one table of field getter/setter
 * pairs and passes both to LuaScriptMgr.RegisterLib under the global name "FunctionManager". Each
 * method callback reads its arguments from the Lua stack, converts them to .NET types, calls the
 * FunctionManager member of the same name and pushes any result, returning how many values it
 * pushed. Instance methods expect the FunctionManager object at stack index 1. Field setters take
 * the new value from index 3. Lua obtains an instance through GetInstance, because New raises an
 * error.
 */
using System;
using LuaInterface;

/// <summary>
/// Holds only static callbacks and the cached classType. It keeps no per-call state, so all data
/// lives on the FunctionManager instance passed in from Lua.
/// </summary>
public class FunctionManagerWrap
{
	/// <summary>
	/// Must run against a live Lua state before any script touches FunctionManager. Until
	/// RegisterLib has run, none of the names below exist on the Lua side.
	/// </summary>
	public static void Register(IntPtr L)
	{
		// The string in each entry is the name Lua scripts use. The delegate is the callback run
		// for it. "New" is routed to _CreateFunctionManager, which refuses construction, so
		// scripts must use GetInstance instead.
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("GetInstance", GetInstance),
			new LuaMethod("isCantOpenMapPanel", isCantOpenMapPanel),
			new LuaMethod("IsOpenedFunction", IsOpenedFunction),
			new LuaMethod("ShowWarn", ShowWarn),
			new LuaMethod("GetWarn", GetWarn),
			new LuaMethod("GetFunctionName", GetFunctionName),
			new LuaMethod("IsInPlayList", IsInPlayList),
			new LuaMethod("IsOpenedModule", IsOpenedModule),
			new LuaMethod("AddModule", AddModule),
			new LuaMethod("AddFunction", AddFunction),
			new LuaMethod("DoOpenFunctionEvent", DoOpenFunctionEvent),
			new LuaMethod("SetOpenState", SetOpenState),
			new LuaMethod("CreateLock", CreateLock),
			new LuaMethod("GetFunctionOpenVO", GetFunctionOpenVO),
			new LuaMethod("TryPlayOpenEffect", TryPlayOpenEffect),
			new LuaMethod("RemovePlayNewBie", RemovePlayNewBie),
			new LuaMethod("SetOpenEffectState", SetOpenEffectState),
			new LuaMethod("OpenEffectFinish", OpenEffectFinish),
			new LuaMethod("IsInTopRightTween", IsInTopRightTween),
			new LuaMethod("HasOpenEffect", HasOpenEffect),
			new LuaMethod("GetCurPreviewConfig", GetCurPreviewConfig),
			new LuaMethod("DoFunction", DoFunction),
			new LuaMethod("CheckEnum", CheckEnum),
			new LuaMethod("Gettabfunlist", Gettabfunlist),
			new LuaMethod("ClearData", ClearData),
			new LuaMethod("New", _CreateFunctionManager),
			new LuaMethod("GetClassType", GetClassType),
		};

		// Each LuaField pairs a getter that pushes the member's current value with a setter that
		// writes a value taken from Lua. A member listed here is readable and writable from
		// scripts under exactly this spelling.
		LuaField[] fields = new LuaField[]
		{
			new LuaField("actionList", get_actionList, set_actionList),
			new LuaField("actionListClient", get_actionListClient, set_actionListClient),
			new LuaField("sceneList", get_sceneList, set_sceneList),
			new LuaField("skillList", get_skillList, set_skillList),
			new LuaField("playList", get_playList, set_playList),
			new LuaField("functionOpenList", get_functionOpenList, set_functionOpenList),
			new LuaField("playingOpenEffectType", get_playingOpenEffectType, set_playingOpenEffectType),
			new LuaField("functionmodeleffectList", get_functionmodeleffectList, set_functionmodeleffectList),
		};

		// Registers the methods and fields as a library named "FunctionManager" bound to the
		// FunctionManager type. typeof(object) is passed as the base type.
		LuaScriptMgr.RegisterLib(L, "FunctionManager", typeof(FunctionManager), regs, fields, typeof(object));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateFunctionManager(IntPtr L)
	{
		// Any Lua call to FunctionManager.New ends here with a Lua error, so scripts cannot build
		// a second manager. The following return only gives the C# method a value on the path the
		// compiler sees.
		LuaDLL.luaL_error(L, "FunctionManager class does not have a constructor function");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		// Pushes the cached Type from the classType field rather than calling typeof on each call.
		// It returns one value to Lua.
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_actionList(IntPtr L)
	{
		// Index 1 is the value being indexed from Lua. GetLuaObject yields null when that value is
		// not a wrapped FunctionManager.
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		FunctionManager obj = (FunctionManager)o;

		// Picks one of two error texts. If a plain Lua table was indexed, the member name is
		// reported as unknown; for nil or any other value, the error reads as indexing a nil
		// value. Either way a Lua error is raised, not a C# exception.
		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name actionList");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index actionList on a nil value");
			}
		}

		// Pushes the list object itself, not a copy converted to a Lua table. Changes Lua makes
		// through it therefore act on the manager's own list.
		LuaScriptMgr.PushObject(L, obj.actionList);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_actionListClient(IntPtr L)
	{
		// Same lookup and error handling as get_actionList. Only the member name in the messages
		// and the value pushed differ.
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		FunctionManager obj = (FunctionManager)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name actionListClient");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index actionListClient on a nil value");
			}
		}

		// actionListClient is a Dictionary<string, bool>, as its setter's cast shows. The
		// dictionary is pushed as an object so Lua sees the same instance the manager holds.
		LuaScriptMgr.PushObject(L, obj.actionListClient);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_sceneList(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		FunctionManager obj = (FunctionManager)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name sceneList");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index sceneList on a nil value");
			}
		}

		// sceneList is a List<int>, according to set_sceneList. It is pushed the same way as the
		// other list getters.
		LuaScriptMgr.PushObject(L, obj.sceneList);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_skillList(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		FunctionManager obj = (FunctionManager)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name skillList");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index skillList on a nil value");
			}
		}

		// skillList is also a List<int>, according to its setter. The pushed reference lets Lua
		// read and change the manager's own list.
		LuaScriptMgr.PushObject(L, obj.skillList);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_playList(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		FunctionManager obj = (FunctionManager)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name playList");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index playList on a nil value");
			}
		}

		// playList holds PlayFunctionVO entries, as set_playList's cast shows. IsInPlayList reads
		// the same member through the manager.
		LuaScriptMgr.PushObject(L, obj.playList);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_functionOpenList(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		FunctionManager obj = (FunctionManager)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name functionOpenList");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index functionOpenList on a nil value");
			}
		}

		// Uses PushVarObject rather than PushObject. set_functionOpenList assigns the result of
		// GetVarObject to this field without a cast, so the field's declared type accepts any
		// object, and the push picks the Lua form at run time.
		LuaScriptMgr.PushVarObject(L, obj.functionOpenList);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_playingOpenEffectType(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		FunctionManager obj = (FunctionManager)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name playingOpenEffectType");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index playingOpenEffectType on a nil value");
			}
		}

		// playingOpenEffectType is pushed as a plain Lua number. The setter stores it as an Int32.
		LuaScriptMgr.Push(L, obj.playingOpenEffectType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_functionmodeleffectList(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		FunctionManager obj = (FunctionManager)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name functionmodeleffectList");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index functionmodeleffectList on a nil value");
			}
		}

		// Treated like functionOpenList: written from GetVarObject without a cast and read back
		// with PushVarObject.
		LuaScriptMgr.PushVarObject(L, obj.functionmodeleffectList);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_actionList(IntPtr L)
	{
		// Lua's assignment metamethod passes the object, the key and the new value as indexes 1, 2
		// and 3. That is why the setters below read the value from index 3 and never look at the
		// key.
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		FunctionManager obj = (FunctionManager)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name actionList");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index actionList on a nil value");
			}
		}

		// GetNetObject is given the exact generic List<FunctionVO> type. The result is cast to
		// that type before replacing the manager's list.
		obj.actionList = (System.Collections.Generic.List<FunctionVO>)LuaScriptMgr.GetNetObject(L, 3, typeof(System.Collections.Generic.List<FunctionVO>));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_actionListClient(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		FunctionManager obj = (FunctionManager)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name actionListClient");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index actionListClient on a nil value");
			}
		}

		// Replaces the whole dictionary rather than merging entries. Keys the old dictionary held
		// are lost unless the new one also holds them.
		obj.actionListClient = (System.Collections.Generic.Dictionary<System.String, System.Boolean>)LuaScriptMgr.GetNetObject(L, 3, typeof(System.Collections.Generic.Dictionary<System.String, System.Boolean>));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_sceneList(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		FunctionManager obj = (FunctionManager)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name sceneList");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index sceneList on a nil value");
			}
		}

		// Replaces sceneList wholesale with a List<int> read from index 3.
		obj.sceneList = (System.Collections.Generic.List<System.Int32>)LuaScriptMgr.GetNetObject(L, 3, typeof(System.Collections.Generic.List<System.Int32>));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_skillList(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		FunctionManager obj = (FunctionManager)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name skillList");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index skillList on a nil value");
			}
		}

		// Same as set_sceneList but for skillList. Both use the List<int> type.
		obj.skillList = (System.Collections.Generic.List<System.Int32>)LuaScriptMgr.GetNetObject(L, 3, typeof(System.Collections.Generic.List<System.Int32>));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_playList(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		FunctionManager obj = (FunctionManager)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name playList");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index playList on a nil value");
			}
		}

		// Replaces playList with a List<PlayFunctionVO> read from index 3. Later IsInPlayList
		// calls see the new list.
		obj.playList = (System.Collections.Generic.List<PlayFunctionVO>)LuaScriptMgr.GetNetObject(L, 3, typeof(System.Collections.Generic.List<PlayFunctionVO>));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_functionOpenList(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		FunctionManager obj = (FunctionManager)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name functionOpenList");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index functionOpenList on a nil value");
			}
		}

		// Stores whatever Lua passed, converted by GetVarObject, with no type check in this
		// wrapper. Readers on the C# side get that object as is.
		obj.functionOpenList = LuaScriptMgr.GetVarObject(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_playingOpenEffectType(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		FunctionManager obj = (FunctionManager)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name playingOpenEffectType");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index playingOpenEffectType on a nil value");
			}
		}

		// The explicit Int32 cast drops any fractional part. For example, 3.9 assigned from Lua is
		// stored as 3.
		obj.playingOpenEffectType = (System.Int32)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_functionmodeleffectList(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		FunctionManager obj = (FunctionManager)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name functionmodeleffectList");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index functionmodeleffectList on a nil value");
			}
		}

		// Like set_functionOpenList, the value from index 3 is stored without a type check.
		obj.functionmodeleffectList = LuaScriptMgr.GetVarObject(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetInstance(IntPtr L)
	{
		// Requires an empty stack. Lua must call FunctionManager.GetInstance() with a dot; colon
		// syntax would add a self argument and fail this check.
		LuaScriptMgr.CheckArgsCount(L, 0);
		FunctionManager o = FunctionManager.GetInstance();
		// PushObject hands Lua the object that FunctionManager.GetInstance returned. Lua scripts
		// get every manager reference this way.
		LuaScriptMgr.PushObject(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int isCantOpenMapPanel(IntPtr L)
	{
		// Two values are expected because colon syntax, mgr:isCantOpenMapPanel("x"), puts the
		// instance at index 1 and the string at index 2. The other instance wrappers count their
		// arguments the same way.
		LuaScriptMgr.CheckArgsCount(L, 2);
		// GetNetObjectSelf fetches the instance from index 1. The "FunctionManager" text names the
		// expected type for its error reporting.
		FunctionManager obj = (FunctionManager)LuaScriptMgr.GetNetObjectSelf(L, 1, "FunctionManager");
		System.String arg0 = LuaScriptMgr.GetLuaString(L, 2);
		System.Boolean o = obj.isCantOpenMapPanel(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int IsOpenedFunction(IntPtr L)
	{
		// Picks the overload by stack size, since both overloads take a string first. For
		// mgr:IsOpenedFunction("bag") the top is 2 and the one-argument form runs.
		// mgr:IsOpenedFunction("bag", true) has top 3 and passes the boolean through.
		int count = LuaDLL.lua_gettop(L);

		if (count == 2)
		{
			FunctionManager obj = (FunctionManager)LuaScriptMgr.GetNetObjectSelf(L, 1, "FunctionManager");
			System.String arg0 = LuaScriptMgr.GetLuaString(L, 2);
			System.Boolean o = obj.IsOpenedFunction(arg0);
			LuaScriptMgr.Push(L, o);
			return 1;
		}
		else if (count == 3)
		{
			FunctionManager obj = (FunctionManager)LuaScriptMgr.GetNetObjectSelf(L, 1, "FunctionManager");
			System.String arg0 = LuaScriptMgr.GetLuaString(L, 2);
			System.Boolean arg1 = LuaScriptMgr.GetBoolean(L, 3);
			System.Boolean o = obj.IsOpenedFunction(arg0, arg1);
			LuaScriptMgr.Push(L, o);
			return 1;
		}
		else
		{
			// Any other count, such as the call without self or with an extra argument, raises a
			// Lua error naming the method.
			LuaDLL.luaL_error(L, "invalid arguments to method: FunctionManager.IsOpenedFunction");
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ShowWarn(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		FunctionManager obj = (FunctionManager)LuaScriptMgr.GetNetObjectSelf(L, 1, "FunctionManager");
		System.String arg0 = LuaScriptMgr.GetLuaString(L, 2);
		// Returns nothing to Lua, so the callback reports zero results.
		obj.ShowWarn(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetWarn(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		FunctionManager obj = (FunctionManager)LuaScriptMgr.GetNetObjectSelf(L, 1, "FunctionManager");
		System.String arg0 = LuaScriptMgr.GetLuaString(L, 2);
		// The string from GetWarn is pushed as the single result. The same string key goes in as
		// for ShowWarn.
		System.String o = obj.GetWarn(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetFunctionName(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		FunctionManager obj = (FunctionManager)LuaScriptMgr.GetNetObjectSelf(L, 1, "FunctionManager");
		System.String arg0 = LuaScriptMgr.GetLuaString(L, 2);
		System.String o = obj.GetFunctionName(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int IsInPlayList(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		FunctionManager obj = (FunctionManager)LuaScriptMgr.GetNetObjectSelf(L, 1, "FunctionManager");
		System.String arg0 = LuaScriptMgr.GetLuaString(L, 2);
		System.Boolean o = obj.IsInPlayList(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int IsOpenedModule(IntPtr L)
	{
		// Both arguments are required here: the module string and the boolean. Unlike
		// IsOpenedFunction, there is no shorter form.
		LuaScriptMgr.CheckArgsCount(L, 3);
		FunctionManager obj = (FunctionManager)LuaScriptMgr.GetNetObjectSelf(L, 1, "FunctionManager");
		System.String arg0 = LuaScriptMgr.GetLuaString(L, 2);
		System.Boolean arg1 = LuaScriptMgr.GetBoolean(L, 3);
		System.Boolean o = obj.IsOpenedModule(arg0, arg1);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int AddModule(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		FunctionManager obj = (FunctionManager)LuaScriptMgr.GetNetObjectSelf(L, 1, "FunctionManager");
		System.String arg0 = LuaScriptMgr.GetLuaString(L, 2);
		// Both arguments are read as strings, in stack order. The value at index 2 becomes the
		// first parameter of AddModule.
		System.String arg1 = LuaScriptMgr.GetLuaString(L, 3);
		obj.AddModule(arg0, arg1);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int AddFunction(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		FunctionManager obj = (FunctionManager)LuaScriptMgr.GetNetObjectSelf(L, 1, "FunctionManager");
		// The argument must be a wrapped FunctionAddVO object. GetNetObject is given that type and
		// the result is cast to it.
		FunctionAddVO arg0 = (FunctionAddVO)LuaScriptMgr.GetNetObject(L, 2, typeof(FunctionAddVO));
		obj.AddFunction(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int DoOpenFunctionEvent(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		FunctionManager obj = (FunctionManager)LuaScriptMgr.GetNetObjectSelf(L, 1, "FunctionManager");
		System.String arg0 = LuaScriptMgr.GetLuaString(L, 2);
		obj.DoOpenFunctionEvent(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetOpenState(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		FunctionManager obj = (FunctionManager)LuaScriptMgr.GetNetObjectSelf(L, 1, "FunctionManager");
		System.String arg0 = LuaScriptMgr.GetLuaString(L, 2);
		// The boolean at index 3 is read with GetBoolean and passed through with the string key.
		System.Boolean arg1 = LuaScriptMgr.GetBoolean(L, 3);
		obj.SetOpenState(arg0, arg1);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int CreateLock(IntPtr L)
	{
		// Four values are expected: self, a GameObject and two numbers.
		LuaScriptMgr.CheckArgsCount(L, 4);
		FunctionManager obj = (FunctionManager)LuaScriptMgr.GetNetObjectSelf(L, 1, "FunctionManager");
		// GetUnityObject is used for the UnityEngine.GameObject parameter, unlike the plain
		// GetNetObject used for other .NET objects.
		UnityEngine.GameObject arg0 = (UnityEngine.GameObject)LuaScriptMgr.GetUnityObject(L, 2, typeof(UnityEngine.GameObject));
		// Both numbers are cast to Int32, so fractional parts are dropped, for example 10.5
		// becomes 10.
		System.Int32 arg1 = (System.Int32)LuaScriptMgr.GetNumber(L, 3);
		System.Int32 arg2 = (System.Int32)LuaScriptMgr.GetNumber(L, 4);
		// The UISprite returned by CreateLock is pushed back as the single result.
		UISprite o = obj.CreateLock(arg0, arg1, arg2);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetFunctionOpenVO(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		FunctionManager obj = (FunctionManager)LuaScriptMgr.GetNetObjectSelf(L, 1, "FunctionManager");
		System.String arg0 = LuaScriptMgr.GetLuaString(L, 2);
		FunctionOpenVO o = obj.GetFunctionOpenVO(arg0);
		// The FunctionOpenVO result goes through PushObject, the same path used for the manager
		// itself.
		LuaScriptMgr.PushObject(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int TryPlayOpenEffect(IntPtr L)
	{
		// Only self is on the stack; TryPlayOpenEffect takes no parameters.
		LuaScriptMgr.CheckArgsCount(L, 1);
		FunctionManager obj = (FunctionManager)LuaScriptMgr.GetNetObjectSelf(L, 1, "FunctionManager");
		obj.TryPlayOpenEffect();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int RemovePlayNewBie(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		FunctionManager obj = (FunctionManager)LuaScriptMgr.GetNetObjectSelf(L, 1, "FunctionManager");
		// The number is truncated to Int32 before RemovePlayNewBie sees it.
		System.Int32 arg0 = (System.Int32)LuaScriptMgr.GetNumber(L, 2);
		obj.RemovePlayNewBie(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetOpenEffectState(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		FunctionManager obj = (FunctionManager)LuaScriptMgr.GetNetObjectSelf(L, 1, "FunctionManager");
		// Takes one boolean after self; nothing is returned to Lua.
		System.Boolean arg0 = LuaScriptMgr.GetBoolean(L, 2);
		obj.SetOpenEffectState(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OpenEffectFinish(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		FunctionManager obj = (FunctionManager)LuaScriptMgr.GetNetObjectSelf(L, 1, "FunctionManager");
		// Takes no arguments beyond self. It may be called from Lua when an open effect ends.
		obj.OpenEffectFinish();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int IsInTopRightTween(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		FunctionManager obj = (FunctionManager)LuaScriptMgr.GetNetObjectSelf(L, 1, "FunctionManager");
		System.String arg0 = LuaScriptMgr.GetLuaString(L, 2);
		System.Boolean o = obj.IsInTopRightTween(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int HasOpenEffect(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		FunctionManager obj = (FunctionManager)LuaScriptMgr.GetNetObjectSelf(L, 1, "FunctionManager");
		System.String arg0 = LuaScriptMgr.GetLuaString(L, 2);
		// Same shape as IsInTopRightTween: a string in, a boolean pushed out.
		System.Boolean o = obj.HasOpenEffect(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetCurPreviewConfig(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		FunctionManager obj = (FunctionManager)LuaScriptMgr.GetNetObjectSelf(L, 1, "FunctionManager");
		// GetCurPreviewConfig takes no arguments. Its FunctionPreviewVO result is pushed as an
		// object.
		FunctionPreviewVO o = obj.GetCurPreviewConfig();
		LuaScriptMgr.PushObject(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int DoFunction(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		FunctionManager obj = (FunctionManager)LuaScriptMgr.GetNetObjectSelf(L, 1, "FunctionManager");
		System.String arg0 = LuaScriptMgr.GetLuaString(L, 2);
		// The second argument may be any Lua value; GetVarObject turns it into a System.Object for
		// DoFunction.
		System.Object arg1 = LuaScriptMgr.GetVarObject(L, 3);
		obj.DoFunction(arg0, arg1);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int CheckEnum(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		FunctionManager obj = (FunctionManager)LuaScriptMgr.GetNetObjectSelf(L, 1, "FunctionManager");
		// Runs CheckEnum on the instance and pushes nothing back.
		obj.CheckEnum();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Gettabfunlist(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		FunctionManager obj = (FunctionManager)LuaScriptMgr.GetNetObjectSelf(L, 1, "FunctionManager");
		// The List<object> result is pushed with PushObject, like the other list values in this
		// file.
		System.Collections.Generic.List<System.Object> o = obj.Gettabfunlist();
		LuaScriptMgr.PushObject(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ClearData(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		FunctionManager obj = (FunctionManager)LuaScriptMgr.GetNetObjectSelf(L, 1, "FunctionManager");
		// Takes only self. Any clearing is done by FunctionManager.ClearData itself, not by this
		// wrapper.
		obj.ClearData();
		return 0;
	}

	/// <summary>
	/// Cached once per process and read by GetClassType, so Lua always receives this same Type
	/// object.
	/// </summary>
	static Type classType = typeof(FunctionManager);
}
