/*
 * Exposes the static members of AssemblyCSharp.MainWinUtil to Lua as a library registered under
 * the name AssemblyCSharp.MainWinUtil. Register builds two tables, one of method callbacks and one
 * of field getter/setter pairs, and hands both to LuaScriptMgr.RegisterLib. After that, Lua code
 * can call the methods and read or assign the fields by name. Every callback follows the Lua
 * C-function contract: read arguments off the Lua stack, forward them to the matching static
 * member, push any result, and return how many values were pushed. Apart from the cached class
 * Type, all state read or written here lives in MainWinUtil's statics, so Lua and C# share one set
 * of values.
 */
using System;
using LuaInterface;

public class AssemblyCSharp_MainWinUtilWrap
{
	/// <summary>
	/// Cached once when the class is first initialised, so GetClassType can hand Lua the same Type
	/// object on every call without looking it up again.
	/// </summary>
	static Type classType = typeof(AssemblyCSharp.MainWinUtil);

	/// <summary>
	/// Must run against a live Lua state before any script refers to AssemblyCSharp.MainWinUtil,
	/// because until then neither the methods nor the fields exist on the Lua side. Each string in
	/// the two tables is the exact key Lua code must use. Lua lookups are case-sensitive, so
	/// renaming an entry breaks every script that uses the old key even though the C# callback is
	/// unchanged.
	/// </summary>
	public static void Register(IntPtr L)
	{
		// Maps Lua-visible names to the callbacks below. Every entry except New and GetClassType
		// forwards to a static method of the same name on MainWinUtil. New is routed to the
		// constructor wrapper, and GetClassType returns the cached Type. A callback that exists
		// below but is left out of this array cannot be reached from Lua.
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("calWinScale", calWinScale),
			new LuaMethod("isContainAlplaBgPanel", isContainAlplaBgPanel),
			new LuaMethod("isContainIconPanel", isContainIconPanel),
			new LuaMethod("removeIcon", removeIcon),
			new LuaMethod("removeIconPanel", removeIconPanel),
			new LuaMethod("AddIconPanel", AddIconPanel),
			new LuaMethod("removeFirstPanelName", removeFirstPanelName),
			new LuaMethod("AddPanel", AddPanel),
			new LuaMethod("hasPanel", hasPanel),
			new LuaMethod("HasPanelExp", HasPanelExp),
			new LuaMethod("IsBusying", IsBusying),
			new LuaMethod("isContainExpPanel", isContainExpPanel),
			new LuaMethod("isContainExpNoClosePanel", isContainExpNoClosePanel),
			new LuaMethod("closeWin", closeWin),
			new LuaMethod("getIcon", getIcon),
			new LuaMethod("createCustomButton", createCustomButton),
			new LuaMethod("getInlayIcon", getInlayIcon),
			new LuaMethod("getMainPanelNextDepth", getMainPanelNextDepth),
			new LuaMethod("getGoPosInWindow", getGoPosInWindow),
			new LuaMethod("isNeedToLoadNewResources", isNeedToLoadNewResources),
			new LuaMethod("canSelected", canSelected),
			new LuaMethod("openAllModule", openAllModule),
			new LuaMethod("showMuduleTime", showMuduleTime),
			new LuaMethod("IsCanJump", IsCanJump),
			new LuaMethod("OpenFunction", OpenFunction),
			new LuaMethod("IsOpenedFunction", IsOpenedFunction),
			new LuaMethod("ShowFuntionTips", ShowFuntionTips),
			new LuaMethod("GetModuleConfig", GetModuleConfig),
			new LuaMethod("IsInWindow", IsInWindow),
			new LuaMethod("SetButtonListType", SetButtonListType),
			new LuaMethod("AddLoginWindow", AddLoginWindow),
			new LuaMethod("SetActvityButtonListType", SetActvityButtonListType),
			new LuaMethod("addExpPanel", addExpPanel),
			new LuaMethod("addExpPanelNoClose", addExpPanelNoClose),
			new LuaMethod("addMainIconPanel", addMainIconPanel),
			new LuaMethod("addAlplaBgPanel", addAlplaBgPanel),
			new LuaMethod("addWritemailsList", addWritemailsList),
			new LuaMethod("currentFirstPanelListCount", currentFirstPanelListCount),
			new LuaMethod("showPanelListCount", showPanelListCount),
			new LuaMethod("New", _CreateAssemblyCSharp_MainWinUtil),
			new LuaMethod("GetClassType", GetClassType),
		};

		// Maps Lua-visible field names to getter and setter callbacks. The first six entries pass
		// null as the setter, so Lua can read those values but has no callback for assigning them.
		// Every other entry has both halves, so a Lua assignment writes straight through to
		// MainWinUtil's static field and is immediately visible to C# code.
		LuaField[] fields = new LuaField[]
		{
			new LuaField("NORMAL_READERQ", get_NORMAL_READERQ, null),
			new LuaField("POPUP_READERQ", get_POPUP_READERQ, null),
			new LuaField("TOP_WIN_READERQ", get_TOP_WIN_READERQ, null),
			new LuaField("FLOAT_TIPS_READERQ", get_FLOAT_TIPS_READERQ, null),
			new LuaField("TOP_EFFECT_READERQ", get_TOP_EFFECT_READERQ, null),
			new LuaField("RENDERQ_ADDNUMBER", get_RENDERQ_ADDNUMBER, null),
			new LuaField("flashShowTime", get_flashShowTime, set_flashShowTime),
			new LuaField("flashHideTime", get_flashHideTime, set_flashHideTime),
			new LuaField("showWinTime", get_showWinTime, set_showWinTime),
			new LuaField("newIconShowTime", get_newIconShowTime, set_newIconShowTime),
			new LuaField("windowName", get_windowName, set_windowName),
			new LuaField("preWindowName", get_preWindowName, set_preWindowName),
			new LuaField("currentCloseingWindowName", get_currentCloseingWindowName, set_currentCloseingWindowName),
			new LuaField("lastWinCloseName", get_lastWinCloseName, set_lastWinCloseName),
			new LuaField("iconPanelCounts", get_iconPanelCounts, set_iconPanelCounts),
			new LuaField("windowTrans", get_windowTrans, set_windowTrans),
			new LuaField("moduleConfig", get_moduleConfig, set_moduleConfig),
			new LuaField("fullScreenWidth", get_fullScreenWidth, set_fullScreenWidth),
			new LuaField("fullScreenHeight", get_fullScreenHeight, set_fullScreenHeight),
			new LuaField("isSystemTipOpen", get_isSystemTipOpen, set_isSystemTipOpen),
			new LuaField("isFirstInit", get_isFirstInit, set_isFirstInit),
			new LuaField("isInServingActivityPeriod", get_isInServingActivityPeriod, set_isInServingActivityPeriod),
			new LuaField("startTime", get_startTime, set_startTime),
			new LuaField("isOpenMail", get_isOpenMail, set_isOpenMail),
			new LuaField("isOpenMallGift", get_isOpenMallGift, set_isOpenMallGift),
			new LuaField("isOpenChargeActivity", get_isOpenChargeActivity, set_isOpenChargeActivity),
			new LuaField("isOpenCharge", get_isOpenCharge, set_isOpenCharge),
			new LuaField("isOpenTrade", get_isOpenTrade, set_isOpenTrade),
			new LuaField("isOpenTreasure", get_isOpenTreasure, set_isOpenTreasure),
			new LuaField("isOpenRank", get_isOpenRank, set_isOpenRank),
			new LuaField("isOpenCodeGift", get_isOpenCodeGift, set_isOpenCodeGift),
			new LuaField("isWaitTalk", get_isWaitTalk, set_isWaitTalk),
			new LuaField("openMenuParams", get_openMenuParams, set_openMenuParams),
			new LuaField("lastClickTime", get_lastClickTime, set_lastClickTime),
			new LuaField("openWindows", get_openWindows, set_openWindows),
			new LuaField("mainUIDepth", get_mainUIDepth, set_mainUIDepth),
		};

		// Registers both tables under the dotted library name, with the target type and object as
		// its base type. Methods and fields become reachable from Lua only after this call
		// returns.
		LuaScriptMgr.RegisterLib(L, "AssemblyCSharp.MainWinUtil", typeof(AssemblyCSharp.MainWinUtil), regs, fields, typeof(object));
	}

	/// <summary>
	/// Backs the Lua name New. Only a parameterless constructor is offered.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateAssemblyCSharp_MainWinUtil(IntPtr L)
	{
		// The stack top equals the number of arguments Lua passed, because a C function sees only
		// its own arguments on the stack.
		int count = LuaDLL.lua_gettop(L);

		// Accepts exactly zero arguments. For example, New() creates an instance, while New(1)
		// makes count equal 1 and falls through to the error branch.
		if (count == 0)
		{
			AssemblyCSharp.MainWinUtil obj = new AssemblyCSharp.MainWinUtil();
			// Hands the new instance to Lua as an object reference. Returning 1 tells Lua that
			// this one value is the call's result.
			LuaScriptMgr.PushObject(L, obj);
			return 1;
		}
		else
		{
			// luaL_error raises a Lua error that unwinds out of this callback, so the calling
			// script receives the error instead of a nil result.
			LuaDLL.luaL_error(L, "invalid arguments to method: AssemblyCSharp.MainWinUtil.New");
		}

		// Reached only if the error branch returns normally. It is needed because the C# compiler
		// requires every path to return an int.
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		// Pushes the Type cached in classType, so repeated calls give Lua the same Type object
		// each time.
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	/// <summary>
	/// Every getter below has the same shape: push the current value of one MainWinUtil static and
	/// return 1. Each read reflects the field at that moment, including changes made from C# since
	/// the last read.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_NORMAL_READERQ(IntPtr L)
	{
		LuaScriptMgr.Push(L, AssemblyCSharp.MainWinUtil.NORMAL_READERQ);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_POPUP_READERQ(IntPtr L)
	{
		LuaScriptMgr.Push(L, AssemblyCSharp.MainWinUtil.POPUP_READERQ);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_TOP_WIN_READERQ(IntPtr L)
	{
		LuaScriptMgr.Push(L, AssemblyCSharp.MainWinUtil.TOP_WIN_READERQ);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_FLOAT_TIPS_READERQ(IntPtr L)
	{
		LuaScriptMgr.Push(L, AssemblyCSharp.MainWinUtil.FLOAT_TIPS_READERQ);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_TOP_EFFECT_READERQ(IntPtr L)
	{
		LuaScriptMgr.Push(L, AssemblyCSharp.MainWinUtil.TOP_EFFECT_READERQ);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_RENDERQ_ADDNUMBER(IntPtr L)
	{
		// This field and the five above it are registered with a null setter, so this getter is
		// the only access Lua has to them.
		LuaScriptMgr.Push(L, AssemblyCSharp.MainWinUtil.RENDERQ_ADDNUMBER);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_flashShowTime(IntPtr L)
	{
		LuaScriptMgr.Push(L, AssemblyCSharp.MainWinUtil.flashShowTime);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_flashHideTime(IntPtr L)
	{
		LuaScriptMgr.Push(L, AssemblyCSharp.MainWinUtil.flashHideTime);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_showWinTime(IntPtr L)
	{
		LuaScriptMgr.Push(L, AssemblyCSharp.MainWinUtil.showWinTime);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_newIconShowTime(IntPtr L)
	{
		LuaScriptMgr.Push(L, AssemblyCSharp.MainWinUtil.newIconShowTime);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_windowName(IntPtr L)
	{
		LuaScriptMgr.Push(L, AssemblyCSharp.MainWinUtil.windowName);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_preWindowName(IntPtr L)
	{
		LuaScriptMgr.Push(L, AssemblyCSharp.MainWinUtil.preWindowName);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_currentCloseingWindowName(IntPtr L)
	{
		LuaScriptMgr.Push(L, AssemblyCSharp.MainWinUtil.currentCloseingWindowName);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_lastWinCloseName(IntPtr L)
	{
		LuaScriptMgr.Push(L, AssemblyCSharp.MainWinUtil.lastWinCloseName);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_iconPanelCounts(IntPtr L)
	{
		LuaScriptMgr.Push(L, AssemblyCSharp.MainWinUtil.iconPanelCounts);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_windowTrans(IntPtr L)
	{
		// windowTrans is a Unity Transform. It is pushed with Push like the value-typed fields,
		// unlike moduleConfig and openMenuParams below, which go through PushObject.
		LuaScriptMgr.Push(L, AssemblyCSharp.MainWinUtil.windowTrans);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_moduleConfig(IntPtr L)
	{
		// The dictionary goes through PushObject rather than Push, so Lua receives it as a .NET
		// object reference and not as a plain Lua value. GetModuleConfig further down also pushes
		// the same type through PushObject.
		LuaScriptMgr.PushObject(L, AssemblyCSharp.MainWinUtil.moduleConfig);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_fullScreenWidth(IntPtr L)
	{
		LuaScriptMgr.Push(L, AssemblyCSharp.MainWinUtil.fullScreenWidth);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_fullScreenHeight(IntPtr L)
	{
		LuaScriptMgr.Push(L, AssemblyCSharp.MainWinUtil.fullScreenHeight);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_isSystemTipOpen(IntPtr L)
	{
		LuaScriptMgr.Push(L, AssemblyCSharp.MainWinUtil.isSystemTipOpen);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_isFirstInit(IntPtr L)
	{
		LuaScriptMgr.Push(L, AssemblyCSharp.MainWinUtil.isFirstInit);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_isInServingActivityPeriod(IntPtr L)
	{
		LuaScriptMgr.Push(L, AssemblyCSharp.MainWinUtil.isInServingActivityPeriod);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_startTime(IntPtr L)
	{
		LuaScriptMgr.Push(L, AssemblyCSharp.MainWinUtil.startTime);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_isOpenMail(IntPtr L)
	{
		LuaScriptMgr.Push(L, AssemblyCSharp.MainWinUtil.isOpenMail);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_isOpenMallGift(IntPtr L)
	{
		LuaScriptMgr.Push(L, AssemblyCSharp.MainWinUtil.isOpenMallGift);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_isOpenChargeActivity(IntPtr L)
	{
		LuaScriptMgr.Push(L, AssemblyCSharp.MainWinUtil.isOpenChargeActivity);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_isOpenCharge(IntPtr L)
	{
		LuaScriptMgr.Push(L, AssemblyCSharp.MainWinUtil.isOpenCharge);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_isOpenTrade(IntPtr L)
	{
		LuaScriptMgr.Push(L, AssemblyCSharp.MainWinUtil.isOpenTrade);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_isOpenTreasure(IntPtr L)
	{
		LuaScriptMgr.Push(L, AssemblyCSharp.MainWinUtil.isOpenTreasure);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_isOpenRank(IntPtr L)
	{
		LuaScriptMgr.Push(L, AssemblyCSharp.MainWinUtil.isOpenRank);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_isOpenCodeGift(IntPtr L)
	{
		LuaScriptMgr.Push(L, AssemblyCSharp.MainWinUtil.isOpenCodeGift);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_isWaitTalk(IntPtr L)
	{
		LuaScriptMgr.Push(L, AssemblyCSharp.MainWinUtil.isWaitTalk);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_openMenuParams(IntPtr L)
	{
		// openMenuParams is pushed through PushObject as a .NET object, which matches its setter
		// reading it back with GetNetObject as a ModuleParam.
		LuaScriptMgr.PushObject(L, AssemblyCSharp.MainWinUtil.openMenuParams);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_lastClickTime(IntPtr L)
	{
		LuaScriptMgr.Push(L, AssemblyCSharp.MainWinUtil.lastClickTime);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_openWindows(IntPtr L)
	{
		// openWindows is held as a LuaTable, and its setter fills it from the Lua stack with
		// GetLuaTable. Push therefore returns it to Lua in the form it was stored.
		LuaScriptMgr.Push(L, AssemblyCSharp.MainWinUtil.openWindows);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_mainUIDepth(IntPtr L)
	{
		// mainUIDepth is an int. A Lua script that assigns a fractional value gets the truncated
		// number back here, not the number it wrote.
		LuaScriptMgr.Push(L, AssemblyCSharp.MainWinUtil.mainUIDepth);
		return 1;
	}

	/// <summary>
	/// Every setter reads the new value from stack index 3. In a Lua field assignment, slots 1 and
	/// 2 hold the table and the key, and the assigned value comes third. Setters return 0 because
	/// an assignment produces no result.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_flashShowTime(IntPtr L)
	{
		// Lua numbers arrive as double and are narrowed to float, so a value such as 0.1 is stored
		// with float precision. Reading it back can therefore show a slightly different number
		// than the one assigned.
		AssemblyCSharp.MainWinUtil.flashShowTime = (float)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_flashHideTime(IntPtr L)
	{
		AssemblyCSharp.MainWinUtil.flashHideTime = (float)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_showWinTime(IntPtr L)
	{
		AssemblyCSharp.MainWinUtil.showWinTime = (float)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_newIconShowTime(IntPtr L)
	{
		AssemblyCSharp.MainWinUtil.newIconShowTime = (float)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_windowName(IntPtr L)
	{
		// String fields are read with GetString at index 3, while the method wrappers below read
		// their string arguments with GetLuaString.
		AssemblyCSharp.MainWinUtil.windowName = LuaScriptMgr.GetString(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_preWindowName(IntPtr L)
	{
		AssemblyCSharp.MainWinUtil.preWindowName = LuaScriptMgr.GetString(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_currentCloseingWindowName(IntPtr L)
	{
		AssemblyCSharp.MainWinUtil.currentCloseingWindowName = LuaScriptMgr.GetString(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_lastWinCloseName(IntPtr L)
	{
		AssemblyCSharp.MainWinUtil.lastWinCloseName = LuaScriptMgr.GetString(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_iconPanelCounts(IntPtr L)
	{
		// The cast truncates toward zero, so assigning 3.7 from Lua stores 3 and assigning -3.7
		// stores -3. mainUIDepth below follows the same rule.
		AssemblyCSharp.MainWinUtil.iconPanelCounts = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_windowTrans(IntPtr L)
	{
		// The value is fetched as a Unity object and cast to Transform. A script must assign a
		// Transform here, not the GameObject that owns it.
		AssemblyCSharp.MainWinUtil.windowTrans = (UnityEngine.Transform)LuaScriptMgr.GetUnityObject(L, 3, typeof(UnityEngine.Transform));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_moduleConfig(IntPtr L)
	{
		// moduleConfig is read back as a .NET Dictionary<string, object> object, not converted
		// from a Lua table. A script should therefore assign a value obtained from the getter or
		// from GetModuleConfig.
		AssemblyCSharp.MainWinUtil.moduleConfig = (System.Collections.Generic.Dictionary<string,object>)LuaScriptMgr.GetNetObject(L, 3, typeof(System.Collections.Generic.Dictionary<string,object>));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_fullScreenWidth(IntPtr L)
	{
		AssemblyCSharp.MainWinUtil.fullScreenWidth = (float)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_fullScreenHeight(IntPtr L)
	{
		AssemblyCSharp.MainWinUtil.fullScreenHeight = (float)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_isSystemTipOpen(IntPtr L)
	{
		// Boolean fields are read with GetBoolean from index 3. The same pattern repeats for every
		// is-prefixed field down to isWaitTalk.
		AssemblyCSharp.MainWinUtil.isSystemTipOpen = LuaScriptMgr.GetBoolean(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_isFirstInit(IntPtr L)
	{
		AssemblyCSharp.MainWinUtil.isFirstInit = LuaScriptMgr.GetBoolean(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_isInServingActivityPeriod(IntPtr L)
	{
		AssemblyCSharp.MainWinUtil.isInServingActivityPeriod = LuaScriptMgr.GetBoolean(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_startTime(IntPtr L)
	{
		// startTime goes through the same double-to-float narrowing as the other time fields.
		AssemblyCSharp.MainWinUtil.startTime = (float)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_isOpenMail(IntPtr L)
	{
		AssemblyCSharp.MainWinUtil.isOpenMail = LuaScriptMgr.GetBoolean(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_isOpenMallGift(IntPtr L)
	{
		AssemblyCSharp.MainWinUtil.isOpenMallGift = LuaScriptMgr.GetBoolean(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_isOpenChargeActivity(IntPtr L)
	{
		AssemblyCSharp.MainWinUtil.isOpenChargeActivity = LuaScriptMgr.GetBoolean(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_isOpenCharge(IntPtr L)
	{
		AssemblyCSharp.MainWinUtil.isOpenCharge = LuaScriptMgr.GetBoolean(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_isOpenTrade(IntPtr L)
	{
		AssemblyCSharp.MainWinUtil.isOpenTrade = LuaScriptMgr.GetBoolean(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_isOpenTreasure(IntPtr L)
	{
		AssemblyCSharp.MainWinUtil.isOpenTreasure = LuaScriptMgr.GetBoolean(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_isOpenRank(IntPtr L)
	{
		AssemblyCSharp.MainWinUtil.isOpenRank = LuaScriptMgr.GetBoolean(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_isOpenCodeGift(IntPtr L)
	{
		AssemblyCSharp.MainWinUtil.isOpenCodeGift = LuaScriptMgr.GetBoolean(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_isWaitTalk(IntPtr L)
	{
		AssemblyCSharp.MainWinUtil.isWaitTalk = LuaScriptMgr.GetBoolean(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_openMenuParams(IntPtr L)
	{
		// Lua must supply a ModuleParam .NET object, such as the one the getter above returns. The
		// value is cast to that type before it is stored.
		AssemblyCSharp.MainWinUtil.openMenuParams = (AssemblyCSharp.ModuleParam)LuaScriptMgr.GetNetObject(L, 3, typeof(AssemblyCSharp.ModuleParam));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_lastClickTime(IntPtr L)
	{
		AssemblyCSharp.MainWinUtil.lastClickTime = (float)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_openWindows(IntPtr L)
	{
		// GetLuaTable wraps the Lua table at index 3 as a LuaTable, which is the type the
		// openWindows getter pushes back.
		AssemblyCSharp.MainWinUtil.openWindows = LuaScriptMgr.GetLuaTable(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_mainUIDepth(IntPtr L)
	{
		// Truncated like iconPanelCounts, so 12.9 becomes depth 12.
		AssemblyCSharp.MainWinUtil.mainUIDepth = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	/// <summary>
	/// From here on, each wrapper backs a static method, so Lua calls it with a dot and arguments
	/// start at stack index 1. Each wrapper checks the argument count before reading any argument.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int calWinScale(IntPtr L)
	{
		// Five arguments are expected, in this order: two ints, a bool, then two floats.
		LuaScriptMgr.CheckArgsCount(L, 5);
		// Both integer arguments are truncated toward zero, so passing 2.5 forwards 2.
		int fullSreenNum = (int)LuaScriptMgr.GetNumber(L, 1);
		int minScrennNum = (int)LuaScriptMgr.GetNumber(L, 2);
		bool isStayBit = LuaScriptMgr.GetBoolean(L, 3);
		float base_Size = (float)LuaScriptMgr.GetNumber(L, 4);
		float num_ = (float)LuaScriptMgr.GetNumber(L, 5);
		// The float result is pushed as a Lua number, and returning 1 gives Lua that single value.
		float o = AssemblyCSharp.MainWinUtil.calWinScale(fullSreenNum, minScrennNum, isStayBit, base_Size, num_);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int isContainAlplaBgPanel(IntPtr L)
	{
		// Panel-name queries take one string argument and return a Lua boolean.
		// isContainIconPanel, isContainExpPanel and isContainExpNoClosePanel follow the same
		// shape.
		LuaScriptMgr.CheckArgsCount(L, 1);
		string panelName = LuaScriptMgr.GetLuaString(L, 1);
		bool o = AssemblyCSharp.MainWinUtil.isContainAlplaBgPanel(panelName);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int isContainIconPanel(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		string panelName = LuaScriptMgr.GetLuaString(L, 1);
		bool o = AssemblyCSharp.MainWinUtil.isContainIconPanel(panelName);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int removeIcon(IntPtr L)
	{
		// Wrappers for void methods push nothing and return 0, so the Lua call yields no values.
		// removeIconPanel, AddIconPanel, removeFirstPanelName and AddPanel below have the same
		// shape.
		LuaScriptMgr.CheckArgsCount(L, 1);
		string name = LuaScriptMgr.GetLuaString(L, 1);
		AssemblyCSharp.MainWinUtil.removeIcon(name);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int removeIconPanel(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		string panelName = LuaScriptMgr.GetLuaString(L, 1);
		AssemblyCSharp.MainWinUtil.removeIconPanel(panelName);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int AddIconPanel(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		string panelName = LuaScriptMgr.GetLuaString(L, 1);
		AssemblyCSharp.MainWinUtil.AddIconPanel(panelName);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int removeFirstPanelName(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		string panelName = LuaScriptMgr.GetLuaString(L, 1);
		AssemblyCSharp.MainWinUtil.removeFirstPanelName(panelName);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int AddPanel(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		string panelName = LuaScriptMgr.GetLuaString(L, 1);
		AssemblyCSharp.MainWinUtil.AddPanel(panelName);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int hasPanel(IntPtr L)
	{
		// Takes no arguments. The bool from MainWinUtil becomes the single Lua result, and
		// HasPanelExp and IsBusying below work the same way.
		LuaScriptMgr.CheckArgsCount(L, 0);
		bool o = AssemblyCSharp.MainWinUtil.hasPanel();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int HasPanelExp(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 0);
		bool o = AssemblyCSharp.MainWinUtil.HasPanelExp();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int IsBusying(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 0);
		bool o = AssemblyCSharp.MainWinUtil.IsBusying();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int isContainExpPanel(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		string panelName = LuaScriptMgr.GetLuaString(L, 1);
		bool o = AssemblyCSharp.MainWinUtil.isContainExpPanel(panelName);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int isContainExpNoClosePanel(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		string panelName = LuaScriptMgr.GetLuaString(L, 1);
		bool o = AssemblyCSharp.MainWinUtil.isContainExpNoClosePanel(panelName);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int closeWin(IntPtr L)
	{
		// The window name is the only argument, and Lua receives nothing back.
		LuaScriptMgr.CheckArgsCount(L, 1);
		string windowName = LuaScriptMgr.GetLuaString(L, 1);
		AssemblyCSharp.MainWinUtil.closeWin(windowName);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int getIcon(IntPtr L)
	{
		// Expects nine arguments in this fixed order: parent GameObject, path name, icon name,
		// button image, name, then x, y, w and h. The four numbers are truncated to int, so an x
		// of 10.6 is forwarded as 10.
		LuaScriptMgr.CheckArgsCount(L, 9);
		UnityEngine.GameObject go = (UnityEngine.GameObject)LuaScriptMgr.GetUnityObject(L, 1, typeof(UnityEngine.GameObject));
		string pathName = LuaScriptMgr.GetLuaString(L, 2);
		string iconName = LuaScriptMgr.GetLuaString(L, 3);
		string btnImage = LuaScriptMgr.GetLuaString(L, 4);
		string name = LuaScriptMgr.GetLuaString(L, 5);
		int x = (int)LuaScriptMgr.GetNumber(L, 6);
		int y = (int)LuaScriptMgr.GetNumber(L, 7);
		int w = (int)LuaScriptMgr.GetNumber(L, 8);
		int h = (int)LuaScriptMgr.GetNumber(L, 9);
		// The returned CustomButton is pushed back to Lua as the single result.
		AssemblyCSharp.CustomButton o = AssemblyCSharp.MainWinUtil.getIcon(go, pathName, iconName, btnImage, name, x, y, w, h);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int createCustomButton(IntPtr L)
	{
		// Same nine arguments, in the same order and with the same truncation as getIcon. The only
		// difference is that it forwards to createCustomButton.
		LuaScriptMgr.CheckArgsCount(L, 9);
		UnityEngine.GameObject go = (UnityEngine.GameObject)LuaScriptMgr.GetUnityObject(L, 1, typeof(UnityEngine.GameObject));
		string pathName = LuaScriptMgr.GetLuaString(L, 2);
		string iconName = LuaScriptMgr.GetLuaString(L, 3);
		string btnImage = LuaScriptMgr.GetLuaString(L, 4);
		string name = LuaScriptMgr.GetLuaString(L, 5);
		int x = (int)LuaScriptMgr.GetNumber(L, 6);
		int y = (int)LuaScriptMgr.GetNumber(L, 7);
		int w = (int)LuaScriptMgr.GetNumber(L, 8);
		int h = (int)LuaScriptMgr.GetNumber(L, 9);
		AssemblyCSharp.CustomButton o = AssemblyCSharp.MainWinUtil.createCustomButton(go, pathName, iconName, btnImage, name, x, y, w, h);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int getInlayIcon(IntPtr L)
	{
		// Adds a tenth argument, a boolean, after the nine used by getIcon. The result is a
		// CustomInlayButton rather than a CustomButton.
		LuaScriptMgr.CheckArgsCount(L, 10);
		UnityEngine.GameObject go = (UnityEngine.GameObject)LuaScriptMgr.GetUnityObject(L, 1, typeof(UnityEngine.GameObject));
		string pathName = LuaScriptMgr.GetLuaString(L, 2);
		string iconName = LuaScriptMgr.GetLuaString(L, 3);
		string btnImage = LuaScriptMgr.GetLuaString(L, 4);
		string name = LuaScriptMgr.GetLuaString(L, 5);
		int x = (int)LuaScriptMgr.GetNumber(L, 6);
		int y = (int)LuaScriptMgr.GetNumber(L, 7);
		int w = (int)LuaScriptMgr.GetNumber(L, 8);
		int h = (int)LuaScriptMgr.GetNumber(L, 9);
		bool isTrans = LuaScriptMgr.GetBoolean(L, 10);
		AssemblyCSharp.CustomInlayButton o = AssemblyCSharp.MainWinUtil.getInlayIcon(go, pathName, iconName, btnImage, name, x, y, w, h, isTrans);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int getMainPanelNextDepth(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 0);
		// Takes no arguments and returns the int from MainWinUtil as a Lua number.
		int o = AssemblyCSharp.MainWinUtil.getMainPanelNextDepth();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int getGoPosInWindow(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		// The GameObject argument is read as a Unity object at index 1.
		UnityEngine.GameObject go = (UnityEngine.GameObject)LuaScriptMgr.GetUnityObject(L, 1, typeof(UnityEngine.GameObject));
		MyVector o = AssemblyCSharp.MainWinUtil.getGoPosInWindow(go);
		// The MyVector result goes through PushObject, so Lua holds a .NET object. AddLoginWindow
		// expects that same kind of object when it reads a MyVector with GetNetObject.
		LuaScriptMgr.PushObject(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int isNeedToLoadNewResources(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		// The argument must be an ExitEffect .NET object, read with GetNetObject and cast to that
		// type.
		AssemblyCSharp.ExitEffect exit = (AssemblyCSharp.ExitEffect)LuaScriptMgr.GetNetObject(L, 1, typeof(AssemblyCSharp.ExitEffect));
		bool o = AssemblyCSharp.MainWinUtil.isNeedToLoadNewResources(exit);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int canSelected(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		// Reads a ThingData .NET object in the same way and returns the bool result to Lua.
		AssemblyCSharp.ThingData data = (AssemblyCSharp.ThingData)LuaScriptMgr.GetNetObject(L, 1, typeof(AssemblyCSharp.ThingData));
		bool o = AssemblyCSharp.MainWinUtil.canSelected(data);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int openAllModule(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 0);
		// Takes no arguments and returns nothing, so its only effect is whatever
		// MainWinUtil.openAllModule does.
		AssemblyCSharp.MainWinUtil.openAllModule();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int showMuduleTime(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		// Reads a GameObject, passes it on, and returns no values.
		UnityEngine.GameObject icon = (UnityEngine.GameObject)LuaScriptMgr.GetUnityObject(L, 1, typeof(UnityEngine.GameObject));
		AssemblyCSharp.MainWinUtil.showMuduleTime(icon);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int IsCanJump(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		// Takes a function name and returns a bool.
		string funcName = LuaScriptMgr.GetLuaString(L, 1);
		bool o = AssemblyCSharp.MainWinUtil.IsCanJump(funcName);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OpenFunction(IntPtr L)
	{
		// Two arguments, a name and a bool. The call returns nothing to Lua.
		LuaScriptMgr.CheckArgsCount(L, 2);
		string funcName = LuaScriptMgr.GetLuaString(L, 1);
		bool tips = LuaScriptMgr.GetBoolean(L, 2);
		AssemblyCSharp.MainWinUtil.OpenFunction(funcName, tips);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int IsOpenedFunction(IntPtr L)
	{
		// Takes the same two arguments as OpenFunction but returns the bool result, so the two
		// differ in what Lua gets back.
		LuaScriptMgr.CheckArgsCount(L, 2);
		string funcName = LuaScriptMgr.GetLuaString(L, 1);
		bool tips = LuaScriptMgr.GetBoolean(L, 2);
		bool o = AssemblyCSharp.MainWinUtil.IsOpenedFunction(funcName, tips);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ShowFuntionTips(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		// Takes a function name and returns no values.
		string funcName = LuaScriptMgr.GetLuaString(L, 1);
		AssemblyCSharp.MainWinUtil.ShowFuntionTips(funcName);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetModuleConfig(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 0);
		// Returns the config dictionary through PushObject, the same way the moduleConfig field
		// getter pushes its dictionary.
		System.Collections.Generic.Dictionary<string,object> o = AssemblyCSharp.MainWinUtil.GetModuleConfig();
		LuaScriptMgr.PushObject(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int IsInWindow(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		// Unlike the GameObject-based wrappers, this one reads a Transform. Passing a GameObject
		// would not satisfy the type requested at index 1.
		UnityEngine.Transform go = (UnityEngine.Transform)LuaScriptMgr.GetUnityObject(L, 1, typeof(UnityEngine.Transform));
		bool o = AssemblyCSharp.MainWinUtil.IsInWindow(go);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetButtonListType(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		// The list type is truncated to int before it is forwarded, and the panel name comes
		// second. SetActvityButtonListType below takes the same two arguments in the same order.
		int type = (int)LuaScriptMgr.GetNumber(L, 1);
		string panelName = LuaScriptMgr.GetLuaString(L, 2);
		AssemblyCSharp.MainWinUtil.SetButtonListType(type, panelName);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int AddLoginWindow(IntPtr L)
	{
		// Five arguments, in this order: a string, two ints, a MyVector object, and a fifth value.
		LuaScriptMgr.CheckArgsCount(L, 5);
		string bubblePath = LuaScriptMgr.GetLuaString(L, 1);
		// Both ids are truncated toward zero before they are passed on.
		int explainId = (int)LuaScriptMgr.GetNumber(L, 2);
		int chatId = (int)LuaScriptMgr.GetNumber(L, 3);
		MyVector pos = (MyVector)LuaScriptMgr.GetNetObject(L, 4, typeof(MyVector));
		// GetVarObject reads the fifth argument as a general object instead of checking it against
		// one .NET type.
		object luaObj = LuaScriptMgr.GetVarObject(L, 5);
		AssemblyCSharp.MainWinUtil.AddLoginWindow(bubblePath, explainId, chatId, pos, luaObj);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetActvityButtonListType(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		int type = (int)LuaScriptMgr.GetNumber(L, 1);
		string panelName = LuaScriptMgr.GetLuaString(L, 2);
		AssemblyCSharp.MainWinUtil.SetActvityButtonListType(type, panelName);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int addExpPanel(IntPtr L)
	{
		// Takes a panel name and returns nothing. addExpPanelNoClose, addMainIconPanel and
		// addWritemailsList below share this shape.
		LuaScriptMgr.CheckArgsCount(L, 1);
		string panelName = LuaScriptMgr.GetLuaString(L, 1);
		AssemblyCSharp.MainWinUtil.addExpPanel(panelName);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int addExpPanelNoClose(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		string panelName = LuaScriptMgr.GetLuaString(L, 1);
		AssemblyCSharp.MainWinUtil.addExpPanelNoClose(panelName);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int addMainIconPanel(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		string panelName = LuaScriptMgr.GetLuaString(L, 1);
		AssemblyCSharp.MainWinUtil.addMainIconPanel(panelName);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int addAlplaBgPanel(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		// This argument is read into a variable named windowName, but it is passed to
		// addAlplaBgPanel exactly like the panel names in the neighbouring wrappers.
		string windowName = LuaScriptMgr.GetLuaString(L, 1);
		AssemblyCSharp.MainWinUtil.addAlplaBgPanel(windowName);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int addWritemailsList(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		string panelName = LuaScriptMgr.GetLuaString(L, 1);
		AssemblyCSharp.MainWinUtil.addWritemailsList(panelName);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int currentFirstPanelListCount(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 0);
		// Takes no arguments and pushes the int count from MainWinUtil as a Lua number.
		int o = AssemblyCSharp.MainWinUtil.currentFirstPanelListCount();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int showPanelListCount(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 0);
		// Same shape as currentFirstPanelListCount, but it reports showPanelListCount instead.
		int o = AssemblyCSharp.MainWinUtil.showPanelListCount();
		LuaScriptMgr.Push(L, o);
		return 1;
	}
}
