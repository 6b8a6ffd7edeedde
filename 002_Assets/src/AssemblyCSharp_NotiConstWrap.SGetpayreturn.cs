/*
 * Exposes named string constants to Lua: each getter pushes one fixed string onto the Lua stack of
 * state L and returns 1, so the Lua side receives exactly one value. None of the getters reads its
 * arguments or keeps any state, so they can be called in any order and any number of times. The
 * pushed text is the whole value; it is not built from the getter's name, and its casing varies
 * from one constant to the next. Changing a literal changes what every Lua script comparing
 * against that constant sees.
 */
using System;
using LuaInterface;

public partial class AssemblyCSharp_NotiConstWrap
{
	/// <summary>
	/// The return value is the number of results left for Lua, which matches the single Push above
	/// it; returning 0 would hand Lua nil even though a string was pushed.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_S_GETPAYRETURN(IntPtr L)
	{
		// For example, reading S_GETPAYRETURN from Lua yields "sGetPayReturn", and the getter's
		// upper-case name plays no part in it.
		LuaScriptMgr.Push(L, "sGetPayReturn");
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_S_COMMITYETIITEM(IntPtr L)
	{
		// This value starts with a capital S while sGetPayReturn uses a lower-case s, so Lua code
		// must compare against this exact casing.
		LuaScriptMgr.Push(L, "ScommitYetiItem");
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_S_COMMITYETIGOLD(IntPtr L)
	{
		LuaScriptMgr.Push(L, "ScommitYetiGold");
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_S_GETYETIALLACCAWARD(IntPtr L)
	{
		LuaScriptMgr.Push(L, "SgetYetiAllAccAward");
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_UPDATAYETITOTALCOUNT(IntPtr L)
	{
		LuaScriptMgr.Push(L, "updataYetiTotalCount");
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_UPDATAYETIPERSONALCOUNT(IntPtr L)
	{
		LuaScriptMgr.Push(L, "updataYetiPersonalCount");
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_UPDATAYETIALLACCAWARDSTATE(IntPtr L)
	{
		LuaScriptMgr.Push(L, "updataYetiAllAccAwardState");
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_SHOWALLAWARDTIP(IntPtr L)
	{
		// Unlike most values here, this one is the getter's suffix in upper case, so upper- and
		// mixed-case values coexist in the same set.
		LuaScriptMgr.Push(L, "SHOWALLAWARDTIP");
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_HIDEALLAWARDTIP(IntPtr L)
	{
		LuaScriptMgr.Push(L, "HIDEALLAWARDTIP");
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_R_STARTCOMSUMGIFTBONUS(IntPtr L)
	{
		LuaScriptMgr.Push(L, "rStartComsumGiftBonus");
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_R_CLOSECOMSUMGIFTBONUS(IntPtr L)
	{
		LuaScriptMgr.Push(L, "rCloseComsumGiftBonus");
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_R_UPDATECOMSUMGIFTBONUS(IntPtr L)
	{
		LuaScriptMgr.Push(L, "rUpdateComsumGiftBonus");
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_S_GETCOMSUMGIFTBONUS(IntPtr L)
	{
		LuaScriptMgr.Push(L, "sGetComsumGiftBonus");
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_R_GETCOMSUMGIFTBONUS(IntPtr L)
	{
		LuaScriptMgr.Push(L, "rGetComsumGiftBonus");
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_R_SINGLELOGINDAILY(IntPtr L)
	{
		LuaScriptMgr.Push(L, "rSingleLoginDaily ");
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_S_LOGINGAWARD(IntPtr L)
	{
		LuaScriptMgr.Push(L, "sLoginAward ");
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_R_LOGINGAWARD(IntPtr L)
	{
		LuaScriptMgr.Push(L, "rLoginAward ");
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_SHOWLUATIPS(IntPtr L)
	{
		LuaScriptMgr.Push(L, "ShowLuaTips");
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_BUYGOODMSG(IntPtr L)
	{
		LuaScriptMgr.Push(L, "BuyGoodMsg");
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_UPDATE_NATIONRED_BUTTON(IntPtr L)
	{
		// The value drops the underscores of the getter name and is all lower case.
		LuaScriptMgr.Push(L, "updatenationredbutton");
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_GETALLFLAGSTATE(IntPtr L)
	{
		LuaScriptMgr.Push(L, "GetAllFlagState");
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_GETONEFLAGSTATE(IntPtr L)
	{
		LuaScriptMgr.Push(L, "GetOneFlagState");
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_SETONEFLAGSTATE(IntPtr L)
	{
		LuaScriptMgr.Push(L, "SetOneFlagState");
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_U_TACTIVITY_CHOSELABEL(IntPtr L)
	{
		LuaScriptMgr.Push(L, "u_tactivity_choselabel");
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_CHOOSE_GETAWARD(IntPtr L)
	{
		LuaScriptMgr.Push(L, "choose_getaward");
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_CHARGIF_AWARD(IntPtr L)
	{
		LuaScriptMgr.Push(L, "chargif_award");
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_CHAREXCHANGE_GETAWARD(IntPtr L)
	{
		LuaScriptMgr.Push(L, "charexchange_getaward");
		return 1;
	}

	/// <summary>
	/// Holds the reflected type of AssemblyCSharp.NotiConst for the wrapper class; the getters
	/// above do not read it.
	/// </summary>
	static System.Type classType = typeof(AssemblyCSharp.NotiConst);
}
