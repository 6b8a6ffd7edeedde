/*
 * Exposes OnSaleWindow to Lua scripts under the name OnSaleWindow. Register builds a table of
 * method callbacks plus one static field accessor and hands them to LuaScriptMgr.RegisterLib,
 * naming SubWindow as the base type. Each callback reads its arguments from the Lua stack, casts
 * them, calls the matching OnSaleWindow member and returns how many values it pushed back.
 * Instance methods expect the window itself in slot 1, so Lua calls them with colon syntax. Lua
 * cannot construct a window here and reaches one through getInstance or the instance field.
 */
using System;
using LuaInterface;

public class OnSaleWindowWrap
{
	public static void Register(IntPtr L)
	{
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("SetButColor", SetButColor),
			new LuaMethod("destroy", destroy),
			new LuaMethod("showWindow", showWindow),
			new LuaMethod("SetOtherSellItemInfo", SetOtherSellItemInfo),
			new LuaMethod("SaleOKClose", SaleOKClose),
			new LuaMethod("getInstance", getInstance),
			new LuaMethod("New", _CreateOnSaleWindow),
			new LuaMethod("GetClassType", GetClassType),
			new LuaMethod("__eq", Lua_Eq),
		};

		LuaField[] fields = new LuaField[]
		{
			new LuaField("instance", get_instance, set_instance),
		};

		LuaScriptMgr.RegisterLib(L, "OnSaleWindow", typeof(OnSaleWindow), regs, fields, typeof(SubWindow));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateOnSaleWindow(IntPtr L)
	{
		// New always raises a Lua error, so scripts must obtain the window from getInstance or the
		// instance field.
		LuaDLL.luaL_error(L, "OnSaleWindow class does not have a constructor function");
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
		LuaScriptMgr.Push(L, OnSaleWindow.instance);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_instance(IntPtr L)
	{
		// Field setters read slot 3 because a Lua field assignment passes the table, the key and
		// then the new value.
		OnSaleWindow.instance = (OnSaleWindow)LuaScriptMgr.GetUnityObject(L, 3, typeof(OnSaleWindow));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetButColor(IntPtr L)
	{
		// Exactly one argument, the window itself; any other count raises a Lua error before
		// anything is read.
		LuaScriptMgr.CheckArgsCount(L, 1);
		OnSaleWindow obj = (OnSaleWindow)LuaScriptMgr.GetUnityObjectSelf(L, 1, "OnSaleWindow");
		obj.SetButColor();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int destroy(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		OnSaleWindow obj = (OnSaleWindow)LuaScriptMgr.GetUnityObjectSelf(L, 1, "OnSaleWindow");
		obj.destroy();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int showWindow(IntPtr L)
	{
		// Two arguments are required: the window in slot 1 and a ToolVO in slot 2 fetched as a
		// plain .NET object.
		LuaScriptMgr.CheckArgsCount(L, 2);
		OnSaleWindow obj = (OnSaleWindow)LuaScriptMgr.GetUnityObjectSelf(L, 1, "OnSaleWindow");
		ToolVO arg0 = (ToolVO)LuaScriptMgr.GetNetObject(L, 2, typeof(ToolVO));
		obj.showWindow(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetOtherSellItemInfo(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		OnSaleWindow obj = (OnSaleWindow)LuaScriptMgr.GetUnityObjectSelf(L, 1, "OnSaleWindow");
		msg.TradeItemReference arg0 = (msg.TradeItemReference)LuaScriptMgr.GetNetObject(L, 2, typeof(msg.TradeItemReference));
		obj.SetOtherSellItemInfo(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SaleOKClose(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		OnSaleWindow obj = (OnSaleWindow)LuaScriptMgr.GetUnityObjectSelf(L, 1, "OnSaleWindow");
		obj.SaleOKClose();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int getInstance(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 0);
		OnSaleWindow o = OnSaleWindow.getInstance();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Lua_Eq(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		// Values that are not Unity objects become null through the as casts, and
		// UnityEngine.Object's overloaded == then compares them, so a destroyed object compares
		// equal to null.
		UnityEngine.Object arg0 = LuaScriptMgr.GetLuaObject(L, 1) as UnityEngine.Object;
		UnityEngine.Object arg1 = LuaScriptMgr.GetLuaObject(L, 2) as UnityEngine.Object;
		bool o = arg0 == arg1;
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	/// <summary>
	/// Pushed to Lua by GetClassType so scripts can get the System.Type of OnSaleWindow.
	/// </summary>
	static Type classType = typeof(OnSaleWindow);
}
