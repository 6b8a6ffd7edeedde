/*
 * Exposes a fixed set of string constants to Lua. Each static method here is a Lua getter that
 * native code can call directly: it reads nothing from the stack, pushes one literal string onto
 * the stack of the Lua state it receives, and reports one result. The methods share no state and
 * do not depend on each other, so any of them can run in any order and any number of times. The
 * value Lua sees is the literal in the method body. It is not built from the method's name, and
 * the two often differ in spelling or casing, as traced below.
 */
using System;
using UnityEngine;
using LuaInterface;
using Object = UnityEngine.Object;

public partial class AssemblyCSharp_NotiConstWrap
{

    /// <summary>
    /// The MonoPInvokeCallback attribute, given the LuaCSFunction delegate type, marks the method
    /// as a target that native Lua code may call back into. Under ahead-of-time compilation such a
    /// target must be static and carry this attribute, so dropping either breaks the callback.
    /// Every getter in this class repeats the same attribute, signature and body shape.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_R_EXIT_FACTION(IntPtr L)
    {
        // L is the native Lua state pointer, and Push places the literal on top of its stack.
        // Nothing is read from the stack beforehand, so arguments passed from Lua cannot change
        // the value produced.
        LuaScriptMgr.Push(L, "rExitFaction");
        // The return value tells Lua how many values on top of the stack are results. Here 1
        // matches the single Push above, so a reader of this key gets exactly the string.
        // Returning 0 would give Lua nil, and a larger count would also hand back stack slots
        // lying below the string.
        return 1;
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_S_EDIT_FACTION_INTRO(IntPtr L)
    {
        // Nothing is cached between calls, so editing one literal changes only what Lua receives
        // for that one key. Every other getter stays as it is.
        LuaScriptMgr.Push(L, "sEditFactionIntro");
        return 1;
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_R_EDIT_FACTION_INTRO(IntPtr L)
    {
        LuaScriptMgr.Push(L, "rEditFactionIntro");
        return 1;
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_S_FACTION_DONATE(IntPtr L)
    {
        LuaScriptMgr.Push(L, "sFactionDonate");
        return 1;
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_R_FACTION_DONATE(IntPtr L)
    {
        LuaScriptMgr.Push(L, "rFactionDonate");
        return 1;
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_S_GET_FACTION_SHOP_INFO(IntPtr L)
    {
        // This S_ getter and the R_ getter after it push literals that differ only in their first
        // letter, sGetFactionShopInfo versus rGetFactionShopInfo. Many neighbouring pairs in this
        // class follow the same pattern.
        LuaScriptMgr.Push(L, "sGetFactionShopInfo");
        return 1;
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_R_GET_FACTION_SHOP_INFO(IntPtr L)
    {
        LuaScriptMgr.Push(L, "rGetFactionShopInfo");
        return 1;
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_S_EXCHANGE_FACTION_SHOP(IntPtr L)
    {
        LuaScriptMgr.Push(L, "sExchangeFactionShop");
        return 1;
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_R_EXCHANGE_FACTION_SHOP(IntPtr L)
    {
        LuaScriptMgr.Push(L, "rExchangeFactionShop");
        return 1;
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_CLICK_FACTION_SKILL(IntPtr L)
    {
        // This literal starts with the word click rather than a single s or r letter. Code on the
        // Lua side that sorts values by their first letter would treat it differently from its
        // neighbours.
        LuaScriptMgr.Push(L, "clickFactionSkill");
        return 1;
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_S_FACTION_SKILL(IntPtr L)
    {
        LuaScriptMgr.Push(L, "sFactionSkill");
        return 1;
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_R_FACTION_SKILL(IntPtr L)
    {
        LuaScriptMgr.Push(L, "rFactionSkill");
        return 1;
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_S_LEARN_FACTION_SKILL(IntPtr L)
    {
        LuaScriptMgr.Push(L, "sLearnFactionSkill");
        return 1;
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_R_LEARN_FACTION_SKILL(IntPtr L)
    {
        LuaScriptMgr.Push(L, "rLearnFactionSkill");
        return 1;
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_S_MEMBER_MANAGER(IntPtr L)
    {
        LuaScriptMgr.Push(L, "sMemberManager");
        return 1;
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_R_MEMBER_MANAGER(IntPtr L)
    {
        LuaScriptMgr.Push(L, "rMemberManager");
        return 1;
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_S_MY_FACTION_INFO(IntPtr L)
    {
        LuaScriptMgr.Push(L, "sMyFactionInfo");
        return 1;
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_S_MY_FACTIONEX_INFO(IntPtr L)
    {
        // The key ends in FACTIONEX_INFO, but the pushed value is sMyFactionInfoEX, with EX placed
        // after Info and in capitals. Lua code must match this literal rather than a form guessed
        // from the key.
        LuaScriptMgr.Push(L, "sMyFactionInfoEX");
        return 1;
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_R_MY_FACTION_INFO(IntPtr L)
    {
        LuaScriptMgr.Push(L, "rMyFactionInfo");
        return 1;
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_R_FACTION_BATTLE_AGAINST_INFO(IntPtr L)
    {
        LuaScriptMgr.Push(L, "rFactionBattleAgainstInfo");
        return 1;
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_R_CHIOCE_VIEW(IntPtr L)
    {
        // The literal is rChioceview, with a lower-case v, while the key is R_CHIOCE_VIEW. Lua
        // string equality is case-sensitive, so a camel-cased reading of the key, such as
        // rChioceView, would not compare equal.
        LuaScriptMgr.Push(L, "rChioceview");
        return 1;
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_SHOW_FACTION_MENU(IntPtr L)
    {
        // The literal showFactionMenu has no one-letter prefix. The hide counterpart further down,
        // rHideFactionMenu, does carry an r, so the two are not symmetric.
        LuaScriptMgr.Push(L, "showFactionMenu");
        return 1;
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_S_FACTION_POST_MAN(IntPtr L)
    {
        // This literal and the next one start with sfaction, with a lower-case f. Other faction
        // literals here use a capital F, as in sFactionLog, and the difference matters to exact
        // string comparison.
        LuaScriptMgr.Push(L, "sfactionPostMan");
        return 1;
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_S_FACTION_CHANGE_TO_LEAGER(IntPtr L)
    {
        LuaScriptMgr.Push(L, "sfactionChangeToLeager");
        return 1;
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_S_LEAVE_FACTION(IntPtr L)
    {
        LuaScriptMgr.Push(L, "sLeaveFaction");
        return 1;
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_S_FACTION_LOG(IntPtr L)
    {
        LuaScriptMgr.Push(L, "sFactionLog");
        return 1;
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_R_FACTION_LOG(IntPtr L)
    {
        LuaScriptMgr.Push(L, "rFactionLog");
        return 1;
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_S_FACTION_AUDIT(IntPtr L)
    {
        LuaScriptMgr.Push(L, "sFactionAudit");
        return 1;
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_R_FACTION_AUDIT(IntPtr L)
    {
        LuaScriptMgr.Push(L, "rFactionAudit");
        return 1;
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_S_ACCEPT_FACTION_AUDIT(IntPtr L)
    {
        LuaScriptMgr.Push(L, "sAcceptFactionAudit");
        return 1;
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_S_REJECT_FACTION_AUDIT(IntPtr L)
    {
        LuaScriptMgr.Push(L, "sRejectFactionAudit");
        return 1;
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_S_ENTER_FACTION_BOR_FIRE(IntPtr L)
    {
        // The pushed value is exactly sEnterFactionBorFire. Keys in this block map one to one onto
        // literals, with no shared helper, so each literal must be checked on its own when
        // renaming.
        LuaScriptMgr.Push(L, "sEnterFactionBorFire");
        return 1;
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_S_ADD_FIGHT_FACTION_HIT(IntPtr L)
    {
        LuaScriptMgr.Push(L, "sAddFightFactionHit");
        return 1;
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_S_JOIN_FIGHT_FACTION(IntPtr L)
    {
        LuaScriptMgr.Push(L, "sJoinFightFaction");
        return 1;
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_S_JOIN_FIGHT_FACTION_QUAN(IntPtr L)
    {
        LuaScriptMgr.Push(L, "sJoinFightFactionQuan");
        return 1;
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_S_EXIT_FACTION_FIGHT(IntPtr L)
    {
        LuaScriptMgr.Push(L, "sExitFactionFight");
        return 1;
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_S_USE_TREASUREMAP_GOOD(IntPtr L)
    {
        LuaScriptMgr.Push(L, "sUseTreasureMapGood");
        return 1;
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_S_FINISH_TREASUREMAP(IntPtr L)
    {
        LuaScriptMgr.Push(L, "sFinishTreasureMap");
        return 1;
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_S_SELECTED_TREASUREMAP(IntPtr L)
    {
        // The literal is sSelectedTreasure, without the Map part that the key
        // S_SELECTED_TREASUREMAP includes. Handlers that match on this value must use the shorter
        // string.
        LuaScriptMgr.Push(L, "sSelectedTreasure");
        return 1;
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_S_ENTER_FACTION_GUARD(IntPtr L)
    {
        LuaScriptMgr.Push(L, "sEnterFactionGuard");
        return 1;
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_S_SALARY_FACTION(IntPtr L)
    {
        LuaScriptMgr.Push(L, "sSalaryFaction");
        return 1;
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_R_SALARY_FACTION(IntPtr L)
    {
        LuaScriptMgr.Push(L, "rSalaryFaction");
        return 1;
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_S_DONATE_LEFT(IntPtr L)
    {
        LuaScriptMgr.Push(L, "sDonateLeft");
        return 1;
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_R_DONATE_LEFT(IntPtr L)
    {
        LuaScriptMgr.Push(L, "rDonateLeft");
        return 1;
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_R_OPERATION_AUDIT(IntPtr L)
    {
        LuaScriptMgr.Push(L, "rOperationAudit");
        return 1;
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_R_HIDE_FACTION_MENU(IntPtr L)
    {
        // Unlike showFactionMenu, this hide value carries an r prefix. Code that pairs the two by
        // name needs to account for that.
        LuaScriptMgr.Push(L, "rHideFactionMenu");
        return 1;
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_S_FACTION_ACCEPT(IntPtr L)
    {
        LuaScriptMgr.Push(L, "sFactionAccept");
        return 1;
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_INIT_FACTION_SHOP_ITEM(IntPtr L)
    {
        // This literal and the next one start with init and have no s or r prefix. They are
        // therefore the only two literals here beginning with init.
        LuaScriptMgr.Push(L, "initFactionShopItem");
        return 1;
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_INIT_FACTION_SKILL_ITEM(IntPtr L)
    {
        LuaScriptMgr.Push(L, "initFactionSkillItem");
        return 1;
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_S_FACTION_PROTECT_WININFO(IntPtr L)
    {
        LuaScriptMgr.Push(L, "sFactionProtectWinInfo");
        return 1;
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_R_FACTION_PROTECT_WININFO(IntPtr L)
    {
        LuaScriptMgr.Push(L, "rFactionProtectWinInfo");
        return 1;
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_S_OPEN_FACTION_PROTECT(IntPtr L)
    {
        LuaScriptMgr.Push(L, "sOpenFactionProtect");
        return 1;
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_S_ENTER_FACTION_PROTECT(IntPtr L)
    {
        LuaScriptMgr.Push(L, "sEnterFactionProtect");
        return 1;
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_S_FACTION_PROTECT_RANK(IntPtr L)
    {
        LuaScriptMgr.Push(L, "sFactionProtectRank");
        return 1;
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_R_FACTION_PROTECT_RANK(IntPtr L)
    {
        LuaScriptMgr.Push(L, "rFactionProtectRank");
        return 1;
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_S_RECRUIT_FACTION(IntPtr L)
    {
        LuaScriptMgr.Push(L, "sRecruitFaction");
        return 1;
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_S_RENAME_FACTION(IntPtr L)
    {
        LuaScriptMgr.Push(L, "sRenameFaction");
        return 1;
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_S_CRYSTAL_FACTION_LIST(IntPtr L)
    {
        // This literal and the next one are the only values in this class containing an
        // underscore, sCrystal_FactionList and rCrystal_FactionList. The keys show no such split.
        LuaScriptMgr.Push(L, "sCrystal_FactionList");
        return 1;
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_R_CRYSTAL_FACTION_LIST(IntPtr L)
    {
        LuaScriptMgr.Push(L, "rCrystal_FactionList");
        return 1;
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_S_ENTER_OTHER_FACTION(IntPtr L)
    {
        LuaScriptMgr.Push(L, "sEnterOtherFaction");
        return 1;
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_S_IS_SAME_FACTION(IntPtr L)
    {
        LuaScriptMgr.Push(L, "sIsSameFaction");
        return 1;
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_R_IS_SAME_FACTION(IntPtr L)
    {
        LuaScriptMgr.Push(L, "rIsSameFaction");
        return 1;
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_S_GET_SELFFACTION(IntPtr L)
    {
        // The literal is sgetSelfFaction, with a lower-case g after the prefix. The key
        // S_GET_SELFFACTION gives no hint of this casing.
        LuaScriptMgr.Push(L, "sgetSelfFaction");
        return 1;
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_R_UPDATEMEMBER(IntPtr L)
    {
        // This literal starts with an upper-case R. Because Lua compares strings exactly,
        // RupdateMember and rupdateMember are different values.
        LuaScriptMgr.Push(L, "RupdateMember");
        return 1;
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_S_DEKETEMEMBER(IntPtr L)
    {
        // The key S_DEKETEMEMBER pushes SdeleteMember, so the key and the literal are spelled
        // differently and the prefix is an upper-case S. Callers receive the literal exactly as
        // written.
        LuaScriptMgr.Push(L, "SdeleteMember");
        return 1;
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_S_ACCEPT_ALLFACTION_AUDIT(IntPtr L)
    {
        // This literal and the next spell all in lower case inside the word, as in
        // sAcceptallFactionAudit. By contrast, sJoinInALLFaction below uses ALL in capitals,
        // although all three keys write ALLFACTION alike.
        LuaScriptMgr.Push(L, "sAcceptallFactionAudit");
        return 1;
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_S_REJECT_ALLFACTION_AUDIT(IntPtr L)
    {
        LuaScriptMgr.Push(L, "sRejectallFactionAudit");
        return 1;
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_S_JOIN_IN_ALLFACTION(IntPtr L)
    {
        // The capital ALL here differs from the lower-case all in the two audit literals above. A
        // shared string pattern across these keys would not reproduce all three values.
        LuaScriptMgr.Push(L, "sJoinInALLFaction");
        return 1;
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_S_SETPOSITION(IntPtr L)
    {
        // This literal and the next two begin with a lower-case s followed by a lower-case verb,
        // ssetPosition, schangeLeader and ssetNotice. The doubled s in ssetPosition is part of the
        // value.
        LuaScriptMgr.Push(L, "ssetPosition");
        return 1;
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_S_CHANGELEADER(IntPtr L)
    {
        LuaScriptMgr.Push(L, "schangeLeader");
        return 1;
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_S_SETNOTICE(IntPtr L)
    {
        LuaScriptMgr.Push(L, "ssetNotice");
        return 1;
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_S_GETFACTIONBAG(IntPtr L)
    {
        LuaScriptMgr.Push(L, "sgetFactionBag");
        return 1;
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_S_DONATEEQUIP(IntPtr L)
    {
        LuaScriptMgr.Push(L, "sdonateEquip");
        return 1;
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_S_TRADEEQUIP(IntPtr L)
    {
        LuaScriptMgr.Push(L, "stradeEquip");
        return 1;
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_S_DELETEEQUIP(IntPtr L)
    {
        LuaScriptMgr.Push(L, "sdeleteEquip");
        return 1;
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_S_UPGRADEFACTION(IntPtr L)
    {
        // This literal and the two after it begin with an upper-case S: SupgradeFaction, SgetWages
        // and SsetfactionAutoAccept. Nearby keys such as S_GETFACTIONBAG push a lower-case s.
        LuaScriptMgr.Push(L, "SupgradeFaction");
        return 1;
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_S_GETWAGES(IntPtr L)
    {
        LuaScriptMgr.Push(L, "SgetWages");
        return 1;
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_S_SETFACTIONAUTOACCEPT(IntPtr L)
    {
        // Inside the literal, faction is lower-case, as in SsetfactionAutoAccept. Matching code
        // must use this exact casing.
        LuaScriptMgr.Push(L, "SsetfactionAutoAccept");
        return 1;
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_S_GET_FACTION_AGAINST_INFO(IntPtr L)
    {
        LuaScriptMgr.Push(L, "sGetFactionAgainstInfo");
        return 1;
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_S_GET_FACTION_BATTLE_MAIN_INFO(IntPtr L)
    {
        LuaScriptMgr.Push(L, "sGetFactionBattleMainInfo");
        return 1;
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_R_FACTION_BATTLE_MAIN_INFO(IntPtr L)
    {
        LuaScriptMgr.Push(L, "rFactionBattleMainInfo");
        return 1;
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_R_FACTION_BATTLE_REWARD_ASSIGN(IntPtr L)
    {
        LuaScriptMgr.Push(L, "rFactionBattleRewardAssign");
        return 1;
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_R_FACTION_BATTLE_GET_DAILY(IntPtr L)
    {
        LuaScriptMgr.Push(L, "rFactionBattleGetDaily");
        return 1;
    }




    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_R_FACTION_BATTLE_FIGHT_INFO(IntPtr L)
    {
        // The key has an R_ prefix, yet the literal FactionBattleFightInfo has no one-letter
        // prefix at all. It is the value as written that Lua receives.
        LuaScriptMgr.Push(L, "FactionBattleFightInfo");
        return 1;
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_INVI_FACTION(IntPtr L)
    {
        // The key INVI_FACTION has no S_ or R_ part, but the literal is the all lower-case
        // rinvifaction. The next getter does the same, pushing ranswerfaction for ANSWER_FACTION.
        LuaScriptMgr.Push(L, "rinvifaction");
        return 1;
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_ANSWER_FACTION(IntPtr L)
    {
        LuaScriptMgr.Push(L, "ranswerfaction");
        return 1;
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_S_FACTION_BATTLE_START_FLAG(IntPtr L)
    {
        LuaScriptMgr.Push(L, "sFactionBattleStartFlag");
        return 1;
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_S_FACTION_BATTLE_STOP_FLAG(IntPtr L)
    {
        LuaScriptMgr.Push(L, "sFactionBattleStopFlag");
        return 1;
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_R_UPDATE_FACTION_BATTLE_ALLOCATE(IntPtr L)
    {
        LuaScriptMgr.Push(L, "rUpdateFactionBattleAllocate");
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_R_FACTION_BATTLE_MAIN_ROLE_SHOW(IntPtr L)
    {
        LuaScriptMgr.Push(L, "rFactionBattleMainRoleShow");
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_SHOW_FIGHTING_INFO_PANEL(IntPtr L)
    {
        LuaScriptMgr.Push(L, "showFightingInfoPanel");
        return 1;
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_HIDE_FIGHTING_INFO_PANEL(IntPtr L)
    {
        LuaScriptMgr.Push(L, "hideFightingInfoPanel");
        return 1;
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_ON_UPDATE_FIGHTER_DATA(IntPtr L)
    {
        // Literals starting with on, such as onUpdateFighterData here and the two result values
        // below, have no s or r prefix. They differ in shape from the request and reply pairs
        // around them.
        LuaScriptMgr.Push(L, "onUpdateFighterData");
        return 1;
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_S_GET_FACTION_FIGHTING_STATE(IntPtr L)
    {
        LuaScriptMgr.Push(L, "sGetFactionFightingState");
        return 1;
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_R_GET_FACTION_FIGHTING_STATE(IntPtr L)
    {
        LuaScriptMgr.Push(L, "rGetFactionFightingState");
        return 1;
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_S_REGISTER_FACTION_FIGHTING(IntPtr L)
    {
        // This literal and the rRegisterFactionFighting getter after it form another pair that
        // differs only in the first letter. The same holds for each following S_ getter and the R_
        // getter directly after it, down to the fighting faction list.
        LuaScriptMgr.Push(L, "sRegisterFactionFighting");
        return 1;
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_R_REGISTER_FACTION_FIGHTING(IntPtr L)
    {
        LuaScriptMgr.Push(L, "rRegisterFactionFighting");
        return 1;
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_S_ENTER_FACTION_FIGHTING(IntPtr L)
    {
        LuaScriptMgr.Push(L, "sEnterFactionFighting");
        return 1;
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_R_ENTER_FACTION_FIGHTING(IntPtr L)
    {
        LuaScriptMgr.Push(L, "rEnterFactionFighting");
        return 1;
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_S_OPEN_FACTION_FIGHTING_WINDOW(IntPtr L)
    {
        LuaScriptMgr.Push(L, "sOpenFactionFightingWindow");
        return 1;
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_R_OPEN_FACTION_FIGHTING_WINDOW(IntPtr L)
    {
        LuaScriptMgr.Push(L, "rOpenFactionFightingWindow");
        return 1;
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_S_CLOSE_FACTION_FIGHTING_WINDOW(IntPtr L)
    {
        LuaScriptMgr.Push(L, "sCloseFactionFightingWindow");
        return 1;
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_R_CLOSE_FACTION_FIGHTING_WINDOW(IntPtr L)
    {
        LuaScriptMgr.Push(L, "rCloseFactionFightingWindow");
        return 1;
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_S_GET_FACTION_FIGHTING_AWARD(IntPtr L)
    {
        LuaScriptMgr.Push(L, "sGetFactionFightingAward");
        return 1;
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_R_GET_FACTION_FIGHTING_AWARD(IntPtr L)
    {
        LuaScriptMgr.Push(L, "rGetFactionFightingAward");
        return 1;
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_S_GET_FACTION_FIGHTING_PLAYER_LIST(IntPtr L)
    {
        LuaScriptMgr.Push(L, "sGetFactionFightingPlayerList");
        return 1;
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_R_GET_FACTION_FIGHTING_PLAYER_LIST(IntPtr L)
    {
        LuaScriptMgr.Push(L, "rGetFactionFightingPlayerList");
        return 1;
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_S_GET_FACTION_FIGHTING_FACTION_LIST(IntPtr L)
    {
        LuaScriptMgr.Push(L, "sGetFactionFightingFactionList");
        return 1;
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_R_GET_FACTION_FIGHTING_FACTION_LIST(IntPtr L)
    {
        LuaScriptMgr.Push(L, "rGetFactionFightingFactionList");
        return 1;
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_ON_FACTION_FIGHTING_RESULT_LIST_NOTI(IntPtr L)
    {
        // This literal and the next one differ only by the word List,
        // onFactionFightingResultListNoti versus onFactionFightingResultNoti. A prefix match on
        // the shorter value would not find the longer one.
        LuaScriptMgr.Push(L, "onFactionFightingResultListNoti");
        return 1;
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_ON_FACTION_FIGHTING_RESULT_NOTI(IntPtr L)
    {
        LuaScriptMgr.Push(L, "onFactionFightingResultNoti");
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_S_TASK_LIST(IntPtr L)
    {
        // The task getters from here to the end again come in pairs in which the S_ key pushes an
        // s-prefixed literal and the R_ key pushes the same literal with an r prefix.
        LuaScriptMgr.Push(L, "sTaskList");
        return 1;
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_R_TASK_LIST(IntPtr L)
    {
        LuaScriptMgr.Push(L, "rTaskList");
        return 1;
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_S_NPC_TASK_LIST(IntPtr L)
    {
        // The literals sNpcTaskList and rNpcTaskList write Npc in mixed case, while the keys use
        // NPC. Exact comparison means NPCTaskList would not match.
        LuaScriptMgr.Push(L, "sNpcTaskList");
        return 1;
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_R_NPC_TASK_LIST(IntPtr L)
    {
        LuaScriptMgr.Push(L, "rNpcTaskList");
        return 1;
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_S_ACCEPT_TASK(IntPtr L)
    {
        LuaScriptMgr.Push(L, "sAcceptTask");
        return 1;
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_R_ACCEPT_TASK(IntPtr L)
    {
        LuaScriptMgr.Push(L, "rAcceptTask");
        return 1;
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_S_COMMIT_TASK(IntPtr L)
    {
        LuaScriptMgr.Push(L, "sCommitTask");
        return 1;
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_R_COMMIT_TASK(IntPtr L)
    {
        LuaScriptMgr.Push(L, "rCommitTask");
        return 1;
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_S_GIVEUP_TASK(IntPtr L)
    {
        // The literal sGiveUpTask writes Give and Up as separate capitalised words, while the key
        // joins them as GIVEUP. The closing reply getter below follows the same casing with
        // rGiveUpTask.
        LuaScriptMgr.Push(L, "sGiveUpTask");
        return 1;
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_R_GIVEUP_TASK(IntPtr L)
    {
        // This is the last getter in the class. Like every other one, it pushes one fixed literal
        // and returns 1, so adding a new constant means copying this attribute, signature and body
        // with a new literal.
        LuaScriptMgr.Push(L, "rGiveUpTask");
        return 1;
    }

}
