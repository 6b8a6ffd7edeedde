/*
 * Exposes a fixed set of string constants to Lua. Each static getter is called from native Lua
 * code through the LuaCSFunction callback shape, pushes one literal string for the state L, and
 * returns 1 so that string becomes the call's result. No getter reads arguments, touches shared
 * state or depends on call order, and repeated calls always yield the same text. Getter names and
 * the pushed text often differ in spelling, case or words, so the literal, not the method name, is
 * what Lua receives.
 */
using System;
using LuaInterface;

public partial class AssemblyCSharp_NotiConstWrap
{
	/// <summary>
	/// The attribute binds this method to the LuaCSFunction delegate shape, which takes one IntPtr
	/// state and returns an int result count, so native Lua code can invoke it as a callback. Under
	/// Mono's reverse-callback rules the method has to stay static and keep exactly this signature,
	/// which is why every getter below repeats the same form.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_S_DRAGONBOAT_DICE(IntPtr L)
	{
		// The Lua state pointer is the only input used. Any arguments the Lua caller supplied are
		// never read, so calling with or without them still yields "sDragonBoatDice".
		LuaScriptMgr.Push(L, "sDragonBoatDice");		
		// By the Lua C-function convention, the returned int says how many values on top of the
		// stack are results. Returning 1 makes Lua take the string pushed on the line above.
		// Returning 0 would leave the caller with no values, which reads as nil in an assignment.
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_R_DRAGONBOAT_DICE(IntPtr L)
	{
		// This getter and the one above differ only in the first letter of their text:
		// "rDragonBoatDice" versus "sDragonBoatDice". Lua compares strings by exact characters, so
		// the two values never compare equal.
		LuaScriptMgr.Push(L, "rDragonBoatDice");		
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_R_NEW_ROUND_DRAGONROAD(IntPtr L)
	{
		LuaScriptMgr.Push(L, "rNewRoundDragonRoad");		
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_DRAGON_ROAD_SHOW_TOU_TIAN(IntPtr L)
	{
		// "showTouTian" keeps none of the DRAGON_ROAD part of the getter name and has no s or r
		// prefix, so the value cannot be rebuilt from the method name.
		LuaScriptMgr.Push(L, "showTouTian");		
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_S_GETWARD_DRAGONROAD(IntPtr L)
	{
		LuaScriptMgr.Push(L, "sGetWardDragonroad");		
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_R_GETWARD_DRAGONROAD(IntPtr L)
	{
		LuaScriptMgr.Push(L, "rGetWardDragonroad");		
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_S_NEWBIE_FREE_CLICK(IntPtr L)
	{
		// Unlike most neighbours, this pushes the upper-case, underscored "S_NEWBIE_FREE_CLICK",
		// which is identical to the getter's suffix. A camel-case spelling such as
		// "sNewbieFreeClick" would be a different Lua string.
		LuaScriptMgr.Push(L, "S_NEWBIE_FREE_CLICK");		
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_R_UPDATE_CD(IntPtr L)
	{
		LuaScriptMgr.Push(L, "rUpdateCd");		
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_S_CLEAR_TIME_ROAD(IntPtr L)
	{
		// The name says CLEAR_TIME, but the text is "sClearCoolTimeRoad". The added "Cool" is part
		// of the value Lua sees.
		LuaScriptMgr.Push(L, "sClearCoolTimeRoad");		
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_S_COR_RANK(IntPtr L)
	{
		LuaScriptMgr.Push(L, "sCorRank");		
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_R_COR_RANK(IntPtr L)
	{
		LuaScriptMgr.Push(L, "rCorRank");		
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_S_SELECT_ZHANYAO_AWARD(IntPtr L)
	{
		LuaScriptMgr.Push(L, "sSelectZhanYaoAward");		
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_S_RANK_HEGEMONT(IntPtr L)
	{
		LuaScriptMgr.Push(L, "sRankHegemont");		
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_S_ENTER_HEGEMONT(IntPtr L)
	{
		LuaScriptMgr.Push(L, "sEnterHegemont");		
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_S_HEGEMONT_ALL_RANK(IntPtr L)
	{
		LuaScriptMgr.Push(L, "sHegemontAllRank");		
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_S_ENTER_WORLDBOSS(IntPtr L)
	{
		LuaScriptMgr.Push(L, "sEnterWorldBoss");		
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_R_ENTER_WORLDBOSS(IntPtr L)
	{
		LuaScriptMgr.Push(L, "rEnterWorldBoss");		
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_S_JOIN_FACTION_WAR(IntPtr L)
	{
		LuaScriptMgr.Push(L, "sJoinFactionWar");		
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_S_EXIT_FACTION_WAR(IntPtr L)
	{
		LuaScriptMgr.Push(L, "sExitFactionWar");		
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_S_GET_FACTION_WAR_RANK(IntPtr L)
	{
		LuaScriptMgr.Push(L, "sGetFactionWarRank");		
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_S_GET_PLAYER_POSITION(IntPtr L)
	{
		LuaScriptMgr.Push(L, "sGetPlayerPosition");		
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_CHANGE_PLAYER_LABEL_COLOR(IntPtr L)
	{
		// The getter name has no S_ prefix, yet the pushed text "sChangePlayerLabelColor" starts
		// with a lower-case s like the S_ getters.
		LuaScriptMgr.Push(L, "sChangePlayerLabelColor");		
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_SET_FACTION_WAR_RANKING_DATA(IntPtr L)
	{
		// The name starts with SET_ and the text is "setFactionWarRankingData", which carries
		// neither an s nor an r prefix in the sense of its neighbours.
		LuaScriptMgr.Push(L, "setFactionWarRankingData");		
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_S_GET_INSTANCE_RANKING_DATA(IntPtr L)
	{
		LuaScriptMgr.Push(L, "sGetInstanceRankingData");		
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_S_REQUEST_INFO_FIRST_TIME(IntPtr L)
	{
		LuaScriptMgr.Push(L, "sRequestInfoFirstTime");		
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_S_SYS_SETTING_INFO(IntPtr L)
	{
		// get_S_SYS_SETTING_INFO pushes "sSettingInfo", dropping "Sys". Its R_ partner below
		// pushes "rSettingInfo" the same way. Renaming one side alone would break the one-letter
		// correspondence between the pair.
		LuaScriptMgr.Push(L, "sSettingInfo");		
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_R_SYS_SETTING_INFO(IntPtr L)
	{
		LuaScriptMgr.Push(L, "rSettingInfo");		
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_S_EDIT_SYS_SETTING(IntPtr L)
	{
		LuaScriptMgr.Push(L, "sEditSetting");		
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_R_EDIT_SYS_SETTING(IntPtr L)
	{
		LuaScriptMgr.Push(L, "rEditSetting");		
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_SETTING_NOTICE(IntPtr L)
	{
		LuaScriptMgr.Push(L, "SettingNotice");		
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_GET_BLOODPOOLINFO(IntPtr L)
	{
		// "Get_bloodPoolInfo" combines an upper-case G, an underscore and camel case. Each
		// character counts, so "get_bloodPoolInfo" or "GetBloodPoolInfo" would be distinct values.
		LuaScriptMgr.Push(L, "Get_bloodPoolInfo");		
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_USE_MEDICINE(IntPtr L)
	{
		LuaScriptMgr.Push(L, "use_Medicine");		
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_S_START_HOOKING(IntPtr L)
	{
		LuaScriptMgr.Push(L, "sStartHooking");		
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_S_STOP_HOOKING(IntPtr L)
	{
		LuaScriptMgr.Push(L, "sStopHooking");		
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_S_HOOKING_INFO(IntPtr L)
	{
		LuaScriptMgr.Push(L, "sHookingInfo");		
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_R_HOOKING_INFO(IntPtr L)
	{
		LuaScriptMgr.Push(L, "rHookingInfo");		
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_S_EDIT_HOOKING_INFO(IntPtr L)
	{
		LuaScriptMgr.Push(L, "sEditHookingInfo");		
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_S_GET_HOOKING_INFO(IntPtr L)
	{
		LuaScriptMgr.Push(L, "sGetHookingInfo");		
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_R_GET_HOOKING_INFO(IntPtr L)
	{
		LuaScriptMgr.Push(L, "rGetHookingInfo");		
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_S_OPENFEEDBACK(IntPtr L)
	{
		LuaScriptMgr.Push(L, "sOpenFeedBack");		
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_R_OPENFEEDBACK(IntPtr L)
	{
		LuaScriptMgr.Push(L, "rOpenFeedBack");		
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_S_OPENREPLY(IntPtr L)
	{
		LuaScriptMgr.Push(L, "sOpenReply");		
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_R_OPENREPLY(IntPtr L)
	{
		LuaScriptMgr.Push(L, "rOpenReply");		
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_S_SUBMITFB(IntPtr L)
	{
		LuaScriptMgr.Push(L, "sSubmitFb");		
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_R_SUBMITFB(IntPtr L)
	{
		LuaScriptMgr.Push(L, "rSubmitFb");		
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_S_READREPLY(IntPtr L)
	{
		LuaScriptMgr.Push(L, "sReadReply");		
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_R_READREPLY(IntPtr L)
	{
		LuaScriptMgr.Push(L, "rReadReply");		
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_S_DELREPLY(IntPtr L)
	{
		LuaScriptMgr.Push(L, "sDelReply");		
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_R_DELREPLY(IntPtr L)
	{
		LuaScriptMgr.Push(L, "rDelReply");		
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_NEWREPLY(IntPtr L)
	{
		// "NewReply" sits among paired S_/R_ reply getters but has no s or r prefix. It starts
		// with an upper-case N, matching neither group's text.
		LuaScriptMgr.Push(L, "NewReply");		
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_S_ASSESS(IntPtr L)
	{
		LuaScriptMgr.Push(L, "sAssess");		
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_R_ASSESS(IntPtr L)
	{
		LuaScriptMgr.Push(L, "rAssess");		
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_S_RESOURCE_REWARD_STATE(IntPtr L)
	{
		LuaScriptMgr.Push(L, "sResourceRewardState");		
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_R_RESOURCE_REWARD_STATE(IntPtr L)
	{
		LuaScriptMgr.Push(L, "rResourceRewardState");		
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_S_RESOURCE_REWARD_GET(IntPtr L)
	{
		LuaScriptMgr.Push(L, "sResourceRewardGet");		
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_R_RESOURCE_REWARD_GET(IntPtr L)
	{
		LuaScriptMgr.Push(L, "rResourceRewardGet");		
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_HIDE_DOWNLOAD_ICON(IntPtr L)
	{
		// The upper-case text "HIDE_DOWNLOAD_ICON" equals the getter's suffix, like
		// S_NEWBIE_FREE_CLICK above and HIDE_FCHARGE_ICON just below.
		LuaScriptMgr.Push(L, "HIDE_DOWNLOAD_ICON");		
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_R_UPDATE_STATE(IntPtr L)
	{
		// "RupdateState" begins with an upper-case R followed by a lower-case u. It differs from
		// an "rUpdateState" spelling in two characters.
		LuaScriptMgr.Push(L, "RupdateState");		
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_HIDE_FCHARGE_ICON(IntPtr L)
	{
		LuaScriptMgr.Push(L, "HIDE_FCHARGE_ICON");		
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_S_GETANNOUNCE(IntPtr L)
	{
		// The getter name shortens to ANNOUNCE, while the text is the full "sGetAnnouncement". The
		// R_ partner below follows the same full spelling.
		LuaScriptMgr.Push(L, "sGetAnnouncement");		
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_R_GETANNOUNCE(IntPtr L)
	{
		LuaScriptMgr.Push(L, "rGetAnnouncement");		
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_S_GET_AREA_INFO(IntPtr L)
	{
		LuaScriptMgr.Push(L, "sGetAreaInfo");		
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_R_GET_AREA_INFO(IntPtr L)
	{
		LuaScriptMgr.Push(L, "rGetAreaInfo");		
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_S_CLOSE_AREA(IntPtr L)
	{
		LuaScriptMgr.Push(L, "sCloseArea");		
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_S_GET_ARENA_PANEL(IntPtr L)
	{
		LuaScriptMgr.Push(L, "sGetArenaPanel");		
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_R_GET_ARENA_PANEL(IntPtr L)
	{
		LuaScriptMgr.Push(L, "rGetArenaPanel");		
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_S_GET_ARENA_RANK(IntPtr L)
	{
		LuaScriptMgr.Push(L, "sGetArenaRank");		
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_R_GET_ARENA_RANK(IntPtr L)
	{
		LuaScriptMgr.Push(L, "rGetArenaRank");		
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_S_GET_ARENA_REWARD(IntPtr L)
	{
		LuaScriptMgr.Push(L, "sGetArenaReward");		
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_S_GET_ARENA_MATCH(IntPtr L)
	{
		LuaScriptMgr.Push(L, "sGetArenaMatch");		
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_S_GET_MELEE_BASE_INFO(IntPtr L)
	{
		LuaScriptMgr.Push(L, "sGetMeleeBaseInfo");		
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_R_GET_MELEE_BASE_INFO(IntPtr L)
	{
		LuaScriptMgr.Push(L, "rGetMeleeBaseInfo");		
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_S_GET_MELEE_GET_REWARD(IntPtr L)
	{
		LuaScriptMgr.Push(L, "sGetMeleeGetReward");		
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_S_GET_MELEE_RANK_INFO(IntPtr L)
	{
		LuaScriptMgr.Push(L, "sGetMeleeRankInfo");		
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_R_GET_MELEE_RANK_INFO(IntPtr L)
	{
		LuaScriptMgr.Push(L, "rGetMeleeRankInfo");		
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_S_GET_MELEE_SHENFU(IntPtr L)
	{
		LuaScriptMgr.Push(L, "sGetMeleeShenFu");		
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_R_SHENFU_UPDATE(IntPtr L)
	{
		LuaScriptMgr.Push(L, "rShenFuUpdate");		
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_S_ON_FUBEN_START_COUNT_DOWN(IntPtr L)
	{
		LuaScriptMgr.Push(L, "sOnFuBenStartCountDown");		
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_S_ON_FUBEN_EXIT_COUNT_DOWN(IntPtr L)
	{
		LuaScriptMgr.Push(L, "sOnFuBenExitCountDown");		
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_S_GET_AREA_TIME_MONEY(IntPtr L)
	{
		LuaScriptMgr.Push(L, "sGetAreaTimeMoney");		
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_R_GET_AREA_TIME_MONEY(IntPtr L)
	{
		LuaScriptMgr.Push(L, "rGetAreaTimeMoney");		
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_S_GET_AREA_TIME(IntPtr L)
	{
		LuaScriptMgr.Push(L, "sGetAreaTime");		
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_R_GET_AREA_TIME(IntPtr L)
	{
		LuaScriptMgr.Push(L, "rGetAreaTime");		
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_S_FIGHT_AREA(IntPtr L)
	{
		LuaScriptMgr.Push(L, "sFightArea");		
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_S_GET_REWARD(IntPtr L)
	{
		// get_S_GET_REWARD pushes "sAreaReward". The name carries no AREA and the text carries no
		// Get, one of the clearest cases where the literal must be read rather than inferred.
		LuaScriptMgr.Push(L, "sAreaReward");		
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_R_AREA_DOUBLE_KILL_INFO(IntPtr L)
	{
		// The area getters here mix prefixes: "rAreaDoubleKillInfo" starts with r, the next text
		// "onUpdateAreaData" starts with "on", and neither matches a paired s string.
		LuaScriptMgr.Push(L, "rAreaDoubleKillInfo");		
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_ON_UPDATE_AREA_DATA(IntPtr L)
	{
		LuaScriptMgr.Push(L, "onUpdateAreaData");		
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_S_GET_AREA_COOL_TIME(IntPtr L)
	{
		LuaScriptMgr.Push(L, "sGetAreaCoolTime");		
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_R_GET_AREA_COOL_TIME(IntPtr L)
	{
		LuaScriptMgr.Push(L, "rGetAreaCoolTime");		
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_R_AREA_BEGIN(IntPtr L)
	{
		LuaScriptMgr.Push(L, "rAreaBegin");		
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_S_CLICK_CLEAR_COOLTIME(IntPtr L)
	{
		LuaScriptMgr.Push(L, "'clickAreaClearCoolTime");		
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_L_REFRESH_AREA_ICON_EFFECT(IntPtr L)
	{
		// The name ends in ICON_EFFECT, but the text is "lRefreshAreaMainIcon". Its lower-case l
		// prefix sets it apart from the s and r texts of the surrounding area getters.
		LuaScriptMgr.Push(L, "lRefreshAreaMainIcon");		
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_S_ENTER_SHUSHAN(IntPtr L)
	{
		LuaScriptMgr.Push(L, "sEnterShushan");		
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_S_GET_SHUSHAN_BOSS_INFO(IntPtr L)
	{
		LuaScriptMgr.Push(L, "sGetShushanBossInfo");		
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_R_GET_SHUSHAN_BOSS_INFO(IntPtr L)
	{
		LuaScriptMgr.Push(L, "rGetShushanBossInfo");		
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_S_GET_VENDETTA_RECORD_INFO(IntPtr L)
	{
		LuaScriptMgr.Push(L, "sGetVendettaRecordInfo");		
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_R_GET_VENDETTA_RECORD_INFO(IntPtr L)
	{
		LuaScriptMgr.Push(L, "rGetVendettaRecordInfo");		
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_S_GETACTIVITYRATE(IntPtr L)
	{
		LuaScriptMgr.Push(L, "sGetActivityRate");		
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_R_GETCHARGEINFO(IntPtr L)
	{
		LuaScriptMgr.Push(L, "rGetChargeInfo");		
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_R_GETVIPINFO(IntPtr L)
	{
		LuaScriptMgr.Push(L, "rGetVipInfo");		
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_R_GETLEVELBACK(IntPtr L)
	{
		// The R_GETxBACK getters share one mapping: the suffix becomes camel case behind "rGet".
		// For example, R_GETLEVELBACK gives "rGetLevelBack" and R_GETZHANYAOBACK gives
		// "rGetZhanYaoBack". None of them has an S_ counterpart in this class.
		LuaScriptMgr.Push(L, "rGetLevelBack");		
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_R_GETFORCEBACK(IntPtr L)
	{
		LuaScriptMgr.Push(L, "rGetForceBack");		
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_R_GETPETBACK(IntPtr L)
	{
		LuaScriptMgr.Push(L, "rGetPetBack");		
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_R_GETFASHIONBACK(IntPtr L)
	{
		LuaScriptMgr.Push(L, "rGetFashionBack");		
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_R_GETINTENSIFYBACK(IntPtr L)
	{
		LuaScriptMgr.Push(L, "rGetIntensifyBack");		
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_R_GETFACTIONBACK(IntPtr L)
	{
		LuaScriptMgr.Push(L, "rGetFactionBack");		
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_R_GETZHANYAOBACK(IntPtr L)
	{
		LuaScriptMgr.Push(L, "rGetZhanYaoBack");		
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_S_GETAWARD(IntPtr L)
	{
		// "sGetAward" differs from the other reward-related texts here: "sAreaReward",
		// "sGetArenaReward", "sGetMeleeGetReward", "sResourceRewardGet" and "sGetWardDragonroad".
		// Word order varies between them, so each must be matched exactly.
		LuaScriptMgr.Push(L, "sGetAward");		
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_R_GETAWARD(IntPtr L)
	{
		LuaScriptMgr.Push(L, "rGetAward");		
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_SHOWICON(IntPtr L)
	{
		LuaScriptMgr.Push(L, "ShowIcon");		
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_S_GETDISCOUNTINFO(IntPtr L)
	{
		LuaScriptMgr.Push(L, "sGetDiscountInfo");		
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_R_GETDISCOUNTINFO(IntPtr L)
	{
		LuaScriptMgr.Push(L, "rGetDiscountInfo");		
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_S_BUYDISCOUNT(IntPtr L)
	{
		LuaScriptMgr.Push(L, "sBuyDiscount");		
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_R_BUYDISCOUNT(IntPtr L)
	{
		LuaScriptMgr.Push(L, "rBuyDiscount");		
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_NOTICE_CLOSE_SERVINGACTIVITY(IntPtr L)
	{
		// The getter name begins with NOTICE_, but the pushed text is "closeServingActivity". It
		// has no notice word and starts with a lower-case verb.
		LuaScriptMgr.Push(L, "closeServingActivity");		
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_S_GETFIRSTCHARGEINFO(IntPtr L)
	{
		LuaScriptMgr.Push(L, "sGetFirstChargeInfo");		
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_R_GETFIRSTCHARGEINFO(IntPtr L)
	{
		LuaScriptMgr.Push(L, "rGetFirstChargeInfo");		
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_SGETCHARGEAWARD(IntPtr L)
	{
		// This getter and the next drop the underscore after their prefix letter. Their texts are
		// "sGetChargeAward" with a lower-case s and "RGetChargeAward" with an upper-case R, unlike
		// the lower-case r most R_ getters here use.
		LuaScriptMgr.Push(L, "sGetChargeAward");		
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_RGETCHARGEAWARD(IntPtr L)
	{
		LuaScriptMgr.Push(L, "RGetChargeAward");		
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_R_CLOSEFRIVIEW(IntPtr L)
	{
		// "R_closefriview" keeps an underscore after an upper-case R and then runs lower case. It
		// follows neither the camel-case r pattern nor the getter name's upper case.
		LuaScriptMgr.Push(L, "R_closefriview");		
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_S_GETCONTINUERECHARGE(IntPtr L)
	{
		LuaScriptMgr.Push(L, "sGetContinueRecharge");		
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_R_GETCONTINUERECHARGE(IntPtr L)
	{
		LuaScriptMgr.Push(L, "rGetContinueRecharge");		
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_S_GETCONTINUERECHARGEREWARD(IntPtr L)
	{
		LuaScriptMgr.Push(L, "sGetContinueRechargeReward");		
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_R_GETCONTINUERECHARGEREWARD(IntPtr L)
	{
		// "RGetContinueRechargeReward" starts with an upper-case R. Its S_ partner pushes
		// "sGetContinueRechargeReward" with a lower-case s, and R_GETCONTINUERECHARGE above uses a
		// lower-case r in "rGetContinueRecharge".
		LuaScriptMgr.Push(L, "RGetContinueRechargeReward");		
		return 1;
	}

}
