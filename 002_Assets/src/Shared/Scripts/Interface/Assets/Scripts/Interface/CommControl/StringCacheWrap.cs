/*
 * Binds StringCache to Lua as a library named StringCache, with plain object as its base, so
 * instances are pushed with PushObject as .NET objects rather than as Unity objects. Scripts get
 * an instance through getInstance or a fresh one through New, then call its methods with that
 * instance in stack slot 1. The type's static members are exposed as read-only fields, each with a
 * getter and a null setter. getCacheString is the one overloaded entry point: it picks among three
 * C# overloads by the Lua types it finds on the stack.
 */
using System;
using LuaInterface;

public class StringCacheWrap
{
	/// <summary>
	/// Cached Type handed back to Lua by GetClassType.
	/// </summary>
	private static Type classType = typeof(StringCache);

	public static void Register(IntPtr L)
	{
		LuaMethod[] methods = new LuaMethod[]
		{
			new LuaMethod("getInstance", new LuaCSFunction(getInstance)),
			new LuaMethod("getCacheString", new LuaCSFunction(getCacheString)),
			new LuaMethod("resetString", new LuaCSFunction(resetString)),
			new LuaMethod("checkInDstr", new LuaCSFunction(checkInDstr)),
			new LuaMethod("getNumStr", new LuaCSFunction(getNumStr)),
			new LuaMethod("New", new LuaCSFunction(_CreateStringCache)),
			new LuaMethod("GetClassType", new LuaCSFunction(GetClassType)),
		};

		// Every field here is registered with a null setter, so Lua can read these static values
		// but has no callback through which to assign them.
		LuaField[] fields = new LuaField[]
		{
			new LuaField("LINK_STR_Profile", new LuaCSFunction(get_LINK_STR_Profile), null),
			new LuaField("LINK_STR_Format", new LuaCSFunction(get_LINK_STR_Format), null),
			new LuaField("LINK_STR_NONE", new LuaCSFunction(get_LINK_STR_NONE), null),
			new LuaField("LINK_AUDIO_URL", new LuaCSFunction(get_LINK_AUDIO_URL), null),
			new LuaField("LINK_IMG_URL", new LuaCSFunction(get_LINK_IMG_URL), null),
			new LuaField("PET_SKILL", new LuaCSFunction(get_PET_SKILL), null),
			new LuaField("FAQI_SKILL", new LuaCSFunction(get_FAQI_SKILL), null),
			new LuaField("PLAYER_HEAD", new LuaCSFunction(get_PLAYER_HEAD), null),
			new LuaField("VIP", new LuaCSFunction(get_VIP), null),
			new LuaField("EXP", new LuaCSFunction(get_EXP), null),
			new LuaField("EQU_SRC", new LuaCSFunction(get_EQU_SRC), null),
			new LuaField("EQU_MODEL", new LuaCSFunction(get_EQU_MODEL), null),
			new LuaField("TARGET_BLOOD", new LuaCSFunction(get_TARGET_BLOOD), null),
			new LuaField("SOUND_LEN", new LuaCSFunction(get_SOUND_LEN), null),
			new LuaField("EXP_VIP_NUM", new LuaCSFunction(get_EXP_VIP_NUM), null),
			new LuaField("ADD_TO_NUM", new LuaCSFunction(get_ADD_TO_NUM), null),
		};

		LuaScriptMgr.RegisterLib(L, "StringCache", typeof(StringCache), methods, fields, typeof(object));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateStringCache(IntPtr L)
	{
		// New accepts no arguments: an empty stack builds a StringCache, and any positive argument
		// count raises a Lua error with nothing pushed.
		int count = LuaDLL.lua_gettop(L);

		if (count == 0)
		{
			StringCache obj = new StringCache();
			LuaScriptMgr.PushObject(L, obj);
			return 1;
		}
		else
		{
			LuaDLL.luaL_error(L, "invalid arguments to method: StringCache.New");
		}

		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	/// <summary>
	/// Each getter below pushes one static value and returns 1; none of them reads an instance from
	/// the stack.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_LINK_STR_Profile(IntPtr L)
	{
		LuaScriptMgr.Push(L, StringCache.LINK_STR_Profile);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_LINK_STR_Format(IntPtr L)
	{
		LuaScriptMgr.Push(L, StringCache.LINK_STR_Format);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_LINK_STR_NONE(IntPtr L)
	{
		LuaScriptMgr.Push(L, StringCache.LINK_STR_NONE);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_LINK_AUDIO_URL(IntPtr L)
	{
		LuaScriptMgr.Push(L, StringCache.LINK_AUDIO_URL);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_LINK_IMG_URL(IntPtr L)
	{
		LuaScriptMgr.Push(L, StringCache.LINK_IMG_URL);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_PET_SKILL(IntPtr L)
	{
		LuaScriptMgr.Push(L, StringCache.PET_SKILL);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_FAQI_SKILL(IntPtr L)
	{
		LuaScriptMgr.Push(L, StringCache.FAQI_SKILL);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_PLAYER_HEAD(IntPtr L)
	{
		LuaScriptMgr.Push(L, StringCache.PLAYER_HEAD);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_VIP(IntPtr L)
	{
		LuaScriptMgr.Push(L, StringCache.VIP);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_EXP(IntPtr L)
	{
		LuaScriptMgr.Push(L, StringCache.EXP);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_EQU_SRC(IntPtr L)
	{
		LuaScriptMgr.Push(L, StringCache.EQU_SRC);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_EQU_MODEL(IntPtr L)
	{
		LuaScriptMgr.Push(L, StringCache.EQU_MODEL);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_TARGET_BLOOD(IntPtr L)
	{
		LuaScriptMgr.Push(L, StringCache.TARGET_BLOOD);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_SOUND_LEN(IntPtr L)
	{
		LuaScriptMgr.Push(L, StringCache.SOUND_LEN);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_EXP_VIP_NUM(IntPtr L)
	{
		LuaScriptMgr.Push(L, StringCache.EXP_VIP_NUM);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_ADD_TO_NUM(IntPtr L)
	{
		LuaScriptMgr.Push(L, StringCache.ADD_TO_NUM);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int getInstance(IntPtr L)
	{
		// Zero arguments; the result is pushed as a .NET object, matching the object base used at
		// registration.
		LuaScriptMgr.CheckArgsCount(L, 0);
		StringCache result = StringCache.getInstance();
		LuaScriptMgr.PushObject(L, result);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int getCacheString(IntPtr L)
	{
		// The stack size decides how many trailing values form the string array, namely every slot
		// after the fixed arguments up to count.
		int count = LuaDLL.lua_gettop(L);

		// Branches are tried in order, and the first whose fixed slot types and trailing string
		// types all match wins. For self, "a", "b", 2, "x", "y", count is 6, slots 2 to 4 match
		// string, string, int, and values holds the two strings from slots 5 and 6.
		if (LuaScriptMgr.CheckTypes(L, 1, typeof(StringCache), typeof(string), typeof(string), typeof(int)) && LuaScriptMgr.CheckParamsType(L, typeof(string), 5, count - 4))
		{
			StringCache self = (StringCache)LuaScriptMgr.GetNetObjectSelf(L, 1, "StringCache");
			string keyHtml = LuaScriptMgr.GetString(L, 2);
			string key = LuaScriptMgr.GetString(L, 3);
			// Lua numbers are doubles, and the cast truncates, so 2.9 becomes linkType 2.
			int linkType = (int)LuaDLL.lua_tonumber(L, 4);
			string[] values = LuaScriptMgr.GetParamsString(L, 5, count - 4);
			string result = self.getCacheString(keyHtml, key, linkType, values);
			LuaScriptMgr.Push(L, result);
			return 1;
		}
		else if (LuaScriptMgr.CheckTypes(L, 1, typeof(StringCache), typeof(int), typeof(int), typeof(int)) && LuaScriptMgr.CheckParamsType(L, typeof(string), 5, count - 4))
		{
			// Here keyHtml and key arrive as numbers, so the C# overload taking three ints is
			// called, each value truncated toward zero.
			StringCache self = (StringCache)LuaScriptMgr.GetNetObjectSelf(L, 1, "StringCache");
			int keyHtml = (int)LuaDLL.lua_tonumber(L, 2);
			int key = (int)LuaDLL.lua_tonumber(L, 3);
			int linkType = (int)LuaDLL.lua_tonumber(L, 4);
			string[] values = LuaScriptMgr.GetParamsString(L, 5, count - 4);
			string result = self.getCacheString(keyHtml, key, linkType, values);
			LuaScriptMgr.Push(L, result);
			return 1;
		}
		else if (LuaScriptMgr.CheckTypes(L, 1, typeof(StringCache), typeof(string), typeof(int)) && LuaScriptMgr.CheckParamsType(L, typeof(string), 4, count - 3))
		{
			// Only two fixed values follow the instance, keyHtml then linkType, so the string tail
			// starts at slot 4 and holds count - 3 values.
			StringCache self = (StringCache)LuaScriptMgr.GetNetObjectSelf(L, 1, "StringCache");
			string keyHtml = LuaScriptMgr.GetString(L, 2);
			int linkType = (int)LuaDLL.lua_tonumber(L, 3);
			string[] values = LuaScriptMgr.GetParamsString(L, 4, count - 3);
			string result = self.getCacheString(keyHtml, linkType, values);
			LuaScriptMgr.Push(L, result);
			return 1;
		}
		else
		{
			// No overload's type pattern matched, so a Lua error is raised and nothing is pushed.
			LuaDLL.luaL_error(L, "invalid arguments to method: StringCache.getCacheString");
		}

		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int resetString(IntPtr L)
	{
		// Exactly four values are required: the instance, then keyHtml, key and dstr read as
		// strings.
		LuaScriptMgr.CheckArgsCount(L, 4);
		StringCache self = (StringCache)LuaScriptMgr.GetNetObjectSelf(L, 1, "StringCache");
		string keyHtml = LuaScriptMgr.GetLuaString(L, 2);
		string key = LuaScriptMgr.GetLuaString(L, 3);
		string dstr = LuaScriptMgr.GetLuaString(L, 4);
		self.resetString(keyHtml, key, dstr);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int checkInDstr(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		StringCache self = (StringCache)LuaScriptMgr.GetNetObjectSelf(L, 1, "StringCache");
		string keyHtml = LuaScriptMgr.GetLuaString(L, 2);
		string key = LuaScriptMgr.GetLuaString(L, 3);
		// The bool result goes back to Lua as a boolean.
		bool result = self.checkInDstr(keyHtml, key);
		LuaScriptMgr.Push(L, result);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int getNumStr(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		StringCache self = (StringCache)LuaScriptMgr.GetNetObjectSelf(L, 1, "StringCache");
		// num is truncated toward zero before getNumStr sees it, so 12.8 is passed as 12.
		int num = (int)LuaScriptMgr.GetNumber(L, 2);
		string result = self.getNumStr(num);
		LuaScriptMgr.Push(L, result);
		return 1;
	}
}
