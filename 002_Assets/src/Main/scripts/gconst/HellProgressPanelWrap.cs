/*
 * Registers HellProgressPanel for Lua under that name, with BasePanel as its base type. It exposes
 * five instance methods plus New, GetClassType and an __eq comparison, and no fields. The instance
 * callbacks fetch the panel at slot 1 with GetUnityObjectSelf, read any further arguments from
 * slots 2 and 3, call the panel and push nothing.
 */
using System;
using UnityEngine;
using LuaInterface;

public class HellProgressPanelWrap
{
	public static void Register(IntPtr L)
	{
		LuaMethod[] methods = new LuaMethod[]
		{
			new LuaMethod("SetProgress", SetProgress),
			new LuaMethod("Refresh", Refresh),
			new LuaMethod("ShowEffect", ShowEffect),
			new LuaMethod("SetActive", SetActive),
			new LuaMethod("OnClickHell", OnClickHell),
			new LuaMethod("New", _CreateHellProgressPanel),
			new LuaMethod("GetClassType", GetClassType),
			new LuaMethod("__eq", Lua_Eq),
		};

		// The field table is empty, so Lua reaches no panel fields through this wrapper.
		LuaField[] fields = new LuaField[]
		{
		};

		LuaScriptMgr.RegisterLib(L, "HellProgressPanel", typeof(HellProgressPanel), methods, fields, typeof(BasePanel));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateHellProgressPanel(IntPtr L)
	{
		LuaDLL.luaL_error(L, "HellProgressPanel class does not have a constructor function");
		return 0;
	}

	static Type classType = typeof(HellProgressPanel);

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetProgress(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		HellProgressPanel obj = (HellProgressPanel)LuaScriptMgr.GetUnityObjectSelf(L, 1, "HellProgressPanel");
		float arg0 = (float)LuaScriptMgr.GetNumber(L, 2);
		string arg1 = LuaScriptMgr.GetLuaString(L, 3);
		obj.SetProgress(arg0, arg1);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Refresh(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		HellProgressPanel obj = (HellProgressPanel)LuaScriptMgr.GetUnityObjectSelf(L, 1, "HellProgressPanel");
		obj.Refresh();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ShowEffect(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		HellProgressPanel obj = (HellProgressPanel)LuaScriptMgr.GetUnityObjectSelf(L, 1, "HellProgressPanel");
		obj.ShowEffect();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetActive(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		HellProgressPanel obj = (HellProgressPanel)LuaScriptMgr.GetUnityObjectSelf(L, 1, "HellProgressPanel");
		bool arg0 = LuaScriptMgr.GetBoolean(L, 2);
		obj.SetActive(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnClickHell(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		HellProgressPanel obj = (HellProgressPanel)LuaScriptMgr.GetUnityObjectSelf(L, 1, "HellProgressPanel");
		GameObject arg0 = (GameObject)LuaScriptMgr.GetUnityObject(L, 2, typeof(GameObject));
		obj.OnClickHell(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Lua_Eq(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		UnityEngine.Object arg0 = LuaScriptMgr.GetLuaObject(L, 1) as UnityEngine.Object;
		UnityEngine.Object arg1 = LuaScriptMgr.GetLuaObject(L, 2) as UnityEngine.Object;
		bool o = arg0 == arg1;
		LuaScriptMgr.Push(L, o);
		return 1;
	}
}
