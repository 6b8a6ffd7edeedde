/*
 * Exposes the static FontConfig members to Lua. Register builds one table of callable functions
 * and one of field accessors, then passes both to LuaScriptMgr.RegisterLib under the global name
 * "FontConfig". Every field getter and setter reads or writes a static FontConfig member, so a
 * value set from Lua is shared by all Lua and C# users. Each callback returns the number of values
 * it pushed onto the Lua stack, as the Lua C-function convention requires.
 */
using System;
using LuaInterface;

public class FontConfigWrap
{
	public static void Register(IntPtr L)
	{
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("makeColorStr", makeColorStr),
			new LuaMethod("fixedColliderSize", fixedColliderSize),
			new LuaMethod("New", _CreateFontConfig),
			new LuaMethod("GetClassType", GetClassType),
		};

		// Each entry pairs a field name visible to Lua with its getter and setter; both act on
		// static members, not on an instance.
		LuaField[] fields = new LuaField[]
		{
			new LuaField("normal_size", get_normal_size, set_normal_size),
			new LuaField("itemnameColor", get_itemnameColor, set_itemnameColor),
			new LuaField("moneyColor", get_moneyColor, set_moneyColor),
			new LuaField("stroke_0", get_stroke_0, set_stroke_0),
			new LuaField("stroke_1", get_stroke_1, set_stroke_1),
			new LuaField("stroke_2", get_stroke_2, set_stroke_2),
		};

		LuaScriptMgr.RegisterLib(L, "FontConfig", typeof(FontConfig), regs, fields, typeof(object));
	}

	/// <summary>
	/// Handles "FontConfig.New()" from Lua: only a call with zero arguments builds and pushes an
	/// instance, and any other argument count raises a Lua error through luaL_error.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateFontConfig(IntPtr L)
	{
		int count = LuaDLL.lua_gettop(L);

		if (count == 0)
		{
			FontConfig obj = new FontConfig();
			LuaScriptMgr.PushObject(L, obj);
			return 1;
		}
		else
		{
			LuaDLL.luaL_error(L, "invalid arguments to method: FontConfig.New");
		}

		// Tells Lua there are no results when the argument count was wrong.
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_normal_size(IntPtr L)
	{
		LuaScriptMgr.Push(L, FontConfig.normal_size);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_itemnameColor(IntPtr L)
	{
		// The colors are pushed with PushValue rather than Push, the path used here for Color32
		// struct values.
		LuaScriptMgr.PushValue(L, FontConfig.itemnameColor);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_moneyColor(IntPtr L)
	{
		LuaScriptMgr.PushValue(L, FontConfig.moneyColor);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_stroke_0(IntPtr L)
	{
		LuaScriptMgr.Push(L, FontConfig.stroke_0);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_stroke_1(IntPtr L)
	{
		LuaScriptMgr.Push(L, FontConfig.stroke_1);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_stroke_2(IntPtr L)
	{
		LuaScriptMgr.Push(L, FontConfig.stroke_2);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_normal_size(IntPtr L)
	{
		// Setters take the assigned value from Lua stack slot 3; normal_size is stored as a
		// Vector3, and the stroke fields below as Vector2.
		FontConfig.normal_size = LuaScriptMgr.GetVector3(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_itemnameColor(IntPtr L)
	{
		// Fetches the value at slot 3 as a boxed .NET object of type Color32, which the cast then
		// unboxes.
		FontConfig.itemnameColor = (UnityEngine.Color32)LuaScriptMgr.GetNetObject(L, 3, typeof(UnityEngine.Color32));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_moneyColor(IntPtr L)
	{
		FontConfig.moneyColor = (UnityEngine.Color32)LuaScriptMgr.GetNetObject(L, 3, typeof(UnityEngine.Color32));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_stroke_0(IntPtr L)
	{
		FontConfig.stroke_0 = LuaScriptMgr.GetVector2(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_stroke_1(IntPtr L)
	{
		FontConfig.stroke_1 = LuaScriptMgr.GetVector2(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_stroke_2(IntPtr L)
	{
		FontConfig.stroke_2 = LuaScriptMgr.GetVector2(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int makeColorStr(IntPtr L)
	{
		// Requires exactly two Lua arguments, reads both as strings, and returns the one string
		// that FontConfig.makeColorStr builds.
		LuaScriptMgr.CheckArgsCount(L, 2);
		string arg0 = LuaScriptMgr.GetLuaString(L, 1);
		string arg1 = LuaScriptMgr.GetLuaString(L, 2);
		string o = FontConfig.makeColorStr(arg0, arg1);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int fixedColliderSize(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		string arg0 = LuaScriptMgr.GetLuaString(L, 1);
		// The second argument must be a Unity object that can be cast to UILabel; nothing is
		// returned to Lua.
		UILabel arg1 = (UILabel)LuaScriptMgr.GetUnityObject(L, 2, typeof(UILabel));
		FontConfig.fixedColliderSize(arg0, arg1);
		return 0;
	}

	/// <summary>
	/// Cached type that GetClassType hands back to Lua.
	/// </summary>
	static Type classType = typeof(FontConfig);
}
