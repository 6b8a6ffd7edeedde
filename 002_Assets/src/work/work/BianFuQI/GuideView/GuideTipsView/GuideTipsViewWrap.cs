/*
 * Exposes the GuideTipsView component to Lua, registered with UnityEngine.MonoBehaviour as its
 * base type. From Lua you can read four static SORT_ values and read and write the instance field
 * sort. You can also call Start, OnEnable, OnDisable and OnDestroy on an existing component and
 * compare two components with ==. New always raises an error, so Lua can only work with instances
 * it gets by other means.
 */
using System;
using LuaInterface;

public class GuideTipsViewWrap
{
	public static void Register(IntPtr L)
	{
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("Start", Start),
			new LuaMethod("OnEnable", OnEnable),
			new LuaMethod("OnDisable", OnDisable),
			new LuaMethod("OnDestroy", OnDestroy),
			new LuaMethod("New", _CreateGuideTipsView),
			new LuaMethod("GetClassType", GetClassType),
			new LuaMethod("__eq", Lua_Eq),
		};

		LuaField[] fields = new LuaField[]
		{
			new LuaField("SORT_STRONGER", get_SORT_STRONGER, null),
			new LuaField("SORT_DOWNLOAD", get_SORT_DOWNLOAD, null),
			new LuaField("SORT_TASK", get_SORT_TASK, null),
			new LuaField("SORT_DAILY", get_SORT_DAILY, null),
			new LuaField("sort", get_sort, set_sort),
		};

		LuaScriptMgr.RegisterLib(L, "GuideTipsView", typeof(GuideTipsView), regs, fields, typeof(UnityEngine.MonoBehaviour));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateGuideTipsView(IntPtr L)
	{
		// Every call to GuideTipsView.New ends here with a Lua error, whatever the arguments.
		LuaDLL.luaL_error(L, "GuideTipsView class does not have a constructor function");
		return 0;
	}

	static Type classType = typeof(GuideTipsView);

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	/// <summary>
	/// The SORT_ getters read static members, so they look at nothing on the stack. Their setters
	/// are registered as null, which leaves these values read-only from Lua.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_SORT_STRONGER(IntPtr L)
	{
		LuaScriptMgr.Push(L, GuideTipsView.SORT_STRONGER);
		return 1;
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_SORT_DOWNLOAD(IntPtr L)
	{
		LuaScriptMgr.Push(L, GuideTipsView.SORT_DOWNLOAD);
		return 1;
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_SORT_TASK(IntPtr L)
	{
		LuaScriptMgr.Push(L, GuideTipsView.SORT_TASK);
		return 1;
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_SORT_DAILY(IntPtr L)
	{
		LuaScriptMgr.Push(L, GuideTipsView.SORT_DAILY);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_sort(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		GuideTipsView obj = (GuideTipsView)o;

		// As in the other field accessors, a null object leads to an error whose text depends on
		// whether index 1 is a plain table.
		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name sort");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index sort on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.sort);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_sort(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		GuideTipsView obj = (GuideTipsView)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name sort");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index sort on a nil value");
			}
		}

		// The new value at index 3 is truncated to int, so assigning 2.6 from Lua stores 2.
		obj.sort = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Start(IntPtr L)
	{
		// Each of these lifecycle wrappers takes self only. GetUnityObjectSelf reads self from
		// index 1, and the method's return value is not pushed.
		LuaScriptMgr.CheckArgsCount(L, 1);
		GuideTipsView obj = (GuideTipsView)LuaScriptMgr.GetUnityObjectSelf(L, 1, "GuideTipsView");
		obj.Start();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnEnable(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		GuideTipsView obj = (GuideTipsView)LuaScriptMgr.GetUnityObjectSelf(L, 1, "GuideTipsView");
		obj.OnEnable();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnDisable(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		GuideTipsView obj = (GuideTipsView)LuaScriptMgr.GetUnityObjectSelf(L, 1, "GuideTipsView");
		obj.OnDisable();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OnDestroy(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		GuideTipsView obj = (GuideTipsView)LuaScriptMgr.GetUnityObjectSelf(L, 1, "GuideTipsView");
		obj.OnDestroy();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Lua_Eq(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		// The as casts yield null for anything that is not a UnityEngine.Object, so two such
		// values compare as equal.
		UnityEngine.Object obj1 = LuaScriptMgr.GetLuaObject(L, 1) as UnityEngine.Object;
		UnityEngine.Object obj2 = LuaScriptMgr.GetLuaObject(L, 2) as UnityEngine.Object;
		// This uses UnityEngine.Object's == overload, under which a destroyed object compares
		// equal to null.
		bool o = obj1 == obj2;
		LuaScriptMgr.Push(L, o);
		return 1;
	}
}
