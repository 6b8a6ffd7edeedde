/*
 * Exposes ModuleConfig to Lua scripts by registering named callbacks with LuaScriptMgr. Each
 * callback reads its arguments from the Lua stack, calls the matching ModuleConfig member and
 * pushes any result back. It returns how many values it pushed. Instance members take the object
 * in slot 1, so Lua calls them with colon syntax. The static members getInstance and
 * otherOpenModule read no object. Register must run on a Lua state before scripts can use the
 * ModuleConfig name.
 */
using System;
using LuaInterface;

public class ModuleConfigWrap
{
	/// <summary>
	/// Cached once so that GetClassType pushes the same Type object on every call.
	/// </summary>
	static Type classType = typeof(ModuleConfig);

	public static void Register(IntPtr L)
	{
		// Each entry binds the name a Lua script uses to the callback below it; "New" is routed to
		// the constructor wrapper.
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("addLuaWindow", addLuaWindow),
			new LuaMethod("getLuaModule", getLuaModule),
			new LuaMethod("getModule", getModule),
			new LuaMethod("removeModule", removeModule),
			new LuaMethod("theTotelOpenNumber", theTotelOpenNumber),
			new LuaMethod("reset", reset),
			new LuaMethod("getInstance", getInstance),
			new LuaMethod("New", _CreateModuleConfig),
			new LuaMethod("GetClassType", GetClassType),
		};

		// All three fields have both a getter and a setter, so Lua can read and replace each of
		// them.
		LuaField[] fields = new LuaField[]
		{
			new LuaField("moduleDic", get_moduleDic, set_moduleDic),
			new LuaField("luaModuleDic", get_luaModuleDic, set_luaModuleDic),
			new LuaField("otherOpenModule", get_otherOpenModule, set_otherOpenModule),
		};

		// System.Object is passed as the base type.
		LuaScriptMgr.RegisterLib(L, "ModuleConfig", typeof(ModuleConfig), regs, fields, typeof(System.Object));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateModuleConfig(IntPtr L)
	{
		// lua_gettop gives the number of arguments Lua passed; only the parameterless constructor
		// is bound, so ModuleConfig.New(x) takes the error branch.
		int count = LuaDLL.lua_gettop(L);

		if (count == 0)
		{
			ModuleConfig obj = new ModuleConfig();
			LuaScriptMgr.PushObject(L, obj);
			// The return value tells Lua how many results were pushed: one here, the new object.
			return 1;
		}
		else
		{
			LuaDLL.luaL_error(L, "invalid arguments to method: ModuleConfig.New");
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
	static int get_moduleDic(IntPtr L)
	{
		// Slot 1 holds the object being indexed. The cast is a direct cast, so a non-null object
		// of another type throws InvalidCastException instead of reaching the nil check.
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		ModuleConfig self = (ModuleConfig)obj;

		// With no object, the message depends on slot 1: a table is reported as lacking the
		// member, anything else as indexing nil.
		if (self == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);
			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name moduleDic");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index moduleDic on a nil value");
			}
		}

		LuaScriptMgr.PushObject(L, self.moduleDic);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_luaModuleDic(IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		ModuleConfig self = (ModuleConfig)obj;

		if (self == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);
			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name luaModuleDic");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index luaModuleDic on a nil value");
			}
		}

		LuaScriptMgr.PushObject(L, self.luaModuleDic);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_otherOpenModule(IntPtr L)
	{
		// otherOpenModule is static, so slot 1 is not read and the same list is returned for every
		// instance.
		LuaScriptMgr.PushObject(L, ModuleConfig.otherOpenModule);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_moduleDic(IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		ModuleConfig self = (ModuleConfig)obj;

		if (self == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);
			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name moduleDic");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index moduleDic on a nil value");
			}
		}

		// The setter reads the object from slot 1 and the new value from slot 3, skipping slot 2;
		// GetNetObject is given the expected container type.
		self.moduleDic = (ModuleConfig.ModuleContainer)LuaScriptMgr.GetNetObject(L, 3, typeof(ModuleConfig.ModuleContainer));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_luaModuleDic(IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		ModuleConfig self = (ModuleConfig)obj;

		if (self == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);
			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name luaModuleDic");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index luaModuleDic on a nil value");
			}
		}

		self.luaModuleDic = (System.Collections.Generic.Dictionary<string, LuaWindowData>)LuaScriptMgr.GetNetObject(L, 3, typeof(System.Collections.Generic.Dictionary<string, LuaWindowData>));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_otherOpenModule(IntPtr L)
	{
		// The assignment changes the static list shared by every ModuleConfig instance.
		ModuleConfig.otherOpenModule = (System.Collections.Generic.List<string>)LuaScriptMgr.GetNetObject(L, 3, typeof(System.Collections.Generic.List<string>));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int addLuaWindow(IntPtr L)
	{
		// The count includes the object itself: obj:addLuaWindow(a, b, c) fills four slots.
		LuaScriptMgr.CheckArgsCount(L, 4);
		// The type name string is passed along with slot 1 when fetching the target object.
		ModuleConfig obj = (ModuleConfig)LuaScriptMgr.GetNetObjectSelf(L, 1, "ModuleConfig");
		string arg0 = LuaScriptMgr.GetLuaString(L, 2);
		LuaWindowData arg1 = (LuaWindowData)LuaScriptMgr.GetNetObject(L, 3, typeof(LuaWindowData));
		string arg2 = LuaScriptMgr.GetLuaString(L, 4);
		obj.addLuaWindow(arg0, arg1, arg2);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int getLuaModule(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		ModuleConfig obj = (ModuleConfig)LuaScriptMgr.GetNetObjectSelf(L, 1, "ModuleConfig");
		string arg0 = LuaScriptMgr.GetLuaString(L, 2);
		LuaWindowData o = obj.getLuaModule(arg0);
		LuaScriptMgr.PushObject(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int getModule(IntPtr L)
	{
		// The object in slot 1, the string in slot 2 and the boolean in slot 3 make up three
		// slots.
		LuaScriptMgr.CheckArgsCount(L, 3);
		ModuleConfig obj = (ModuleConfig)LuaScriptMgr.GetNetObjectSelf(L, 1, "ModuleConfig");
		string arg0 = LuaScriptMgr.GetLuaString(L, 2);
		System.Boolean arg1 = LuaScriptMgr.GetBoolean(L, 3);
		Popup o = obj.getModule(arg0, arg1);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int removeModule(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		ModuleConfig obj = (ModuleConfig)LuaScriptMgr.GetNetObjectSelf(L, 1, "ModuleConfig");
		string arg0 = LuaScriptMgr.GetLuaString(L, 2);
		obj.removeModule(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int theTotelOpenNumber(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		ModuleConfig obj = (ModuleConfig)LuaScriptMgr.GetNetObjectSelf(L, 1, "ModuleConfig");
		// The count returned by the instance call is pushed to Lua as a number.
		System.Int32 o = obj.theTotelOpenNumber();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int reset(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		ModuleConfig obj = (ModuleConfig)LuaScriptMgr.GetNetObjectSelf(L, 1, "ModuleConfig");
		obj.reset();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int getInstance(IntPtr L)
	{
		// The expected count is zero because getInstance is static and must be called with dot
		// syntax; a colon call would pass one argument.
		LuaScriptMgr.CheckArgsCount(L, 0);
		ModuleConfig o = ModuleConfig.getInstance();
		LuaScriptMgr.PushObject(L, o);
		return 1;
	}
}
