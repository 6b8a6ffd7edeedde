/*
 * Exposes a fixed set of string constants to Lua. Each static method is a Lua C callback that
 * reads nothing from the stack, pushes one literal string through LuaScriptMgr.Push and reports
 * one result. The methods share no state and need no call order, so any of them can run at any
 * time and as often as needed, always yielding the same text. Lua sees only the pushed literal,
 * not the method name, and the two can differ, as where get_S_GET_ACHIEVEMENT_INFO yields
 * "getOverviewInfo". Lua compares strings as exact, case-sensitive text, so editing a literal
 * changes which Lua-side comparisons it satisfies.
 */
using System;
using LuaInterface;

public partial class AssemblyCSharp_NotiConstWrap
{
	/// <summary>
	/// The attribute marks the method as a native-to-managed callback of the LuaCSFunction delegate
	/// type. Ahead-of-time compilers such as IL2CPP need it to emit the reverse-call wrapper, and
	/// without it a call coming from Lua can fail at runtime on those platforms. The method must
	/// also stay static for that wrapper to be generated.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_S_BUY_BACK_LIST(IntPtr L)
	{
		// L is the Lua state whose stack receives the value. Nothing already on the stack is read,
		// checked or removed, so a Lua call that passes extra arguments still gets the same
		// constant back.
		LuaScriptMgr.Push(L, "sBuybackList");
		// The return value tells Lua how many values at the top of the stack are results, and 1
		// selects exactly the string just pushed. Returning 0 would make the Lua-side read yield
		// nil, and a larger count would return stack slots that were never meant as results.
		return 1;
	}

	/// <summary>
	/// Same two-step shape as get_S_BUY_BACK_LIST: push one literal, return 1. Only the text
	/// differs from one method to the next.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_R_BUY_BACK_LIST(IntPtr L)
	{
		// Differs from "sBuybackList" only in its first letter. A Lua comparison must therefore
		// match the whole text, not a case-insensitive or suffix form.
		LuaScriptMgr.Push(L, "rBuybackList");
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_R_BUY_BACK_OTHER_LIST(IntPtr L)
	{
		// Worked trace: with an empty stack on entry, the push leaves one slot holding
		// "rBuybackOtherList". The return of 1 hands that single slot back to the Lua caller.
		LuaScriptMgr.Push(L, "rBuybackOtherList");
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_S_SHOP_ITEM_PRICE(IntPtr L)
	{
		LuaScriptMgr.Push(L, "sShopItemPrice");
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_R_SHOP_ITEM_PRICE(IntPtr L)
	{
		LuaScriptMgr.Push(L, "rShopItemPrice");
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_S_GET_NPC_SHOP_INFO(IntPtr L)
	{
		LuaScriptMgr.Push(L, "sGetNpcShopInfo");
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_S_BUY_NPC_SHOP_ITEM(IntPtr L)
	{
		LuaScriptMgr.Push(L, "sBuyNpcShopItem");
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_R_BUY_NPC_SHOP_ITEM(IntPtr L)
	{
		LuaScriptMgr.Push(L, "rBuyNpcShopItem");
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_S_GET_MALL_INFO(IntPtr L)
	{
		LuaScriptMgr.Push(L, "sGetMallInfo");
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_R_GET_MALL_INFO(IntPtr L)
	{
		LuaScriptMgr.Push(L, "rGetMallInfo");
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_S_MALL_BUY(IntPtr L)
	{
		LuaScriptMgr.Push(L, "sMallBuy");
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_R_MALL_BUY(IntPtr L)
	{
		LuaScriptMgr.Push(L, "rMallBuy");
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_S_MALL_PRESENT(IntPtr L)
	{
		LuaScriptMgr.Push(L, "sMallPresent");
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_R_MALL_PRESENT(IntPtr L)
	{
		LuaScriptMgr.Push(L, "rMallPresent");
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_CLICK_MALL_ITEM(IntPtr L)
	{
		// The method name ends in ITEM, but the pushed text is "clickMallList". Lua code must use
		// the literal, because the method name never reaches the Lua side.
		LuaScriptMgr.Push(L, "clickMallList");
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_CLICK_MALL_FORPURCHASING(IntPtr L)
	{
		LuaScriptMgr.Push(L, "clickMallForPurchasing");
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_BUY_INFO(IntPtr L)
	{
		LuaScriptMgr.Push(L, "buyInfo");
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_REFRESH_LEFT_NUM(IntPtr L)
	{
		LuaScriptMgr.Push(L, "refreshLeftNum");
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_S_GET_COUPLEMALL_INFO(IntPtr L)
	{
		LuaScriptMgr.Push(L, "sGetCoupleMallInfo");
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_R_GET_COUPLEMALL_INFO(IntPtr L)
	{
		LuaScriptMgr.Push(L, "rGetCoupleMallInfo");
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_S_COUPLEMALL_BUY(IntPtr L)
	{
		// The literal keeps the mixed casing "sCouPleMallBuy". Under exact comparison,
		// "sCoupleMallBuy" would be a different value and would not match.
		LuaScriptMgr.Push(L, "sCouPleMallBuy");
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_R_COUPLEMALL_BUY(IntPtr L)
	{
		// Mirrors the casing of "sCouPleMallBuy" with an r prefix. Keeping the two literals in
		// step matters wherever Lua code compares them character for character.
		LuaScriptMgr.Push(L, "rCouPleMallBuy");
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_UPDATEINTIMACYSTORE(IntPtr L)
	{
		LuaScriptMgr.Push(L, "updateIntimacyStore");
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_U_UPDATEINTIMACYITEM(IntPtr L)
	{
		LuaScriptMgr.Push(L, "updateIntimacyItem");
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_S_GET_ACHIEVEMENT_INFO(IntPtr L)
	{
		// The method name speaks of achievement info, but the text pushed is "getOverviewInfo".
		// Only this literal is visible from Lua.
		LuaScriptMgr.Push(L, "getOverviewInfo");
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_R_GET_ACHIEVEMENT_INFO(IntPtr L)
	{
		// Likewise, "reqAchievementOverview" is what Lua receives for the R_ variant, not a string
		// built from the method name.
		LuaScriptMgr.Push(L, "reqAchievementOverview");
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_S_GET_ACHIEVEMENT_AWARD(IntPtr L)
	{
		LuaScriptMgr.Push(L, "sGetAchievementAward");
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_R_GET_ACHIEVEMENT_AWARD(IntPtr L)
	{
		LuaScriptMgr.Push(L, "rGetAchievementAward");
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_NEW_ACHIEVEMENT_NOTI(IntPtr L)
	{
		LuaScriptMgr.Push(L, "newAchievementNoti");
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_CLICK_ACHIEVEMENT_TYPE_LIST(IntPtr L)
	{
		LuaScriptMgr.Push(L, "clickAchievement_Type_List");
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_S_GET_GROWUP_INFO(IntPtr L)
	{
		// Pushes "getPersonGrownUp", spelled exactly as written, while the method name uses
		// GROWUP. Lua matches on the literal.
		LuaScriptMgr.Push(L, "getPersonGrownUp");
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_R_GET_GROWUP_INFO(IntPtr L)
	{
		LuaScriptMgr.Push(L, "reqPersonGrownUp");
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_S_GET_PETCULTURE_INFO(IntPtr L)
	{
		LuaScriptMgr.Push(L, "getPetCulture");
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_R_GET_PETCULTURE_INFO(IntPtr L)
	{
		LuaScriptMgr.Push(L, "reqPetCulture");
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_S_GET_EQUIPBUILD_INFO(IntPtr L)
	{
		LuaScriptMgr.Push(L, "getEquipBuild");
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_R_GET_EQUIPBUILD_INFO(IntPtr L)
	{
		LuaScriptMgr.Push(L, "reqEquipBuild");
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_S_GET_ACTIVITYDAILY_INFO(IntPtr L)
	{
		LuaScriptMgr.Push(L, "getActivityDaily");
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_R_GET_ACTIVITYDAILY_INFO(IntPtr L)
	{
		LuaScriptMgr.Push(L, "reqActivityDaily");
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_S_GET_SOCIAL_INFO(IntPtr L)
	{
		LuaScriptMgr.Push(L, "getSocialRelation");
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_R_GET_SOCIAL_INFO(IntPtr L)
	{
		LuaScriptMgr.Push(L, "reqSocialRelation");
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_S_GET_KINDJOURNEY_INFO(IntPtr L)
	{
		LuaScriptMgr.Push(L, "getKindJourney");
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_R_GET_KINDJOURNEY_INFO(IntPtr L)
	{
		LuaScriptMgr.Push(L, "reqKindJourney");
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_RESET_ACHIEVEMENT_LIST(IntPtr L)
	{
		LuaScriptMgr.Push(L, "resetAchievementList");
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_S_GET_ACTIVITY_LIST_INFO(IntPtr L)
	{
		LuaScriptMgr.Push(L, "sGetActivityListInfo");
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_R_GET_ACTIVITY_LIST_INFO(IntPtr L)
	{
		LuaScriptMgr.Push(L, "rGetActivityListInfo");
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_S_GET_ACTIVITY_INFO(IntPtr L)
	{
		LuaScriptMgr.Push(L, "sGetActivityInfo");
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_R_GET_ACTIVITY_INFO(IntPtr L)
	{
		LuaScriptMgr.Push(L, "rGetActivityInfo");
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_S_CLICK_ACTIVITY(IntPtr L)
	{
		LuaScriptMgr.Push(L, "sClickActivity");
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_R_CLICK_ACTIVITY(IntPtr L)
	{
		LuaScriptMgr.Push(L, "rClickActivity");
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_UPDATE_ACTIVITY_LIST(IntPtr L)
	{
		LuaScriptMgr.Push(L, "updateActivityList");
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_CLICK_ACTIVITY_LIST(IntPtr L)
	{
		LuaScriptMgr.Push(L, "clickActivityList");
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_PLAY_WINMAIN_ICON_EFFECTS(IntPtr L)
	{
		LuaScriptMgr.Push(L, "playWinMainIconEffects");
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_S_GETTOWARDSWELKINQUALIFY(IntPtr L)
	{
		// The pushed text is spelled differently from the method name. Lua only ever sees this
		// literal, so matching code must reproduce it character for character.
		LuaScriptMgr.Push(L, "s_GetTowardsWelikinQulify");
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_R_GETTOWARDSWELKINQUALIFY(IntPtr L)
	{
		LuaScriptMgr.Push(L, "r_GetTowardsWelikinQulify");
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_R_UPDATEYULING(IntPtr L)
	{
		// Uses a lowercase r_ prefix, while the neighbouring "S_getYuling" uses an uppercase S_.
		// The case of each prefix is part of the value Lua compares.
		LuaScriptMgr.Push(L, "r_updateYuling");
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_S_GETYULING(IntPtr L)
	{
		// Uppercase S_ prefix, unlike the lowercase "r_updateYuling" pushed just above. The two
		// are distinct strings in Lua.
		LuaScriptMgr.Push(L, "S_getYuling");
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_S_GETYULINGAWARD(IntPtr L)
	{
		LuaScriptMgr.Push(L, "S_getYulingAward");
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_S_GETQITIAN(IntPtr L)
	{
		LuaScriptMgr.Push(L, "S_getQitian");
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_S_GETQITIANAWARD(IntPtr L)
	{
		LuaScriptMgr.Push(L, "S_getQitianAward");
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_R_UPDATEQITIAN(IntPtr L)
	{
		LuaScriptMgr.Push(L, "r_updateQitian");
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_S_GETKAIFUKH(IntPtr L)
	{
		LuaScriptMgr.Push(L, "S_getKaifuKH");
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_S_GETKAIFUKHAWARD(IntPtr L)
	{
		LuaScriptMgr.Push(L, "S_getKaifuKHAward");
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_R_UPDATEKAIFUKH(IntPtr L)
	{
		// Uppercase R_ here, whereas "r_updateQitian" uses a lowercase r_. Each literal must be
		// matched with its own casing.
		LuaScriptMgr.Push(L, "R_updateKaifuKH");
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_S_GETJIZIINFO(IntPtr L)
	{
		LuaScriptMgr.Push(L, "S_getJiziInfo");
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_S_JIZIEXCHANGE(IntPtr L)
	{
		LuaScriptMgr.Push(L, "S_jiziExchange");
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_R_UPDATEJIZIINFO(IntPtr L)
	{
		LuaScriptMgr.Push(L, "R_updateJiziInfo");
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_S_GET_ACTIVITY_LIST(IntPtr L)
	{
		LuaScriptMgr.Push(L, "sGetActivityList");
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_S_CLIENTLOADCOMPLETE(IntPtr L)
	{
		// No underscore or separator follows the leading S. The literal is exactly
		// "SclientLoadComplete".
		LuaScriptMgr.Push(L, "SclientLoadComplete");
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_R_SINGLERECHARGE(IntPtr L)
	{
		LuaScriptMgr.Push(L, "R_SingleRecharge");
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_R_SINGLERECHARGENEW(IntPtr L)
	{
		// The literal is entirely lowercase after R_, while get_S_SINGLERECHARGENEW pushes
		// "S_SINGLERECHARGENEW" in upper case. The pair cannot be derived from one another by
		// changing only the prefix letter.
		LuaScriptMgr.Push(L, "R_singlerechargenew");
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_R_SINGLERECHARGET(IntPtr L)
	{
		LuaScriptMgr.Push(L, "R_SingleRechargeT");
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_SHOW_TIPS_MES(IntPtr L)
	{
		// The method name carries no R_ prefix, yet the pushed text starts with "R_". The Lua
		// value follows the literal.
		LuaScriptMgr.Push(L, "R_showtipsmes");
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_SHOW_TIWINDOW_MES(IntPtr L)
	{
		// Pushes "R_showtiwindow", exactly as spelled, for the method named SHOW_TIWINDOW_MES.
		LuaScriptMgr.Push(L, "R_showtiwindow");
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_R_SINGLERECHARGEF(IntPtr L)
	{
		LuaScriptMgr.Push(L, "R_SingleRechargeF");
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_S_SINGLERECHARGE(IntPtr L)
	{
		LuaScriptMgr.Push(L, "S_SingleRecharge");
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_S_SINGLERECHARGET(IntPtr L)
	{
		LuaScriptMgr.Push(L, "S_SingleRechargeT");
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_S_SINGLERECHARGEF(IntPtr L)
	{
		LuaScriptMgr.Push(L, "S_SingleRechargeF");
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_S_BUYYUNGOU(IntPtr L)
	{
		LuaScriptMgr.Push(L, "S_buyYungou");
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_S_GETACTIVITYYUNGOU(IntPtr L)
	{
		LuaScriptMgr.Push(L, "S_getActivityYungou");
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_R_YUNGOUVALUE(IntPtr L)
	{
		LuaScriptMgr.Push(L, "R_yungouvalue");
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_S_HIGH_GET(IntPtr L)
	{
		LuaScriptMgr.Push(L, "s_highGet");
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_R_HIGH_GET(IntPtr L)
	{
		LuaScriptMgr.Push(L, "r_highGet");
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_U_HIGH_OPEN(IntPtr L)
	{
		LuaScriptMgr.Push(L, "u_high_open");
		return 1;
	}

	/// <summary>
	/// The method name is spelled HIHG as it stands, while the pushed literal is "u_high_close".
	/// That literal follows the same pattern as "u_high_open", so Lua sees a consistent pair.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_U_HIHG_CLOSE(IntPtr L)
	{
		LuaScriptMgr.Push(L, "u_high_close");
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_U_HIGH_INFO(IntPtr L)
	{
		LuaScriptMgr.Push(L, "u_high_info");
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_U_HIGH_ONE_INFO(IntPtr L)
	{
		LuaScriptMgr.Push(L, "u_high_oneInfo");
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_T_FIREWORKS(IntPtr L)
	{
		// "t_fireworks" carries a t_ prefix, distinct from the u_, s_ and r_ fireworks literals
		// further down.
		LuaScriptMgr.Push(L, "t_fireworks");
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_U_COST_RANK_OPEN(IntPtr L)
	{
		LuaScriptMgr.Push(L, "u_costRankOpen");
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_U_COST_RANK_CLOSE(IntPtr L)
	{
		LuaScriptMgr.Push(L, "u_costRankClose");
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_U_COST_RANK_MONEY(IntPtr L)
	{
		// Pushes "u_costRank", which is a prefix of "u_costRankOpen", "u_costRankClose" and
		// "u_costRankInfo". Exact comparison keeps all four distinct, but any prefix-based match
		// would confuse them.
		LuaScriptMgr.Push(L, "u_costRank");
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_U_COST_RANK_INFO(IntPtr L)
	{
		LuaScriptMgr.Push(L, "u_costRankInfo");
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_S_BUYKFCBPACK(IntPtr L)
	{
		LuaScriptMgr.Push(L, "S_buyKFCBPack");
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_R_BUYKFCBPACK(IntPtr L)
	{
		LuaScriptMgr.Push(L, "R_buyKFCBPack");
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_R_KFCBPACKINFO(IntPtr L)
	{
		// Mixed casing, with "Pack" in title case and "INFO" in upper case. Both are part of the
		// exact text.
		LuaScriptMgr.Push(L, "R_KFCBPackINFO");
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_S_SINGLERECHARGENEW(IntPtr L)
	{
		// All upper case, unlike the lowercase "R_singlerechargenew". A case-sensitive Lua
		// comparison treats them as unrelated strings.
		LuaScriptMgr.Push(L, "S_SINGLERECHARGENEW");
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_S_LOGINGAWARDNEW(IntPtr L)
	{
		// The literal is "S_LOGINGAWARDNEW", spelled exactly as written. Lua code must use this
		// text verbatim.
		LuaScriptMgr.Push(L, "S_LOGINGAWARDNEW");
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_S_KFCBREDPOINT(IntPtr L)
	{
		LuaScriptMgr.Push(L, "S_KFCBREDPOINT");
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_U_FIREWORKS_OPEN(IntPtr L)
	{
		// Uses "fired" rather than "fireworks", so it shares no prefix with "t_fireworks" or
		// "s_fireworks_buy".
		LuaScriptMgr.Push(L, "u_firedOpen");
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_U_FIREWORKS_CLOSE(IntPtr L)
	{
		LuaScriptMgr.Push(L, "u_firedClose");
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_U_FIREWORKS_ALLOPEN(IntPtr L)
	{
		LuaScriptMgr.Push(L, "u_fireAllOpen");
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_U_FIREWORKS_ALLCLOSE(IntPtr L)
	{
		// The pushed text is "u_fireAllColse", spelled as written, and does not mirror
		// "u_fireAllOpen" letter for letter. Matching Lua code needs this exact spelling.
		LuaScriptMgr.Push(L, "u_fireAllColse");
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_S_FIREWORKS_BUY(IntPtr L)
	{
		LuaScriptMgr.Push(L, "s_fireworks_buy");
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_R_FIREWORKS_BUY(IntPtr L)
	{
		LuaScriptMgr.Push(L, "r_fireworks_buy");
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_U_SMASHEGG_OPEN(IntPtr L)
	{
		LuaScriptMgr.Push(L, "u_smashEggOpen");
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_U_SMASHEGG_CLOSE(IntPtr L)
	{
		LuaScriptMgr.Push(L, "u_smashEggClose");
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_U_SMASHEGG_All_OPEN(IntPtr L)
	{
		// The method name mixes "All" into an otherwise upper-case identifier. That casing is
		// C#-only and does not affect the pushed "u_smashEggAllOpen".
		LuaScriptMgr.Push(L, "u_smashEggAllOpen");
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_U_SMASHEGG_All_CLOSE(IntPtr L)
	{
		LuaScriptMgr.Push(L, "u_smashEggAllClose");
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_U_SMASHEGG_FREE_ONE(IntPtr L)
	{
		// "u_smashEggFree" and the later "s_smashCDfree" differ in both prefix and wording. They
		// are separate values despite both relating to free smashes by name.
		LuaScriptMgr.Push(L, "u_smashEggFree");
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_U_SMASHEGG_ALL_ACTIVITY(IntPtr L)
	{
		LuaScriptMgr.Push(L, "u_smashEggAllActivity");
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_S_HIT_ONE_EGG(IntPtr L)
	{
		LuaScriptMgr.Push(L, "s_hitOneEgg");
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_R_HIT_ONE_EGG(IntPtr L)
	{
		LuaScriptMgr.Push(L, "r_hitOneEgg");
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_S_HIT_ALL_EGG(IntPtr L)
	{
		LuaScriptMgr.Push(L, "s_hitAllEgg");
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_R_HIT_ALL_EGG(IntPtr L)
	{
		LuaScriptMgr.Push(L, "r_hitAllEgg");
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_S_BOARD_SMASH_EGG(IntPtr L)
	{
		// The literal reads "board", while the later "u_broadEgg" reads "broad". Each is matched
		// exactly as spelled.
		LuaScriptMgr.Push(L, "s_boardSmashEgg");
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_S_SMASHEGG_FREE(IntPtr L)
	{
		// The method name says SMASHEGG_FREE, but the text is "s_smashCDfree", with lowercase
		// "free" after "CD".
		LuaScriptMgr.Push(L, "s_smashCDfree");
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_R_SMASHEGG_FREE(IntPtr L)
	{
		LuaScriptMgr.Push(L, "r_smashCDfree");
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_S_SMASHEGG_MONEY(IntPtr L)
	{
		// Pairs with "r_smashCDMoney" below, which uses the same "CDMoney" casing. Unlike the free
		// variants, "Money" is capitalised here.
		LuaScriptMgr.Push(L, "s_smashCDMoney");
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_R_SMASHEGG_MONEY(IntPtr L)
	{
		LuaScriptMgr.Push(L, "r_smashCDMoney");
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_S_GET_EGG_REWARD(IntPtr L)
	{
		LuaScriptMgr.Push(L, "s_getEggReward");
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_R_GET_EGG_REWARD(IntPtr L)
	{
		LuaScriptMgr.Push(L, "r_getEggReward");
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_U_BROAD_EGG(IntPtr L)
	{
		// Spelled "broad", unlike "s_boardSmashEgg". Lua code must not assume the two share a
		// stem.
		LuaScriptMgr.Push(L, "u_broadEgg");
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_S_GET_ONLINE_AWARD_INFO(IntPtr L)
	{
		// "sGetOnlineAwardInfo" begins with "sGetOnlineAward", the literal pushed by
		// get_S_GET_ONLINE_AWARD. Exact comparison keeps them apart, but prefix matching would
		// not.
		LuaScriptMgr.Push(L, "sGetOnlineAwardInfo");
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_R_GET_ONLINE_AWARD_INFO(IntPtr L)
	{
		LuaScriptMgr.Push(L, "rGetOnlineAwardInfo");
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_S_GET_ONLINE_AWARD(IntPtr L)
	{
		// Returns the shorter of the two online-award request literals. As with every getter here,
		// one string is pushed and one result is reported.
		LuaScriptMgr.Push(L, "sGetOnlineAward");
		return 1;
	}
}
