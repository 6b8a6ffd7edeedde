/*
 * Hands a fixed set of string values to Lua, one per static getter, each taking the Lua C-function
 * shape of an IntPtr argument and an int result. Every method passes L straight to
 * LuaScriptMgr.Push with one string literal and returns 1, and none of them reads L any other way.
 * The getters share no state and take nothing from Lua, so they can be called in any order and any
 * number of times with the same result. Lua sees only the pushed literal, never the C# method
 * name, so Lua code must compare against the literal exactly as written.
 */
using System;
using LuaInterface;

public partial class AssemblyCSharp_NotiConstWrap {
	/// <summary>
	/// Each getter carries this attribute so that ahead-of-time runtimes such as IL2CPP can turn
	/// the static method into a LuaCSFunction callback that native Lua code calls. A getter added
	/// without it, or made non-static, cannot be handed across as that callback in such builds.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_S_FUBEN_MOPUP_INFO(IntPtr L) {
		// Any arguments Lua passed to the call stay below the pushed string. Because the method
		// returns 1, Lua takes only the topmost slot as the result, and the slots beneath it are
		// dropped.
		LuaScriptMgr.Push(L, "sFubenMopupInfo");
		// The return value is the number of results Lua reads off the top of the stack. Returning
		// 1 hands back the string just pushed. Returning 0 would give the Lua caller nil even
		// though the push had happened.
		return 1;
	}

	/// <summary>
	/// Most S_ getters here have an R_ partner with the same suffix, and the two literals differ
	/// only in the leading s or r, as with sFubenMopupInfo and rFubenMopupInfo. Editing one side of
	/// such a pair leaves the other unchanged.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_R_FUBEN_MOPUP_INFO(IntPtr L) {
		LuaScriptMgr.Push(L, "rFubenMopupInfo");
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_S_FUBEN_MOPUP_AWARD(IntPtr L) {
		LuaScriptMgr.Push(L, "sFubenMopupAward");
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_S_FUBEN_MOPUP(IntPtr L) {
		LuaScriptMgr.Push(L, "sFubenMopup");
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_S_FUBEN_MOPUP_STOP(IntPtr L) {
		LuaScriptMgr.Push(L, "sFubenMopupStop");
		return 1;
	}

	/// <summary>
	/// The literal sFubenFastMopup shares the prefix sFubenF with sFubenFastTime further down. Lua
	/// code has to test for equality rather than prefixes to keep these values apart.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_S_FUBEN_FAST_MOPUP(IntPtr L) {
		LuaScriptMgr.Push(L, "sFubenFastMopup");
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_S_FUBEN_OVER_POPUP(IntPtr L) {
		LuaScriptMgr.Push(L, "sFubenOverMopup");
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_R_FUBEN_MOPUP(IntPtr L) {
		LuaScriptMgr.Push(L, "rFubenMopup");
		return 1;
	}
	/// <summary>
	/// get_S_FUBEN_TEAM_INFO2 later pushes sFubenTeamInfo2, so this value is a prefix of that one.
	/// A Lua check of the form string.find(v, "sFubenTeamInfo", 1, true) == 1 would accept both,
	/// while v == "sFubenTeamInfo" accepts only this getter's value.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_S_FUBEN_TEAM_INFO(IntPtr L) {
		LuaScriptMgr.Push(L, "sFubenTeamInfo");
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_S_FUBEN_RESPONSE_TEAM(IntPtr L) {
		LuaScriptMgr.Push(L, "sFubenResponseTeam");
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_S_FUBEN_PREPARE(IntPtr L) {
		LuaScriptMgr.Push(L, "sFubenPrepare");
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_R_FUBEN_PREPARE_UPDATE(IntPtr L) {
		LuaScriptMgr.Push(L, "rFubenPrepareUpdate");
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_S_FUBEN_AVATAR_LIST(IntPtr L) {
		LuaScriptMgr.Push(L, "sFubenAvatarList");
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_R_FUBEN_AVATAR_LIST(IntPtr L) {
		LuaScriptMgr.Push(L, "rFubenAvatarList");
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_R_FUBEN_AVATAR_CONFIRM_CLICK(IntPtr L) {
		LuaScriptMgr.Push(L, "rFubenAvatarConfirmClick");
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_R_FUBEN_AVATAR_FIRST_CLICK(IntPtr L) {
		LuaScriptMgr.Push(L, "rFubenAvatarFirstClick");
		return 1;
	}

	/// <summary>
	/// sFubenRecruit is likewise a prefix of sFubenRecruitAll, pushed further down. Only an exact
	/// match tells the two results apart.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_S_FUBEN_RECRUIT(IntPtr L) {
		LuaScriptMgr.Push(L, "sFubenRecruit");
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_S_FUBEN_DISSOLVE(IntPtr L) {
		LuaScriptMgr.Push(L, "sFubenDissolve");
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_S_FUBEN_TEAM_FRIEND(IntPtr L) {
		LuaScriptMgr.Push(L, "sFubenTeamFriend");
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_R_FUBEN_TEAM_FRIEND(IntPtr L) {
		LuaScriptMgr.Push(L, "rFubenTeamFriend");
		return 1;
	}

	/// <summary>
	/// sFubenTime and sFubenFastTime are separate literals with no shared state behind them. Each
	/// call just pushes its own text.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_S_FUBEN_TIME(IntPtr L) {
		LuaScriptMgr.Push(L, "sFubenTime");
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_S_FUBEN_FAST_TIME(IntPtr L) {
		LuaScriptMgr.Push(L, "sFubenFastTime");
		return 1;
	}

	/// <summary>
	/// sFubenMopupMoney here and sFubenMoneyMopup in the next getter contain the same words in a
	/// different order. They are two distinct values that Lua cannot use interchangeably.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_S_FUBEN_MOPUP_MONEY(IntPtr L) {
		LuaScriptMgr.Push(L, "sFubenMopupMoney");
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_S_FUBEN_MONEY_MOPUP(IntPtr L) {
		LuaScriptMgr.Push(L, "sFubenMoneyMopup");
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_S_FUBEN_RECRUIT_ALL(IntPtr L) {
		LuaScriptMgr.Push(L, "sFubenRecruitAll");
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_S_FUBEN_SWITCH(IntPtr L) {
		LuaScriptMgr.Push(L, "sFubenSwitch");
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_R_FUBEN_SWITCH(IntPtr L) {
		LuaScriptMgr.Push(L, "rFubenSwitch");
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_S_FUBEN_INTO(IntPtr L) {
		LuaScriptMgr.Push(L, "sFubenInto");
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_S_FUBEN_TEAM_INFO2(IntPtr L) {
		LuaScriptMgr.Push(L, "sFubenTeamInfo2");
		return 1;
	}

	/// <summary>
	/// The LEFTTIMES getters do not form full pairs. R_TEAM_LEFTTIMES has no S_ counterpart in this
	/// class, so a Lua table built by pairing s and r names would find no s entry for
	/// rTeamLeftTimes.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_S_MOPUP_LEFTTIMES(IntPtr L) {
		LuaScriptMgr.Push(L, "sMopupLeftTimes");
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_R_MOPUP_LEFTTIMES(IntPtr L) {
		LuaScriptMgr.Push(L, "rMopupLeftTimes");
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_R_TEAM_LEFTTIMES(IntPtr L) {
		LuaScriptMgr.Push(L, "rTeamLeftTimes");
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_S_FUBEN_LEFTTIMES(IntPtr L) {
		LuaScriptMgr.Push(L, "sFubenLeftTimes");
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_R_FUBEN_LEFTTIMES(IntPtr L) {
		LuaScriptMgr.Push(L, "rFubenLeftTimes");
		return 1;
	}
	/// <summary>
	/// The literal keeps a capital F inside sFubenZhenFa even though the getter name is all upper
	/// case. The case of a value cannot be worked out from its getter's name.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_S_FUBEN_ZHENFA(IntPtr L) {
		LuaScriptMgr.Push(L, "sFubenZhenFa");
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_S_TEAMER_CLOSE_WINDOW(IntPtr L) {
		LuaScriptMgr.Push(L, "sTeamerCloseWindow");
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_S_START_FUBEN(IntPtr L) {
		LuaScriptMgr.Push(L, "sStartFuben");
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_S_FUBEN_BUY_UES(IntPtr L) {
		LuaScriptMgr.Push(L, "sFubenBuyUse");
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_S_FUBEN_REVEIVE_INFO(IntPtr L) {
		LuaScriptMgr.Push(L, "sFubenReveiveInfo");
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_R_FUBEN_REVEIVE_INFO(IntPtr L) {
		LuaScriptMgr.Push(L, "rFubenReveiveInfo");
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_S_FUBEN_LIST(IntPtr L) {
		LuaScriptMgr.Push(L, "sFubenList");
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_R_FUBEN_LIST(IntPtr L) {
		LuaScriptMgr.Push(L, "rFubenList");
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_S_RECRUIT_NEWBIE(IntPtr L) {
		LuaScriptMgr.Push(L, "sRecruitNewbie");
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_S_FUBEN_ADD_TIMES(IntPtr L) {
		LuaScriptMgr.Push(L, "sFubenAddTimes");
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_R_FUBEN_ADD_TIMES(IntPtr L) {
		LuaScriptMgr.Push(L, "rFubenAddTimes");
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_S_DRAMA_FUBEN_START(IntPtr L) {
		LuaScriptMgr.Push(L, "sDramaFubenStart");
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_S_DRAMA_FUBEN_STEP(IntPtr L) {
		LuaScriptMgr.Push(L, "sDramaFubenStep");
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_R_DRAMA_FUBEN_STEP(IntPtr L) {
		LuaScriptMgr.Push(L, "rDramaFubenStep");
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_S_ZHANYAO_AWARD_INFO(IntPtr L) {
		LuaScriptMgr.Push(L, "sZhayaoAwardInfo");
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_R_ZHANYAO_AWARD_INFO(IntPtr L) {
		LuaScriptMgr.Push(L, "rZhayaoAwardInfo");
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_S_GET_ZHANYAO_AWARD(IntPtr L) {
		LuaScriptMgr.Push(L, "sGetZhanyaoAward");
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_R_GET_ZHANYAO_AWARD(IntPtr L) {
		LuaScriptMgr.Push(L, "rGetZhanyaoAward");
		return 1;
	}

	/// <summary>
	/// Not every getter name or literal uses an S_ or R_ lead. contractUpdate,
	/// xianZhongEffectUpdate and HideSettingIcon start with other letters, so sorting values by
	/// their first character puts them in no s or r group.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_CONTRACT_UPDATE(IntPtr L) {
		LuaScriptMgr.Push(L, "contractUpdate");
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_S_ENTER_FIELD_FUBEN(IntPtr L) {
		LuaScriptMgr.Push(L, "sEnterFieldFuben");
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_XIANZHONG_EFFECT_UPDATE(IntPtr L) {
		LuaScriptMgr.Push(L, "xianZhongEffectUpdate");
		return 1;
	}

	/// <summary>
	/// This getter's name is in mixed case and matches its literal exactly. This holds for
	/// HideSettingIcon but not for most of the other getters.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_HideSettingIcon(IntPtr L) {
		LuaScriptMgr.Push(L, "HideSettingIcon");
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_R_PETCOPYTIMES(IntPtr L) {
		LuaScriptMgr.Push(L, "rPetCopyTimes");
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_R_UPDATE_PETCOPYPANEL(IntPtr L) {
		LuaScriptMgr.Push(L, "rUpdtePetCopyPanel");
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_R_UPDATEJINGJIECIPYPANEL(IntPtr L) {
		LuaScriptMgr.Push(L, "rUpdateTelvarelJieCopyPanel");
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_R_COPYINFO(IntPtr L) {
		LuaScriptMgr.Push(L, "rCopyInfo");
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_R_COPYTIMES(IntPtr L) {
		LuaScriptMgr.Push(L, "rCopyTimes");
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_S_COPY_GET_REWARD(IntPtr L) {
		LuaScriptMgr.Push(L, "sCopyGetReward");
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_R_SINGLE_BAG_STATE(IntPtr L) {
		LuaScriptMgr.Push(L, "rSingleBagState");
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_R_SINGLE_BAG_EFF(IntPtr L) {
		LuaScriptMgr.Push(L, "rSingleBagEff");
		return 1;
	}

	/// <summary>
	/// s_SingleTreasureBoss and r_SingleTreasureBoss keep an underscore after the lead letter,
	/// unlike most literals here. A Lua lookup written as sSingleTreasureBoss would not match this
	/// value.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_S_SINGLE_TREASURE_BOSS(IntPtr L) {
		LuaScriptMgr.Push(L, "s_SingleTreasureBoss");
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_R_SINGLE_TREASURE_BOSS(IntPtr L) {
		LuaScriptMgr.Push(L, "r_SingleTreasureBoss");
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_R_FACTION_COPY_INFO(IntPtr L) {
		LuaScriptMgr.Push(L, "rFactionCopyInfo");
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_S_FACTION_COPY_INFO(IntPtr L) {
		LuaScriptMgr.Push(L, "sFactionCopyInfo");
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_S_FACTION_COPY_OPEN(IntPtr L) {
		LuaScriptMgr.Push(L, "sFactionCopyOpen");
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_S_FACTION_COPY_FEED(IntPtr L) {
		LuaScriptMgr.Push(L, "sFactionCopyFeed");
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_S_FACTION_COPY_MONSTER(IntPtr L) {
		LuaScriptMgr.Push(L, "sFactionCopyMonster");
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_R_FACTION_COPY_MONSTER(IntPtr L) {
		LuaScriptMgr.Push(L, "rFactionCopyMonster");
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_R_GOD_SOUL_FIGHT_INFO(IntPtr L) {
		LuaScriptMgr.Push(L, "rGodSoulFightInfi");
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_S_GOD_SOUL_CONTROL(IntPtr L) {
		LuaScriptMgr.Push(L, "sGodSoulControl");
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_S_GOD_SOUL_BUILD(IntPtr L) {
		LuaScriptMgr.Push(L, "sGodSoulBuild");
		return 1;
	}

	/// <summary>
	/// The pushed value sentryweed is entirely lower case. A Lua comparison against any camel-cased
	/// spelling of it would therefore be false.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_S_ENTRYWEED(IntPtr L) {
		LuaScriptMgr.Push(L, "sentryweed");
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_S_FAYIN_TOWER_INFO(IntPtr L) {
		LuaScriptMgr.Push(L, "sFayinTowerInfo");
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_R_FAYIN_TOWER_INFO(IntPtr L) {
		LuaScriptMgr.Push(L, "rFayinTowerInfo");
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_S_GENERALCOPYINFO(IntPtr L) {
		LuaScriptMgr.Push(L, "sGeneralCopyInfo");
		return 1;
	}

	/// <summary>
	/// The R_ lead in the getter name does not carry into the value. Lua receives UpdateExpPanel,
	/// starting with a capital U, and the next getter likewise yields UpdateZhuangBiInfo.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_R_EXP_PANEL(IntPtr L) {
		LuaScriptMgr.Push(L, "UpdateExpPanel");
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_R_ZHUANGBI_INFO_PANEL(IntPtr L) {
		LuaScriptMgr.Push(L, "UpdateZhuangBiInfo");
		return 1;
	}

	/// <summary>
	/// sGuwuBuff is followed by UpdateGuwuInfo and ShowGuwuTips, and the last two carry no s or r
	/// lead. Only the first of the three Guwu values starts with a lower-case letter.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_S_GUWU_BUFF(IntPtr L) {
		LuaScriptMgr.Push(L, "sGuwuBuff");
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_UPDATE_GUWU_INFO(IntPtr L) {
		LuaScriptMgr.Push(L, "UpdateGuwuInfo");
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_SHOW_GUWU_TIPS(IntPtr L) {
		LuaScriptMgr.Push(L, "ShowGuwuTips");
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_S_XIAOLV_BUFF(IntPtr L) {
		LuaScriptMgr.Push(L, "sXiaolvBuff");
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_UPDATE_XIAOLV_INFO(IntPtr L) {
		LuaScriptMgr.Push(L, "UpdateXiaolvInfo");
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_R_ON_COPY_FINISH(IntPtr L) {
		LuaScriptMgr.Push(L, "rOnCopyFinish");
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_R_XiLIANINFO(IntPtr L) {
		LuaScriptMgr.Push(L, "rXilianInfo");
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_R_XiLIANPANELINFO(IntPtr L) {
		LuaScriptMgr.Push(L, "r_XilianPanelInfo");
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_S_NEXTSKILLCOPY(IntPtr L) {
		LuaScriptMgr.Push(L, "sNextSkillCopy");
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_R_SKILLPANELINFO(IntPtr L) {
		LuaScriptMgr.Push(L, "rSkillPanelInfo");
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_R_COPYFACTIONINFO(IntPtr L) {
		LuaScriptMgr.Push(L, "rCopyFactionInfo");
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_R_COPYLIMITTREASUREINFO(IntPtr L) {
		LuaScriptMgr.Push(L, "rCopyLimitTreasureInfo");
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_R_COPYQINYUNINFO(IntPtr L) {
		LuaScriptMgr.Push(L, "rCopyQinYunCopyInfo");
		return 1;
	}

	/// <summary>
	/// showintolayer is another all-lower-case literal, even though its neighbours are camel-cased.
	/// Its exact spelling is the only thing Lua can match on.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_SHOWINTOLAYER(IntPtr L) {
		LuaScriptMgr.Push(L, "showintolayer");
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_R_COPYQINGYUNTREASURECOPYINFO(IntPtr L) {
		LuaScriptMgr.Push(L, "rCopyQingYunTreasureCopyInfo");
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_R_COPYQINGYUNTREASURETIMER(IntPtr L) {
		LuaScriptMgr.Push(L, "rCopyQingYunTreasureTime");
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_R_COPYFACTIONGUARDCOPYINFO(IntPtr L) {
		LuaScriptMgr.Push(L, "rCopyFactionGuardCopyInfo");
		return 1;
	}

	/// <summary>
	/// The three U_ getters push values that start with a lower-case u followed by Update. For
	/// example, uUpdateFactionGuardDamage repeats the verb after the lead letter, unlike the
	/// rUpdate values earlier in the file.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_U_FACTIONGUARDDAMAGE(IntPtr L) {
		LuaScriptMgr.Push(L, "uUpdateFactionGuardDamage");
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_U_UPDATEFACTIONGUARDOBJ(IntPtr L) {
		LuaScriptMgr.Push(L, "uUpdateFactionGuardObj");
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_U_UPDATEFACTIONGUARDTIPS(IntPtr L) {
		LuaScriptMgr.Push(L, "uUpdateFactionGuardTips");
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_S_GROUPBOSSINFO(IntPtr L) {
		LuaScriptMgr.Push(L, "sGroupBossInfo");
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_R_GROUPBOSSPANEL(IntPtr L) {
		LuaScriptMgr.Push(L, "sGroupBossPanel");
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_R_OT_FORBIDDENPANEL(IntPtr L) {
		LuaScriptMgr.Push(L, "rOTForbiddenPanel");
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_R_UPDATE_MELEE_INFO(IntPtr L) {
		LuaScriptMgr.Push(L, "rUpdateMeleeInfo");
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_S_CHOOSE_COR(IntPtr L) {
		LuaScriptMgr.Push(L, "sChooseCor");
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_S_COPPER_COR_RESULT(IntPtr L) {
		LuaScriptMgr.Push(L, "sCorResult");
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_R_GOODS_INFO_COR(IntPtr L) {
		LuaScriptMgr.Push(L, "rGoodsInfoCor");
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_S_BEGINGAME_COR(IntPtr L) {
		LuaScriptMgr.Push(L, "sBeginGameCor");
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_R_STOP_GAME_COR(IntPtr L) {
		LuaScriptMgr.Push(L, "rStopGameCor");
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_R_COR_INFO(IntPtr L) {
		LuaScriptMgr.Push(L, "rCorInfo");
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_SHOW_COR_GAME_PANEL(IntPtr L) {
		LuaScriptMgr.Push(L, "showCorGamePanel");
		return 1;
	}

	/// <summary>
	/// corSelectPeng has no s lead even though the getter name starts with S_. Lua code that
	/// rebuilds a value from its getter name would produce the wrong text here.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_S_COR_SELECT_PENG(IntPtr L) {
		LuaScriptMgr.Push(L, "corSelectPeng");
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_S_ENTER_GAME_COR(IntPtr L) {
		LuaScriptMgr.Push(L, "sEnterGameCor");
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_S_REWARD_COR(IntPtr L) {
		LuaScriptMgr.Push(L, "sRewardCor");
		return 1;
	}

	/// <summary>
	/// The hit values use snake case. Here the getter name prefix R_ is dropped, and the value is
	/// hit_boom in lower case.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_R_HIT_BOOM(IntPtr L) {
		LuaScriptMgr.Push(L, "hit_boom");
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_R_HIT_ICE(IntPtr L) {
		LuaScriptMgr.Push(L, "hit_ice");
		return 1;
	}

	/// <summary>
	/// The double underscore in the getter name does not appear in the value, which is un_hit_ice
	/// with un placed first. A Lua test for strings starting with hit_ matches hit_boom and hit_ice
	/// but not this value.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_R_HIT__UN_ICE(IntPtr L) {
		LuaScriptMgr.Push(L, "un_hit_ice");
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_S_ENTER_DRAGON_ROAD(IntPtr L) {
		LuaScriptMgr.Push(L, "sEnterDragonRoad");
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_S_BEGIN_DRAGONROAD(IntPtr L) {
		LuaScriptMgr.Push(L, "sBeginDragonRoad");
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_R_BEGIN_DRAGONROAD(IntPtr L) {
		LuaScriptMgr.Push(L, "rBeginDragonRoad");
		return 1;
	}

	/// <summary>
	/// A new value is added by writing a getter of the same shape: push one literal, return 1, and
	/// keep the attribute. Returning 2 after a single push would hand Lua the string together with
	/// whatever slot lay beneath it.
	/// </summary>
	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_CHOOSE_PET_OVER_DRAGONROAD(IntPtr L) {
		LuaScriptMgr.Push(L, "choosePetOverDragonRoad");
		return 1;
	}
}
