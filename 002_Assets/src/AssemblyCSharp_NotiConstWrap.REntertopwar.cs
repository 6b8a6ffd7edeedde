/*
 * Exposes a fixed set of string constants to Lua. Each static getter follows the LuaCSFunction
 * delegate signature, pushes one string literal onto the stack of the Lua state L, and reports one
 * result. The getters keep no state and read nothing from the stack, so they can be called any
 * number of times, in any order, and each always yields the same string. Lua code receives only
 * the pushed literal, never the getter name. The two differ in casing, prefix and sometimes
 * spelling, so the string cannot be derived from the name.
 */
using System;
using LuaInterface;

public partial class AssemblyCSharp_NotiConstWrap
{
	/// <summary>
	/// MonoPInvokeCallback names the delegate type that this static method is called through. Under
	/// Mono ahead-of-time compilation, a native-to-managed callback needs this attribute. Every
	/// getter here therefore carries it and stays static with the int (IntPtr) shape of
	/// LuaCSFunction.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_R_ENTERTOPWAR(IntPtr L)
	{
		// Pushes the literal onto the top of L's stack. Any arguments Lua passed stay below it and
		// are never read, so calling the getter with or without arguments gives the same value.
		LuaScriptMgr.Push(L, "rEnterTopWar");
		// Under the Lua C calling convention, the return value is the number of results. Lua takes
		// that many values from the top of the stack, which here is just the string pushed above.
		// Returning 0 would give the caller nothing, and a larger count would also hand back
		// values this getter never pushed.
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_S_GETTOPWARINFO(IntPtr L)
	{
		// Most literals in this file come in pairs sharing a stem, one starting with s and one
		// with r, such as sGetTopWarInfo here and rGetTopWarInfo below. Each member of a pair is a
		// separate constant with its own getter.
		LuaScriptMgr.Push(L, "sGetTopWarInfo");
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_R_GETTOPWARINFO(IntPtr L)
	{
		LuaScriptMgr.Push(L, "rGetTopWarInfo");
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_S_GETTOPEWARRANK(IntPtr L)
	{
		// The getter name reads TOPEWAR while the pushed value is sGetTopWarRank. Lua sees only
		// the literal, so anything matched against it must use the literal's spelling.
		LuaScriptMgr.Push(L, "sGetTopWarRank");
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_R_GETTOPEWARRANK(IntPtr L)
	{
		LuaScriptMgr.Push(L, "rGetTopWarRank");
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_S_EXITTOPWAR(IntPtr L)
	{
		LuaScriptMgr.Push(L, "sExitTopWar");
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_R_EXITTOPWAR(IntPtr L)
	{
		LuaScriptMgr.Push(L, "rExitTopWar");
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_READGONEXT(IntPtr L)
	{
		// ReadGoNext and BackLast carry no s or r prefix at all. The prefix letter is not a rule
		// across the file, so read each literal rather than inferring it from the getter.
		LuaScriptMgr.Push(L, "ReadGoNext");
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_BACKLAST(IntPtr L)
	{
		LuaScriptMgr.Push(L, "BackLast");
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_S_ENTERSELFDELIVERY(IntPtr L)
	{
		LuaScriptMgr.Push(L, "sEnterSelfDelivery");
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_S_STARTDELIVERY(IntPtr L)
	{
		// This literal separates its prefix with an underscore (s_StartDelivery), unlike
		// sEnterSelfDelivery above. Lua string equality is exact, so the underscore is part of the
		// value.
		LuaScriptMgr.Push(L, "s_StartDelivery");
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_S_OPENCARCHOOSEWIN(IntPtr L)
	{
		LuaScriptMgr.Push(L, "s_OpenCarChooseWin");
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_R_OPENCARCHOOSEWIN(IntPtr L)
	{
		// r_OpenCarChooseWin keeps the same underscore form as its partner s_OpenCarChooseWin
		// above.
		LuaScriptMgr.Push(L, "r_OpenCarChooseWin");
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_EndingDelivery(IntPtr L)
	{
		LuaScriptMgr.Push(L, "EndingDelivery");
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_S_GIVE_FLOWER(IntPtr L)
	{
		LuaScriptMgr.Push(L, "sGiveFlower");
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_S_REQUEST_MARRY(IntPtr L)
	{
		LuaScriptMgr.Push(L, "sRequestMarry");
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_S_RESPONSE_MARRY(IntPtr L)
	{
		LuaScriptMgr.Push(L, "sResponseMarry");
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_S_REQUEST_MARRY_TYPE(IntPtr L)
	{
		LuaScriptMgr.Push(L, "sRequestMarryType");
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_S_CHANGE_SIT_STATE(IntPtr L)
	{
		LuaScriptMgr.Push(L, "sChangeSitState");
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_R_UPDATE_COUPLE_SCENE_DATA(IntPtr L)
	{
		// The pushed value is spelled rUpdataCoupleSceneData, while the getter name says UPDATE. A
		// Lua comparison written with the getter's spelling would not equal this value.
		LuaScriptMgr.Push(L, "rUpdataCoupleSceneData");
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_S_GETMARRYINFO(IntPtr L)
	{
		LuaScriptMgr.Push(L, "sGetmarryinfo");
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_S_BUYWEDDINGRING(IntPtr L)
	{
		LuaScriptMgr.Push(L, "sbuyWeddingRing");
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_R_GETMARRYINFO(IntPtr L)
	{
		// Lua strings are case-sensitive, so the capital R in RGetmarryinfo is significant. A
		// value written rGetmarryinfo would compare unequal, and the lower-case s in sGetmarryinfo
		// is likewise exact.
		LuaScriptMgr.Push(L, "RGetmarryinfo");
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_S_REPLYMARRYME(IntPtr L)
	{
		LuaScriptMgr.Push(L, "sreplyMarryMe");
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_S_UPGRADEWEDDING(IntPtr L)
	{
		LuaScriptMgr.Push(L, "supgradeWedding");
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_S_CHOOSEWEDDINGTIME(IntPtr L)
	{
		LuaScriptMgr.Push(L, "schooseWeddingTime");
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_S_OPERDIVORCE(IntPtr L)
	{
		LuaScriptMgr.Push(L, "soperDivorce");
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_S_GETTODAYMARRYPARTY(IntPtr L)
	{
		LuaScriptMgr.Push(L, "sgetTodayMarryParty");
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_S_GETCURALLMARRYVIDEO(IntPtr L)
	{
		LuaScriptMgr.Push(L, "sgetCurAllMarryVideo");
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_S_MARRYPARTYPANELOPER(IntPtr L)
	{
		LuaScriptMgr.Push(L, "smarryPartyPanelOper");
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_R_UPDATEMARRYPANELOPER(IntPtr L)
	{
		LuaScriptMgr.Push(L, "rupdateMarryPanelOper");
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_R_UPDATEMARRYSCENEOPER(IntPtr L)
	{
		LuaScriptMgr.Push(L, "rupdateMarrySceneOper");
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_R_NOTIFYWEDDINGSTART(IntPtr L)
	{
		LuaScriptMgr.Push(L, "rnotifyWeddingStart");
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_R_NOTIFYXIZI(IntPtr L)
	{
		LuaScriptMgr.Push(L, "rnotifyXiZi");
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_R_UPDATECYRMARRYVIDEO(IntPtr L)
	{
		// The literal updateCurMarryVideo has no r prefix even though the getter is named R_. It
		// therefore does not follow the pattern of the neighbouring r-strings.
		LuaScriptMgr.Push(L, "updateCurMarryVideo");
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_S_REDGIFTBASICINFO(IntPtr L)
	{
		LuaScriptMgr.Push(L, "SRedGiftBasicInfo");
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_S_GETTHEMARRYVIDEOBYID(IntPtr L)
	{
		LuaScriptMgr.Push(L, "SgetTheMarryVideoBYID");
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_R_UPDATEREDGIFI(IntPtr L)
	{
		// get_R_UPDATEREDGIFI pushes RupdateRedGift. The getter name ends in GIFI but the value
		// ends in Gift, and the value is what Lua compares.
		LuaScriptMgr.Push(L, "RupdateRedGift");
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_R_DELETEREDGIFT(IntPtr L)
	{
		LuaScriptMgr.Push(L, "RdeleteRedGift");
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_R_UPDATEREDGIFTNOTE(IntPtr L)
	{
		LuaScriptMgr.Push(L, "RupdateRedGiftNote");
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_R_SETMARRYREDGIFTSTATE(IntPtr L)
	{
		LuaScriptMgr.Push(L, "Rsetmarryredgiftstate");
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_S_SETMARRYWINECD(IntPtr L)
	{
		// Here the literal repeats the getter's own upper-case suffix, S_SETMARRYWINECD, instead
		// of the camel-case form used by most neighbours.
		LuaScriptMgr.Push(L, "S_SETMARRYWINECD");
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_S_REPLYFATE(IntPtr L)
	{
		// S_replyFate and S_reqChooseWedding below use an upper-case S followed by an underscore.
		// That is another prefix form beside s, S, s_ and R seen elsewhere in the file.
		LuaScriptMgr.Push(L, "S_replyFate");
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_S_REQCHOOSEWEDDING(IntPtr L)
	{
		LuaScriptMgr.Push(L, "S_reqChooseWedding");
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_R_NOTIFYFATERECOMMAND(IntPtr L)
	{
		LuaScriptMgr.Push(L, "RnotifyFateRecommand");
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_S_JIEYUAN_INFO(IntPtr L)
	{
		LuaScriptMgr.Push(L, "sJieYuanInfo");
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_R_JIEYUAN_INFO(IntPtr L)
	{
		LuaScriptMgr.Push(L, "rJieYuanInfo");
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_S_DIVORCE(IntPtr L)
	{
		LuaScriptMgr.Push(L, "sDivorce");
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_R_DIVORCE(IntPtr L)
	{
		LuaScriptMgr.Push(L, "rDivorce");
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_S_UPGRADE_KEEPSAKE(IntPtr L)
	{
		LuaScriptMgr.Push(L, "sUpgradeKeepsake");
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_R_UPGRADE_KEEPSAKE(IntPtr L)
	{
		LuaScriptMgr.Push(L, "rUpgradeKeepsake");
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_S_MEND_MARRY(IntPtr L)
	{
		LuaScriptMgr.Push(L, "sMendMarry");
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_R_MEND_MARRY(IntPtr L)
	{
		LuaScriptMgr.Push(L, "rMendMarry");
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_S_GETCOMPOUNDINFO(IntPtr L)
	{
		LuaScriptMgr.Push(L, "sGetCompoundInfo");
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_R_GETCOMPOUNDINFO(IntPtr L)
	{
		LuaScriptMgr.Push(L, "rGetCompoundInfo");
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_S_COMPOUNDITEM(IntPtr L)
	{
		LuaScriptMgr.Push(L, "sCompoundItem");
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_R_COMPOUNDITEM(IntPtr L)
	{
		LuaScriptMgr.Push(L, "rCompoundItem");
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_CompoundItemClick(IntPtr L)
	{
		LuaScriptMgr.Push(L, "CompoundItemClick");
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_GETCOMPOUNDINFO(IntPtr L)
	{
		// GetCompoundInfo, sGetCompoundInfo and GetCompoundInfo1 are three distinct strings. Every
		// literal in this file differs from every other, so no two getters hand Lua equal values.
		// A new literal that repeated an existing one would make two getters compare equal.
		LuaScriptMgr.Push(L, "GetCompoundInfo");
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_CLICK_COMPOUNDMAINTYPE(IntPtr L)
	{
		// CLICK_CompoundMAINTYPE mixes upper and lower case inside one literal. The whole string,
		// casing included, is what Lua compares.
		LuaScriptMgr.Push(L, "CLICK_CompoundMAINTYPE");
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_S_TICKETCOMPOUND(IntPtr L)
	{
		LuaScriptMgr.Push(L, "sTicketCOMPOUND");
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_S_MATERIALCOMPOUND(IntPtr L)
	{
		LuaScriptMgr.Push(L, "sMaterialCOMPOUND");
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_S_WINGCOMPOUND(IntPtr L)
	{
		LuaScriptMgr.Push(L, "sWingCOMPOUND");
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_SHOW_SUE(IntPtr L)
	{
		// showsue and the play, Setoverdue, show and check literals that follow are pushed exactly
		// as written. Nothing in these getters normalises case or trims the text.
		LuaScriptMgr.Push(L, "showsue");
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_PLAY_EFFE(IntPtr L)
	{
		LuaScriptMgr.Push(L, "playeffe");
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_PLAY_RESOLVEEFFE(IntPtr L)
	{
		LuaScriptMgr.Push(L, "playResolveEffe");
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_SET_OVERDUE(IntPtr L)
	{
		LuaScriptMgr.Push(L, "Setoverdue");
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_S_REQEQUIPSYNTHETIC(IntPtr L)
	{
		LuaScriptMgr.Push(L, "sreqEquipSynthetic");
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_S_YHEQEQUIPSYNTHETIC(IntPtr L)
	{
		// sreYHEquipSynthetic and sreqEquipSynthetic above differ in more than their getter names
		// suggest. Match on the literal text when using either in Lua.
		LuaScriptMgr.Push(L, "sreYHEquipSynthetic");
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_GETCOMPOUNDINFO1(IntPtr L)
	{
		LuaScriptMgr.Push(L, "GetCompoundInfo1");
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_SHOW_SUITSWICHRED(IntPtr L)
	{
		LuaScriptMgr.Push(L, "showsuitswichred");
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_SHOW_SUITSWICHREDDOWN(IntPtr L)
	{
		LuaScriptMgr.Push(L, "showsuitswichreddown");
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_CHECK_INLAYRED(IntPtr L)
	{
		LuaScriptMgr.Push(L, "checkinlayred");
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_S_ENTERCHANGELIFE(IntPtr L)
	{
		LuaScriptMgr.Push(L, "sEnterChangeLife");
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_S_DOCHANGELIFE(IntPtr L)
	{
		LuaScriptMgr.Push(L, "sDoChangeLife");
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_S_LIGHTINGGIRD(IntPtr L)
	{
		// slightingGird pairs with rlightingGird further down, with other getters in between.
		// Order in the file has no effect, because each getter is independent of the others.
		LuaScriptMgr.Push(L, "slightingGird");
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_S_ENTEREXCHANGE(IntPtr L)
	{
		LuaScriptMgr.Push(L, "sEnterExchange");
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_S_DOEXCHANGE(IntPtr L)
	{
		LuaScriptMgr.Push(L, "sDoExchange");
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_S_QUICK_BUY(IntPtr L)
	{
		LuaScriptMgr.Push(L, "sQuickBuy");
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_S_CHANGELIFE_SKILLATTR_GETINFO(IntPtr L)
	{
		LuaScriptMgr.Push(L, "sChangeLifeSkillAttrGetInfo");
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_S_CHANGELIFE_SKILLATTR_CLEAR(IntPtr L)
	{
		LuaScriptMgr.Push(L, "sChangeLifeSkillAttrClear");
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_S_CHANGELIFE_SKILLATTR_LEVEL(IntPtr L)
	{
		LuaScriptMgr.Push(L, "sChangeLifeSkillAttrLevel");
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_R_ENTERCHANGELIFE(IntPtr L)
	{
		LuaScriptMgr.Push(L, "rEnterChangeLife");
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_R_DOCHANGELIFE(IntPtr L)
	{
		LuaScriptMgr.Push(L, "rDoChangeLife");
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_R_ENTEREXCHANGE(IntPtr L)
	{
		LuaScriptMgr.Push(L, "rEnterExchange");
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_R_DOEXCHANGE(IntPtr L)
	{
		LuaScriptMgr.Push(L, "rDoExchange");
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_R_QUICK_BUY(IntPtr L)
	{
		LuaScriptMgr.Push(L, "rQuickBuy");
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_R_LIGHTINGGIRD(IntPtr L)
	{
		LuaScriptMgr.Push(L, "rlightingGird");
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_CHANGELIFE_SKILLATTR_UPDATE(IntPtr L)
	{
		// get_CHANGELIFE_SKILLATTR_UPDATE has no S_ in its name, yet its literal begins with s.
		// That matches the other sChangeLifeSkillAttr strings rather than the getter's own naming.
		LuaScriptMgr.Push(L, "sChangeLifeSkillAttrUpdate");
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_S_BOSSDATA(IntPtr L)
	{
		LuaScriptMgr.Push(L, "sBossData");
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_R_BOSSDATA(IntPtr L)
	{
		LuaScriptMgr.Push(L, "rBossData");
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_S_EnterBossPage(IntPtr L)
	{
		// From here the getter names switch to mixed case after the prefix, as in S_EnterBossPage.
		// The casing of a getter name has no bearing on the string it pushes.
		LuaScriptMgr.Push(L, "sEnterBossPage");
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_R_EnterBossPage(IntPtr L)
	{
		LuaScriptMgr.Push(L, "rEnterBossPage");
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_S_EnterOtherPage(IntPtr L)
	{
		LuaScriptMgr.Push(L, "sEnterOtherPage");
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_R_EnterOtherPage(IntPtr L)
	{
		LuaScriptMgr.Push(L, "rEnterOtherPage");
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_S_RefreshPage(IntPtr L)
	{
		LuaScriptMgr.Push(L, "sRefreshPage");
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_R_RefreshPage(IntPtr L)
	{
		LuaScriptMgr.Push(L, "rRefreshPage");
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_S_EnterScene(IntPtr L)
	{
		LuaScriptMgr.Push(L, "sEnterScene");
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_R_EnterScene(IntPtr L)
	{
		LuaScriptMgr.Push(L, "rEnterScene");
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_S_CreatePanel(IntPtr L)
	{
		LuaScriptMgr.Push(L, "sCreatePanel");
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_R_CreatePanel(IntPtr L)
	{
		LuaScriptMgr.Push(L, "rCreatePanel");
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_S_OwnerPanl(IntPtr L)
	{
		// get_S_OwnerPanl pushes sOwnerPanel, so the value carries the full word Panel even though
		// the getter name does not. Unlike most neighbouring s-strings, it has no r-partner in
		// this file.
		LuaScriptMgr.Push(L, "sOwnerPanel");
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_SHOW_BOSS_MODEL(IntPtr L)
	{
		// showBossModel has no s or r prefix, like the other show and play literals earlier in the
		// file.
		LuaScriptMgr.Push(L, "showBossModel");
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_S_PUT_IN_WAREHOUSE(IntPtr L)
	{
		LuaScriptMgr.Push(L, "sPutInWarehouse");
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_S_ENABLE_WAREHOUSE(IntPtr L)
	{
		LuaScriptMgr.Push(L, "sEnableWarehouse");
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_S_TAKE_OUT_WAREHOUSE(IntPtr L)
	{
		LuaScriptMgr.Push(L, "sTakeOutWarehouse");
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_WAREHOUSE_ITEM_INIT_FINISH(IntPtr L)
	{
		// warehouseItemInitFinish starts in lower case with no s or r, so it sits outside the
		// warehouse pairs. rWarehouseInfo and rSortWarehouse below likewise have no s counterpart
		// here, while put-in, enable and take-out each have both sides.
		LuaScriptMgr.Push(L, "warehouseItemInitFinish");
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_R_WAREHOUSE_INFO(IntPtr L)
	{
		LuaScriptMgr.Push(L, "rWarehouseInfo");
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_R_PUT_IN_WAREHOUSE(IntPtr L)
	{
		LuaScriptMgr.Push(L, "rPutInWarehouse");
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_R_SORT_WAREHOUSE(IntPtr L)
	{
		LuaScriptMgr.Push(L, "rSortWarehouse");
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_R_ENABLE_WAREHOUSE(IntPtr L)
	{
		LuaScriptMgr.Push(L, "rEnableWarehouse");
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_R_TAKE_OUT_WAREHOUSE(IntPtr L)
	{
		LuaScriptMgr.Push(L, "rTakeOutWarehouse");
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_S_TREASURE_PANEL_INFO(IntPtr L)
	{
		LuaScriptMgr.Push(L, "sTreasurePanelInfo");
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_S_TREASURE_RECORD(IntPtr L)
	{
		LuaScriptMgr.Push(L, "sTreasureRecord");
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_S_DRAW_ONCE(IntPtr L)
	{
		LuaScriptMgr.Push(L, "sDrawOnce");
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_S_DRAW_TEN_TIMES(IntPtr L)
	{
		// sDrawTenTimes pairs with rDrawTenTimes further down. The counts in these names exist
		// only in the literal text, and nothing in these getters counts or performs draws.
		LuaScriptMgr.Push(L, "sDrawTenTimes");
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_R_TREASURE_PANEL_INFO(IntPtr L)
	{
		LuaScriptMgr.Push(L, "rTreasurePanelInfo");
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_R_TREASURE_RECORD(IntPtr L)
	{
		LuaScriptMgr.Push(L, "rTreasureRecord");
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_R_DRAW_ONCE(IntPtr L)
	{
		LuaScriptMgr.Push(L, "rDrawOnce");
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_R_DRAW_TEN_TIMES(IntPtr L)
	{
		LuaScriptMgr.Push(L, "rDrawTenTimes");
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_S_DRAW_FIFTY_TIMES(IntPtr L)
	{
		LuaScriptMgr.Push(L, "sDrawFiftyTimes");
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_R_DRAW_FIFTY_TIMES(IntPtr L)
	{
		// The partner of sDrawFiftyTimes starts with a capital R (RDrawFiftyTimes), unlike the
		// lower-case r of rDrawOnce and rDrawTenTimes. Lua comparison is case-sensitive, so each
		// must be written exactly.
		LuaScriptMgr.Push(L, "RDrawFiftyTimes");
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_S_OPEN_TREASURE(IntPtr L)
	{
		// sOpenTreasure and sCloseTreasure have no r-prefixed partner in this file.
		LuaScriptMgr.Push(L, "sOpenTreasure");
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_S_Close_TREASURE(IntPtr L)
	{
		// Adding another constant means writing a getter with the same attribute, static
		// LuaCSFunction signature, a single Push and return 1. Its literal must not repeat an
		// existing one unless the two are meant to compare equal.
		LuaScriptMgr.Push(L, "sCloseTreasure");
		return 1;
	}
}
