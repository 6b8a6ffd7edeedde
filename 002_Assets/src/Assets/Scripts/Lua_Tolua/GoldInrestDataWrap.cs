/*
 * Exposes GoldInrestData to Lua: Register installs a "GoldInrestData" library whose method table
 * forwards to static and instance members, and whose field table maps each name to a getter and
 * setter callback. Every callback reads its arguments from the Lua stack and returns the number of
 * values it pushed back. Instance callbacks take the object from stack slot 1 and raise a Lua
 * error when it is missing. Static fields ignore slot 1. Lua cannot construct the type, so scripts
 * get an object through getInstance and pass it as self to the instance methods.
 */
using System;
using System.Collections.Generic;
using LuaInterface;

public class GoldInrestDataWrap
{
	public static void Register(IntPtr L)
	{
		// Each string is the name Lua scripts use, bound to the static callback beside it, so
		// renaming a string changes what scripts must call.
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("getInstance", getInstance),
			new LuaMethod("RemoveData", RemoveData),
			new LuaMethod("GetClientMonthCardDate", GetClientMonthCardDate),
			new LuaMethod("IsShowRed", IsShowRed),
			new LuaMethod("IsMonthRed", IsMonthRed),
			new LuaMethod("sortgold", sortgold),
			new LuaMethod("sortmonth", sortmonth),
			new LuaMethod("GetClientRebateData", GetClientRebateData),
			new LuaMethod("ServerReadConfig", ServerReadConfig),
			new LuaMethod("ReadConfig", ReadConfig),
			new LuaMethod("New", _CreateGoldInrestData),
			new LuaMethod("GetClassType", GetClassType),
		};

		// Three of these fields (rebateNumber, inrestOption, inrestMsg) are static on
		// GoldInrestData and the other seven belong to an instance. This decides whether a
		// callback looks up a self object in slot 1.
		LuaField[] fields = new LuaField[]
		{
			new LuaField("isHaveGoldGift", get_isHaveGoldGift, set_isHaveGoldGift),
			new LuaField("isHaveMonthGift", get_isHaveMonthGift, set_isHaveMonthGift),
			new LuaField("monthCard_Gold", get_monthCard_Gold, set_monthCard_Gold),
			new LuaField("listMonthCard", get_listMonthCard, set_listMonthCard),
			new LuaField("rebateNumber", get_rebateNumber, set_rebateNumber),
			new LuaField("inrestGold", get_inrestGold, set_inrestGold),
			new LuaField("index", get_index, set_index),
			new LuaField("inrestOption", get_inrestOption, set_inrestOption),
			new LuaField("inrestMsg", get_inrestMsg, set_inrestMsg),
			new LuaField("listGoldRebate", get_listGoldRebate, set_listGoldRebate),
		};

		LuaScriptMgr.RegisterLib(L, "GoldInrestData", typeof(GoldInrestData), regs, fields, typeof(object));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateGoldInrestData(IntPtr L)
	{
		// Calling GoldInrestData.New from Lua always raises an error instead of building an
		// object, so getInstance is the way to get one.
		LuaDLL.luaL_error(L, "GoldInrestData class does not have a constructor function");
		return 0;
	}

	/// <summary>
	/// Cached once so that GetClassType pushes the same Type object on every call.
	/// </summary>
	static Type classType = typeof(GoldInrestData);

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_isHaveGoldGift(IntPtr L)
	{
		// Slot 1 holds whatever was indexed. If it does not resolve to a GoldInrestData, a Lua
		// error is raised: a plain table reports the member name as unknown, and anything else,
		// such as nil, gets the "attempt to index" message. Every instance getter and setter below
		// repeats this check.
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		GoldInrestData self = (GoldInrestData)obj;

		if (self == null)
		{
			LuaTypes t = LuaDLL.lua_type(L, 1);

			if (t == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name isHaveGoldGift");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index isHaveGoldGift on a nil value");
			}
		}

		// Scalar fields go through Push, while the list fields use PushObject.
		LuaScriptMgr.Push(L, self.isHaveGoldGift);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_isHaveMonthGift(IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		GoldInrestData self = (GoldInrestData)obj;

		if (self == null)
		{
			LuaTypes t = LuaDLL.lua_type(L, 1);

			if (t == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name isHaveMonthGift");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index isHaveMonthGift on a nil value");
			}
		}

		LuaScriptMgr.Push(L, self.isHaveMonthGift);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_monthCard_Gold(IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		GoldInrestData self = (GoldInrestData)obj;

		if (self == null)
		{
			LuaTypes t = LuaDLL.lua_type(L, 1);

			if (t == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name monthCard_Gold");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index monthCard_Gold on a nil value");
			}
		}

		LuaScriptMgr.Push(L, self.monthCard_Gold);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_listMonthCard(IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		GoldInrestData self = (GoldInrestData)obj;

		if (self == null)
		{
			LuaTypes t = LuaDLL.lua_type(L, 1);

			if (t == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name listMonthCard");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index listMonthCard on a nil value");
			}
		}

		// The list is pushed as a single wrapped object, not converted into a Lua table.
		LuaScriptMgr.PushObject(L, self.listMonthCard);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_rebateNumber(IntPtr L)
	{
		// rebateNumber is static, so the receiver in slot 1 is never read, and any receiver
		// returns the same value.
		LuaScriptMgr.Push(L, GoldInrestData.rebateNumber);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_inrestGold(IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		GoldInrestData self = (GoldInrestData)obj;

		if (self == null)
		{
			LuaTypes t = LuaDLL.lua_type(L, 1);

			if (t == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name inrestGold");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index inrestGold on a nil value");
			}
		}

		LuaScriptMgr.Push(L, self.inrestGold);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_index(IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		GoldInrestData self = (GoldInrestData)obj;

		if (self == null)
		{
			LuaTypes t = LuaDLL.lua_type(L, 1);

			if (t == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name index");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index index on a nil value");
			}
		}

		LuaScriptMgr.Push(L, self.index);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_inrestOption(IntPtr L)
	{
		// inrestOption and inrestMsg are static lists, so no self check is made before pushing
		// them.
		LuaScriptMgr.PushObject(L, GoldInrestData.inrestOption);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_inrestMsg(IntPtr L)
	{
		LuaScriptMgr.PushObject(L, GoldInrestData.inrestMsg);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_listGoldRebate(IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		GoldInrestData self = (GoldInrestData)obj;

		if (self == null)
		{
			LuaTypes t = LuaDLL.lua_type(L, 1);

			if (t == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name listGoldRebate");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index listGoldRebate on a nil value");
			}
		}

		LuaScriptMgr.PushObject(L, self.listGoldRebate);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_isHaveGoldGift(IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		GoldInrestData self = (GoldInrestData)obj;

		if (self == null)
		{
			LuaTypes t = LuaDLL.lua_type(L, 1);

			if (t == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name isHaveGoldGift");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index isHaveGoldGift on a nil value");
			}
		}

		// A field assignment calls the setter with (object, key, value), so the new value is read
		// from slot 3 rather than slot 2.
		self.isHaveGoldGift = LuaScriptMgr.GetBoolean(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_isHaveMonthGift(IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		GoldInrestData self = (GoldInrestData)obj;

		if (self == null)
		{
			LuaTypes t = LuaDLL.lua_type(L, 1);

			if (t == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name isHaveMonthGift");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index isHaveMonthGift on a nil value");
			}
		}

		self.isHaveMonthGift = LuaScriptMgr.GetBoolean(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_monthCard_Gold(IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		GoldInrestData self = (GoldInrestData)obj;

		if (self == null)
		{
			LuaTypes t = LuaDLL.lua_type(L, 1);

			if (t == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name monthCard_Gold");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index monthCard_Gold on a nil value");
			}
		}

		// The Lua number is cast to int, which drops any fraction toward zero. For example,
		// assigning 2.9 stores 2 and assigning -2.9 stores -2.
		self.monthCard_Gold = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_listMonthCard(IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		GoldInrestData self = (GoldInrestData)obj;

		if (self == null)
		{
			LuaTypes t = LuaDLL.lua_type(L, 1);

			if (t == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name listMonthCard");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index listMonthCard on a nil value");
			}
		}

		// GetNetObject is asked for List<GoldRebate_C>, and the result is cast to that type before
		// it replaces the instance's list.
		self.listMonthCard = (List<GoldRebate_C>)LuaScriptMgr.GetNetObject(L, 3, typeof(List<GoldRebate_C>));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_rebateNumber(IntPtr L)
	{
		// This is a static setter with no self check. The value in slot 3 is cast to int, dropping
		// any fraction.
		GoldInrestData.rebateNumber = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_inrestGold(IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		GoldInrestData self = (GoldInrestData)obj;

		if (self == null)
		{
			LuaTypes t = LuaDLL.lua_type(L, 1);

			if (t == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name inrestGold");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index inrestGold on a nil value");
			}
		}

		self.inrestGold = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_index(IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		GoldInrestData self = (GoldInrestData)obj;

		if (self == null)
		{
			LuaTypes t = LuaDLL.lua_type(L, 1);

			if (t == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name index");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index index on a nil value");
			}
		}

		self.index = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_inrestOption(IntPtr L)
	{
		// This replaces the static list as a whole from slot 3. No self object is involved.
		GoldInrestData.inrestOption = (List<int>)LuaScriptMgr.GetNetObject(L, 3, typeof(List<int>));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_inrestMsg(IntPtr L)
	{
		// The static message list is swapped for the List<string> read from slot 3.
		GoldInrestData.inrestMsg = (List<string>)LuaScriptMgr.GetNetObject(L, 3, typeof(List<string>));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_listGoldRebate(IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		GoldInrestData self = (GoldInrestData)obj;

		if (self == null)
		{
			LuaTypes t = LuaDLL.lua_type(L, 1);

			if (t == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name listGoldRebate");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index listGoldRebate on a nil value");
			}
		}

		// The whole instance list is replaced with the List<GoldRebate_C> taken from slot 3.
		self.listGoldRebate = (List<GoldRebate_C>)LuaScriptMgr.GetNetObject(L, 3, typeof(List<GoldRebate_C>));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int getInstance(IntPtr L)
	{
		// This takes no arguments, so it is called with dot syntax (GoldInrestData.getInstance()),
		// and the returned object is pushed for later colon calls.
		LuaScriptMgr.CheckArgsCount(L, 0);
		GoldInrestData o = GoldInrestData.getInstance();
		LuaScriptMgr.PushObject(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int RemoveData(IntPtr L)
	{
		// This is a static call with no arguments, and nothing is pushed back, so Lua receives no
		// result.
		LuaScriptMgr.CheckArgsCount(L, 0);
		GoldInrestData.RemoveData();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClientMonthCardDate(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		// Instance methods are called with colon syntax, so the single counted argument is the
		// object itself in slot 1, which GetNetObjectSelf extracts by class name.
		GoldInrestData obj = (GoldInrestData)LuaScriptMgr.GetNetObjectSelf(L, 1, "GoldInrestData");
		obj.GetClientMonthCardDate();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int IsShowRed(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		GoldInrestData obj = (GoldInrestData)LuaScriptMgr.GetNetObjectSelf(L, 1, "GoldInrestData");
		// The boolean result is pushed, so the callback reports one return value.
		bool o = obj.IsShowRed();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int IsMonthRed(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		GoldInrestData obj = (GoldInrestData)LuaScriptMgr.GetNetObjectSelf(L, 1, "GoldInrestData");
		bool o = obj.IsMonthRed();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int sortgold(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		GoldInrestData obj = (GoldInrestData)LuaScriptMgr.GetNetObjectSelf(L, 1, "GoldInrestData");
		// This sorts in place on the C# side and returns nothing to Lua.
		obj.sortgold();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int sortmonth(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		GoldInrestData obj = (GoldInrestData)LuaScriptMgr.GetNetObjectSelf(L, 1, "GoldInrestData");
		obj.sortmonth();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClientRebateData(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		GoldInrestData obj = (GoldInrestData)LuaScriptMgr.GetNetObjectSelf(L, 1, "GoldInrestData");
		// The List<object> is pushed as one wrapped object, so Lua receives a single value.
		List<object> o = obj.GetClientRebateData();
		LuaScriptMgr.PushObject(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ServerReadConfig(IntPtr L)
	{
		// This needs two arguments: self plus one number. For example, obj:ServerReadConfig(3)
		// makes arg0 equal 3 and returns nothing.
		LuaScriptMgr.CheckArgsCount(L, 2);
		GoldInrestData obj = (GoldInrestData)LuaScriptMgr.GetNetObjectSelf(L, 1, "GoldInrestData");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		obj.ServerReadConfig(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ReadConfig(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		GoldInrestData obj = (GoldInrestData)LuaScriptMgr.GetNetObjectSelf(L, 1, "GoldInrestData");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		// Unlike ServerReadConfig, this hands back the List<GoldRebate_C> it produces, pushed as
		// one wrapped object.
		List<GoldRebate_C> o = obj.ReadConfig(arg0);
		LuaScriptMgr.PushObject(L, o);
		return 1;
	}
}
