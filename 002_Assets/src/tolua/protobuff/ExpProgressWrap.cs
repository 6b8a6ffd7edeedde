/*
 * Exposes the ExpProgress MonoBehaviour to Lua scripts. Register must run first: it binds each
 * Lua-visible name to a static callback and records the type as "ExpProgress" with MonoBehaviour
 * as its base. Each instance callback checks the Lua argument count, reads the receiver from stack
 * slot 1, passes any further arguments to the C# method, and returns how many results it pushed.
 */
using LuaInterface;

public class ExpProgressWrap
{
	public static void Register(System.IntPtr L)
	{
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("updateData", updateData),
			new LuaMethod("ShowAddExpEffect", ShowAddExpEffect),
			new LuaMethod("Update", Update),
			new LuaMethod("getInstance", getInstance),
			new LuaMethod("showEverything", showEverything),
			new LuaMethod("clear", clear),
			new LuaMethod("New", _CreateExpProgress),
			new LuaMethod("GetClassType", GetClassType),
			new LuaMethod("__eq", Lua_Eq),
		};

		// No fields or properties are exposed, so Lua reaches ExpProgress only through the methods
		// listed above.
		LuaField[] fields = new LuaField[0];

		LuaScriptMgr.RegisterLib(L, "ExpProgress", typeof(ExpProgress), regs, fields, typeof(UnityEngine.MonoBehaviour));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateExpProgress(System.IntPtr L)
	{
		// A Lua-side New always raises a Lua error, so Lua gets an instance through getInstance
		// instead.
		LuaDLL.luaL_error(L, "ExpProgress class does not have a constructor function");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(System.IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int updateData(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		ExpProgress obj = (ExpProgress)LuaScriptMgr.GetUnityObjectSelf(L, 1, "ExpProgress");
		obj.updateData();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ShowAddExpEffect(System.IntPtr L)
	{
		// Two arguments are required: the receiver and an ExpAddVO payload in slot 2.
		LuaScriptMgr.CheckArgsCount(L, 2);
		ExpProgress obj = (ExpProgress)LuaScriptMgr.GetUnityObjectSelf(L, 1, "ExpProgress");
		ExpAddVO arg0 = (ExpAddVO)LuaScriptMgr.GetNetObject(L, 2, typeof(ExpAddVO));
		obj.ShowAddExpEffect(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Update(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		ExpProgress obj = (ExpProgress)LuaScriptMgr.GetUnityObjectSelf(L, 1, "ExpProgress");
		obj.Update();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int getInstance(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 0);
		// This is a static call, so there is no receiver: it takes zero arguments and pushes one
		// result.
		ExpProgress o = ExpProgress.getInstance();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int showEverything(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		ExpProgress obj = (ExpProgress)LuaScriptMgr.GetUnityObjectSelf(L, 1, "ExpProgress");
		bool arg0 = LuaScriptMgr.GetBoolean(L, 2);
		obj.showEverything(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int clear(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		ExpProgress obj = (ExpProgress)LuaScriptMgr.GetUnityObjectSelf(L, 1, "ExpProgress");
		obj.clear();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Lua_Eq(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		UnityEngine.Object obj1 = LuaScriptMgr.GetLuaObject(L, 1) as UnityEngine.Object;
		UnityEngine.Object obj2 = LuaScriptMgr.GetLuaObject(L, 2) as UnityEngine.Object;
		// Because both sides are cast to UnityEngine.Object, Unity's overloaded == applies.
		// Anything that is not a UnityEngine.Object becomes null before the comparison.
		bool o = obj1 == obj2;
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	/// <summary>
	/// This cached type is what GetClassType pushes back to Lua.
	/// </summary>
	static System.Type classType = typeof(ExpProgress);
}
