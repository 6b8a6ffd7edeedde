/*
 * Exposes the AssemblyCSharp.MiniMapPanel component to Lua, registered with MonoBehaviour as its
 * base type. Scripts can read and replace the static instance field and compare panels with ==.
 * New always raises an error, so Lua can only work with panels that already exist.
 */
using System;
using LuaInterface;
using UnityEngine;
using Object = UnityEngine.Object;

public class AssemblyCSharp_MiniMapPanelWrap
{
	private static Type classType = typeof(AssemblyCSharp.MiniMapPanel);

	public static void Register(IntPtr L)
	{
		LuaMethod[] methods = new LuaMethod[]
		{
			new LuaMethod("New", _CreateAssemblyCSharp_MiniMapPanel),
			new LuaMethod("GetClassType", GetClassType),
			new LuaMethod("__eq", Lua_Eq),
		};

		LuaField[] fields = new LuaField[]
		{
			new LuaField("instance", get_instance, set_instance),
		};

		LuaScriptMgr.RegisterLib(L, "AssemblyCSharp.MiniMapPanel", typeof(AssemblyCSharp.MiniMapPanel), methods, fields, typeof(MonoBehaviour));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateAssemblyCSharp_MiniMapPanel(IntPtr L)
	{
		LuaDLL.luaL_error(L, "AssemblyCSharp.MiniMapPanel class does not have a constructor function");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_instance(IntPtr L)
	{
		LuaScriptMgr.Push(L, AssemblyCSharp.MiniMapPanel.instance);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_instance(IntPtr L)
	{
		// The new value is read from slot 3 through GetUnityObject, with MiniMapPanel passed as
		// the expected type.
		AssemblyCSharp.MiniMapPanel.instance = (AssemblyCSharp.MiniMapPanel)LuaScriptMgr.GetUnityObject(L, 3, typeof(AssemblyCSharp.MiniMapPanel));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Lua_Eq(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		// Both sides are cast with as, so a value that is not a UnityEngine.Object becomes null.
		// Unity's overloaded == then also treats a destroyed panel as equal to null.
		Object obj1 = LuaScriptMgr.GetLuaObject(L, 1) as Object;
		Object obj2 = LuaScriptMgr.GetLuaObject(L, 2) as Object;
		bool o = obj1 == obj2;
		LuaScriptMgr.Push(L, o);
		return 1;
	}
}
