/*
 * Exposes PackConfig to Lua: its static lookups and three static fields that scripts can both read
 * and write. The getters push the current static value; the setters take the new value from slot 3
 * and write it straight into PackConfig, so a Lua assignment also changes what C# code sees. The
 * lookup methods are static, take any string key from slot 1, and push the returned Dictionary or
 * List with PushObject. New builds an instance only when given no arguments.
 */
using System;
using LuaInterface;

public class PackConfigWrap
{
	public static void Register(IntPtr L)
	{
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("getItemConfig", getItemConfig),
			new LuaMethod("getItemByID", getItemByID),
			new LuaMethod("isEquip", isEquip),
			new LuaMethod("getFlyConfig", getFlyConfig),
			new LuaMethod("New", _CreatePackConfig),
			new LuaMethod("GetClassType", GetClassType),
		};

		LuaField[] fields = new LuaField[]
		{
			new LuaField("PACKCELLWAITCD", get_PACKCELLWAITCD, set_PACKCELLWAITCD),
			new LuaField("CELL_MAX_COUNTS", get_CELL_MAX_COUNTS, set_CELL_MAX_COUNTS),
			new LuaField("PACK_MAX_CAPACITY", get_PACK_MAX_CAPACITY, set_PACK_MAX_CAPACITY),
		};

		LuaScriptMgr.RegisterLib(L, "PackConfig", typeof(PackConfig), regs, fields, typeof(object));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreatePackConfig(IntPtr L)
	{
		// New succeeds only with zero arguments; PackConfig.New(x) raises an error instead.
		int count = LuaDLL.lua_gettop(L);

		if (count == 0)
		{
			PackConfig obj = new PackConfig();
			LuaScriptMgr.PushObject(L, obj);
			return 1;
		}
		else
		{
			LuaDLL.luaL_error(L, "invalid arguments to method: PackConfig.New");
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
	static int get_PACKCELLWAITCD(IntPtr L)
	{
		LuaScriptMgr.Push(L, PackConfig.PACKCELLWAITCD);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_CELL_MAX_COUNTS(IntPtr L)
	{
		LuaScriptMgr.Push(L, PackConfig.CELL_MAX_COUNTS);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_PACK_MAX_CAPACITY(IntPtr L)
	{
		LuaScriptMgr.Push(L, PackConfig.PACK_MAX_CAPACITY);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_PACKCELLWAITCD(IntPtr L)
	{
		// PACKCELLWAITCD is a string, so it is read with GetString rather than GetNumber like the
		// other two fields.
		PackConfig.PACKCELLWAITCD = LuaScriptMgr.GetString(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_CELL_MAX_COUNTS(IntPtr L)
	{
		// Lua numbers arrive as double and the cast truncates toward zero: assigning 3.9 stores 3,
		// and -2.5 stores -2.
		PackConfig.CELL_MAX_COUNTS = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_PACK_MAX_CAPACITY(IntPtr L)
	{
		PackConfig.PACK_MAX_CAPACITY = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int getItemConfig(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 0);
		System.Collections.Generic.Dictionary<string,object> o = PackConfig.getItemConfig();
		LuaScriptMgr.PushObject(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int getItemByID(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		// Called with dot syntax, the ID string is in slot 1; a colon call passes two values and
		// fails the one-argument check.
		string arg0 = LuaScriptMgr.GetLuaString(L, 1);
		System.Collections.Generic.Dictionary<string,object> o = PackConfig.getItemByID(arg0);
		LuaScriptMgr.PushObject(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int isEquip(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		string arg0 = LuaScriptMgr.GetLuaString(L, 1);
		bool o = PackConfig.isEquip(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int getFlyConfig(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 0);
		// getFlyConfig takes no arguments, so it must be called with dot syntax.
		System.Collections.Generic.List<int> o = PackConfig.getFlyConfig();
		LuaScriptMgr.PushObject(L, o);
		return 1;
	}

	static Type classType = typeof(PackConfig);
}
