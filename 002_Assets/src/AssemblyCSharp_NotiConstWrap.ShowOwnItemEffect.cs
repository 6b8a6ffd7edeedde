/*
 * Hands a fixed set of constant strings to Lua. Each static method is a Lua-callable function that
 * pushes one literal string onto the stack of the Lua state it receives and reports one result.
 * The methods share no state and can be called in any order and any number of times, and each call
 * pushes the same text again. Lua sees only the pushed text, so that text, not the getter's name,
 * is the value any Lua comparison works with.
 */
using System;
using LuaInterface;
using UnityEngine;
using Object = UnityEngine.Object;

public partial class AssemblyCSharp_NotiConstWrap {
	/// <summary>
	/// The attribute marks the method as a native callback target. AOT runtimes such as IL2CPP or
	/// Mono on iOS need this before a static method can be passed to the Lua C library as a
	/// function pointer, and without it those builds fail when Lua calls in.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_SHOW_OWN_ITEM_EFFECT(IntPtr L) {
		// Push with a string argument places it on top of L's stack. Nothing is read from the
		// stack first, so any arguments Lua passed to this getter are ignored.
		LuaScriptMgr.Push(L, "showOwnItemEffect");
		// Under the Lua C API convention, returning 1 makes Lua take the top slot, the string just
		// pushed, as the single result. Returning 0 would give the Lua reader nothing, and a
		// larger count would also hand back values lying below it on the stack.
		return 1;
	}
	
	/// <summary>
	/// Lua compares strings by their whole content, so showOwnItemEffect and
	/// showOwnItemEffectFirstTime stay distinct values even though one starts with the other.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_SHOW_OWN_ITEM_EFFECT_FIRST_TIME(IntPtr L) {
		LuaScriptMgr.Push(L, "showOwnItemEffectFirstTime");
		return 1;
	}
	
	/// <summary>
	/// disableDivineButtons and its enable counterpart below differ only in their first word, so
	/// any Lua check on them must match the whole string.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_DISABLE_DIVINE_BUTTONS(IntPtr L) {
		LuaScriptMgr.Push(L, "disableDivineButtons");
		return 1;
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_ENABLE_DIVINE_BUTTONS(IntPtr L) {
		LuaScriptMgr.Push(L, "enableDivineButtons");
		return 1;
	}
	
	/// <summary>
	/// The pushed value starts with a lowercase l while the getter name uses L_. The getter name
	/// exists only on the C# side, and Lua receives lDivineOnceButtonClick exactly as written.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_L_DIVINE_ONCE_BUTTON_CLICK(IntPtr L) {
		LuaScriptMgr.Push(L, "lDivineOnceButtonClick");
		return 1;
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_L_DIVINE_ALL_BUTTON_CLICK(IntPtr L) {
		LuaScriptMgr.Push(L, "lDivineAllButtonClick");
		return 1;
	}
	
	/// <summary>
	/// sTeamInfo and rTeamInfo below differ only in their first letter, so a test for sTeamInfo
	/// does not match rTeamInfo. Many s/r pairs further down split the same way.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_S_TEAM_INFO(IntPtr L) {
		LuaScriptMgr.Push(L, "sTeamInfo");
		return 1;
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_R_TEAM_INFO(IntPtr L) {
		LuaScriptMgr.Push(L, "rTeamInfo");
		return 1;
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_S_CREATE_TEAM(IntPtr L) {
		LuaScriptMgr.Push(L, "sCreateTeam");
		return 1;
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_S_CHANGETO_LEAGER(IntPtr L) {
		LuaScriptMgr.Push(L, "sChangeToLeager");
		return 1;
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_S_TEAM_OUT(IntPtr L) {
		LuaScriptMgr.Push(L, "sTeamOut");
		return 1;
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_S_EXIT_TEAM(IntPtr L) {
		LuaScriptMgr.Push(L, "sExitTeam");
		return 1;
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_S_INVITE_TO_TEAM(IntPtr L) {
		LuaScriptMgr.Push(L, "sInviteToTeam");
		return 1;
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_S_APPLY_TO_TEAM(IntPtr L) {
		LuaScriptMgr.Push(L, "sApplyToTeam");
		return 1;
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_S_JOIN_TEAM(IntPtr L) {
		LuaScriptMgr.Push(L, "sJoinTeam");
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_R_NO_TEAM(IntPtr L) {
		LuaScriptMgr.Push(L, "rNoTeam");
		return 1;
	}

	/// <summary>
	/// Unlike most of its neighbours, this getter's R_ prefix has no counterpart in the pushed
	/// text, and Lua receives updateTeammerBlood with no leading r.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_R_UPDATE_TEAMMER_BLOOD(IntPtr L) {
		LuaScriptMgr.Push(L, "updateTeammerBlood");
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_TEAM_REQUEST_UPDTAE(IntPtr L) {
		LuaScriptMgr.Push(L, "teamRequestUpdate");
		return 1;
	}

	/// <summary>
	/// The pushed text repeats the getter suffix in upper case, S_TEAM_APPLYIN, instead of the
	/// camel case used by most neighbours. Lua string comparison is case-sensitive, so
	/// s_team_applyin would not equal it.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_S_TEAM_APPLYIN(IntPtr L) {
		LuaScriptMgr.Push(L, "S_TEAM_APPLYIN");
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_CHOICE_SHOWPANEL(IntPtr L) {
		LuaScriptMgr.Push(L, "choiceshowpanel");
		return 1;
	}

	/// <summary>
	/// S_kickTeam mixes an upper-case prefix and underscore with camel case. The value has to be
	/// used byte for byte as pushed.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_S_KICKTEAM(IntPtr L) {
		LuaScriptMgr.Push(L, "S_kickTeam");
		return 1;
	}

	/// <summary>
	/// As with S_TEAM_APPLYIN, the value copies the getter suffix letter for letter.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_UPDTAE_TEAMDATA(IntPtr L) {
		LuaScriptMgr.Push(L, "UPDTAE_TEAMDATA");
		return 1;
	}

	/// <summary>
	/// Sgetasklist and Ugetasklist below share everything after the first letter, so the leading S
	/// or U is all that tells the two values apart.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_S_GET_ASKLIST(IntPtr L) {
		LuaScriptMgr.Push(L, "Sgetasklist");
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_U_GET_ASKLIST(IntPtr L) {
		LuaScriptMgr.Push(L, "Ugetasklist");
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_S_GET_NEARHUMAN(IntPtr L) {
		LuaScriptMgr.Push(L, "sgetnearhuman");
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_R_GET_NEARHUMAN(IntPtr L) {
		LuaScriptMgr.Push(L, "rgetnearhuman");
		return 1;
	}

	/// <summary>
	/// rgettime is entirely lowercase, so a comparison against rGetTime would be false because Lua
	/// compares strings case-sensitively.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_R_GET_TIME(IntPtr L) {
		LuaScriptMgr.Push(L, "rgettime");
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_S_ACCPTREQUEST(IntPtr L) {
		LuaScriptMgr.Push(L, "SacceptRequest");
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_S_ASKTEAM(IntPtr L) {
		LuaScriptMgr.Push(L, "SaskTeam");
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_R_ASKTEAM(IntPtr L) {
		LuaScriptMgr.Push(L, "RaskTeam");
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_S_ACCEPTASK_TEAM(IntPtr L) {
		LuaScriptMgr.Push(L, "SacceptAskteam");
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_S_REFUSEDASK_TEAM(IntPtr L) {
		LuaScriptMgr.Push(L, "SrefusedAskeam");
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_S_REFUSEDREQUEST_TEAM(IntPtr L) {
		LuaScriptMgr.Push(L, "SrefuseRequest");
		return 1;
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_S_MODIFYLIMIT(IntPtr L) {
		LuaScriptMgr.Push(L, "SmodifyLimit");
		return 1;
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_S_MODIFYKIND(IntPtr L) {
		LuaScriptMgr.Push(L, "SmodifyKind");
		return 1;
	}

	/// <summary>
	/// SteamCreateMatching and SteamDeleteMatching differ only in the verb, and the member variants
	/// below use member in place of team. Each is its own constant string returned by its own
	/// getter.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_S_TEAMCREATEMATCHING(IntPtr L) {
		LuaScriptMgr.Push(L, "SteamCreateMatching");
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_S_TEAMDELETETEMATCHING(IntPtr L) {
		LuaScriptMgr.Push(L, "SteamDeleteMatching");
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_S_MEMBERCREATEMATCHING(IntPtr L) {
		LuaScriptMgr.Push(L, "SmemberCreateMatching");
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_S_MEMBERDELETETEMATCHING(IntPtr L) {
		LuaScriptMgr.Push(L, "SmemberDeleteMatching");
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_S_MEMBERMODIFYTEMATCHING(IntPtr L) {
		LuaScriptMgr.Push(L, "SmemberModifyMatching");
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_S_REQUESTENTERCOPY(IntPtr L) {
		LuaScriptMgr.Push(L, "SrequestEnterCopy");
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_S_ACCEPTENTERCOPY(IntPtr L) {
		LuaScriptMgr.Push(L, "SacceptEnterCopy");
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_S_SETAUTOACCEPT(IntPtr L) {
		LuaScriptMgr.Push(L, "SsetAutoAccept");
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_S_REMINDLEADER(IntPtr L) {
		LuaScriptMgr.Push(L, "SremindLeader");
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_S_FACTIONTEAMASKLISK(IntPtr L) {
		LuaScriptMgr.Push(L, "Sfactionteamasklisk");
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_S_CONFIRMPUSHCOPY(IntPtr L) {
		LuaScriptMgr.Push(L, "SconfirmPushCopy");
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_S_GETTEAMINFO(IntPtr L) {
		LuaScriptMgr.Push(L, "Sgetteaminfo");
		return 1;
	}

	/// <summary>
	/// sGetSoulInfo and the next few values start with a lowercase s followed by camel case, while
	/// SoulCrit and SoulUpdateInfo below start directly with an upper-case S.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_S_GET_SOUL_INFO(IntPtr L) {
		LuaScriptMgr.Push(L, "sGetSoulInfo");
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_S_SOUL_LEVELUP_ITEM(IntPtr L) {
		LuaScriptMgr.Push(L, "sSoulLevelUpItem");
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_S_SOUL_LEVELUP_EQUIP(IntPtr L) {
		LuaScriptMgr.Push(L, "sSoulLevelUpEquip");
		return 1;
	}

	/// <summary>
	/// sSoulOpen here and SoulOpen further down are two separate values. They differ in the leading
	/// s and in the case of the S, so Lua treats them as unequal.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_S_SOUL_OPEN(IntPtr L) {
		LuaScriptMgr.Push(L, "sSoulOpen");
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_SOUL_CRIT(IntPtr L) {
		LuaScriptMgr.Push(L, "SoulCrit");
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_SOUL_UPDATE_INFO(IntPtr L) {
		LuaScriptMgr.Push(L, "SoulUpdateInfo");
		return 1;
	}

	/// <summary>
	/// This getter pairs with sSoulOpen above, and dropping the leading s yields a distinct string.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_SOUL_OPEN(IntPtr L) {
		LuaScriptMgr.Push(L, "SoulOpen");
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_S_AUTOEATSOUL(IntPtr L) {
		LuaScriptMgr.Push(L, "sAutoEatSoul");
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_S_FUBEN_APPLY_TO_TEAM(IntPtr L) {
		LuaScriptMgr.Push(L, "sFubenApplyToTeam");
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_S_FUBEN_INVITE_TO_TEAM(IntPtr L) {
		LuaScriptMgr.Push(L, "sFubenInviteToTeam");
		return 1;
	}

	/// <summary>
	/// The getter name has no S_ prefix, but the pushed text starts with s, giving sShowIcon. The
	/// same holds for sRemoveIcon below.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_SHOW_ICON(IntPtr L) {
		LuaScriptMgr.Push(L, "sShowIcon");
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_REMOVE_ICON(IntPtr L) {
		LuaScriptMgr.Push(L, "sRemoveIcon");
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_S_GET_WELFARE_ITEMS(IntPtr L) {
		LuaScriptMgr.Push(L, "sGetWelfareItems");
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_S_GET_WELFARE(IntPtr L) {
		LuaScriptMgr.Push(L, "sGetWelfare");
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_R_GET_WELFARE(IntPtr L) {
		LuaScriptMgr.Push(L, "rGetWelfare");
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_S_GET_WELFARE_INDEX(IntPtr L) {
		LuaScriptMgr.Push(L, "sGetWelfareIndex");
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_R_GET_WELFARE_INDEX(IntPtr L) {
		LuaScriptMgr.Push(L, "rGetWelfareIndex");
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_R_GET_WELFARE_INFO(IntPtr L) {
		LuaScriptMgr.Push(L, "rGetWelfareInfo");
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_OPEN_WELFARE_ITEM(IntPtr L) {
		LuaScriptMgr.Push(L, "openWelfareItem");
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_SET_DAILY_SIGN_PANEL_DATA(IntPtr L) {
		LuaScriptMgr.Push(L, "setDailySignPanelData");
		return 1;
	}

	/// <summary>
	/// The pushed value is setBtnEnable rather than the getter's ENABLED form, and only the pushed
	/// string reaches Lua.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_SET_BTN_ENABLED(IntPtr L) {
		LuaScriptMgr.Push(L, "setBtnEnable");
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_SET_SIGN_SCORE_LABEL(IntPtr L) {
		LuaScriptMgr.Push(L, "setSignScoreLabel");
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_SHOW_WELFARE_NOTICE(IntPtr L) {
		LuaScriptMgr.Push(L, "showWelfareNotice");
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_OPEN_WELFARE_WINDOW(IntPtr L) {
		LuaScriptMgr.Push(L, "openWelfareWindow");
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_SET_LEFT_DATA_LIST(IntPtr L) {
		LuaScriptMgr.Push(L, "setLeftDataList");
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_SHOW_TIPS_INFO_TEXT(IntPtr L) {
		LuaScriptMgr.Push(L, "showTipsInfoText");
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_SET_CONTENT_DATA(IntPtr L) {
		LuaScriptMgr.Push(L, "setContentData");
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_S_RESIGNIN(IntPtr L) {
		LuaScriptMgr.Push(L, "sreSignIn");
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_S_GETGIFTPACKINFO(IntPtr L) {
		LuaScriptMgr.Push(L, "sgetGiftPackInfo");
		return 1;
	}

	/// <summary>
	/// RgetGiftPackInfo begins with an upper-case R while its request value above begins with a
	/// lowercase s. The case of the lead letter varies between pairs, unlike sTeamInfo and
	/// rTeamInfo.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_R_GETGIFTPACKINFO(IntPtr L) {
		LuaScriptMgr.Push(L, "RgetGiftPackInfo");
		return 1;
	}

	/// <summary>
	/// The pushed text is sgetAward, which is shorter than the getter name. Lua gets only this
	/// string, so the grade part of the name carries nothing at run time.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_S_GETGRADEAWARD(IntPtr L) {
		LuaScriptMgr.Push(L, "sgetAward");
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_S_GETSUOOLICATE(IntPtr L) {
		LuaScriptMgr.Push(L, "sgetSupplicate");
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_S_SUPCOPPER(IntPtr L) {
		LuaScriptMgr.Push(L, "sSupCopper");
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_S_SUPEXP(IntPtr L) {
		LuaScriptMgr.Push(L, "sSupExp");
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_R_GETSUOOLICATE(IntPtr L) {
		LuaScriptMgr.Push(L, "RgetSupplicate");
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_S_EXCHANGE(IntPtr L) {
		LuaScriptMgr.Push(L, "sexchange");
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_S_GET_ACTIVITY_DATA(IntPtr L) {
		LuaScriptMgr.Push(L, "sGetActivityData");
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_S_GET_ACTIVITY_AWARD(IntPtr L) {
		LuaScriptMgr.Push(L, "sGetActivityAward");
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_R_GET_ACTIVITY_DATA(IntPtr L) {
		LuaScriptMgr.Push(L, "rGetActivityData");
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_R_GET_ACTIVITY_AWARD(IntPtr L) {
		LuaScriptMgr.Push(L, "rGetActivityAward");
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_SHOW_AWARD_ITEM_DATA(IntPtr L) {
		LuaScriptMgr.Push(L, "showAwardItemData");
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_SET_AWARD_POINT_STATUS(IntPtr L) {
		LuaScriptMgr.Push(L, "setAwardPointStatus");
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_PLAY_ACTIVITY_FLYING(IntPtr L) {
		LuaScriptMgr.Push(L, "playActivityFlying");
		return 1;
	}

	/// <summary>
	/// sGetAllExpRestoreInfo begins with the same text as sGetAllExpRestore two getters down. They
	/// are still distinct values because Lua equality needs the whole string to match.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_S_GET_ALL_EXP_RESTORE_INFO(IntPtr L) {
		LuaScriptMgr.Push(L, "sGetAllExpRestoreInfo");
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_S_GET_ONE_EXP_RESTORE(IntPtr L) {
		LuaScriptMgr.Push(L, "sGetOneExpRestore");
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_S_GET_ALL_EXP_RESTORE(IntPtr L) {
		LuaScriptMgr.Push(L, "sGetAllExpRestore");
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_SHOW_RESTORE_PANEL_DATA(IntPtr L) {
		LuaScriptMgr.Push(L, "showRestorePanelData");
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_S_GET_GIFT_PACK_LIST(IntPtr L) {
		LuaScriptMgr.Push(L, "sGetGiftPackList");
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_S_GET_GIFT_BY_CODE(IntPtr L) {
		LuaScriptMgr.Push(L, "sGetGiftByCode");
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_SET_GIFT_PACK_LIST(IntPtr L) {
		LuaScriptMgr.Push(L, "setGiftPackList");
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_SET_PACK_DETAIL_LIST(IntPtr L) {
		LuaScriptMgr.Push(L, "setPackDetailList");
		return 1;
	}

	/// <summary>
	/// temporaryLeaveGamecopy has no s or r lead letter, like fubenEnter and fubenButton further
	/// down.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_TEMPORARY_LEAVE_GAMECOPY(IntPtr L) {
		LuaScriptMgr.Push(L, "temporaryLeaveGamecopy");
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_S_CLICK_FUBEN(IntPtr L) {
		LuaScriptMgr.Push(L, "sClickFuben");
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_S_EXCHALLENGE_FUBEN(IntPtr L) {
		LuaScriptMgr.Push(L, "sExchallengeFuben");
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_R_EXCHALLENGE_FUBEN(IntPtr L) {
		LuaScriptMgr.Push(L, "rExchallengeFuben");
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_S_MOPUP_FUBEN(IntPtr L) {
		LuaScriptMgr.Push(L, "sMopupFuben");
		return 1;
	}

	/// <summary>
	/// The getter name and the pushed text differ here, and Lua receives rMopupFuben. That is the
	/// same stem as sMopupFuben above with r in place of s.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_R_MOPUPE_FUBEN(IntPtr L) {
		LuaScriptMgr.Push(L, "rMopupFuben");
		return 1;
	}

	/// <summary>
	/// From here the fuben values mostly come in s/r pairs, for example sFubenStart then
	/// rFubenStart, each from a separate getter that returns its own constant.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_S_FUBEN_INFO(IntPtr L) {
		LuaScriptMgr.Push(L, "sFubenInfo");
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_R_FUBEN_INFO(IntPtr L) {
		LuaScriptMgr.Push(L, "rFubenInfo");
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_S_FUBEN_START(IntPtr L) {
		LuaScriptMgr.Push(L, "sFubenStart");
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_R_FUBEN_START(IntPtr L) {
		LuaScriptMgr.Push(L, "rFubenStart");
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_S_FUBEN_PAUSE(IntPtr L) {
		LuaScriptMgr.Push(L, "sFubenPause");
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_R_FUBEN_PAUSE(IntPtr L) {
		LuaScriptMgr.Push(L, "rFubenPause");
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_S_FUBEN_EXIT(IntPtr L) {
		LuaScriptMgr.Push(L, "sFubenExit");
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_R_FUBEN_EXIT(IntPtr L) {
		LuaScriptMgr.Push(L, "rFubenExit");
		return 1;
	}

	/// <summary>
	/// rFubenResult has no s counterpart among these getters, so it stands alone.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_R_FUBEN_RESULT(IntPtr L) {
		LuaScriptMgr.Push(L, "rFubenResult");
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_FUBEN_ENTER(IntPtr L) {
		LuaScriptMgr.Push(L, "fubenEnter");
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_FUBEN_FACTION_WAR_ENTER(IntPtr L) {
		LuaScriptMgr.Push(L, "fubenFactionWarEnter");
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_S_FUBEN_NEWBIE(IntPtr L) {
		LuaScriptMgr.Push(L, "sFubenNewbie");
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_S_EXIT_NEWBIE(IntPtr L) {
		LuaScriptMgr.Push(L, "sExitNewbie");
		return 1;
	}

	/// <summary>
	/// selectChoosenId carries no s or r lead letter and is pushed as written.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_SELECT_CHOOSEN_ID(IntPtr L) {
		LuaScriptMgr.Push(L, "selectChoosenId");
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_S_FUBEN_ZHANYAO(IntPtr L) {
		LuaScriptMgr.Push(L, "sFubenZhanyao");
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_R_FUBEN_ZHANYAO(IntPtr L) {
		LuaScriptMgr.Push(L, "rFubenZhanyao");
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_S_TURN_CARD(IntPtr L) {
		LuaScriptMgr.Push(L, "sTurnCard");
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_R_TURN_CARD(IntPtr L) {
		LuaScriptMgr.Push(L, "rTurnCard");
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_FUBEN_BUTTON(IntPtr L) {
		LuaScriptMgr.Push(L, "fubenButton");
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_S_FUBEN_CHAPTER(IntPtr L) {
		LuaScriptMgr.Push(L, "sFubenChapter");
		return 1;
	}

	/// <summary>
	/// This is the last getter. Like each one before it, it leaves exactly one string on the Lua
	/// stack and reports 1, and any new constant follows the same shape with its own name and text.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_R_FUBEN_CHAPTER(IntPtr L) {
		LuaScriptMgr.Push(L, "rFubenChapter");
		return 1;
	}

}
