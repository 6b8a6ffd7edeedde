/*
 * Lets Lua scripts create and drive an ActivityProxy through the LuaInterface binding. Register
 * pairs Lua-visible names with static callbacks, adds accessors for five static fields, and hands
 * both to LuaScriptMgr.RegisterLib under the name AssemblyCSharp.ActivityProxy. Each
 * instance-method callback works the same way: it takes the proxy from stack slot 1, where a colon
 * call puts it, and the arguments from slot 2 onward. It converts each value to the C# parameter
 * type, calls the instance method of the same name and returns 0 because it pushes nothing back.
 * The getters, GetClassType and New each push one value and return 1. The only state kept here is
 * the cached classType; all other state lives on ActivityProxy, and Register must run on a Lua
 * state before any script can reach the type by name.
 */
using System;
using LuaInterface;

/// <summary>
/// All members are static and the class is never instantiated. Every callback forwards straight to
/// ActivityProxy, either through its static fields or through the instance a script passes in slot
/// 1, so any change in behaviour belongs in ActivityProxy and not here.
/// </summary>
public class AssemblyCSharp_ActivityProxyWrap
{
	/// <summary>
	/// Takes the Lua state pointer and publishes the type on it. The strings in the two arrays are
	/// the names scripts use; the delegates are checked at compile time. Renaming a C# callback
	/// therefore means updating its delegate reference, while the Lua-visible name stays whatever
	/// string sits beside it.
	/// </summary>
	public static void Register(IntPtr L)
	{
		// Each entry pairs a script-facing name with a static callback of the LuaCSFunction shape:
		// it takes the state pointer and returns the number of values it pushed. Exposing another
		// ActivityProxy method takes both an entry here and a callback below. A callback with no
		// entry here cannot be reached from scripts.
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("getCostExchange", getCostExchange),
			new LuaMethod("getRechargeSelect", getRechargeSelect),
			new LuaMethod("buyLuckPrize", buyLuckPrize),
			new LuaMethod("setLuckyPrize", setLuckyPrize),
			new LuaMethod("SendloginnewAward", SendloginnewAward),
			new LuaMethod("setAwardActivityRecharge", setAwardActivityRecharge),
			new LuaMethod("GetComsumProfit", GetComsumProfit),
			new LuaMethod("SendGetPayReturn", SendGetPayReturn),
			new LuaMethod("Send_GetBigLuckyBox", Send_GetBigLuckyBox),
			new LuaMethod("SendGetComsumeBonus", SendGetComsumeBonus),
			new LuaMethod("SendGetPayLuckyBox", SendGetPayLuckyBox),
			new LuaMethod("SendGetLuckBoxInfo", SendGetLuckBoxInfo),
			new LuaMethod("SendShakingGiveBonus_HoliDay", SendShakingGiveBonus_HoliDay),
			new LuaMethod("SendShakingGiveBoxBonus", SendShakingGiveBoxBonus),
			new LuaMethod("SendloginAward", SendloginAward),
			new LuaMethod("SendOpenRedpacket", SendOpenRedpacket),
			new LuaMethod("Send_GetAllPoppleRedpacketInfo", Send_GetAllPoppleRedpacketInfo),
			new LuaMethod("SendBuyLucky", SendBuyLucky),
			new LuaMethod("SendExchangeLucky", SendExchangeLucky),
			new LuaMethod("S_BuyBox", S_BuyBox),
			new LuaMethod("S_BuyBigBox", S_BuyBigBox),
			new LuaMethod("Send_GetWritheEggReward", Send_GetWritheEggReward),
			new LuaMethod("Send_WritheEgg", Send_WritheEgg),
			new LuaMethod("SclientLoadComplete", SclientLoadComplete),
			new LuaMethod("SgetYuling", SgetYuling),
			new LuaMethod("getYulingresponse", getYulingresponse),
			new LuaMethod("getYulingAwardresponse", getYulingAwardresponse),
			new LuaMethod("SgetQitian", SgetQitian),
			new LuaMethod("getQitianresponse", getQitianresponse),
			new LuaMethod("SgetQitianAward", SgetQitianAward),
			new LuaMethod("getQitianAwardresponse", getQitianAwardresponse),
			new LuaMethod("SgetKaifuKH", SgetKaifuKH),
			new LuaMethod("getKaifuKHresponse", getKaifuKHresponse),
			new LuaMethod("SgetKaifuKHAward", SgetKaifuKHAward),
			new LuaMethod("getKaifuKHAwardresponse", getKaifuKHAwardresponse),
			new LuaMethod("SgetJiziInfo", SgetJiziInfo),
			new LuaMethod("getJiziInforesponse", getJiziInforesponse),
			new LuaMethod("SjiziExchange", SjiziExchange),
			new LuaMethod("jiziExchangeresponse", jiziExchangeresponse),
			new LuaMethod("updateYuling", updateYuling),
			new LuaMethod("updateQitian", updateQitian),
			new LuaMethod("updateKaifuKH", updateKaifuKH),
			new LuaMethod("SgetAwardActivityRecharge", SgetAwardActivityRecharge),
			new LuaMethod("getAwardActivityRechargeresponse", getAwardActivityRechargeresponse),
			new LuaMethod("SgetAwardActivityRechargeT", SgetAwardActivityRechargeT),
			new LuaMethod("getAwardActivityRechargeTresponse", getAwardActivityRechargeTresponse),
			new LuaMethod("SgetAwardActivityRechargeF", SgetAwardActivityRechargeF),
			new LuaMethod("getAwardActivityRechargeFresponse", getAwardActivityRechargeFresponse),
			new LuaMethod("SbuyYungou", SbuyYungou),
			new LuaMethod("buyYungouresponse", buyYungouresponse),
			new LuaMethod("SgetActivityYungou", SgetActivityYungou),
			new LuaMethod("getActivityYungouresponse", getActivityYungouresponse),
			new LuaMethod("SbuyKFCBPack", SbuyKFCBPack),
			new LuaMethod("buyKFCBPackresponse", buyKFCBPackresponse),
			new LuaMethod("sChangeKFCBRedPoint", sChangeKFCBRedPoint),
			new LuaMethod("changeKFCBRedPoint", changeKFCBRedPoint),
			new LuaMethod("updateJiziInfo", updateJiziInfo),
			new LuaMethod("updateStartActivityRecharge", updateStartActivityRecharge),
			new LuaMethod("updateCloseActivityRecharge", updateCloseActivityRecharge),
			new LuaMethod("updateAwardActivityRecharge", updateAwardActivityRecharge),
			new LuaMethod("updateStartActivityRechargeT", updateStartActivityRechargeT),
			new LuaMethod("updateCloseActivityRechargeT", updateCloseActivityRechargeT),
			new LuaMethod("updateAwardActivityRechargeT", updateAwardActivityRechargeT),
			new LuaMethod("updateStartActivityRechargeF", updateStartActivityRechargeF),
			new LuaMethod("updateCloseActivityRechargeF", updateCloseActivityRechargeF),
			new LuaMethod("updateAwardActivityRechargeF", updateAwardActivityRechargeF),
			new LuaMethod("updateStartActivityYungou", updateStartActivityYungou),
			new LuaMethod("updateAllActivityYungou", updateAllActivityYungou),
			new LuaMethod("updateAwardActivityYungou", updateAwardActivityYungou),
			new LuaMethod("updateCloseActivityYungou", updateCloseActivityYungou),
			new LuaMethod("updateStartActivityKFCB", updateStartActivityKFCB),
			new LuaMethod("updateKFCBAllServerCount", updateKFCBAllServerCount),
			new LuaMethod("updateBuyRecord", updateBuyRecord),
			new LuaMethod("updateKFCBBuyRecord", updateKFCBBuyRecord),
			new LuaMethod("updateKFCBDay", updateKFCBDay),
			new LuaMethod("updateAllCloseActivityKFCB", updateAllCloseActivityKFCB),
			new LuaMethod("sGetActivityIdList", sGetActivityIdList),
			new LuaMethod("freeJianbao", freeJianbao),
			new LuaMethod("jianbao", jianbao),
			new LuaMethod("updateStartActivityHigh", updateStartActivityHigh),
			new LuaMethod("updateCloseActivityHigh", updateCloseActivityHigh),
			new LuaMethod("updateAllStartActivityHigh", updateAllStartActivityHigh),
			new LuaMethod("updateAllCloseActivityHigh", updateAllCloseActivityHigh),
			new LuaMethod("updateAwardActivityHigh", updateAwardActivityHigh),
			new LuaMethod("updateAllActivityHigh", updateAllActivityHigh),
			new LuaMethod("SetGetHightReward", SetGetHightReward),
			new LuaMethod("getHighWard", getHighWard),
			new LuaMethod("updateStartActivityCost", updateStartActivityCost),
			new LuaMethod("updateCloseActivityCost", updateCloseActivityCost),
			new LuaMethod("updateAllStartActivityCost", updateAllStartActivityCost),
			new LuaMethod("updateAllCloseActivityCost", updateAllCloseActivityCost),
			new LuaMethod("updateAwardActivityCost", updateAwardActivityCost),
			new LuaMethod("updateAllActivityCost", updateAllActivityCost),
			new LuaMethod("BuyFireworks", BuyFireworks),
			new LuaMethod("SendSmashEgg", SendSmashEgg),
			new LuaMethod("SendAllSmashEgg", SendAllSmashEgg),
			new LuaMethod("SendBroadSmashEgg", SendBroadSmashEgg),
			new LuaMethod("SendCdSmashEgg", SendCdSmashEgg),
			new LuaMethod("SendCdMoneyEgg", SendCdMoneyEgg),
			new LuaMethod("rCdMoneyEgg", rCdMoneyEgg),
			new LuaMethod("SendGetReward", SendGetReward),
			new LuaMethod("fanpaiOne", fanpaiOne),
			new LuaMethod("fanpaiAll", fanpaiAll),
			new LuaMethod("fanpaiReUpdate", fanpaiReUpdate),
			new LuaMethod("sGetZeroInfo", sGetZeroInfo),
			new LuaMethod("sGetZeroGift", sGetZeroGift),
			new LuaMethod("rGetZeroGift", rGetZeroGift),
			new LuaMethod("sBuyZeroGift", sBuyZeroGift),
			new LuaMethod("rBuyZeroGift", rBuyZeroGift),
			new LuaMethod("updateZeroGiftPackValue", updateZeroGiftPackValue),
			new LuaMethod("getInfoJC", getInfoJC),
			new LuaMethod("clickJCBox", clickJCBox),
			new LuaMethod("sdWish", sdWish),
			new LuaMethod("ScommitYetiItem", ScommitYetiItem),
			new LuaMethod("ScommitYetiGold", ScommitYetiGold),
			new LuaMethod("SgetYetiAllAccAward", SgetYetiAllAccAward),
			new LuaMethod("New", _CreateAssemblyCSharp_ActivityProxy),
			new LuaMethod("GetClassType", GetClassType),
		};

		// Each LuaField pairs a getter, which runs when a script reads a field such as
		// ActivityProxy.NAME, with a setter, which runs when a script assigns it. All five fields
		// are static, so the accessors never look for an instance. Every script and every C#
		// caller share the same values.
		LuaField[] fields = new LuaField[]
		{
			new LuaField("NAME", get_NAME, set_NAME),
			new LuaField("instance", get_instance, set_instance),
			new LuaField("rechargeUnit", get_rechargeUnit, set_rechargeUnit),
			new LuaField("addChargeActivit", get_addChargeActivit, set_addChargeActivit),
			new LuaField("firstRechargeGroup", get_firstRechargeGroup, set_firstRechargeGroup),
		};

		// Registers both arrays under the dotted name and gives PureMVC.Patterns.Proxy as the base
		// type, so the registration records that ActivityProxy derives from it. The same type-name
		// string appears again in each GetNetObjectSelf call and in the luaL_error messages below.
		LuaScriptMgr.RegisterLib(L, "AssemblyCSharp.ActivityProxy", typeof(AssemblyCSharp.ActivityProxy), regs, fields, typeof(PureMVC.Patterns.Proxy));
	}

	/// <summary>
	/// MonoPInvokeCallback allows this static method to be handed to native Lua as a function
	/// pointer under ahead-of-time compilation, for example in IL2CPP or iOS builds. Every callback
	/// in the class carries the attribute for the same reason.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateAssemblyCSharp_ActivityProxy(IntPtr L)
	{
		// lua_gettop returns how many values are on the stack. A dot call,
		// AssemblyCSharp.ActivityProxy.New(), gives 0. A colon call, ActivityProxy:New(), passes
		// the class table as well and gives 1.
		int count = LuaDLL.lua_gettop(L);

		// Only an empty stack builds an object, through ActivityProxy's parameterless constructor.
		// Any other count, including the colon form above, goes to the error branch.
		if (count == 0)
		{
			AssemblyCSharp.ActivityProxy obj = new AssemblyCSharp.ActivityProxy();
			// PushObject wraps the new C# object as userdata on the Lua stack. The return value 1
			// tells Lua that one result is waiting there for the caller.
			LuaScriptMgr.PushObject(L, obj);
			return 1;
		}
		else
		{
			// luaL_error raises a Lua error with this message and leaves the callback by
			// unwinding, so in practice the return below is never reached. C# still requires every
			// path to produce an int, which is why it is there.
			LuaDLL.luaL_error(L, "invalid arguments to method: AssemblyCSharp.ActivityProxy.New");
			return 0;
		}
	}

	/// <summary>
	/// Set once when the wrapper class is initialized, so GetClassType pushes the same Type object
	/// on every call.
	/// </summary>
	static Type classType = typeof(AssemblyCSharp.ActivityProxy);

	/// <summary>
	/// Pushes ActivityProxy's System.Type to Lua. It reads no stack slots, so the dot form and the
	/// colon form behave the same and extra arguments are ignored. The 1 it returns counts the
	/// single pushed value.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	/// <summary>
	/// Getter for the static NAME field. Push with a string gives Lua its own string value, so
	/// reassigning that value inside a script leaves NAME unchanged; only set_NAME or C# code can
	/// replace it.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_NAME(IntPtr L)
	{
		LuaScriptMgr.Push(L, AssemblyCSharp.ActivityProxy.NAME);
		return 1;
	}

	/// <summary>
	/// Pushes the shared instance as userdata, so a script can make colon calls on it directly. In
	/// ActivityProxy.instance:SgetQitian(), for example, the callbacks below find that object in
	/// slot 1.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_instance(IntPtr L)
	{
		LuaScriptMgr.PushObject(L, AssemblyCSharp.ActivityProxy.instance);
		return 1;
	}

	/// <summary>
	/// This getter and the two after it push static booleans as Lua true or false. Each read
	/// fetches the field's current value, so a change made from C# shows up on the script's next
	/// read.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_rechargeUnit(IntPtr L)
	{
		LuaScriptMgr.Push(L, AssemblyCSharp.ActivityProxy.rechargeUnit);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_addChargeActivit(IntPtr L)
	{
		LuaScriptMgr.Push(L, AssemblyCSharp.ActivityProxy.addChargeActivit);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_firstRechargeGroup(IntPtr L)
	{
		LuaScriptMgr.Push(L, AssemblyCSharp.ActivityProxy.firstRechargeGroup);
		return 1;
	}

	/// <summary>
	/// Setters receive the __newindex triple of table, key and value. Slot 1 holds the class table
	/// and slot 2 the field name, which is why every setter reads the new value from slot 3.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_NAME(IntPtr L)
	{
		// GetString turns slot 3 into a C# string. The assignment replaces NAME for every later
		// reader, including get_NAME.
		AssemblyCSharp.ActivityProxy.NAME = LuaScriptMgr.GetString(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_instance(IntPtr L)
	{
		// GetNetObject reads slot 3 as an ActivityProxy, and the result replaces the shared
		// instance. From then on, get_instance and any C# code that uses ActivityProxy.instance
		// see the newly assigned object.
		AssemblyCSharp.ActivityProxy.instance = (AssemblyCSharp.ActivityProxy)LuaScriptMgr.GetNetObject(L, 3, typeof(AssemblyCSharp.ActivityProxy));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_rechargeUnit(IntPtr L)
	{
		// GetBoolean reads slot 3 as a C# bool, so a script writes ActivityProxy.rechargeUnit =
		// true. The setters for addChargeActivit and firstRechargeGroup below work the same way.
		AssemblyCSharp.ActivityProxy.rechargeUnit = LuaScriptMgr.GetBoolean(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_addChargeActivit(IntPtr L)
	{
		AssemblyCSharp.ActivityProxy.addChargeActivit = LuaScriptMgr.GetBoolean(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_firstRechargeGroup(IntPtr L)
	{
		AssemblyCSharp.ActivityProxy.firstRechargeGroup = LuaScriptMgr.GetBoolean(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int getCostExchange(IntPtr L)
	{
		// CheckArgsCount(L, 2) requires exactly the receiver plus one argument and raises a Lua
		// error otherwise. Both proxy:getCostExchange() and proxy:getCostExchange(1, 2) fail
		// before any C# method runs.
		LuaScriptMgr.CheckArgsCount(L, 2);
		// GetNetObjectSelf takes the receiver from slot 1 under the given type name. A dot call
		// without a receiver, such as ActivityProxy.getCostExchange(3), leaves only one value on
		// the stack, so the count check above rejects it first.
		AssemblyCSharp.ActivityProxy obj = (AssemblyCSharp.ActivityProxy)LuaScriptMgr.GetNetObjectSelf(L, 1, "AssemblyCSharp.ActivityProxy");
		// Lua numbers arrive as doubles, and the cast truncates toward zero. 7 stays 7, 7.9
		// becomes 7 and -2.5 becomes -2, so a script that passes a fractional value gets its
		// integer part.
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		obj.getCostExchange(arg0);
		return 0;
	}

	/// <summary>
	/// One of two overloaded wrappers, the other being SgetYuling. Because ActivityProxy has
	/// several getRechargeSelect overloads, this callback counts the stack slots itself instead of
	/// calling CheckArgsCount.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int getRechargeSelect(IntPtr L)
	{
		// The count includes the receiver: proxy:getRechargeSelect() gives 1 and
		// proxy:getRechargeSelect(4) gives 2.
		int count = LuaDLL.lua_gettop(L);

		// A count of 1 means only the receiver is present, which selects the parameterless
		// overload.
		if (count == 1)
		{
			AssemblyCSharp.ActivityProxy obj = (AssemblyCSharp.ActivityProxy)LuaScriptMgr.GetNetObjectSelf(L, 1, "AssemblyCSharp.ActivityProxy");
			obj.getRechargeSelect();
			return 0;
		}
		else if (count == 2)
		{
			// A count of 2 selects the int overload. The argument is truncated as in the other
			// wrappers, so getRechargeSelect(4.0) and getRechargeSelect(4.6) both pass 4.
			AssemblyCSharp.ActivityProxy obj = (AssemblyCSharp.ActivityProxy)LuaScriptMgr.GetNetObjectSelf(L, 1, "AssemblyCSharp.ActivityProxy");
			int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
			obj.getRechargeSelect(arg0);
			return 0;
		}
		else
		{
			// Any other count, such as the three slots from getRechargeSelect(1, 2), matches no
			// overload and ends in a Lua error that names the method.
			LuaDLL.luaL_error(L, "invalid arguments to method: AssemblyCSharp.ActivityProxy.getRechargeSelect");
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int buyLuckPrize(IntPtr L)
	{
		// Wrappers that take no arguments require exactly one slot, the receiver, so scripts must
		// use the colon form proxy:buyLuckPrize(). A dot call without a receiver leaves zero slots
		// and is rejected.
		LuaScriptMgr.CheckArgsCount(L, 1);
		AssemblyCSharp.ActivityProxy obj = (AssemblyCSharp.ActivityProxy)LuaScriptMgr.GetNetObjectSelf(L, 1, "AssemblyCSharp.ActivityProxy");
		obj.buyLuckPrize();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int setLuckyPrize(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		AssemblyCSharp.ActivityProxy obj = (AssemblyCSharp.ActivityProxy)LuaScriptMgr.GetNetObjectSelf(L, 1, "AssemblyCSharp.ActivityProxy");
		// GetNetObject reads slot 2 as the msg.ActivityLuckyPrice type named in the call. The cast
		// then narrows its object result to that type before setLuckyPrize receives it.
		msg.ActivityLuckyPrice arg0 = (msg.ActivityLuckyPrice)LuaScriptMgr.GetNetObject(L, 2, typeof(msg.ActivityLuckyPrice));
		obj.setLuckyPrize(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SendloginnewAward(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		AssemblyCSharp.ActivityProxy obj = (AssemblyCSharp.ActivityProxy)LuaScriptMgr.GetNetObjectSelf(L, 1, "AssemblyCSharp.ActivityProxy");
		// GetVarObject turns whatever Lua value is in slot 2 into a plain object without naming a
		// target type. The argument is not narrowed here; SendloginnewAward decides how to
		// interpret what it receives.
		object arg0 = LuaScriptMgr.GetVarObject(L, 2);
		obj.SendloginnewAward(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int setAwardActivityRecharge(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		AssemblyCSharp.ActivityProxy obj = (AssemblyCSharp.ActivityProxy)LuaScriptMgr.GetNetObjectSelf(L, 1, "AssemblyCSharp.ActivityProxy");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		obj.setAwardActivityRecharge(arg0);
		return 0;
	}

	/// <summary>
	/// GetComsumProfit, SendGetPayReturn and several later Send wrappers take the same object-typed
	/// argument path as SendloginnewAward. Each requires the receiver plus exactly one value of any
	/// Lua type.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetComsumProfit(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		AssemblyCSharp.ActivityProxy obj = (AssemblyCSharp.ActivityProxy)LuaScriptMgr.GetNetObjectSelf(L, 1, "AssemblyCSharp.ActivityProxy");
		object arg0 = LuaScriptMgr.GetVarObject(L, 2);
		obj.GetComsumProfit(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SendGetPayReturn(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		AssemblyCSharp.ActivityProxy obj = (AssemblyCSharp.ActivityProxy)LuaScriptMgr.GetNetObjectSelf(L, 1, "AssemblyCSharp.ActivityProxy");
		object arg0 = LuaScriptMgr.GetVarObject(L, 2);
		obj.SendGetPayReturn(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Send_GetBigLuckyBox(IntPtr L)
	{
		// Reads nothing but the receiver. Its Lua name keeps the Send_ prefix, spelled differently
		// from the SendGet entries around it, and scripts must use the exact string given in the
		// registration table.
		LuaScriptMgr.CheckArgsCount(L, 1);
		AssemblyCSharp.ActivityProxy obj = (AssemblyCSharp.ActivityProxy)LuaScriptMgr.GetNetObjectSelf(L, 1, "AssemblyCSharp.ActivityProxy");
		obj.Send_GetBigLuckyBox();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SendGetComsumeBonus(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		AssemblyCSharp.ActivityProxy obj = (AssemblyCSharp.ActivityProxy)LuaScriptMgr.GetNetObjectSelf(L, 1, "AssemblyCSharp.ActivityProxy");
		obj.SendGetComsumeBonus();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SendGetPayLuckyBox(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		AssemblyCSharp.ActivityProxy obj = (AssemblyCSharp.ActivityProxy)LuaScriptMgr.GetNetObjectSelf(L, 1, "AssemblyCSharp.ActivityProxy");
		obj.SendGetPayLuckyBox();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SendGetLuckBoxInfo(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		AssemblyCSharp.ActivityProxy obj = (AssemblyCSharp.ActivityProxy)LuaScriptMgr.GetNetObjectSelf(L, 1, "AssemblyCSharp.ActivityProxy");
		obj.SendGetLuckBoxInfo();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SendShakingGiveBonus_HoliDay(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		AssemblyCSharp.ActivityProxy obj = (AssemblyCSharp.ActivityProxy)LuaScriptMgr.GetNetObjectSelf(L, 1, "AssemblyCSharp.ActivityProxy");
		object arg0 = LuaScriptMgr.GetVarObject(L, 2);
		obj.SendShakingGiveBonus_HoliDay(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SendShakingGiveBoxBonus(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		AssemblyCSharp.ActivityProxy obj = (AssemblyCSharp.ActivityProxy)LuaScriptMgr.GetNetObjectSelf(L, 1, "AssemblyCSharp.ActivityProxy");
		object arg0 = LuaScriptMgr.GetVarObject(L, 2);
		obj.SendShakingGiveBoxBonus(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SendloginAward(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		AssemblyCSharp.ActivityProxy obj = (AssemblyCSharp.ActivityProxy)LuaScriptMgr.GetNetObjectSelf(L, 1, "AssemblyCSharp.ActivityProxy");
		object arg0 = LuaScriptMgr.GetVarObject(L, 2);
		obj.SendloginAward(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SendOpenRedpacket(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		AssemblyCSharp.ActivityProxy obj = (AssemblyCSharp.ActivityProxy)LuaScriptMgr.GetNetObjectSelf(L, 1, "AssemblyCSharp.ActivityProxy");
		obj.SendOpenRedpacket();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Send_GetAllPoppleRedpacketInfo(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		AssemblyCSharp.ActivityProxy obj = (AssemblyCSharp.ActivityProxy)LuaScriptMgr.GetNetObjectSelf(L, 1, "AssemblyCSharp.ActivityProxy");
		object arg0 = LuaScriptMgr.GetVarObject(L, 2);
		obj.Send_GetAllPoppleRedpacketInfo(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SendBuyLucky(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		AssemblyCSharp.ActivityProxy obj = (AssemblyCSharp.ActivityProxy)LuaScriptMgr.GetNetObjectSelf(L, 1, "AssemblyCSharp.ActivityProxy");
		object arg0 = LuaScriptMgr.GetVarObject(L, 2);
		obj.SendBuyLucky(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SendExchangeLucky(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		AssemblyCSharp.ActivityProxy obj = (AssemblyCSharp.ActivityProxy)LuaScriptMgr.GetNetObjectSelf(L, 1, "AssemblyCSharp.ActivityProxy");
		object arg0 = LuaScriptMgr.GetVarObject(L, 2);
		obj.SendExchangeLucky(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int S_BuyBox(IntPtr L)
	{
		// S_BuyBox passes one untyped argument through, whereas S_BuyBigBox below takes none.
		// Adding an argument to S_BuyBigBox from Lua therefore fails the count check of 1.
		LuaScriptMgr.CheckArgsCount(L, 2);
		AssemblyCSharp.ActivityProxy obj = (AssemblyCSharp.ActivityProxy)LuaScriptMgr.GetNetObjectSelf(L, 1, "AssemblyCSharp.ActivityProxy");
		object arg0 = LuaScriptMgr.GetVarObject(L, 2);
		obj.S_BuyBox(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int S_BuyBigBox(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		AssemblyCSharp.ActivityProxy obj = (AssemblyCSharp.ActivityProxy)LuaScriptMgr.GetNetObjectSelf(L, 1, "AssemblyCSharp.ActivityProxy");
		obj.S_BuyBigBox();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Send_GetWritheEggReward(IntPtr L)
	{
		// Send_GetWritheEggReward and Send_WritheEgg both take a single untyped argument. Each
		// checks for two slots, and the value in slot 2 reaches the proxy as an object.
		LuaScriptMgr.CheckArgsCount(L, 2);
		AssemblyCSharp.ActivityProxy obj = (AssemblyCSharp.ActivityProxy)LuaScriptMgr.GetNetObjectSelf(L, 1, "AssemblyCSharp.ActivityProxy");
		object arg0 = LuaScriptMgr.GetVarObject(L, 2);
		obj.Send_GetWritheEggReward(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Send_WritheEgg(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		AssemblyCSharp.ActivityProxy obj = (AssemblyCSharp.ActivityProxy)LuaScriptMgr.GetNetObjectSelf(L, 1, "AssemblyCSharp.ActivityProxy");
		object arg0 = LuaScriptMgr.GetVarObject(L, 2);
		obj.Send_WritheEgg(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SclientLoadComplete(IntPtr L)
	{
		// Reads only the receiver, so a call with any argument fails the count check before
		// ActivityProxy.SclientLoadComplete runs.
		LuaScriptMgr.CheckArgsCount(L, 1);
		AssemblyCSharp.ActivityProxy obj = (AssemblyCSharp.ActivityProxy)LuaScriptMgr.GetNetObjectSelf(L, 1, "AssemblyCSharp.ActivityProxy");
		obj.SclientLoadComplete();
		return 0;
	}

	/// <summary>
	/// The second overloaded wrapper, laid out like getRechargeSelect: one slot selects the
	/// parameterless SgetYuling and two slots select the int overload.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SgetYuling(IntPtr L)
	{
		// The count includes the receiver. proxy:SgetYuling() gives 1, proxy:SgetYuling(2) gives
		// 2, and anything else reaches the error branch.
		int count = LuaDLL.lua_gettop(L);

		if (count == 1)
		{
			AssemblyCSharp.ActivityProxy obj = (AssemblyCSharp.ActivityProxy)LuaScriptMgr.GetNetObjectSelf(L, 1, "AssemblyCSharp.ActivityProxy");
			obj.SgetYuling();
			return 0;
		}
		else if (count == 2)
		{
			// The two-slot branch fetches the receiver again on its own. Each branch is
			// self-contained, so adding an overload means adding a new count test with its own
			// reads.
			AssemblyCSharp.ActivityProxy obj = (AssemblyCSharp.ActivityProxy)LuaScriptMgr.GetNetObjectSelf(L, 1, "AssemblyCSharp.ActivityProxy");
			int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
			obj.SgetYuling(arg0);
			return 0;
		}
		else
		{
			LuaDLL.luaL_error(L, "invalid arguments to method: AssemblyCSharp.ActivityProxy.SgetYuling");
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int getYulingresponse(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		AssemblyCSharp.ActivityProxy obj = (AssemblyCSharp.ActivityProxy)LuaScriptMgr.GetNetObjectSelf(L, 1, "AssemblyCSharp.ActivityProxy");
		// The response-style wrappers take a typed msg object in slot 2. Here it is
		// msg.YulingList, the same list type that updateYuling reads from slot 3.
		msg.YulingList arg0 = (msg.YulingList)LuaScriptMgr.GetNetObject(L, 2, typeof(msg.YulingList));
		obj.getYulingresponse(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int getYulingAwardresponse(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		AssemblyCSharp.ActivityProxy obj = (AssemblyCSharp.ActivityProxy)LuaScriptMgr.GetNetObjectSelf(L, 1, "AssemblyCSharp.ActivityProxy");
		// msg.RetCode is shared by many of the award and purchase response wrappers in this class,
		// so a single RetCode object built in Lua fits any of them.
		msg.RetCode arg0 = (msg.RetCode)LuaScriptMgr.GetNetObject(L, 2, typeof(msg.RetCode));
		obj.getYulingAwardresponse(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SgetQitian(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		AssemblyCSharp.ActivityProxy obj = (AssemblyCSharp.ActivityProxy)LuaScriptMgr.GetNetObjectSelf(L, 1, "AssemblyCSharp.ActivityProxy");
		obj.SgetQitian();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int getQitianresponse(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		AssemblyCSharp.ActivityProxy obj = (AssemblyCSharp.ActivityProxy)LuaScriptMgr.GetNetObjectSelf(L, 1, "AssemblyCSharp.ActivityProxy");
		// msg.QitianList is the same type that updateQitian reads from slot 3, so the response
		// path and the update path both hand ActivityProxy this list type.
		msg.QitianList arg0 = (msg.QitianList)LuaScriptMgr.GetNetObject(L, 2, typeof(msg.QitianList));
		obj.getQitianresponse(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SgetQitianAward(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		AssemblyCSharp.ActivityProxy obj = (AssemblyCSharp.ActivityProxy)LuaScriptMgr.GetNetObjectSelf(L, 1, "AssemblyCSharp.ActivityProxy");
		// SgetQitianAward takes an int, and SgetQitian above takes no argument. Both use the
		// fixed-count check, not the overload counting used for SgetYuling.
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		obj.SgetQitianAward(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int getQitianAwardresponse(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		AssemblyCSharp.ActivityProxy obj = (AssemblyCSharp.ActivityProxy)LuaScriptMgr.GetNetObjectSelf(L, 1, "AssemblyCSharp.ActivityProxy");
		msg.RetCode arg0 = (msg.RetCode)LuaScriptMgr.GetNetObject(L, 2, typeof(msg.RetCode));
		obj.getQitianAwardresponse(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SgetKaifuKH(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		AssemblyCSharp.ActivityProxy obj = (AssemblyCSharp.ActivityProxy)LuaScriptMgr.GetNetObjectSelf(L, 1, "AssemblyCSharp.ActivityProxy");
		obj.SgetKaifuKH();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int getKaifuKHresponse(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		AssemblyCSharp.ActivityProxy obj = (AssemblyCSharp.ActivityProxy)LuaScriptMgr.GetNetObjectSelf(L, 1, "AssemblyCSharp.ActivityProxy");
		msg.KaifuKHList arg0 = (msg.KaifuKHList)LuaScriptMgr.GetNetObject(L, 2, typeof(msg.KaifuKHList));
		obj.getKaifuKHresponse(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SgetKaifuKHAward(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		AssemblyCSharp.ActivityProxy obj = (AssemblyCSharp.ActivityProxy)LuaScriptMgr.GetNetObjectSelf(L, 1, "AssemblyCSharp.ActivityProxy");
		// GetLuaString reads slot 2 as a C# string, so SgetKaifuKHAward is the first wrapper in
		// the table that takes text; sdWish is the only other one.
		string arg0 = LuaScriptMgr.GetLuaString(L, 2);
		obj.SgetKaifuKHAward(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int getKaifuKHAwardresponse(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		AssemblyCSharp.ActivityProxy obj = (AssemblyCSharp.ActivityProxy)LuaScriptMgr.GetNetObjectSelf(L, 1, "AssemblyCSharp.ActivityProxy");
		msg.RetCode arg0 = (msg.RetCode)LuaScriptMgr.GetNetObject(L, 2, typeof(msg.RetCode));
		obj.getKaifuKHAwardresponse(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SgetJiziInfo(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		AssemblyCSharp.ActivityProxy obj = (AssemblyCSharp.ActivityProxy)LuaScriptMgr.GetNetObjectSelf(L, 1, "AssemblyCSharp.ActivityProxy");
		obj.SgetJiziInfo();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int getJiziInforesponse(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		AssemblyCSharp.ActivityProxy obj = (AssemblyCSharp.ActivityProxy)LuaScriptMgr.GetNetObjectSelf(L, 1, "AssemblyCSharp.ActivityProxy");
		// The msg.JiziInfo type read here is also the payload that updateJiziInfo reads from slot
		// 3.
		msg.JiziInfo arg0 = (msg.JiziInfo)LuaScriptMgr.GetNetObject(L, 2, typeof(msg.JiziInfo));
		obj.getJiziInforesponse(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SjiziExchange(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		AssemblyCSharp.ActivityProxy obj = (AssemblyCSharp.ActivityProxy)LuaScriptMgr.GetNetObjectSelf(L, 1, "AssemblyCSharp.ActivityProxy");
		// SjiziExchange takes an int and its paired jiziExchangeresponse takes a RetCode. A script
		// calling both must pass a number to the first and a RetCode object to the second.
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		obj.SjiziExchange(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int jiziExchangeresponse(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		AssemblyCSharp.ActivityProxy obj = (AssemblyCSharp.ActivityProxy)LuaScriptMgr.GetNetObjectSelf(L, 1, "AssemblyCSharp.ActivityProxy");
		msg.RetCode arg0 = (msg.RetCode)LuaScriptMgr.GetNetObject(L, 2, typeof(msg.RetCode));
		obj.jiziExchangeresponse(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int updateYuling(IntPtr L)
	{
		// Update wrappers take three slots: the receiver, an rpc.Context and a msg payload. A
		// script calling updateYuling with only the list is rejected because the count is 2.
		LuaScriptMgr.CheckArgsCount(L, 3);
		AssemblyCSharp.ActivityProxy obj = (AssemblyCSharp.ActivityProxy)LuaScriptMgr.GetNetObjectSelf(L, 1, "AssemblyCSharp.ActivityProxy");
		// The context always comes from slot 2 and the payload from slot 3. Swapping them in Lua
		// makes each conversion read the wrong type.
		rpc.Context arg0 = (rpc.Context)LuaScriptMgr.GetNetObject(L, 2, typeof(rpc.Context));
		msg.YulingList arg1 = (msg.YulingList)LuaScriptMgr.GetNetObject(L, 3, typeof(msg.YulingList));
		// Both converted values are handed on unchanged in their Lua order, as context first and
		// list second.
		obj.updateYuling(arg0, arg1);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int updateQitian(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		AssemblyCSharp.ActivityProxy obj = (AssemblyCSharp.ActivityProxy)LuaScriptMgr.GetNetObjectSelf(L, 1, "AssemblyCSharp.ActivityProxy");
		rpc.Context arg0 = (rpc.Context)LuaScriptMgr.GetNetObject(L, 2, typeof(rpc.Context));
		msg.QitianList arg1 = (msg.QitianList)LuaScriptMgr.GetNetObject(L, 3, typeof(msg.QitianList));
		obj.updateQitian(arg0, arg1);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int updateKaifuKH(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		AssemblyCSharp.ActivityProxy obj = (AssemblyCSharp.ActivityProxy)LuaScriptMgr.GetNetObjectSelf(L, 1, "AssemblyCSharp.ActivityProxy");
		rpc.Context arg0 = (rpc.Context)LuaScriptMgr.GetNetObject(L, 2, typeof(rpc.Context));
		msg.KaifuKHList arg1 = (msg.KaifuKHList)LuaScriptMgr.GetNetObject(L, 3, typeof(msg.KaifuKHList));
		obj.updateKaifuKH(arg0, arg1);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SgetAwardActivityRecharge(IntPtr L)
	{
		// This wrapper and its T and F variants below each take an int and call a separate
		// ActivityProxy method. Each one pairs with its own RetCode response wrapper.
		LuaScriptMgr.CheckArgsCount(L, 2);
		AssemblyCSharp.ActivityProxy obj = (AssemblyCSharp.ActivityProxy)LuaScriptMgr.GetNetObjectSelf(L, 1, "AssemblyCSharp.ActivityProxy");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		obj.SgetAwardActivityRecharge(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int getAwardActivityRechargeresponse(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		AssemblyCSharp.ActivityProxy obj = (AssemblyCSharp.ActivityProxy)LuaScriptMgr.GetNetObjectSelf(L, 1, "AssemblyCSharp.ActivityProxy");
		msg.RetCode arg0 = (msg.RetCode)LuaScriptMgr.GetNetObject(L, 2, typeof(msg.RetCode));
		obj.getAwardActivityRechargeresponse(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SgetAwardActivityRechargeT(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		AssemblyCSharp.ActivityProxy obj = (AssemblyCSharp.ActivityProxy)LuaScriptMgr.GetNetObjectSelf(L, 1, "AssemblyCSharp.ActivityProxy");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		obj.SgetAwardActivityRechargeT(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int getAwardActivityRechargeTresponse(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		AssemblyCSharp.ActivityProxy obj = (AssemblyCSharp.ActivityProxy)LuaScriptMgr.GetNetObjectSelf(L, 1, "AssemblyCSharp.ActivityProxy");
		msg.RetCode arg0 = (msg.RetCode)LuaScriptMgr.GetNetObject(L, 2, typeof(msg.RetCode));
		obj.getAwardActivityRechargeTresponse(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SgetAwardActivityRechargeF(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		AssemblyCSharp.ActivityProxy obj = (AssemblyCSharp.ActivityProxy)LuaScriptMgr.GetNetObjectSelf(L, 1, "AssemblyCSharp.ActivityProxy");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		obj.SgetAwardActivityRechargeF(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int getAwardActivityRechargeFresponse(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		AssemblyCSharp.ActivityProxy obj = (AssemblyCSharp.ActivityProxy)LuaScriptMgr.GetNetObjectSelf(L, 1, "AssemblyCSharp.ActivityProxy");
		msg.RetCode arg0 = (msg.RetCode)LuaScriptMgr.GetNetObject(L, 2, typeof(msg.RetCode));
		obj.getAwardActivityRechargeFresponse(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SbuyYungou(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		AssemblyCSharp.ActivityProxy obj = (AssemblyCSharp.ActivityProxy)LuaScriptMgr.GetNetObjectSelf(L, 1, "AssemblyCSharp.ActivityProxy");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		obj.SbuyYungou(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int buyYungouresponse(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		AssemblyCSharp.ActivityProxy obj = (AssemblyCSharp.ActivityProxy)LuaScriptMgr.GetNetObjectSelf(L, 1, "AssemblyCSharp.ActivityProxy");
		// buyYungouresponse and getActivityYungouresponse both read msg.RetCode, even though
		// SbuyYungou takes an int and SgetActivityYungou takes nothing.
		msg.RetCode arg0 = (msg.RetCode)LuaScriptMgr.GetNetObject(L, 2, typeof(msg.RetCode));
		obj.buyYungouresponse(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SgetActivityYungou(IntPtr L)
	{
		// Reads only the receiver, so the request carries no Lua arguments. Its response wrapper
		// just after it still expects a RetCode in slot 2.
		LuaScriptMgr.CheckArgsCount(L, 1);
		AssemblyCSharp.ActivityProxy obj = (AssemblyCSharp.ActivityProxy)LuaScriptMgr.GetNetObjectSelf(L, 1, "AssemblyCSharp.ActivityProxy");
		obj.SgetActivityYungou();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int getActivityYungouresponse(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		AssemblyCSharp.ActivityProxy obj = (AssemblyCSharp.ActivityProxy)LuaScriptMgr.GetNetObjectSelf(L, 1, "AssemblyCSharp.ActivityProxy");
		msg.RetCode arg0 = (msg.RetCode)LuaScriptMgr.GetNetObject(L, 2, typeof(msg.RetCode));
		obj.getActivityYungouresponse(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SbuyKFCBPack(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		AssemblyCSharp.ActivityProxy obj = (AssemblyCSharp.ActivityProxy)LuaScriptMgr.GetNetObjectSelf(L, 1, "AssemblyCSharp.ActivityProxy");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		obj.SbuyKFCBPack(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int buyKFCBPackresponse(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		AssemblyCSharp.ActivityProxy obj = (AssemblyCSharp.ActivityProxy)LuaScriptMgr.GetNetObjectSelf(L, 1, "AssemblyCSharp.ActivityProxy");
		msg.RetCode arg0 = (msg.RetCode)LuaScriptMgr.GetNetObject(L, 2, typeof(msg.RetCode));
		obj.buyKFCBPackresponse(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int sChangeKFCBRedPoint(IntPtr L)
	{
		// The two red-point wrappers differ only in case, sChangeKFCBRedPoint and
		// changeKFCBRedPoint. Lua lookups are case-sensitive, so the first takes no argument and
		// the second takes a RetCode.
		LuaScriptMgr.CheckArgsCount(L, 1);
		AssemblyCSharp.ActivityProxy obj = (AssemblyCSharp.ActivityProxy)LuaScriptMgr.GetNetObjectSelf(L, 1, "AssemblyCSharp.ActivityProxy");
		obj.sChangeKFCBRedPoint();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int changeKFCBRedPoint(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		AssemblyCSharp.ActivityProxy obj = (AssemblyCSharp.ActivityProxy)LuaScriptMgr.GetNetObjectSelf(L, 1, "AssemblyCSharp.ActivityProxy");
		msg.RetCode arg0 = (msg.RetCode)LuaScriptMgr.GetNetObject(L, 2, typeof(msg.RetCode));
		obj.changeKFCBRedPoint(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int updateJiziInfo(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		AssemblyCSharp.ActivityProxy obj = (AssemblyCSharp.ActivityProxy)LuaScriptMgr.GetNetObjectSelf(L, 1, "AssemblyCSharp.ActivityProxy");
		rpc.Context arg0 = (rpc.Context)LuaScriptMgr.GetNetObject(L, 2, typeof(rpc.Context));
		msg.JiziInfo arg1 = (msg.JiziInfo)LuaScriptMgr.GetNetObject(L, 3, typeof(msg.JiziInfo));
		obj.updateJiziInfo(arg0, arg1);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int updateStartActivityRecharge(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		AssemblyCSharp.ActivityProxy obj = (AssemblyCSharp.ActivityProxy)LuaScriptMgr.GetNetObjectSelf(L, 1, "AssemblyCSharp.ActivityProxy");
		rpc.Context arg0 = (rpc.Context)LuaScriptMgr.GetNetObject(L, 2, typeof(rpc.Context));
		// updateStartActivityRecharge and updateStartActivityRechargeT both read
		// msg.ActivityRecharge, while updateStartActivityRechargeF reads msg.ActivityRechargeF.
		msg.ActivityRecharge arg1 = (msg.ActivityRecharge)LuaScriptMgr.GetNetObject(L, 3, typeof(msg.ActivityRecharge));
		obj.updateStartActivityRecharge(arg0, arg1);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int updateCloseActivityRecharge(IntPtr L)
	{
		// The Close wrappers carry no payload. They check for two slots and read only the context,
		// so passing a payload as well makes the count 3 and fails.
		LuaScriptMgr.CheckArgsCount(L, 2);
		AssemblyCSharp.ActivityProxy obj = (AssemblyCSharp.ActivityProxy)LuaScriptMgr.GetNetObjectSelf(L, 1, "AssemblyCSharp.ActivityProxy");
		rpc.Context arg0 = (rpc.Context)LuaScriptMgr.GetNetObject(L, 2, typeof(rpc.Context));
		obj.updateCloseActivityRecharge(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int updateAwardActivityRecharge(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		AssemblyCSharp.ActivityProxy obj = (AssemblyCSharp.ActivityProxy)LuaScriptMgr.GetNetObjectSelf(L, 1, "AssemblyCSharp.ActivityProxy");
		rpc.Context arg0 = (rpc.Context)LuaScriptMgr.GetNetObject(L, 2, typeof(rpc.Context));
		// Each Award wrapper reads its own Value type: ActivityRechargeValue here, then
		// ActivityRechargeTValue and ActivityRechargeFValue for the T and F variants.
		msg.ActivityRechargeValue arg1 = (msg.ActivityRechargeValue)LuaScriptMgr.GetNetObject(L, 3, typeof(msg.ActivityRechargeValue));
		obj.updateAwardActivityRecharge(arg0, arg1);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int updateStartActivityRechargeT(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		AssemblyCSharp.ActivityProxy obj = (AssemblyCSharp.ActivityProxy)LuaScriptMgr.GetNetObjectSelf(L, 1, "AssemblyCSharp.ActivityProxy");
		rpc.Context arg0 = (rpc.Context)LuaScriptMgr.GetNetObject(L, 2, typeof(rpc.Context));
		// This is the same msg.ActivityRecharge type the non-T start wrapper reads, so one payload
		// object fits either entry point.
		msg.ActivityRecharge arg1 = (msg.ActivityRecharge)LuaScriptMgr.GetNetObject(L, 3, typeof(msg.ActivityRecharge));
		obj.updateStartActivityRechargeT(arg0, arg1);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int updateCloseActivityRechargeT(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		AssemblyCSharp.ActivityProxy obj = (AssemblyCSharp.ActivityProxy)LuaScriptMgr.GetNetObjectSelf(L, 1, "AssemblyCSharp.ActivityProxy");
		rpc.Context arg0 = (rpc.Context)LuaScriptMgr.GetNetObject(L, 2, typeof(rpc.Context));
		obj.updateCloseActivityRechargeT(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int updateAwardActivityRechargeT(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		AssemblyCSharp.ActivityProxy obj = (AssemblyCSharp.ActivityProxy)LuaScriptMgr.GetNetObjectSelf(L, 1, "AssemblyCSharp.ActivityProxy");
		rpc.Context arg0 = (rpc.Context)LuaScriptMgr.GetNetObject(L, 2, typeof(rpc.Context));
		msg.ActivityRechargeTValue arg1 = (msg.ActivityRechargeTValue)LuaScriptMgr.GetNetObject(L, 3, typeof(msg.ActivityRechargeTValue));
		obj.updateAwardActivityRechargeT(arg0, arg1);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int updateStartActivityRechargeF(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		AssemblyCSharp.ActivityProxy obj = (AssemblyCSharp.ActivityProxy)LuaScriptMgr.GetNetObjectSelf(L, 1, "AssemblyCSharp.ActivityProxy");
		rpc.Context arg0 = (rpc.Context)LuaScriptMgr.GetNetObject(L, 2, typeof(rpc.Context));
		// The F start path reads msg.ActivityRechargeF, a different type from the ActivityRecharge
		// used by the plain and T paths.
		msg.ActivityRechargeF arg1 = (msg.ActivityRechargeF)LuaScriptMgr.GetNetObject(L, 3, typeof(msg.ActivityRechargeF));
		obj.updateStartActivityRechargeF(arg0, arg1);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int updateCloseActivityRechargeF(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		AssemblyCSharp.ActivityProxy obj = (AssemblyCSharp.ActivityProxy)LuaScriptMgr.GetNetObjectSelf(L, 1, "AssemblyCSharp.ActivityProxy");
		rpc.Context arg0 = (rpc.Context)LuaScriptMgr.GetNetObject(L, 2, typeof(rpc.Context));
		obj.updateCloseActivityRechargeF(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int updateAwardActivityRechargeF(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		AssemblyCSharp.ActivityProxy obj = (AssemblyCSharp.ActivityProxy)LuaScriptMgr.GetNetObjectSelf(L, 1, "AssemblyCSharp.ActivityProxy");
		rpc.Context arg0 = (rpc.Context)LuaScriptMgr.GetNetObject(L, 2, typeof(rpc.Context));
		msg.ActivityRechargeFValue arg1 = (msg.ActivityRechargeFValue)LuaScriptMgr.GetNetObject(L, 3, typeof(msg.ActivityRechargeFValue));
		obj.updateAwardActivityRechargeF(arg0, arg1);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int updateStartActivityYungou(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		AssemblyCSharp.ActivityProxy obj = (AssemblyCSharp.ActivityProxy)LuaScriptMgr.GetNetObjectSelf(L, 1, "AssemblyCSharp.ActivityProxy");
		rpc.Context arg0 = (rpc.Context)LuaScriptMgr.GetNetObject(L, 2, typeof(rpc.Context));
		msg.ActivityYungou arg1 = (msg.ActivityYungou)LuaScriptMgr.GetNetObject(L, 3, typeof(msg.ActivityYungou));
		obj.updateStartActivityYungou(arg0, arg1);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int updateAllActivityYungou(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		AssemblyCSharp.ActivityProxy obj = (AssemblyCSharp.ActivityProxy)LuaScriptMgr.GetNetObjectSelf(L, 1, "AssemblyCSharp.ActivityProxy");
		rpc.Context arg0 = (rpc.Context)LuaScriptMgr.GetNetObject(L, 2, typeof(rpc.Context));
		// updateAllActivityYungou reads the same msg.ActivityYungou type as
		// updateStartActivityYungou but calls a different ActivityProxy method.
		msg.ActivityYungou arg1 = (msg.ActivityYungou)LuaScriptMgr.GetNetObject(L, 3, typeof(msg.ActivityYungou));
		obj.updateAllActivityYungou(arg0, arg1);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int updateAwardActivityYungou(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		AssemblyCSharp.ActivityProxy obj = (AssemblyCSharp.ActivityProxy)LuaScriptMgr.GetNetObjectSelf(L, 1, "AssemblyCSharp.ActivityProxy");
		rpc.Context arg0 = (rpc.Context)LuaScriptMgr.GetNetObject(L, 2, typeof(rpc.Context));
		msg.ActivityYungouValue arg1 = (msg.ActivityYungouValue)LuaScriptMgr.GetNetObject(L, 3, typeof(msg.ActivityYungouValue));
		obj.updateAwardActivityYungou(arg0, arg1);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int updateCloseActivityYungou(IntPtr L)
	{
		// The Close entry for Yungou takes only the context, like the other Close entries.
		LuaScriptMgr.CheckArgsCount(L, 2);
		AssemblyCSharp.ActivityProxy obj = (AssemblyCSharp.ActivityProxy)LuaScriptMgr.GetNetObjectSelf(L, 1, "AssemblyCSharp.ActivityProxy");
		rpc.Context arg0 = (rpc.Context)LuaScriptMgr.GetNetObject(L, 2, typeof(rpc.Context));
		obj.updateCloseActivityYungou(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int updateStartActivityKFCB(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		AssemblyCSharp.ActivityProxy obj = (AssemblyCSharp.ActivityProxy)LuaScriptMgr.GetNetObjectSelf(L, 1, "AssemblyCSharp.ActivityProxy");
		rpc.Context arg0 = (rpc.Context)LuaScriptMgr.GetNetObject(L, 2, typeof(rpc.Context));
		msg.ActivityKFCB arg1 = (msg.ActivityKFCB)LuaScriptMgr.GetNetObject(L, 3, typeof(msg.ActivityKFCB));
		obj.updateStartActivityKFCB(arg0, arg1);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int updateKFCBAllServerCount(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		AssemblyCSharp.ActivityProxy obj = (AssemblyCSharp.ActivityProxy)LuaScriptMgr.GetNetObjectSelf(L, 1, "AssemblyCSharp.ActivityProxy");
		rpc.Context arg0 = (rpc.Context)LuaScriptMgr.GetNetObject(L, 2, typeof(rpc.Context));
		// msg.ActivityKFCBAllServerCount is read only by this wrapper in the class.
		msg.ActivityKFCBAllServerCount arg1 = (msg.ActivityKFCBAllServerCount)LuaScriptMgr.GetNetObject(L, 3, typeof(msg.ActivityKFCBAllServerCount));
		obj.updateKFCBAllServerCount(arg0, arg1);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int updateBuyRecord(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		AssemblyCSharp.ActivityProxy obj = (AssemblyCSharp.ActivityProxy)LuaScriptMgr.GetNetObjectSelf(L, 1, "AssemblyCSharp.ActivityProxy");
		rpc.Context arg0 = (rpc.Context)LuaScriptMgr.GetNetObject(L, 2, typeof(rpc.Context));
		// updateBuyRecord reads msg.ActivityKFCBValue, while updateKFCBBuyRecord below reads
		// msg.ActivityKFCBRecord. The two look alike but are different entry points with different
		// payload types.
		msg.ActivityKFCBValue arg1 = (msg.ActivityKFCBValue)LuaScriptMgr.GetNetObject(L, 3, typeof(msg.ActivityKFCBValue));
		obj.updateBuyRecord(arg0, arg1);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int updateKFCBBuyRecord(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		AssemblyCSharp.ActivityProxy obj = (AssemblyCSharp.ActivityProxy)LuaScriptMgr.GetNetObjectSelf(L, 1, "AssemblyCSharp.ActivityProxy");
		rpc.Context arg0 = (rpc.Context)LuaScriptMgr.GetNetObject(L, 2, typeof(rpc.Context));
		// msg.ActivityKFCBRecord is read only here, so scripts building a record for this entry
		// cannot reuse the payload from updateBuyRecord.
		msg.ActivityKFCBRecord arg1 = (msg.ActivityKFCBRecord)LuaScriptMgr.GetNetObject(L, 3, typeof(msg.ActivityKFCBRecord));
		obj.updateKFCBBuyRecord(arg0, arg1);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int updateKFCBDay(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		AssemblyCSharp.ActivityProxy obj = (AssemblyCSharp.ActivityProxy)LuaScriptMgr.GetNetObjectSelf(L, 1, "AssemblyCSharp.ActivityProxy");
		rpc.Context arg0 = (rpc.Context)LuaScriptMgr.GetNetObject(L, 2, typeof(rpc.Context));
		// The payload is the wrapper type msg.Int and not a plain number. A Lua number in slot 3
		// does not stand in for it, because GetNetObject reads slot 3 as msg.Int.
		msg.Int arg1 = (msg.Int)LuaScriptMgr.GetNetObject(L, 3, typeof(msg.Int));
		obj.updateKFCBDay(arg0, arg1);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int updateAllCloseActivityKFCB(IntPtr L)
	{
		// This is the only KFCB close entry and it uses the AllClose form. It still takes just the
		// context, with a count of 2.
		LuaScriptMgr.CheckArgsCount(L, 2);
		AssemblyCSharp.ActivityProxy obj = (AssemblyCSharp.ActivityProxy)LuaScriptMgr.GetNetObjectSelf(L, 1, "AssemblyCSharp.ActivityProxy");
		rpc.Context arg0 = (rpc.Context)LuaScriptMgr.GetNetObject(L, 2, typeof(rpc.Context));
		obj.updateAllCloseActivityKFCB(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int sGetActivityIdList(IntPtr L)
	{
		// Takes only the receiver and passes nothing to sGetActivityIdList.
		LuaScriptMgr.CheckArgsCount(L, 1);
		AssemblyCSharp.ActivityProxy obj = (AssemblyCSharp.ActivityProxy)LuaScriptMgr.GetNetObjectSelf(L, 1, "AssemblyCSharp.ActivityProxy");
		obj.sGetActivityIdList();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int freeJianbao(IntPtr L)
	{
		// freeJianbao and jianbao below both take only the receiver. They are separate
		// ActivityProxy methods reached by separate Lua names.
		LuaScriptMgr.CheckArgsCount(L, 1);
		AssemblyCSharp.ActivityProxy obj = (AssemblyCSharp.ActivityProxy)LuaScriptMgr.GetNetObjectSelf(L, 1, "AssemblyCSharp.ActivityProxy");
		obj.freeJianbao();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int jianbao(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		AssemblyCSharp.ActivityProxy obj = (AssemblyCSharp.ActivityProxy)LuaScriptMgr.GetNetObjectSelf(L, 1, "AssemblyCSharp.ActivityProxy");
		obj.jianbao();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int updateStartActivityHigh(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		AssemblyCSharp.ActivityProxy obj = (AssemblyCSharp.ActivityProxy)LuaScriptMgr.GetNetObjectSelf(L, 1, "AssemblyCSharp.ActivityProxy");
		rpc.Context arg0 = (rpc.Context)LuaScriptMgr.GetNetObject(L, 2, typeof(rpc.Context));
		msg.ActivityHigh arg1 = (msg.ActivityHigh)LuaScriptMgr.GetNetObject(L, 3, typeof(msg.ActivityHigh));
		obj.updateStartActivityHigh(arg0, arg1);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int updateCloseActivityHigh(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		AssemblyCSharp.ActivityProxy obj = (AssemblyCSharp.ActivityProxy)LuaScriptMgr.GetNetObjectSelf(L, 1, "AssemblyCSharp.ActivityProxy");
		rpc.Context arg0 = (rpc.Context)LuaScriptMgr.GetNetObject(L, 2, typeof(rpc.Context));
		obj.updateCloseActivityHigh(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int updateAllStartActivityHigh(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		AssemblyCSharp.ActivityProxy obj = (AssemblyCSharp.ActivityProxy)LuaScriptMgr.GetNetObjectSelf(L, 1, "AssemblyCSharp.ActivityProxy");
		rpc.Context arg0 = (rpc.Context)LuaScriptMgr.GetNetObject(L, 2, typeof(rpc.Context));
		// msg.ActivityHigh is read by three wrappers: updateStartActivityHigh,
		// updateAllStartActivityHigh and updateAllActivityHigh. Each calls a different
		// ActivityProxy method.
		msg.ActivityHigh arg1 = (msg.ActivityHigh)LuaScriptMgr.GetNetObject(L, 3, typeof(msg.ActivityHigh));
		obj.updateAllStartActivityHigh(arg0, arg1);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int updateAllCloseActivityHigh(IntPtr L)
	{
		// updateAllCloseActivityHigh and updateCloseActivityHigh both take only the context and
		// call different methods.
		LuaScriptMgr.CheckArgsCount(L, 2);
		AssemblyCSharp.ActivityProxy obj = (AssemblyCSharp.ActivityProxy)LuaScriptMgr.GetNetObjectSelf(L, 1, "AssemblyCSharp.ActivityProxy");
		rpc.Context arg0 = (rpc.Context)LuaScriptMgr.GetNetObject(L, 2, typeof(rpc.Context));
		obj.updateAllCloseActivityHigh(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int updateAwardActivityHigh(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		AssemblyCSharp.ActivityProxy obj = (AssemblyCSharp.ActivityProxy)LuaScriptMgr.GetNetObjectSelf(L, 1, "AssemblyCSharp.ActivityProxy");
		rpc.Context arg0 = (rpc.Context)LuaScriptMgr.GetNetObject(L, 2, typeof(rpc.Context));
		msg.ActivityHighValue arg1 = (msg.ActivityHighValue)LuaScriptMgr.GetNetObject(L, 3, typeof(msg.ActivityHighValue));
		obj.updateAwardActivityHigh(arg0, arg1);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int updateAllActivityHigh(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		AssemblyCSharp.ActivityProxy obj = (AssemblyCSharp.ActivityProxy)LuaScriptMgr.GetNetObjectSelf(L, 1, "AssemblyCSharp.ActivityProxy");
		rpc.Context arg0 = (rpc.Context)LuaScriptMgr.GetNetObject(L, 2, typeof(rpc.Context));
		msg.ActivityHigh arg1 = (msg.ActivityHigh)LuaScriptMgr.GetNetObject(L, 3, typeof(msg.ActivityHigh));
		obj.updateAllActivityHigh(arg0, arg1);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetGetHightReward(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		AssemblyCSharp.ActivityProxy obj = (AssemblyCSharp.ActivityProxy)LuaScriptMgr.GetNetObjectSelf(L, 1, "AssemblyCSharp.ActivityProxy");
		// Takes one untyped value through GetVarObject, while getHighWard below takes a typed
		// RetCode. The request side and the response side accept different kinds of argument.
		object arg0 = LuaScriptMgr.GetVarObject(L, 2);
		obj.SetGetHightReward(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int getHighWard(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		AssemblyCSharp.ActivityProxy obj = (AssemblyCSharp.ActivityProxy)LuaScriptMgr.GetNetObjectSelf(L, 1, "AssemblyCSharp.ActivityProxy");
		// Reads msg.RetCode from slot 2, the same type used by the other response wrappers.
		msg.RetCode arg0 = (msg.RetCode)LuaScriptMgr.GetNetObject(L, 2, typeof(msg.RetCode));
		obj.getHighWard(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int updateStartActivityCost(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		AssemblyCSharp.ActivityProxy obj = (AssemblyCSharp.ActivityProxy)LuaScriptMgr.GetNetObjectSelf(L, 1, "AssemblyCSharp.ActivityProxy");
		rpc.Context arg0 = (rpc.Context)LuaScriptMgr.GetNetObject(L, 2, typeof(rpc.Context));
		msg.ActivityCost arg1 = (msg.ActivityCost)LuaScriptMgr.GetNetObject(L, 3, typeof(msg.ActivityCost));
		obj.updateStartActivityCost(arg0, arg1);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int updateCloseActivityCost(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		AssemblyCSharp.ActivityProxy obj = (AssemblyCSharp.ActivityProxy)LuaScriptMgr.GetNetObjectSelf(L, 1, "AssemblyCSharp.ActivityProxy");
		rpc.Context arg0 = (rpc.Context)LuaScriptMgr.GetNetObject(L, 2, typeof(rpc.Context));
		obj.updateCloseActivityCost(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int updateAllStartActivityCost(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		AssemblyCSharp.ActivityProxy obj = (AssemblyCSharp.ActivityProxy)LuaScriptMgr.GetNetObjectSelf(L, 1, "AssemblyCSharp.ActivityProxy");
		rpc.Context arg0 = (rpc.Context)LuaScriptMgr.GetNetObject(L, 2, typeof(rpc.Context));
		// msg.ActivityCost is shared by the Start, AllStart and All cost wrappers, just as
		// ActivityHigh is shared among the High ones.
		msg.ActivityCost arg1 = (msg.ActivityCost)LuaScriptMgr.GetNetObject(L, 3, typeof(msg.ActivityCost));
		obj.updateAllStartActivityCost(arg0, arg1);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int updateAllCloseActivityCost(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		AssemblyCSharp.ActivityProxy obj = (AssemblyCSharp.ActivityProxy)LuaScriptMgr.GetNetObjectSelf(L, 1, "AssemblyCSharp.ActivityProxy");
		rpc.Context arg0 = (rpc.Context)LuaScriptMgr.GetNetObject(L, 2, typeof(rpc.Context));
		obj.updateAllCloseActivityCost(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int updateAwardActivityCost(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		AssemblyCSharp.ActivityProxy obj = (AssemblyCSharp.ActivityProxy)LuaScriptMgr.GetNetObjectSelf(L, 1, "AssemblyCSharp.ActivityProxy");
		rpc.Context arg0 = (rpc.Context)LuaScriptMgr.GetNetObject(L, 2, typeof(rpc.Context));
		// The award path for cost reads msg.ActivityCostValue, a type separate from ActivityCost,
		// following the same pattern as the other Award wrappers.
		msg.ActivityCostValue arg1 = (msg.ActivityCostValue)LuaScriptMgr.GetNetObject(L, 3, typeof(msg.ActivityCostValue));
		obj.updateAwardActivityCost(arg0, arg1);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int updateAllActivityCost(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		AssemblyCSharp.ActivityProxy obj = (AssemblyCSharp.ActivityProxy)LuaScriptMgr.GetNetObjectSelf(L, 1, "AssemblyCSharp.ActivityProxy");
		rpc.Context arg0 = (rpc.Context)LuaScriptMgr.GetNetObject(L, 2, typeof(rpc.Context));
		msg.ActivityCost arg1 = (msg.ActivityCost)LuaScriptMgr.GetNetObject(L, 3, typeof(msg.ActivityCost));
		obj.updateAllActivityCost(arg0, arg1);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int BuyFireworks(IntPtr L)
	{
		// Reads only the receiver. BuyFireworks takes no arguments from Lua.
		LuaScriptMgr.CheckArgsCount(L, 1);
		AssemblyCSharp.ActivityProxy obj = (AssemblyCSharp.ActivityProxy)LuaScriptMgr.GetNetObjectSelf(L, 1, "AssemblyCSharp.ActivityProxy");
		obj.BuyFireworks();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SendSmashEgg(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		AssemblyCSharp.ActivityProxy obj = (AssemblyCSharp.ActivityProxy)LuaScriptMgr.GetNetObjectSelf(L, 1, "AssemblyCSharp.ActivityProxy");
		// SendSmashEgg takes one untyped value, while SendAllSmashEgg, SendBroadSmashEgg and
		// SendCdSmashEgg after it take none.
		object arg0 = LuaScriptMgr.GetVarObject(L, 2);
		obj.SendSmashEgg(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SendAllSmashEgg(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		AssemblyCSharp.ActivityProxy obj = (AssemblyCSharp.ActivityProxy)LuaScriptMgr.GetNetObjectSelf(L, 1, "AssemblyCSharp.ActivityProxy");
		obj.SendAllSmashEgg();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SendBroadSmashEgg(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		AssemblyCSharp.ActivityProxy obj = (AssemblyCSharp.ActivityProxy)LuaScriptMgr.GetNetObjectSelf(L, 1, "AssemblyCSharp.ActivityProxy");
		obj.SendBroadSmashEgg();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SendCdSmashEgg(IntPtr L)
	{
		// Like the other Cd egg wrappers it checks for one slot. rCdMoneyEgg below carries the
		// RetCode for SendCdMoneyEgg.
		LuaScriptMgr.CheckArgsCount(L, 1);
		AssemblyCSharp.ActivityProxy obj = (AssemblyCSharp.ActivityProxy)LuaScriptMgr.GetNetObjectSelf(L, 1, "AssemblyCSharp.ActivityProxy");
		obj.SendCdSmashEgg();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SendCdMoneyEgg(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		AssemblyCSharp.ActivityProxy obj = (AssemblyCSharp.ActivityProxy)LuaScriptMgr.GetNetObjectSelf(L, 1, "AssemblyCSharp.ActivityProxy");
		obj.SendCdMoneyEgg();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int rCdMoneyEgg(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		AssemblyCSharp.ActivityProxy obj = (AssemblyCSharp.ActivityProxy)LuaScriptMgr.GetNetObjectSelf(L, 1, "AssemblyCSharp.ActivityProxy");
		// The RetCode read here is the argument for SendCdMoneyEgg's paired response, even though
		// the request itself takes no argument.
		msg.RetCode arg0 = (msg.RetCode)LuaScriptMgr.GetNetObject(L, 2, typeof(msg.RetCode));
		obj.rCdMoneyEgg(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SendGetReward(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		AssemblyCSharp.ActivityProxy obj = (AssemblyCSharp.ActivityProxy)LuaScriptMgr.GetNetObjectSelf(L, 1, "AssemblyCSharp.ActivityProxy");
		object arg0 = LuaScriptMgr.GetVarObject(L, 2);
		obj.SendGetReward(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int fanpaiOne(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		AssemblyCSharp.ActivityProxy obj = (AssemblyCSharp.ActivityProxy)LuaScriptMgr.GetNetObjectSelf(L, 1, "AssemblyCSharp.ActivityProxy");
		// fanpaiOne takes an int, truncated like the other numeric arguments, so fanpaiOne(2.5)
		// passes 2.
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		obj.fanpaiOne(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int fanpaiAll(IntPtr L)
	{
		// fanpaiAll and fanpaiReUpdate take only the receiver.
		LuaScriptMgr.CheckArgsCount(L, 1);
		AssemblyCSharp.ActivityProxy obj = (AssemblyCSharp.ActivityProxy)LuaScriptMgr.GetNetObjectSelf(L, 1, "AssemblyCSharp.ActivityProxy");
		obj.fanpaiAll();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int fanpaiReUpdate(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		AssemblyCSharp.ActivityProxy obj = (AssemblyCSharp.ActivityProxy)LuaScriptMgr.GetNetObjectSelf(L, 1, "AssemblyCSharp.ActivityProxy");
		obj.fanpaiReUpdate();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int sGetZeroInfo(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		AssemblyCSharp.ActivityProxy obj = (AssemblyCSharp.ActivityProxy)LuaScriptMgr.GetNetObjectSelf(L, 1, "AssemblyCSharp.ActivityProxy");
		obj.sGetZeroInfo();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int sGetZeroGift(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		AssemblyCSharp.ActivityProxy obj = (AssemblyCSharp.ActivityProxy)LuaScriptMgr.GetNetObjectSelf(L, 1, "AssemblyCSharp.ActivityProxy");
		// sGetZeroGift and sBuyZeroGift send an int, but their r-prefixed counterparts read a
		// msg.ZeroGiftPackIndex. The request and response sides take different types.
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		obj.sGetZeroGift(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int rGetZeroGift(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		AssemblyCSharp.ActivityProxy obj = (AssemblyCSharp.ActivityProxy)LuaScriptMgr.GetNetObjectSelf(L, 1, "AssemblyCSharp.ActivityProxy");
		// rGetZeroGift and rBuyZeroGift below both read msg.ZeroGiftPackIndex from slot 2.
		msg.ZeroGiftPackIndex arg0 = (msg.ZeroGiftPackIndex)LuaScriptMgr.GetNetObject(L, 2, typeof(msg.ZeroGiftPackIndex));
		obj.rGetZeroGift(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int sBuyZeroGift(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		AssemblyCSharp.ActivityProxy obj = (AssemblyCSharp.ActivityProxy)LuaScriptMgr.GetNetObjectSelf(L, 1, "AssemblyCSharp.ActivityProxy");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		obj.sBuyZeroGift(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int rBuyZeroGift(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		AssemblyCSharp.ActivityProxy obj = (AssemblyCSharp.ActivityProxy)LuaScriptMgr.GetNetObjectSelf(L, 1, "AssemblyCSharp.ActivityProxy");
		// This uses the same ZeroGiftPackIndex conversion as rGetZeroGift and calls rBuyZeroGift.
		msg.ZeroGiftPackIndex arg0 = (msg.ZeroGiftPackIndex)LuaScriptMgr.GetNetObject(L, 2, typeof(msg.ZeroGiftPackIndex));
		obj.rBuyZeroGift(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int updateZeroGiftPackValue(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		AssemblyCSharp.ActivityProxy obj = (AssemblyCSharp.ActivityProxy)LuaScriptMgr.GetNetObjectSelf(L, 1, "AssemblyCSharp.ActivityProxy");
		rpc.Context arg0 = (rpc.Context)LuaScriptMgr.GetNetObject(L, 2, typeof(rpc.Context));
		// The payload is msg.ZeroGiftPackValue, which only this update wrapper reads. The context
		// is taken from slot 2 as usual.
		msg.ZeroGiftPackValue arg1 = (msg.ZeroGiftPackValue)LuaScriptMgr.GetNetObject(L, 3, typeof(msg.ZeroGiftPackValue));
		obj.updateZeroGiftPackValue(arg0, arg1);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int getInfoJC(IntPtr L)
	{
		// getInfoJC takes only the receiver, and clickJCBox below takes an int.
		LuaScriptMgr.CheckArgsCount(L, 1);
		AssemblyCSharp.ActivityProxy obj = (AssemblyCSharp.ActivityProxy)LuaScriptMgr.GetNetObjectSelf(L, 1, "AssemblyCSharp.ActivityProxy");
		obj.getInfoJC();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int clickJCBox(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		AssemblyCSharp.ActivityProxy obj = (AssemblyCSharp.ActivityProxy)LuaScriptMgr.GetNetObjectSelf(L, 1, "AssemblyCSharp.ActivityProxy");
		// The value is truncated to int before clickJCBox receives it, so clickJCBox(3.9) passes
		// 3.
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		obj.clickJCBox(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int sdWish(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		AssemblyCSharp.ActivityProxy obj = (AssemblyCSharp.ActivityProxy)LuaScriptMgr.GetNetObjectSelf(L, 1, "AssemblyCSharp.ActivityProxy");
		// GetLuaString reads the text in slot 2, as SgetKaifuKHAward does, and sdWish receives it
		// as a C# string.
		string arg0 = LuaScriptMgr.GetLuaString(L, 2);
		obj.sdWish(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ScommitYetiItem(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		AssemblyCSharp.ActivityProxy obj = (AssemblyCSharp.ActivityProxy)LuaScriptMgr.GetNetObjectSelf(L, 1, "AssemblyCSharp.ActivityProxy");
		// ScommitYetiItem reads a typed msg.ActivityCommitYetiItemList, while ScommitYetiGold
		// below takes a plain int.
		msg.ActivityCommitYetiItemList arg0 = (msg.ActivityCommitYetiItemList)LuaScriptMgr.GetNetObject(L, 2, typeof(msg.ActivityCommitYetiItemList));
		obj.ScommitYetiItem(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ScommitYetiGold(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		AssemblyCSharp.ActivityProxy obj = (AssemblyCSharp.ActivityProxy)LuaScriptMgr.GetNetObjectSelf(L, 1, "AssemblyCSharp.ActivityProxy");
		// The amount is truncated to int, so ScommitYetiGold(10.5) passes 10.
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		obj.ScommitYetiGold(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SgetYetiAllAccAward(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		AssemblyCSharp.ActivityProxy obj = (AssemblyCSharp.ActivityProxy)LuaScriptMgr.GetNetObjectSelf(L, 1, "AssemblyCSharp.ActivityProxy");
		// SgetYetiAllAccAward takes an int. It is the last registered instance method; New and
		// GetClassType follow it in the table.
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		obj.SgetYetiAllAccAward(arg0);
		return 0;
	}
}
