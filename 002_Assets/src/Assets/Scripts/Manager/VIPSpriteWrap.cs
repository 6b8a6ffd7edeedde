/*
 * Exposes the VIPSprite component to Lua through LuaScriptMgr: Register pairs Lua-visible names
 * with the callbacks below and registers them as a library whose base type is MonoBehaviour. Each
 * callback reads its arguments from the Lua stack, calls into VIPSprite, and returns how many
 * values it pushed back. The field accessors read and write VIPSprite's static members, so Lua
 * sees one value shared by every instance.
 */
using System;
using UnityEngine;
using LuaInterface;

public class VIPSpriteWrap
{
	public static void Register(IntPtr L)
	{
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("SetSize", SetSize),
			new LuaMethod("setDepth", setDepth),
			new LuaMethod("SetVipColor", SetVipColor),
			new LuaMethod("SetType", SetType),
			new LuaMethod("New", _CreateVIPSprite),
			new LuaMethod("GetClassType", GetClassType),
			new LuaMethod("__eq", Lua_Eq),
		};

		LuaField[] fields = new LuaField[]
		{
			new LuaField("setVip", get_setVip, set_setVip),
			new LuaField("vipSprite", get_vipSprite, set_vipSprite),
			new LuaField("isVIP", get_isVIP, set_isVIP),
			new LuaField("instance", get_instance, set_instance),
		};

		LuaScriptMgr.RegisterLib(L, "VIPSprite", typeof(VIPSprite), regs, fields, typeof(MonoBehaviour));
	}

	/// <summary>
	/// Cached once so GetClassType can push the same System.Type on every call.
	/// </summary>
	static Type classType = typeof(VIPSprite);

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateVIPSprite(IntPtr L)
	{
		// Lua scripts cannot create VIPSprite instances, so calling New raises a Lua error
		// instead.
		LuaDLL.luaL_error(L, "VIPSprite class does not have a constructor function");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_setVip(IntPtr L)
	{
		LuaScriptMgr.Push(L, (Delegate)VIPSprite.setVip);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_vipSprite(IntPtr L)
	{
		LuaScriptMgr.Push(L, (UnityEngine.Object)VIPSprite.vipSprite);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_isVIP(IntPtr L)
	{
		LuaScriptMgr.Push(L, VIPSprite.isVIP);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_instance(IntPtr L)
	{
		LuaScriptMgr.Push(L, (UnityEngine.Object)VIPSprite.instance);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_setVip(IntPtr L)
	{
		// The new value sits at stack index 3, after the target and key handed to the field
		// setter.
		LuaTypes funcType = LuaDLL.lua_type(L, 3);

		// A value that is not a Lua function is converted as an existing SetVIPInfo delegate. A
		// Lua function is wrapped in a lambda that forwards param0 to it.
		if (funcType != LuaTypes.LUA_TFUNCTION)
		{
			VIPSprite.setVip = (SetVIPInfo)LuaScriptMgr.GetNetObject(L, 3, typeof(SetVIPInfo));
		}
		else
		{
			LuaFunction func = LuaScriptMgr.ToLuaFunction(L, 3);
			VIPSprite.setVip = (param0) =>
			{
				// BeginPCall returns the stack top, and EndPCall restores it, so each invocation
				// leaves the Lua stack as it found it. The count of 1 passed to PCall matches the
				// single pushed argument.
				int top = func.BeginPCall();
				LuaScriptMgr.Push(L, param0);
				func.PCall(top, 1);
				func.EndPCall(top);
			};
		}

		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_vipSprite(IntPtr L)
	{
		VIPSprite.vipSprite = (UISprite)LuaScriptMgr.GetUnityObject(L, 3, typeof(UISprite));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_isVIP(IntPtr L)
	{
		VIPSprite.isVIP = LuaScriptMgr.GetBoolean(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_instance(IntPtr L)
	{
		VIPSprite.instance = (VIPSprite)LuaScriptMgr.GetUnityObject(L, 3, typeof(VIPSprite));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetSize(IntPtr L)
	{
		// The expected count of 3 includes the self object at index 1 plus the two size arguments.
		LuaScriptMgr.CheckArgsCount(L, 3);
		VIPSprite obj = (VIPSprite)LuaScriptMgr.GetUnityObjectSelf(L, 1, "VIPSprite");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		int arg1 = (int)LuaScriptMgr.GetNumber(L, 3);
		obj.SetSize(arg0, arg1);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int setDepth(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		VIPSprite obj = (VIPSprite)LuaScriptMgr.GetUnityObjectSelf(L, 1, "VIPSprite");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		obj.setDepth(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetVipColor(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		VIPSprite obj = (VIPSprite)LuaScriptMgr.GetUnityObjectSelf(L, 1, "VIPSprite");
		bool arg0 = LuaScriptMgr.GetBoolean(L, 2);
		obj.SetVipColor(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetType(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		VIPSprite obj = (VIPSprite)LuaScriptMgr.GetUnityObjectSelf(L, 1, "VIPSprite");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		obj.SetType(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Lua_Eq(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		// Both values are cast with as, so a value that is not a Unity object becomes null.
		// Unity's == also treats destroyed objects as null, so two such values compare equal.
		UnityEngine.Object obj1 = LuaScriptMgr.GetLuaObject(L, 1) as UnityEngine.Object;
		UnityEngine.Object obj2 = LuaScriptMgr.GetLuaObject(L, 2) as UnityEngine.Object;
		bool o = obj1 == obj2;
		LuaScriptMgr.Push(L, o);
		return 1;
	}
}
