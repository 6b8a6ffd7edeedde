public partial class AssemblyCSharp_NotiConstWrap
{
	/// <summary>
	/// Marks the method as a reverse P/Invoke target so native Lua code can call it through a
	/// LuaCSFunction pointer. Ahead-of-time builds such as IL2CPP or Mono AOT on iOS emit a native
	/// entry point only for methods that carry this attribute, so without it the callback fails at
	/// runtime on those platforms even though it still works in the editor.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_CHARGESTATUE(System.IntPtr L)
	{
		// Pushes the fixed text onto the stack of state L. The getter never reads the stack, so
		// any arguments Lua passed in stay below the result, and Lua discards them once the
		// function returns.
		LuaScriptMgr.Push(L, "ChargeStatue");
		// The return value is the number of results left on top of the Lua stack, not a status
		// code: 1 hands back exactly the string just pushed. Returning 0 would make the read yield
		// nil, and returning 2 would also hand back whatever slot lies beneath the string.
		return 1;
	}

	/// <summary>
	/// Every getter here has this shape: static, one IntPtr parameter and an int result.
	/// LuaCSFunction requires that signature, and AOT callbacks must be static because native code
	/// has no instance to bind them to.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_HASCHARGEAWARD(System.IntPtr L)
	{
		// The text is a compile-time constant, so every read produces an equal string, and Lua's
		// == compares strings by content. No field or shared state is touched, so the getter can
		// be called any number of times, in any order.
		LuaScriptMgr.Push(L, "HasChargeAward");
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_L_REFLESH_CHARGE_STATUS(System.IntPtr L)
	{
		// Lua code that compares against this property sees exactly these characters, underscores
		// included. Any literal written elsewhere to match it must be spelled the same way for
		// equality to hold.
		LuaScriptMgr.Push(L, "L_RefleshChargeStatus");
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_L_REFLESH_CHARGE_UISTYLE(System.IntPtr L)
	{
		// L identifies the Lua state making this call and is used only for this one push; it is
		// not stored. A state pointer can differ between coroutines, so keeping it beyond the call
		// would not be valid.
		LuaScriptMgr.Push(L, "L_RefleshChargeUIStyle");
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_DR_L_CLOSE_WINDOW(System.IntPtr L)
	{
		// The pushed text drops the underscores that the getter name uses. The value is the
		// literal alone, so "DRLCloseWindow" is what Lua receives, not any form built from
		// DR_L_CLOSE_WINDOW.
		LuaScriptMgr.Push(L, "DRLCloseWindow");
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_DR_L_SELECT_INGOT_ITEM(System.IntPtr L)
	{
		LuaScriptMgr.Push(L, "DRLSelectIngotItem");
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_DR_L_REFRESH_PROGRESS_BAR(System.IntPtr L)
	{
		LuaScriptMgr.Push(L, "DRLRefreshProgressBar");
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_DR_S_GET_REWARD_INFO(System.IntPtr L)
	{
		// Changing this literal changes what every Lua reader of the property gets. Renaming the
		// C# method instead changes only the method, not the value.
		LuaScriptMgr.Push(L, "DRSGetRewardInfo");
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_DR_S_GET_REWARD(System.IntPtr L)
	{
		LuaScriptMgr.Push(L, "DRSGetReward");
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_DR_R_GET_REWARD(System.IntPtr L)
	{
		LuaScriptMgr.Push(L, "DRRGetReward");
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_DR_L_ICON_HANDLE(System.IntPtr L)
	{
		LuaScriptMgr.Push(L, "DRLIconHandle");
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_S_GET_WXHL(System.IntPtr L)
	{
		// The getter name uses a short form while the pushed text spells out a longer one. Only
		// the pushed text reaches Lua, so a reader gets "sGetWuXianHaoLi", never "S_GET_WXHL".
		LuaScriptMgr.Push(L, "sGetWuXianHaoLi");
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_R_GET_WXHL(System.IntPtr L)
	{
		LuaScriptMgr.Push(L, "rGetWuXianHaoLi");
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_S_GET_FREEREWARD(System.IntPtr L)
	{
		LuaScriptMgr.Push(L, "sGetFreeReward");
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_R_GET_FREEREWARD(System.IntPtr L)
	{
		LuaScriptMgr.Push(L, "rGetFreeReward");
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_S_GET_COSTREWARD(System.IntPtr L)
	{
		// The underscore inside this value is part of it. Under Lua's byte-wise equality,
		// "sGet_CostReward" and "sGetCostReward" are different strings, so code matching this
		// value needs the underscore.
		LuaScriptMgr.Push(L, "sGet_CostReward");
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_R_GET_COSTREWARD(System.IntPtr L)
	{
		LuaScriptMgr.Push(L, "rGet_CostReward");
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_BUFF_REFRESH(System.IntPtr L)
	{
		LuaScriptMgr.Push(L, "buffRefresh");
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_BUFF_PANEL_SHOW(System.IntPtr L)
	{
		LuaScriptMgr.Push(L, "buffPanelShow");
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_SHOWREWARD(System.IntPtr L)
	{
		// Case in the pushed text follows its own pattern, starting with a lowercase letter here.
		// Lua string comparison is case-sensitive, so "showReward" and "ShowReward" never compare
		// equal.
		LuaScriptMgr.Push(L, "showReward");
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_L_REFRESH_DAILYTASK_INFO(System.IntPtr L)
	{
		LuaScriptMgr.Push(L, "LRefreshDailyTaskInfo");
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_S_GET_DAILYTASK_REWARD(System.IntPtr L)
	{
		LuaScriptMgr.Push(L, "SGetDailyTaskReward");
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_S_GET_DAILYTASK_INFO(System.IntPtr L)
	{
		// Lua reads this value the same way as every other getter in this class: one string on
		// return, with nothing cached on the C# side between calls.
		LuaScriptMgr.Push(L, "SGetDailyTaskInfo");
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_S_GET_ACTIVEAWARD(System.IntPtr L)
	{
		LuaScriptMgr.Push(L, "sGetActiveAward");
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_S_GET_RESOURCE(System.IntPtr L)
	{
		LuaScriptMgr.Push(L, "sGetResource");
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_S_GET_HOOKEXE(System.IntPtr L)
	{
		// This getter and the one below push texts that differ only in the first letter, s versus
		// r. Because the comparison is byte-wise, those single characters are all that keep the
		// two values apart.
		LuaScriptMgr.Push(L, "sGetHookExe");
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_R_GET_HOOKEXE(System.IntPtr L)
	{
		LuaScriptMgr.Push(L, "rGetHookExe");
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_R_UPDATE_OFFLINE_TM(System.IntPtr L)
	{
		LuaScriptMgr.Push(L, "rUpdateOfflineTm");
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_R_UPDATE_DAILY_TASK(System.IntPtr L)
	{
		LuaScriptMgr.Push(L, "rUpdateDailyTask");
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_R_UPDATE_LIMIT_SCORE(System.IntPtr L)
	{
		LuaScriptMgr.Push(L, "rUpdateLimitScore");
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_R_UPDATE_DAILY_SCORE(System.IntPtr L)
	{
		LuaScriptMgr.Push(L, "rUpdateDailyScore");
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_R_UPDATE_ACTIVE_AWARD(System.IntPtr L)
	{
		// The value begins "rupdate" with a lowercase u. A comparison against "rUpdateActiveAward"
		// would therefore be false, so matching code must copy this literal exactly.
		LuaScriptMgr.Push(L, "rupdateActiveAward");
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_L_REFRESH_DAILYTASK_ICON_EFFECT(System.IntPtr L)
	{
		LuaScriptMgr.Push(L, "LRefreshDailyTaskIconEffect");
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_L_JUMP_OTHER_WINDOW_FROM_DAILYTASK(System.IntPtr L)
	{
		LuaScriptMgr.Push(L, "LJumpOtherWindowFromDailyTask");
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_REFRESH_TASKDAILY_RED(System.IntPtr L)
	{
		LuaScriptMgr.Push(L, "RefreshTaskDailyRed");
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_R_UPDATAONE_DO(System.IntPtr L)
	{
		// The getter name and the pushed text share no common stem. Searching for R_UPDATAONE_DO
		// finds the accessor, while searching for "RefreshTaskResourceOne" finds code that uses
		// the value.
		LuaScriptMgr.Push(L, "RefreshTaskResourceOne");
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_S_GET_FESTIVAL_INFO(System.IntPtr L)
	{
		LuaScriptMgr.Push(L, "sGetFestivalInfo");
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_R_GET_FESTIVAL_INFO(System.IntPtr L)
	{
		LuaScriptMgr.Push(L, "rGetFestivalInfo");
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_S_GET_FESTIVAL_RECHAGE(System.IntPtr L)
	{
		// Lua sees the literal "sGetFestivalRechange" exactly as written. The getter's own
		// spelling plays no part in the value, so the two can differ without affecting readers.
		LuaScriptMgr.Push(L, "sGetFestivalRechange");
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_R_OPEN_FESTIVAL(System.IntPtr L)
	{
		LuaScriptMgr.Push(L, "rFestivalOpen");
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_R_CLOSE_FESTIVAL(System.IntPtr L)
	{
		LuaScriptMgr.Push(L, "rFestivalClose");
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_UPDATE_FESTIVAL_DROG(System.IntPtr L)
	{
		// As with the other getters, the value comes only from this literal. The letters in the
		// method name after get_ have no effect on what "rUpdateFestivalDrag" readers receive.
		LuaScriptMgr.Push(L, "rUpdateFestivalDrag");
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_SHOW_FESTIVAL_TIP(System.IntPtr L)
	{
		LuaScriptMgr.Push(L, "showFestivalTip");
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_S_GETBOSSINFO(System.IntPtr L)
	{
		LuaScriptMgr.Push(L, "sGetBossInfo");
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_S_FOCUSBOSS(System.IntPtr L)
	{
		LuaScriptMgr.Push(L, "sFocusBoss");
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_S_GETDROPLIST(System.IntPtr L)
	{
		LuaScriptMgr.Push(L, "sGetDropList");
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_S_ENTER_OBTAIN_TREASURE_SCENE(System.IntPtr L)
	{
		// Underscores between the words are kept in the pushed text here. A matching literal
		// therefore needs all of them: "sEnter_Obtain_Treasure_Scene".
		LuaScriptMgr.Push(L, "sEnter_Obtain_Treasure_Scene");
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_S_GETEVILBOSSTIMES(System.IntPtr L)
	{
		LuaScriptMgr.Push(L, "sGetEvilBossTimes");
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_R_UPDATEBOSSLIST(System.IntPtr L)
	{
		LuaScriptMgr.Push(L, "rUpdateBossList");
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_R_ENTER_OT_SUCCESS(System.IntPtr L)
	{
		LuaScriptMgr.Push(L, "rEnterOtSuccess");
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_OBTAIN_TREASURE_ENTER(System.IntPtr L)
	{
		// The value has no s or r prefix and starts with an uppercase letter. It is still an
		// ordinary Lua string and compares like the others.
		LuaScriptMgr.Push(L, "ObtainTreasureEnter");
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_S_GET_DAOBAO_TREASURE(System.IntPtr L)
	{
		LuaScriptMgr.Push(L, "sGetDaoBaoTreasure");
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_S_GET_DAOBAO_MAP_INFO(System.IntPtr L)
	{
		LuaScriptMgr.Push(L, "sGetDaoBaoMapInfo");
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_S_SPANGETDROPLIST(System.IntPtr L)
	{
		LuaScriptMgr.Push(L, "sSpanGetDropList");
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_S_GETLVAWARDINFO(System.IntPtr L)
	{
		// Values in this group use an "s_" / "r_" prefix with an underscore. The earlier groups
		// use "s" / "r" without one, so a literal copied from one group's pattern will not match
		// the other's.
		LuaScriptMgr.Push(L, "s_GetLvAwardInfo");
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_R_GETLVAWARDINFO(System.IntPtr L)
	{
		LuaScriptMgr.Push(L, "r_GetLvAwardInfo");
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_S_GETLVAWARD(System.IntPtr L)
	{
		LuaScriptMgr.Push(L, "s_GetLvAward");
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_R_GETLVAWARD(System.IntPtr L)
	{
		LuaScriptMgr.Push(L, "r_GetLvAward");
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_OPENLVAWARDICON(System.IntPtr L)
	{
		LuaScriptMgr.Push(L, "OpenLvAwardIcon");
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_S_SACRIFICE_BALL_INFO_REQ(System.IntPtr L)
	{
		LuaScriptMgr.Push(L, "sSacrificeBallInfoReq");
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_R_SACRIFICE_BALL_INFO(System.IntPtr L)
	{
		// One call pushes exactly one value, the same as the rest of the class. Every getter keeps
		// its Push count and its return count in step, so Lua always receives a single string.
		LuaScriptMgr.Push(L, "rSacrificeBallInfo");
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_S_SACRIFICE_RESULT_INFO_REQ(System.IntPtr L)
	{
		LuaScriptMgr.Push(L, "sSacrificeResultInfoReq");
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_R_SACRIFICE_RESULT_INFO(System.IntPtr L)
	{
		LuaScriptMgr.Push(L, "rSacrificeResultInfo");
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_L_SACRIFICE_ICON_EFFECT(System.IntPtr L)
	{
		// The getter name starts with L_ but the pushed value starts with "r". Only the value's
		// prefix reaches Lua, so readers see "rSacrificeIconEffect".
		LuaScriptMgr.Push(L, "rSacrificeIconEffect");
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_L_SACRIFICE_SHOW_UI_EFFECT(System.IntPtr L)
	{
		// The value begins with a lowercase "l". That keeps it distinct, under case-sensitive
		// comparison, from any value starting with an uppercase "L".
		LuaScriptMgr.Push(L, "lSacrificeShowUIEffect");
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_S_GETWEALTHYINFO(System.IntPtr L)
	{
		LuaScriptMgr.Push(L, "s_GetWealthyInfo");
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_S_CLOSEWEALTHY(System.IntPtr L)
	{
		LuaScriptMgr.Push(L, "s_CloseWealthy");
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_R_GETWEALTHYINFO(System.IntPtr L)
	{
		LuaScriptMgr.Push(L, "r_GetWealthyInfo");
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_R_NEWWEALTHYINFO(System.IntPtr L)
	{
		LuaScriptMgr.Push(L, "r_NewWealthyInfo");
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_PLAYJYZBEFFECT(System.IntPtr L)
	{
		LuaScriptMgr.Push(L, "PlayJyzbEffect");
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_ISOPENWEALTHY(System.IntPtr L)
	{
		// No prefix letter is present, and the value begins with an uppercase letter. It pushes
		// one string just as the prefixed values do.
		LuaScriptMgr.Push(L, "IsOpenWealthy");
		return 1;
	}

	/// <summary>
	/// This getter name mixes cases, unlike the all-caps names above. Only the pushed literal
	/// matters to Lua, and its case decides equality.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_S_GetVotePanelInfo(System.IntPtr L)
	{
		LuaScriptMgr.Push(L, "s_GetVotePanelInfo");
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_R_GetVotePanelInfo(System.IntPtr L)
	{
		LuaScriptMgr.Push(L, "r_GetVotePanelInfo");
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_S_Vote(System.IntPtr L)
	{
		LuaScriptMgr.Push(L, "s_Vote");
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_S_EnterTowardsWelKin(System.IntPtr L)
	{
		// The getter name capitalises "WelKin", but the pushed value uses "Welkin". Lua readers
		// get the lowercase k from the literal.
		LuaScriptMgr.Push(L, "s_EnterTowardsWelkin");
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_S_GetWelkinRankInfo(System.IntPtr L)
	{
		LuaScriptMgr.Push(L, "s_GetWelkinRankInfo");
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_R_GetWelkinRankInfo(System.IntPtr L)
	{
		LuaScriptMgr.Push(L, "r_GetWelkinRankInfo");
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_TowardsWelkinWatchingStatue(System.IntPtr L)
	{
		// The getter name and the pushed text are identical here apart from the get_ prefix, so
		// searching either one finds both.
		LuaScriptMgr.Push(L, "TowardsWelkinWatchingStatue");
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_S_ASKWATCH(System.IntPtr L)
	{
		LuaScriptMgr.Push(L, "s_AskWatch");
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_TWTimeNotices(System.IntPtr L)
	{
		LuaScriptMgr.Push(L, "TWTimeNotices");
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_ExitFubenTw(System.IntPtr L)
	{
		// The pushed value has no s, r or L prefix. It is an ordinary string compared byte-wise
		// like every other value in this class.
		LuaScriptMgr.Push(L, "ExitFubenTw");
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_CantOpenActivity(System.IntPtr L)
	{
		LuaScriptMgr.Push(L, "CantOpenActivity");
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_SHOWTWINFOPANEL(System.IntPtr L)
	{
		LuaScriptMgr.Push(L, "ShowTWInfoPanel");
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_S_FE_CHOOSE_CAR(System.IntPtr L)
	{
		// The "s_" / "r_" values in this block follow one pattern. Pairs such as "s_FEChooseCar"
		// and "r_FEChooseCar" differ only in their first character.
		LuaScriptMgr.Push(L, "s_FEChooseCar");
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_R_FE_CHOOSE_CAR(System.IntPtr L)
	{
		LuaScriptMgr.Push(L, "r_FEChooseCar");
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_S_FE_CAR_INFO(System.IntPtr L)
	{
		LuaScriptMgr.Push(L, "s_FECarInfo");
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_R_FE_CAR_INFO(System.IntPtr L)
	{
		LuaScriptMgr.Push(L, "r_FECarInfo");
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_S_FACTION_EXPRESS_ENTER(System.IntPtr L)
	{
		LuaScriptMgr.Push(L, "s_FactionExpressEnter");
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_R_FACTION_EXPRESS_ENTER(System.IntPtr L)
	{
		LuaScriptMgr.Push(L, "r_FactionExpressEnter");
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_S_FE_RANK_INFO(System.IntPtr L)
	{
		LuaScriptMgr.Push(L, "s_FERankInfo");
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_R_FE_RANK_INFO(System.IntPtr L)
	{
		LuaScriptMgr.Push(L, "r_FERankInfo");
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_S_FE_CAR_POSITION_INFO(System.IntPtr L)
	{
		LuaScriptMgr.Push(L, "s_FECarPositionInfo");
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_R_FE_CAR_POSITION_INFO(System.IntPtr L)
	{
		LuaScriptMgr.Push(L, "r_FECarPositionInfo");
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_S_FE_CAR_POSITION(System.IntPtr L)
	{
		LuaScriptMgr.Push(L, "s_FECarPosition");
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_R_FE_CAR_POSITION(System.IntPtr L)
	{
		LuaScriptMgr.Push(L, "r_FECarPosition");
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_S_GETWINGINFO(System.IntPtr L)
	{
		// This group uses an uppercase "S_" and "R_" prefix, whereas the groups above use
		// lowercase "s_" and "r_". Because comparison is case-sensitive, "S_GetWingInfo" never
		// equals "s_GetWingInfo".
		LuaScriptMgr.Push(L, "S_GetWingInfo");
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_R_GETWINGINFO(System.IntPtr L)
	{
		LuaScriptMgr.Push(L, "R_GetWingInfo");
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_S_LVLUPWING(System.IntPtr L)
	{
		LuaScriptMgr.Push(L, "S_LvlUpWing");
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_R_LVLUPWING(System.IntPtr L)
	{
		LuaScriptMgr.Push(L, "R_LvlUpWing");
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_S_CHANGEWING(System.IntPtr L)
	{
		LuaScriptMgr.Push(L, "S_ChangeWing");
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_R_CHANGEWING(System.IntPtr L)
	{
		LuaScriptMgr.Push(L, "R_ChangeWing");
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_UPADTEWING(System.IntPtr L)
	{
		// The value "UpdateWing" does not repeat the getter name's letter order. Lua readers get
		// this literal as it stands.
		LuaScriptMgr.Push(L, "UpdateWing");
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_OnWingSkill(System.IntPtr L)
	{
		LuaScriptMgr.Push(L, "OnWingSkill");
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_S_FUND_BUY(System.IntPtr L)
	{
		LuaScriptMgr.Push(L, "S_FundBuy");
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_S_FUND_GET_AWARD(System.IntPtr L)
	{
		LuaScriptMgr.Push(L, "S_FundGetAward");
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_S_FUND_INFORMATION(System.IntPtr L)
	{
		LuaScriptMgr.Push(L, "S_FundInformation");
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_R_FUND_INFORMATION(System.IntPtr L)
	{
		LuaScriptMgr.Push(L, "R_FundInformation");
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_L_FUND_SHOW_ICON_EFFECT(System.IntPtr L)
	{
		// The "L_" prefix in this value is uppercase and followed by an underscore, the same form
		// as the charge values near the top of the class.
		LuaScriptMgr.Push(L, "L_FundShowIconEffect");
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_S_FLY_UP_INFO(System.IntPtr L)
	{
		LuaScriptMgr.Push(L, "sFlyUpInfo");
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_R_FLY_UP_INFO(System.IntPtr L)
	{
		LuaScriptMgr.Push(L, "rFlyUpInfo");
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_S_FLY_UP(System.IntPtr L)
	{
		LuaScriptMgr.Push(L, "sFlyUp");
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_S_ACCRUAL_RECHARGE(System.IntPtr L)
	{
		LuaScriptMgr.Push(L, "sAccrualRecharge");
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_UPDATE_RECHARGE_STATE(System.IntPtr L)
	{
		// The value starts with a lowercase letter and has no s or r prefix. Case-sensitive
		// comparison keeps it distinct from a value that differs only in its first letter's case.
		LuaScriptMgr.Push(L, "updateRechargeState");
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_S_PANIC_INFO(System.IntPtr L)
	{
		LuaScriptMgr.Push(L, "sPanicInfo");
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_R_PANIC_INFO(System.IntPtr L)
	{
		LuaScriptMgr.Push(L, "rPanicInfo");
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_S_PANIC_BUY(System.IntPtr L)
	{
		LuaScriptMgr.Push(L, "sPanicBuy");
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_S_GET_SERVER_FLAG(System.IntPtr L)
	{
		LuaScriptMgr.Push(L, "sGetServerFlag");
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_R_GET_SERVER_FLAG(System.IntPtr L)
	{
		LuaScriptMgr.Push(L, "rGetServerFlag");
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_S_GET_WONDERACTIVITY_INFO(System.IntPtr L)
	{
		LuaScriptMgr.Push(L, "S_GetWonderActivityInfo");
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_L_REFLESH_WONDERACTIVITY_PANEL(System.IntPtr L)
	{
		LuaScriptMgr.Push(L, "L_RefleshWonderActivityPanel");
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_S_GET_WONDERACTIVITY_AWARD(System.IntPtr L)
	{
		// Lua string equality is byte-wise, so code matching this value must use this literal
		// exactly as written, letter order included.
		LuaScriptMgr.Push(L, "S_GetWonderAcitvityAward");
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_L_REFLESH_WONDERACTIVITY_ICON(System.IntPtr L)
	{
		LuaScriptMgr.Push(L, "L_RefleshWonderActivityIcon");
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_S_ENTERTOPWAR(System.IntPtr L)
	{
		// A new constant follows the same pattern: the attribute, a static int method taking the
		// state pointer, one Push of the literal and a return of 1. Keeping that form keeps the
		// result count and the pushes in step.
		LuaScriptMgr.Push(L, "sEnterTopWar");
		return 1;
	}
}
