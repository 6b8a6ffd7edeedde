/*
 * Lets Lua scripts use GlobalBagUtil through a "GlobalBagUtil" library: New builds an instance,
 * isHave reads and writes a static flag, and EquipUseMsg forwards one boolean to the static
 * method. Each callback returns how many values it pushed onto the Lua stack.
 */
using System;
using LuaInterface;

public class GlobalBagUtilWrap
{
	public static void Register(IntPtr L)
	{
		// These strings are the names Lua scripts call, and each one is bound to the static
		// callback beside it.
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("EquipUseMsg", EquipUseMsg),
			new LuaMethod("New", _CreateGlobalBagUtil),
			new LuaMethod("GetClassType", GetClassType),
		};

		LuaField[] fields = new LuaField[]
		{
			new LuaField("isHave", get_isHave, set_isHave),
		};

		LuaScriptMgr.RegisterLib(L, "GlobalBagUtil", typeof(GlobalBagUtil), regs, fields, typeof(object));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateGlobalBagUtil(IntPtr L)
	{
		int count = LuaDLL.lua_gettop(L);

		// New only accepts an empty argument list, so any argument raises a Lua error.
		if (count == 0)
		{
			GlobalBagUtil obj = new GlobalBagUtil();
			LuaScriptMgr.PushObject(L, obj);
			return 1;
		}
		else
		{
			LuaDLL.luaL_error(L, "invalid arguments to method: GlobalBagUtil.New");
			return 0;
		}
	}

	static Type classType = typeof(GlobalBagUtil);

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_isHave(IntPtr L)
	{
		LuaScriptMgr.Push(L, GlobalBagUtil.isHave);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_isHave(IntPtr L)
	{
		// A field assignment reaches the setter as (object, key, value), so the new value is in
		// slot 3.
		GlobalBagUtil.isHave = LuaScriptMgr.GetBoolean(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int EquipUseMsg(IntPtr L)
	{
		// The call must pass exactly one argument, which is read as a boolean.
		LuaScriptMgr.CheckArgsCount(L, 1);
		bool arg0 = LuaScriptMgr.GetBoolean(L, 1);
		GlobalBagUtil.EquipUseMsg(arg0);
		return 0;
	}
}
