/*
 * Exposes OperateAlert to Lua as a plain .NET object registered with object as its base type and
 * no fields. Unlike a window wrapper, New does build a fresh instance, but only when called with
 * no arguments. show is an instance method whose receiver is fetched from slot 1 as a non-Unity
 * object, while CreateOperateAlert and getInstance are static and take their arguments from slot 1
 * onward.
 */
using System;
using LuaInterface;

public class OperateAlertWrap
{
	public static void Register(IntPtr L)
	{
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("show", show),
			new LuaMethod("CreateOperateAlert", CreateOperateAlert),
			new LuaMethod("getInstance", getInstance),
			new LuaMethod("New", _CreateOperateAlert),
			new LuaMethod("GetClassType", GetClassType),
		};

		LuaField[] fields = new LuaField[]
		{
		};

		LuaScriptMgr.RegisterLib(L, "OperateAlert", typeof(OperateAlert), regs, fields, typeof(object));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateOperateAlert(IntPtr L)
	{
		// lua_gettop gives the number of arguments: OperateAlert.New() sees 0 and returns one new
		// object, while any argument raises an error.
		int count = LuaDLL.lua_gettop(L);

		if (count == 0)
		{
			OperateAlert obj = new OperateAlert();
			LuaScriptMgr.PushObject(L, obj);
			return 1;
		}
		else
		{
			LuaDLL.luaL_error(L, "invalid arguments to method: OperateAlert.New");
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
	static int show(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		OperateAlert obj = (OperateAlert)LuaScriptMgr.GetNetObjectSelf(L, 1, "OperateAlert");
		string arg0 = LuaScriptMgr.GetLuaString(L, 2);
		obj.show(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int CreateOperateAlert(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		// Static call, so with dot syntax the three arguments sit in slots 1 to 3; a colon call
		// would add a fourth and fail the count check.
		UnityEngine.GameObject arg0 = (UnityEngine.GameObject)LuaScriptMgr.GetUnityObject(L, 1, typeof(UnityEngine.GameObject));
		string arg1 = LuaScriptMgr.GetLuaString(L, 2);
		bool arg2 = LuaScriptMgr.GetBoolean(L, 3);
		// The created UILabel is returned to Lua as its single result.
		UILabel o = OperateAlert.CreateOperateAlert(arg0, arg1, arg2);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int getInstance(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 0);
		OperateAlert o = OperateAlert.getInstance();
		LuaScriptMgr.PushObject(L, o);
		return 1;
	}

	static Type classType = typeof(OperateAlert);
}
