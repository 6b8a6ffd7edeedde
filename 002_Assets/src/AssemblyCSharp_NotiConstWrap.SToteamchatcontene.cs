/*
 * Supplies fixed string keys to Lua scripts: each static getter here is a native-callable callback
 * that, when Lua invokes it with a lua_State pointer, pushes one constant string onto that state's
 * stack and reports one return value. The getters share no state and read nothing from the stack,
 * so they can be called in any order and any number of times with the same result. What Lua sees
 * is the pushed string, not the getter's name, and the two often differ in spelling, casing or
 * word order, so code matching on these keys must use the string values exactly as written.
 */
using System;
using LuaInterface;

public partial class AssemblyCSharp_NotiConstWrap
{
    /// <summary>
    /// MonoPInvokeCallback with the LuaCSFunction delegate type lets an ahead-of-time compiler such
    /// as IL2CPP emit a native entry point that the Lua runtime can call directly; without it,
    /// handing the method to native code fails on AOT platforms. The method must stay static and
    /// keep LuaCSFunction's (IntPtr) to int signature for the same reason, as must every getter
    /// below.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_S_TOTEAMCHATCONTENE(IntPtr L)
    {
        // L is the raw lua_State pointer handed in by the Lua runtime; Push adds the string on top
        // of its stack and leaves whatever was already there untouched below it. The value is
        // sToTeamChatContent, with Content spelled out even though the getter name ends in
        // CONTENE.
        LuaScriptMgr.Push(L, "sToTeamChatContent");
        // The return value is the number of results Lua takes from the top of the stack, so 1
        // hands back exactly the string just pushed. Returning 0 would leave the Lua caller with
        // no value, and returning more would also hand back stack slots this method never pushed.
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_S_GETCHATLIMITLEVEL(IntPtr L)
    {
        // The key has a lowercase get after the s (sgetChatLimitLevel); Lua string comparison is
        // case-sensitive, so sGetChatLimitLevel would be a different key.
        LuaScriptMgr.Push(L, "sgetChatLimitLevel");
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_S_MIALLIST(IntPtr L)
    {
        // Getters named MIAL push keys spelled Mail (sMailList here, rMailList and the detail and
        // attachment keys below), so the getter name and its value have to be searched for
        // separately when tracing a key through the code.
        LuaScriptMgr.Push(L, "sMailList");
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_R_MIALLIST(IntPtr L)
    {
        LuaScriptMgr.Push(L, "rMailList");
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_S_MIALDETAIL_INFO(IntPtr L)
    {
        // sMailDetailInfo and rMailDetailInfo follow the same pairing as sMailList and rMailList:
        // the leading letter is the only difference between the two strings.
        LuaScriptMgr.Push(L, "sMailDetailInfo");
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_R_MIALDETAIL_INFO(IntPtr L)
    {
        LuaScriptMgr.Push(L, "rMailDetailInfo");
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_S_PUTITEM_INMAIL(IntPtr L)
    {
        // sPutItemInMail has no r counterpart among these getters, unlike the attachment keys that
        // follow, which come as s and r pairs such as sSubmitAttachment and rSubmitAttachment.
        LuaScriptMgr.Push(L, "sPutItemInMail");
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_S_MAIL_SUBMITATTACHMENT(IntPtr L)
    {
        LuaScriptMgr.Push(L, "sSubmitAttachment");
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_R_MAIL_SUBMITATTACHMENT(IntPtr L)
    {
        LuaScriptMgr.Push(L, "rSubmitAttachment");
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_S_MAIL_SUBMITALLATTACHMENT(IntPtr L)
    {
        LuaScriptMgr.Push(L, "sSubmitAllAttachment");
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_R_MAIL_SUBMITALLATTACHMENT(IntPtr L)
    {
        LuaScriptMgr.Push(L, "rSubmitAllAttachment");
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_S_DELETEMAIL(IntPtr L)
    {
        LuaScriptMgr.Push(L, "sDeleteMail");
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_S_ALLDELETEMAIL(IntPtr L)
    {
        // The value writes ALL in capitals (sALLDeleteMail); Lua matches keys case-sensitively, so
        // sAllDeleteMail would not match this key.
        LuaScriptMgr.Push(L, "sALLDeleteMail");
        return 1;
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_R_DELETEMAIL(IntPtr L)
    {
        LuaScriptMgr.Push(L, "rDeleteMail");
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_S_SEND_MAIL(IntPtr L)
    {
        LuaScriptMgr.Push(L, "sSendMail");
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_R_SEND_MAIL(IntPtr L)
    {
        LuaScriptMgr.Push(L, "rSendMail");
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_HAVE_NEW_MAIL(IntPtr L)
    {
        // haveNewMail, and hideNewMail and ShowMail further down, carry no s or r prefix; ShowMail
        // also starts with a capital letter, which Lua compares exactly.
        LuaScriptMgr.Push(L, "haveNewMail");
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_R_SET_MAIL(IntPtr L)
    {
        // rsetmail is all lowercase and r_updatabtn on the next getter uses an underscore, so
        // these keys follow no common casing rule; copy each value character for character when
        // matching it.
        LuaScriptMgr.Push(L, "rsetmail");
        return 1;
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_R_UPDATABTN(IntPtr L)
    {
        LuaScriptMgr.Push(L, "r_updatabtn");
        return 1;
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_HIDE_NEW_MAIL(IntPtr L)
    {
        LuaScriptMgr.Push(L, "hideNewMail");
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_HIDE_NEW_OPINION(IntPtr L)
    {
        LuaScriptMgr.Push(L, "hideNewOpinion");
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_SHOW_MAIL(IntPtr L)
    {
        LuaScriptMgr.Push(L, "ShowMail");
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_S_SKILL_LIST(IntPtr L)
    {
        LuaScriptMgr.Push(L, "sSkillList");
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_R_SKILL_LIST(IntPtr L)
    {
        LuaScriptMgr.Push(L, "rSkillList");
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_S_SKILL_UPGRADE(IntPtr L)
    {
        LuaScriptMgr.Push(L, "sSkillUpgrade");
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_R_SKILL_UPGRADE(IntPtr L)
    {
        LuaScriptMgr.Push(L, "rSkillUpgrade");
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_UPDATE_SKILL_SCHEME(IntPtr L)
    {
        // updateSkillScheme has no prefix while sChangeSkillScheme on the next getter has one;
        // both are plain strings and Lua sees them only as written.
        LuaScriptMgr.Push(L, "updateSkillScheme");
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_S_CHANGE_SKILLSCHEME(IntPtr L)
    {
        LuaScriptMgr.Push(L, "sChangeSkillScheme");
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_S_SELECTED_SKILL(IntPtr L)
    {
        // The getter says SELECTED but the pushed key is sSelectSkill.
        LuaScriptMgr.Push(L, "sSelectSkill");
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_UPDATE_SKILL_DESC(IntPtr L)
    {
        LuaScriptMgr.Push(L, "updateSkillDesc");
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_S_CHANGE_SKILL_POS(IntPtr L)
    {
        // Although the getter name starts with S_, the value changeSkillPos has no s prefix; Lua
        // sees only the value.
        LuaScriptMgr.Push(L, "changeSkillPos");
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_SKILL_UPDATE_SP(IntPtr L)
    {
        LuaScriptMgr.Push(L, "skillUpdateSP");
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_S_SKILL_CD_LIST(IntPtr L)
    {
        // sSkillCDList and rSkillCDList keep CD in capitals inside the camel-case key, and differ
        // from each other only in the first letter.
        LuaScriptMgr.Push(L, "sSkillCDList");
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_R_SKILL_CD_LIST(IntPtr L)
    {
        LuaScriptMgr.Push(L, "rSkillCDList");
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_UPDATE_SKILL_ANGER_STATE(IntPtr L)
    {
        LuaScriptMgr.Push(L, "updateSkillAngerState");
        return 1;
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_S_GET_REIKI_SKILL(IntPtr L)
    {
        LuaScriptMgr.Push(L, "sGetReikiSkill");
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_R_GET_REIKI_SKILL(IntPtr L)
    {
        LuaScriptMgr.Push(L, "rGetReikiSkill");
        return 1;
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_S_VIP_INFO(IntPtr L)
    {
        // The VIP and charge keys from here mostly come in s and r pairs with identical suffixes
        // (sVipInfo and rVipInfo, sGoldInvest and rGoldInvest). A new key must not repeat a string
        // pushed by another getter here, or Lua code comparing against them could not tell the two
        // apart.
        LuaScriptMgr.Push(L, "sVipInfo");
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_S_GOLD_INVEST(IntPtr L)
    {
        LuaScriptMgr.Push(L, "sGoldInvest");
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_R_GOLD_INVEST(IntPtr L)
    {
        LuaScriptMgr.Push(L, "rGoldInvest");
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_R_VIP_INFO(IntPtr L)
    {
        LuaScriptMgr.Push(L, "rVipInfo");
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_VIP_CHANGE(IntPtr L)
    {
        LuaScriptMgr.Push(L, "vipChange");
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_S_VIP_OPEN(IntPtr L)
    {
        // The getter name puts VIP before OPEN, but the value is sOpenVip.
        LuaScriptMgr.Push(L, "sOpenVip");
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_S_CHARGE_INFO(IntPtr L)
    {
        LuaScriptMgr.Push(L, "sChargeInfo");
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_R_CHARGE_INFO(IntPtr L)
    {
        LuaScriptMgr.Push(L, "rChargeInfo");
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_S_CHANGEREDPOINT(IntPtr L)
    {
        LuaScriptMgr.Push(L, "sChangeRedPoint");
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_S_GET_INVESTGOLD(IntPtr L)
    {
        LuaScriptMgr.Push(L, "sGetInvestGold");
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_R_GET_INVESTGOLD(IntPtr L)
    {
        LuaScriptMgr.Push(L, "rGetInvestGold");
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_S_GET_MONTHCARD(IntPtr L)
    {
        LuaScriptMgr.Push(L, "sGetMonthCard");
        return 1;
    }


    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_R_GET_MONTHCARD(IntPtr L)
    {
        LuaScriptMgr.Push(L, "rGetMonthCard");
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_S_INVESTGOLD(IntPtr L)
    {
        // sInvestGold and sGetInvestGold are separate keys that share the InvestGold ending; only
        // a comparison of the whole string keeps them apart.
        LuaScriptMgr.Push(L, "sInvestGold");
        return 1;
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_R_INVESTGOLD(IntPtr L)
    {
        LuaScriptMgr.Push(L, "rInvestGold");
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_S_GET_GOLDREBATE(IntPtr L)
    {
        LuaScriptMgr.Push(L, "sGetGoldRebate");
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_R_GET_GOLDREBATE(IntPtr L)
    {
        LuaScriptMgr.Push(L, "rGetGoldRebate");
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_S_INVESTMONTHCARD(IntPtr L)
    {
        LuaScriptMgr.Push(L, "sInvestMonthCard");
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_R_INVESTMONTHCARD(IntPtr L)
    {
        LuaScriptMgr.Push(L, "rInvestMonthCard");
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_S_GET_MONTHCARDREBATE(IntPtr L)
    {
        LuaScriptMgr.Push(L, "sGetMonthCardRebate");
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_R_GET_MONTHCARDREBATE(IntPtr L)
    {
        LuaScriptMgr.Push(L, "rGetMonthCardRebate");
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_S_UPDATEINVESTGOLD(IntPtr L)
    {
        LuaScriptMgr.Push(L, "sUpdateInvestGold");
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_S_UPDATEMONTHCARD(IntPtr L)
    {
        LuaScriptMgr.Push(L, "sUpdateMonthCard");
        return 1;
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_S_GET_GIFTS(IntPtr L)
    {
        LuaScriptMgr.Push(L, "sGetGifts");
        return 1;
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_R_GET_GIFTS(IntPtr L)
    {
        LuaScriptMgr.Push(L, "rGetGifts");
        return 1;
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_R_GET_GIFTS_ERROR(IntPtr L)
    {
        // rGetGiftsError begins with the full text of rGetGifts, so a prefix test for rGetGifts
        // would match both; only whole-string equality separates them.
        LuaScriptMgr.Push(L, "rGetGiftsError");
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_S_BUY_VIPCARD(IntPtr L)
    {   
        LuaScriptMgr.Push(L, "sBuyVipCard");
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_R_BUY_VIPCARD(IntPtr L)
    {
        LuaScriptMgr.Push(L, "rBuyVipCard");
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_UPDATE_VIP_TYPE(IntPtr L)
    {
        LuaScriptMgr.Push(L, "updateVipType");
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_CHANGE_VIP_TYPE(IntPtr L)
    {
        LuaScriptMgr.Push(L, "changeVipType");
        return 1;
    }


    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_S_GETFASHION(IntPtr L)
    {
        LuaScriptMgr.Push(L, "sGetFashion");
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_R_GETFASHION(IntPtr L)
    {
        LuaScriptMgr.Push(L, "rGetFashion");
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_S_USEFASHION(IntPtr L)
    {
        LuaScriptMgr.Push(L, "sUseFashion");
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_R_USEFASHION(IntPtr L)
    {
        LuaScriptMgr.Push(L, "rUseFashion");
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_S_GETVIPPRICE(IntPtr L)
    {
        LuaScriptMgr.Push(L, "sGetVipPrice");
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_R_GETVIPPRICE(IntPtr L)
    {
        LuaScriptMgr.Push(L, "rGetVipPrice");
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_R_VIPUPGRADE(IntPtr L)
    {
        LuaScriptMgr.Push(L, "rVipUpgrade");
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_S_GET_MOUNTINFO(IntPtr L)
    {

        LuaScriptMgr.Push(L, "sGetMountInfo");
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_R_GET_MOUNTINFO(IntPtr L)
    {
        LuaScriptMgr.Push(L, "rGetMountInfo");
        return 1;
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_S_MOUNT_EVOLUTION(IntPtr L)
    {

        LuaScriptMgr.Push(L, "sMountEvolution");
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_R_MOUNT_EVOLUTION(IntPtr L)
    {
        LuaScriptMgr.Push(L, "rMountEvolution");
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_S_SITON_MOUNT(IntPtr L)
    {

        LuaScriptMgr.Push(L, "sSitonMount");
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_R_SITON_MOUNT(IntPtr L)
    {
        LuaScriptMgr.Push(L, "rSitonMount");
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_S_GETOFF_MOUNT(IntPtr L)
    {

        LuaScriptMgr.Push(L, "sGetOffMount");
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_R_GETOFF_MOUNT(IntPtr L)
    {
        LuaScriptMgr.Push(L, "rGetOffMount");
        return 1;
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_S_CHOOSE_MOUNT(IntPtr L)
    {

        LuaScriptMgr.Push(L, "sChooseMount");
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_R_CHOOSE_MOUNT(IntPtr L)
    {
        LuaScriptMgr.Push(L, "rChooseMount");
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_S_OTHER_PEIMOUNTINFO(IntPtr L)
    {
        // The getter spells PEI while the value says Pet: sOtherPetMountInfo, with
        // rOtherPetMountInfo on the next getter.
        LuaScriptMgr.Push(L, "sOtherPetMountInfo");
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_R_OTHER_PEIMOUNTINFO(IntPtr L)
    {
        LuaScriptMgr.Push(L, "rOtherPetMountInfo");
        return 1;
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_S_RIDE_INFO(IntPtr L)
    {
        LuaScriptMgr.Push(L, "sRideInfo");
        return 1;
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_S_RIDE_BREED(IntPtr L)
    {
        // Word order is reversed relative to the getter: S_RIDE_BREED pushes sBreedRide,
        // S_RIDE_BREED_AUTO pushes sAutoBreedRide and S_RIDE_USE_STONE pushes sUseRideStone.
        LuaScriptMgr.Push(L, "sBreedRide");
        return 1;
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_S_RIDE_BREED_AUTO(IntPtr L)
    {
        LuaScriptMgr.Push(L, "sAutoBreedRide");
        return 1;
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_S_RIDE_USE_STONE(IntPtr L)
    {
        LuaScriptMgr.Push(L, "sUseRideStone");
        return 1;
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_S_RIDE_CHANGESHOW(IntPtr L)
    {
        // The value is sChangeShow, without Ride, while R_RIDE_CHANGESHOW pushes rRideChangeShow;
        // unlike sRideChangeState and rRideChangeState, this pair cannot be linked by swapping the
        // first letter.
        LuaScriptMgr.Push(L, "sChangeShow");
        return 1;
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_S_RIDE_CHANGESTATE(IntPtr L)
    {
        LuaScriptMgr.Push(L, "sRideChangeState");
        return 1;
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_R_RIDE_CHANGESTATE(IntPtr L)
    {
        LuaScriptMgr.Push(L, "rRideChangeState");
        return 1;
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_REFRESH_RIDE(IntPtr L)
    {
        // refreshRide carries no s or r prefix, like the other update and refresh keys in this
        // class.
        LuaScriptMgr.Push(L, "refreshRide");
        return 1;
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_R_RIDE_CHANGESHOW(IntPtr L)
    {
        LuaScriptMgr.Push(L, "rRideChangeShow");
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_S_RIDE_FASHION_LEVEL_UP(IntPtr L)
    {
        // Three s and r pairs for ride fashion follow: level-up, automatic level-up and
        // activation, and each value keeps the getter's word order in camel case.
        LuaScriptMgr.Push(L, "sRideFashionLevelUp");
        return 1;
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_R_RIDE_FASHION_LEVEL_UP(IntPtr L)
    {
        LuaScriptMgr.Push(L, "rRideFashionLevelUp");
        return 1;
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_S_RIDE_FASHION_LEVEL_UP_AUTO(IntPtr L)
    {
        LuaScriptMgr.Push(L, "sRideFashionLevelUpAuto");
        return 1;
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_R_RIDE_FASHION_LEVEL_UP_AUTO(IntPtr L)
    {
        LuaScriptMgr.Push(L, "rRideFashionLevelUpAuto");
        return 1;
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_S_RIDE_FASHION_ACTIVE(IntPtr L)
    {
        LuaScriptMgr.Push(L, "sRideFashionActive");
        return 1;
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_R_RIDE_FASHION_ACTIVE(IntPtr L)
    {
        LuaScriptMgr.Push(L, "rRideFashionActive");
        return 1;
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_S_FAYIN_INFO(IntPtr L)
    {
        // The Fayin keys keep the getter's Fayin spelling; the update keys further down have no
        // prefix, and from UpdateFayinLottery on the values switch to a capital first letter.
        LuaScriptMgr.Push(L, "sFayinInfo");
        return 1;
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_R_FAYIN_INFO(IntPtr L)
    {
        LuaScriptMgr.Push(L, "rFayinInfo");
        return 1;
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_S_FAYIN_INLAY(IntPtr L)
    {
        LuaScriptMgr.Push(L, "sFayinInlay");
        return 1;
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_R_FAYIN_INLAY(IntPtr L)
    {
        LuaScriptMgr.Push(L, "rFayinInlay");
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_S_FAYIN_DECOMPOSE(IntPtr L)
    {
        LuaScriptMgr.Push(L, "sFayinDecompose");
        return 1;
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_R_FAYIN_DECOMPOSE(IntPtr L)
    {
        LuaScriptMgr.Push(L, "rFayinDecompose");
        return 1;
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_S_FAYIN_EXCHANGE(IntPtr L)
    {
        LuaScriptMgr.Push(L, "sFayinExchange");
        return 1;
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_R_FAYIN_EXCHANGE(IntPtr L)
    {
        LuaScriptMgr.Push(L, "rFayinExchange");
        return 1;
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_S_FAYIN_LEVELUP(IntPtr L)
    {
        LuaScriptMgr.Push(L, "sFayinLevelUp");
        return 1;
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_R_FAYIN_LEVELUP(IntPtr L)
    {
        LuaScriptMgr.Push(L, "rFayinLevelUp");
        return 1;
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_UPDATE_FAYIN_UNLOCK(IntPtr L)
    {
        LuaScriptMgr.Push(L, "updateFayinUnlock");
        return 1;
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_UPDATE_FAYIN_DATA(IntPtr L)
    {
        LuaScriptMgr.Push(L, "updateFayinData");
        return 1;
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_UPDATE_FAYIN_DATA_BAG(IntPtr L)
    {
        LuaScriptMgr.Push(L, "updateFayinDataBag");
        return 1;
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_UPDATE_FAYIN_TELVAREL_HUA(IntPtr L)
    {
        LuaScriptMgr.Push(L, "updateFayinTelvarelHua");
        return 1;
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_UPDATE_FAYIN_PIECE(IntPtr L)
    {
        LuaScriptMgr.Push(L, "updateFayinPiece");
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_S_GET_FAYIN_AWARD(IntPtr L)
    {
        LuaScriptMgr.Push(L, "sGetFayinAward");
        return 1;
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_R_GET_FAYIN_AWARD(IntPtr L)
    {
        LuaScriptMgr.Push(L, "rGetFayinAward");
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_UPDATE_FAYIN_LOTTERY(IntPtr L)
    {
        // UpdateFayinLottery, FayinOneLottery and FayinTenLottery start with capitals, unlike
        // updateFayinPiece above; Lua compares these exactly, so lowercasing one would make it a
        // different key.
        LuaScriptMgr.Push(L, "UpdateFayinLottery");
        return 1;
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_FAYIN_ONELOTTERY(IntPtr L)
    {
        LuaScriptMgr.Push(L, "FayinOneLottery");
        return 1;
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_FAYIN_TENLOTTERY(IntPtr L)
    {
        LuaScriptMgr.Push(L, "FayinTenLottery");
        return 1;
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_S_GET_EQUIP_AWARD(IntPtr L)
    {
        // sGetEquipAward and rGetEquipAward have Bag variants below whose strings extend these
        // ones, so sGetEquipAwardBag starts with the full text of sGetEquipAward and only exact
        // matching separates them.
        LuaScriptMgr.Push(L, "sGetEquipAward");
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_R_GET_EQUIP_AWARD(IntPtr L)
    {
        LuaScriptMgr.Push(L, "rGetEquipAward");
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_S_GET_EQUIPAWARD_BAG(IntPtr L)
    {
        LuaScriptMgr.Push(L, "sGetEquipAwardBag");
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_R_GET_EQUIPAWARD_BAG(IntPtr L)
    {
        // Like every getter above, this pushes one string and returns 1; a key added to this class
        // should follow the same attribute, static signature and push-then-return-1 shape so Lua
        // receives exactly one string.
        LuaScriptMgr.Push(L, "rGetEquipAwardBag");
        return 1;
    }
}
