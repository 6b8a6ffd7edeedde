/*
 * Exposes the static MallConfig shop configuration and its helper calls to Lua scripts through
 * LuaInterface callbacks. Register builds a method table and a field table and hands both to
 * LuaScriptMgr.RegisterLib under the global name MallConfig, so it must run on a Lua state before
 * any script uses that name. Each callback reads its arguments from the Lua stack and converts
 * them to .NET types. It then calls the matching static member of MallConfig, pushes any results
 * back and returns how many values it pushed. Lua functions passed as purchase callbacks are
 * wrapped in parameterless C# closures so C# code can invoke them like any BuyBackFunction.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using LuaInterface;

public class MallConfigWrap
{
	/// <summary>
	/// Binds every callback below to its Lua name; a callback that is not listed here cannot be
	/// reached from scripts.
	/// </summary>
	public static void Register(IntPtr L)
	{
		// Lua method names match the C# names, except New, which is routed to the constructor
		// callback _CreateMallConfig.
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod ("isBuyLimitGood", isBuyLimitGood),
			new LuaMethod ("SetTempGoods", SetTempGoods),
			new LuaMethod ("GetQuickBuyConfig", GetQuickBuyConfig),
			new LuaMethod ("IsQuickBuyItem", IsQuickBuyItem),
			new LuaMethod ("QuickBuy", QuickBuy),
			new LuaMethod ("GetMallItemData", GetMallItemData),
			new LuaMethod ("GetMallItemState", GetMallItemState),
			new LuaMethod ("fastBuyGood", fastBuyGood),
			new LuaMethod ("SetItemMallItem", SetItemMallItem),
			new LuaMethod ("New", _CreateMallConfig),
			new LuaMethod ("GetClassType", GetClassType),
		};

		// Entries with a null setter make the TYPE_* values read-only from Lua. Every other field
		// is read-write and changes static state on MallConfig, which all C# code shares.
		LuaField[] fields = new LuaField[]
		{
			new LuaField ("TYPE_HOT", get_TYPE_HOT, null),
			new LuaField ("TYPE_DISCOUNT", get_TYPE_DISCOUNT, null),
			new LuaField ("TYPE_PUSH", get_TYPE_PUSH, null),
			new LuaField ("TYPE_MALE", get_TYPE_MALE, null),
			new LuaField ("TYPE_FEMALE", get_TYPE_FEMALE, null),
			new LuaField ("TYPE_LIMIT", get_TYPE_LIMIT, null),
			new LuaField ("TYPE_LIMIT_COUNT", get_TYPE_LIMIT_COUNT, null),
			new LuaField ("TYPE_VIP1", get_TYPE_VIP1, null),
			new LuaField ("TYPE_VIP2", get_TYPE_VIP2, null),
			new LuaField ("TYPE_VIP3", get_TYPE_VIP3, null),
			new LuaField ("TYPE_VIP4", get_TYPE_VIP4, null),
			new LuaField ("TYPE_VIP5", get_TYPE_VIP5, null),
			new LuaField ("TYPE_VIP6", get_TYPE_VIP6, null),
			new LuaField ("TYPE_VIP7", get_TYPE_VIP7, null),
			new LuaField ("TYPE_VIP8", get_TYPE_VIP8, null),
			new LuaField ("TYPE_VIP9", get_TYPE_VIP9, null),
			new LuaField ("TYPE_VIP10", get_TYPE_VIP10, null),
			new LuaField ("isActivity", get_isActivity, set_isActivity),
			new LuaField ("activity_time", get_activity_time, set_activity_time),
			new LuaField ("type", get_type, set_type),
			new LuaField ("LIMIT", get_LIMIT, set_LIMIT),
			new LuaField ("STRONGER", get_STRONGER, set_STRONGER),
			new LuaField ("PET", get_PET, set_PET),
			new LuaField ("USUAL", get_USUAL, set_USUAL),
			new LuaField ("BINDGOLD", get_BINDGOLD, set_BINDGOLD),
			new LuaField ("PUSH", get_PUSH, set_PUSH),
			new LuaField ("VIP", get_VIP, set_VIP),
			new LuaField ("GIFT_SHOP", get_GIFT_SHOP, set_GIFT_SHOP),
			new LuaField ("CONTOUR_SHOP", get_CONTOUR_SHOP, set_CONTOUR_SHOP),
			new LuaField ("limitGoods", get_limitGoods, set_limitGoods),
			new LuaField ("goodList", get_goodList, set_goodList),
			new LuaField ("useFunction", get_useFunction, set_useFunction),
			new LuaField ("typeArr", get_typeArr, set_typeArr),
		};

		// Fields and methods are registered on the MallConfig library, with typeof(object) passed
		// as the base type.
		LuaScriptMgr.RegisterLib(L, "MallConfig", typeof(MallConfig), regs, fields, typeof(object));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateMallConfig(IntPtr L)
	{
		// Only a call with no arguments creates an instance; any other count, such as
		// MallConfig.New(1), falls through to the error below.
		int count = LuaDLL.lua_gettop(L);

		if (count == 0)
		{
			MallConfig obj = new MallConfig();
			LuaScriptMgr.PushObject(L, obj);
			return 1;
		}

		// luaL_error raises a Lua error instead of returning normally; the return 0 after it only
		// gives C# a return path.
		LuaDLL.luaL_error(L, "invalid arguments to method: MallConfig.New");
		return 0;
	}

	/// <summary>
	/// Cached once so GetClassType pushes the same Type object on every call.
	/// </summary>
	static Type classType = typeof(MallConfig);

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	/// <summary>
	/// Each getter pushes exactly one value and returns 1, which the Lua C API reads as the number
	/// of results.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_TYPE_HOT(IntPtr L)
	{
		LuaScriptMgr.Push(L, MallConfig.TYPE_HOT);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_TYPE_DISCOUNT(IntPtr L)
	{
		LuaScriptMgr.Push(L, MallConfig.TYPE_DISCOUNT);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_TYPE_PUSH(IntPtr L)
	{
		LuaScriptMgr.Push(L, MallConfig.TYPE_PUSH);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_TYPE_MALE(IntPtr L)
	{
		LuaScriptMgr.Push(L, MallConfig.TYPE_MALE);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_TYPE_FEMALE(IntPtr L)
	{
		LuaScriptMgr.Push(L, MallConfig.TYPE_FEMALE);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_TYPE_LIMIT(IntPtr L)
	{
		LuaScriptMgr.Push(L, MallConfig.TYPE_LIMIT);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_TYPE_LIMIT_COUNT(IntPtr L)
	{
		LuaScriptMgr.Push(L, MallConfig.TYPE_LIMIT_COUNT);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_TYPE_VIP1(IntPtr L)
	{
		LuaScriptMgr.Push(L, MallConfig.TYPE_VIP1);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_TYPE_VIP2(IntPtr L)
	{
		LuaScriptMgr.Push(L, MallConfig.TYPE_VIP2);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_TYPE_VIP3(IntPtr L)
	{
		LuaScriptMgr.Push(L, MallConfig.TYPE_VIP3);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_TYPE_VIP4(IntPtr L)
	{
		LuaScriptMgr.Push(L, MallConfig.TYPE_VIP4);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_TYPE_VIP5(IntPtr L)
	{
		LuaScriptMgr.Push(L, MallConfig.TYPE_VIP5);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_TYPE_VIP6(IntPtr L)
	{
		LuaScriptMgr.Push(L, MallConfig.TYPE_VIP6);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_TYPE_VIP7(IntPtr L)
	{
		LuaScriptMgr.Push(L, MallConfig.TYPE_VIP7);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_TYPE_VIP8(IntPtr L)
	{
		LuaScriptMgr.Push(L, MallConfig.TYPE_VIP8);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_TYPE_VIP9(IntPtr L)
	{
		LuaScriptMgr.Push(L, MallConfig.TYPE_VIP9);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_TYPE_VIP10(IntPtr L)
	{
		LuaScriptMgr.Push(L, MallConfig.TYPE_VIP10);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_isActivity(IntPtr L)
	{
		// Reads a static field, so every Lua state and every MallConfig instance sees the same
		// value.
		LuaScriptMgr.Push(L, MallConfig.isActivity);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_activity_time(IntPtr L)
	{
		LuaScriptMgr.Push(L, MallConfig.activity_time);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_type(IntPtr L)
	{
		LuaScriptMgr.Push(L, MallConfig.type);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_LIMIT(IntPtr L)
	{
		LuaScriptMgr.Push(L, MallConfig.LIMIT);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_STRONGER(IntPtr L)
	{
		LuaScriptMgr.Push(L, MallConfig.STRONGER);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_PET(IntPtr L)
	{
		LuaScriptMgr.Push(L, MallConfig.PET);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_USUAL(IntPtr L)
	{
		LuaScriptMgr.Push(L, MallConfig.USUAL);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_BINDGOLD(IntPtr L)
	{
		LuaScriptMgr.Push(L, MallConfig.BINDGOLD);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_PUSH(IntPtr L)
	{
		LuaScriptMgr.Push(L, MallConfig.PUSH);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_VIP(IntPtr L)
	{
		LuaScriptMgr.Push(L, MallConfig.VIP);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_GIFT_SHOP(IntPtr L)
	{
		LuaScriptMgr.Push(L, MallConfig.GIFT_SHOP);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_CONTOUR_SHOP(IntPtr L)
	{
		LuaScriptMgr.Push(L, MallConfig.CONTOUR_SHOP);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_limitGoods(IntPtr L)
	{
		// Collections go through PushObject, so Lua receives the .NET object itself rather than a
		// Lua table built from it.
		LuaScriptMgr.PushObject(L, MallConfig.limitGoods);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_goodList(IntPtr L)
	{
		LuaScriptMgr.PushObject(L, MallConfig.goodList);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_useFunction(IntPtr L)
	{
		// The cast to Delegate selects the delegate overload of Push for the BuyBackFunction
		// value.
		LuaScriptMgr.Push(L, (Delegate)MallConfig.useFunction);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_typeArr(IntPtr L)
	{
		LuaScriptMgr.PushObject(L, MallConfig.typeArr);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_isActivity(IntPtr L)
	{
		// Setters take the assigned value from stack index 3, as every setter in this file does,
		// and return 0 because they push nothing.
		MallConfig.isActivity = LuaScriptMgr.GetBoolean(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_activity_time(IntPtr L)
	{
		// The (int) cast truncates toward zero, so assigning 7.9 from Lua stores 7.
		MallConfig.activity_time = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_type(IntPtr L)
	{
		MallConfig.type = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_LIMIT(IntPtr L)
	{
		// Each string field is replaced as a whole; the previous value is dropped.
		MallConfig.LIMIT = LuaScriptMgr.GetString(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_STRONGER(IntPtr L)
	{
		MallConfig.STRONGER = LuaScriptMgr.GetString(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_PET(IntPtr L)
	{
		MallConfig.PET = LuaScriptMgr.GetString(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_USUAL(IntPtr L)
	{
		MallConfig.USUAL = LuaScriptMgr.GetString(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_BINDGOLD(IntPtr L)
	{
		MallConfig.BINDGOLD = LuaScriptMgr.GetString(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_PUSH(IntPtr L)
	{
		MallConfig.PUSH = LuaScriptMgr.GetString(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_VIP(IntPtr L)
	{
		MallConfig.VIP = LuaScriptMgr.GetString(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_GIFT_SHOP(IntPtr L)
	{
		MallConfig.GIFT_SHOP = LuaScriptMgr.GetString(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_CONTOUR_SHOP(IntPtr L)
	{
		MallConfig.CONTOUR_SHOP = LuaScriptMgr.GetString(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_limitGoods(IntPtr L)
	{
		// GetNetObject converts the value at index 3 to the requested type before the cast is
		// applied.
		MallConfig.limitGoods = (List<MallItemVO>)LuaScriptMgr.GetNetObject(L, 3, typeof(List<MallItemVO>));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_goodList(IntPtr L)
	{
		MallConfig.goodList = (Dictionary<double, List<MallItemVO>>)LuaScriptMgr.GetNetObject(L, 3, typeof(Dictionary<double, List<MallItemVO>>));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_useFunction(IntPtr L)
	{
		// Accepts either a .NET BuyBackFunction object or a plain Lua function, and chooses the
		// conversion by the Lua type found at index 3.
		LuaTypes funcType = LuaDLL.lua_type(L, 3);

		if (funcType != LuaTypes.LUA_TFUNCTION)
		{
			 MallConfig.useFunction = (MallConfig.BuyBackFunction)LuaScriptMgr.GetNetObject(L, 3, typeof(MallConfig.BuyBackFunction));
		}
		else
		{
			// The closure holds the LuaFunction reference so it can be called later. It passes no
			// arguments, which matches BuyBackFunction's empty parameter list.
			LuaFunction func = LuaScriptMgr.ToLuaFunction(L, 3);
			MallConfig.useFunction = () =>
			{
				func.Call();
			};
		}

		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_typeArr(IntPtr L)
	{
		MallConfig.typeArr = (Hashtable)LuaScriptMgr.GetNetObject(L, 3, typeof(Hashtable));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int isBuyLimitGood(IntPtr L)
	{
		// Requires exactly two arguments: the item id string and a number that is passed by ref.
		LuaScriptMgr.CheckArgsCount(L, 2);
		string temp_item_id = LuaScriptMgr.GetLuaString(L, 1);
		// The number is read as a boxed Double so it can be passed by ref below.
		System.Double temp_id = (System.Double)LuaScriptMgr.GetNetObject(L, 2, typeof(System.Double));
		// Lua has no ref parameters, so any change MallConfig makes to temp_id is returned as a
		// second result.
		bool o = MallConfig.isBuyLimitGood(temp_item_id,ref temp_id);
		LuaScriptMgr.Push(L, o);
		// The script receives two results, for example ok, id = MallConfig.isBuyLimitGood(itemId,
		// id).
		LuaScriptMgr.Push(L, temp_id);
		return 2;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetTempGoods(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		// The single argument must convert to a msg.Store object; a Lua table is not turned into
		// one here.
		msg.Store itemList = (msg.Store)LuaScriptMgr.GetNetObject(L, 1, typeof(msg.Store));
		MallConfig.SetTempGoods(itemList);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetQuickBuyConfig(IntPtr L)
	{
		// Takes no arguments; any argument passed from Lua goes to the argument-count check
		// instead.
		LuaScriptMgr.CheckArgsCount(L, 0);
		System.Object o = MallConfig.GetQuickBuyConfig();
		// PushVarObject is used because the static return type is only object.
		LuaScriptMgr.PushVarObject(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int IsQuickBuyItem(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		// Reads the item id as a Lua string and pushes back one boolean.
		string itemId = LuaScriptMgr.GetLuaString(L, 1);
		bool o = MallConfig.IsQuickBuyItem(itemId);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int QuickBuy(IntPtr L)
	{
		// Pushes nothing, so the Lua call returns no values.
		LuaScriptMgr.CheckArgsCount(L, 1);
		string itemId = LuaScriptMgr.GetLuaString(L, 1);
		MallConfig.QuickBuy(itemId);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetMallItemData(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		string itemId = LuaScriptMgr.GetLuaString(L, 1);
		MallItemVO o = MallConfig.GetMallItemData(itemId);
		// The MallItemVO is pushed as a .NET object, and its fields are read through that object's
		// own wrapper.
		LuaScriptMgr.PushObject(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetMallItemState(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		string item_id = LuaScriptMgr.GetLuaString(L, 1);
		// Pushes one boolean for the given item id.
		System.Boolean o = MallConfig.GetMallItemState(item_id);
		LuaScriptMgr.Push(L, o);

		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int fastBuyGood(IntPtr L)
	{
		// Requires exactly three arguments: the item id, a number and a callback.
		LuaScriptMgr.CheckArgsCount(L, 3);
		string temp_item_id = LuaScriptMgr.GetLuaString(L, 1);
		// The number is read as a double and then cast, so a fractional value drops its fraction;
		// for example, 2.9 becomes 2.
		System.UInt32 temp = (System.UInt32)LuaScriptMgr.GetNumber(L, 2);
		MallConfig.BuyBackFunction func = null;
		LuaTypes funcType = LuaDLL.lua_type(L, 3);

		// Uses the same two-way callback conversion as set_useFunction, but the result is passed
		// to MallConfig.fastBuyGood instead of being stored.
		if (funcType != LuaTypes.LUA_TFUNCTION)
		{
			func = (MallConfig.BuyBackFunction)LuaScriptMgr.GetNetObject(L, 3, typeof(MallConfig.BuyBackFunction));
		}
		else
		{
			LuaFunction funct = LuaScriptMgr.GetLuaFunction(L, 3);
			func = () =>
			{
				funct.Call();
			};
		}

		// The callback is handed over with the purchase request, and a Lua-side callback runs only
		// when C# invokes the closure.
		MallConfig.fastBuyGood(temp_item_id, temp, func);
		return 0;
	}

   [MonoPInvokeCallback(typeof(LuaCSFunction))]
   static int SetItemMallItem(IntPtr L)
   {
	   LuaScriptMgr.CheckArgsCount(L, 1);
	   // The single argument must convert to a ToolVO object, which is passed on as is.
	   ToolVO vo = (ToolVO)LuaScriptMgr.GetNetObject(L, 1, typeof(ToolVO));
	   MallConfig.SetItemMallItem(vo);
	   return 0;
   }
}
