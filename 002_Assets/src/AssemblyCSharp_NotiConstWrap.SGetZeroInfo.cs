/*
 * Exposes a fixed set of string values to Lua. Each static getter is called from the Lua runtime
 * with the native state pointer L, pushes one string literal onto that state's stack, and returns
 * 1 so that Lua takes exactly that one value as the result. No getter reads its arguments, touches
 * shared fields or depends on call order. Reads can therefore happen any number of times, in any
 * sequence, and each getter always yields the same text. Every getter carries MonoPInvokeCallback
 * with the LuaCSFunction delegate type, which lets ahead-of-time compiled Mono or IL2CPP builds
 * call these static methods from native code.
 */
using System;
using LuaInterface;

public partial class AssemblyCSharp_NotiConstWrap {
    /// <summary>
    /// The attribute names the delegate type that the native side invokes through. On ahead-of-time
    /// platforms a managed method can be handed to native code only if it is static and tagged this
    /// way, so removing the attribute can make that call fail at runtime on those builds.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_S_GET_ZERO_INFO(IntPtr L) {
        // The literal, not the method name, is what Lua code receives. Reading this getter yields
        // the string sGetZeroInfo with exactly this spelling and case.
        LuaScriptMgr.Push(L, "sGetZeroInfo");
        // The returned count must equal the number of values pushed in this call, because Lua
        // takes that many values from the top of the stack as results. Returning 0 would make the
        // read give no value, and returning 2 would also hand back whatever sat just beneath the
        // string on the stack.
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_R_GET_ZERO_INFO(IntPtr L) {
        // This string and the one pushed by the getter above differ only in their first letter.
        // Lua compares strings character by character, so a test against one never matches the
        // other.
        LuaScriptMgr.Push(L, "rGetZeroInfo");
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_S_GET_ZERO_GIFT(IntPtr L) {
        // Each getter pushes a new literal on every call rather than caching anything in a field,
        // so there is no state to reset between reads and no ordering between getters to respect.
        LuaScriptMgr.Push(L, "sGetZeroGift");
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_R_GET_ZERO_GIFT(IntPtr L) {
        LuaScriptMgr.Push(L, "rGetZeroGift");
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_S_BUY_ZERO_GIFT(IntPtr L) {
        LuaScriptMgr.Push(L, "sBuyZeroGift");
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_R_BUY_ZERO_GIFT(IntPtr L) {
        LuaScriptMgr.Push(L, "rBuyZeroGift");
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_S_GETINNATEINFO(IntPtr L) {
        // The underscore after the leading letter is part of the value. s_GetInnateInfo and the
        // same text without the underscore are different Lua strings, so any Lua comparison must
        // include it.
        LuaScriptMgr.Push(L, "s_GetInnateInfo");
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_R_GETINNATEINFO(IntPtr L) {
        LuaScriptMgr.Push(L, "r_GetInnateInfo");
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_S_ADDSKILLPOINT(IntPtr L) {
        LuaScriptMgr.Push(L, "s_AddSkillPoint");
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_R_ADDSKILLPOINT(IntPtr L) {
        LuaScriptMgr.Push(L, "r_AddSkillPoint");
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_S_RESETPOINT(IntPtr L) {
        LuaScriptMgr.Push(L, "s_ReSetPoint");
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_R_RESETPOINT(IntPtr L) {
        LuaScriptMgr.Push(L, "r_ReSetPoint");
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_R_UPDATEINNATEINFO(IntPtr L) {
        // This getter and the two that follow push r_ strings with no matching s_ getter beside
        // them. Adding one follows the same single-push, return-1 shape.
        LuaScriptMgr.Push(L, "r_UpdateInnateInfo");
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_R_UPDATEINNATESKILL(IntPtr L) {
        LuaScriptMgr.Push(L, "r_UpdateInnateSkill");
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_R_UPDATEFREEPOINT(IntPtr L) {
        // The pushed text r_UpdateInnateFreePoint contains a word that the getter name lacks. When
        // tracing where Lua uses this value, search for the literal, not for a form derived from
        // the method name.
        LuaScriptMgr.Push(L, "r_UpdateInnateFreePoint");
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_S_GETWRITHEEGGREWARD(IntPtr L) {
        LuaScriptMgr.Push(L, "sGetWritheEggReward");
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_R_GETWRITHEEGGREWARD(IntPtr L) {
        LuaScriptMgr.Push(L, "rGetWritheEggReward");
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_S_WRITHEEGG(IntPtr L) {
        LuaScriptMgr.Push(L, "sWritheEgg");
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_R_WRITHEEGG(IntPtr L) {
        LuaScriptMgr.Push(L, "rWritheEgg");
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_R_ADDWRITHEEGG_INFO(IntPtr L) {
        LuaScriptMgr.Push(L, "rAddWritheEggInfo");
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_R_UPDATEALLSERVER(IntPtr L) {
        LuaScriptMgr.Push(L, "rUpdateAllServer");
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_R_UPDATEUNIT(IntPtr L) {
        LuaScriptMgr.Push(L, "rUpdateUnit");
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_R_CLOSEWRITHE(IntPtr L) {
        LuaScriptMgr.Push(L, "rCloseWrithe");
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_R_UPDATEALLSERVERINFO(IntPtr L) {
        // Unlike its neighbours, this literal has no lowercase letter in front. Lua receives
        // UpdateAllServerInfo exactly as written, and comparisons against it must match that form.
        LuaScriptMgr.Push(L, "UpdateAllServerInfo");
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_R_BUYBIGPACKOK(IntPtr L) {
        LuaScriptMgr.Push(L, "rBuyBigPackOK");
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_R_GETJUHUASUANINFO(IntPtr L) {
        LuaScriptMgr.Push(L, "rGetJuHuasuanInfo");
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_S_JUHUASUANBOX(IntPtr L) {
        LuaScriptMgr.Push(L, "sJuHuaSuanBox");
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_R_JUHUASUANBOX(IntPtr L) {
        LuaScriptMgr.Push(L, "rJuHuaSuanBox");
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_S_JUHUASUANBOX_BIG(IntPtr L) {
        // The pushed text places Big before Box while the getter name ends in BOX_BIG. Only the
        // literal's word order reaches Lua.
        LuaScriptMgr.Push(L, "sJuHuaSuanBigBox");
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_R_JUHUASUANBOX_BIG(IntPtr L) {
        LuaScriptMgr.Push(L, "rJuHuaSuanBigBox");
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_U_CLOSEJUHUASUAN(IntPtr L) {
        LuaScriptMgr.Push(L, "uCloseJuHuaSuan");
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_U_CLEARJUHUASUAN(IntPtr L) {
        LuaScriptMgr.Push(L, "uClearJuHuaSuan");
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_S_GIVELUCKYBONUS(IntPtr L) {
        LuaScriptMgr.Push(L, "sGiveLuckyBonus");
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_R_GIVELUCKYBONUS(IntPtr L) {
        LuaScriptMgr.Push(L, "rGiveLuckyBonus");
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_S_EXCHANGESCOREITEM(IntPtr L) {
        LuaScriptMgr.Push(L, "sExchangeScoreItem");
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_R_EXCHANGESCOREITEM(IntPtr L) {
        LuaScriptMgr.Push(L, "rExchangeScoreItem");
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_U_UPDATALUCKYINFO(IntPtr L) {
        LuaScriptMgr.Push(L, "uUpdataLuckyinfo");
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_U_CLOSELUCKYINFO(IntPtr L) {
        LuaScriptMgr.Push(L, "uCloseLuckyinfo");
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_R_ADDGIVEBONUSMSG(IntPtr L) {
        LuaScriptMgr.Push(L, "rAddGiveBonusMsg");
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_U_UPDATAGOLDPOOL(IntPtr L) {
        // The getter name starts with U while the pushed text starts with r. Only the text reaches
        // Lua, so the letter in the method name says nothing about which string a Lua reader gets.
        LuaScriptMgr.Push(L, "rUpdataGoldPool");
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_U_UPDATELUCKYSCORE(IntPtr L) {
        LuaScriptMgr.Push(L, "rUpdateLuckyScore");
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_S_GETALLPOPPLEREDPACKETINFO(IntPtr L) {
        LuaScriptMgr.Push(L, "sGetAllPoppleRedPacketInfo");
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_R_GETALLPOPPLEREDPACKETINFO(IntPtr L) {
        LuaScriptMgr.Push(L, "rGetAllPoppleRedPacketInfo");
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_S_OPENAllREDPACKET(IntPtr L) {
        LuaScriptMgr.Push(L, "sOpenAllRedPacket");
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_R_OPENALLREDPACKET(IntPtr L) {
        LuaScriptMgr.Push(L, "rOpenAllRedPacket");
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_U_UPDATEALLPOPPLEREDPACKET(IntPtr L) {
        LuaScriptMgr.Push(L, "uUpdateAllPoppleRedPacket");
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_U_UPDATEREDPACKETNOTE(IntPtr L) {
        LuaScriptMgr.Push(L, "uUpdateRedPacketNote");
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_U_UPDATEREDPACKETRICH(IntPtr L) {
        LuaScriptMgr.Push(L, "rOpenRedPacketRich");
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_R_UPDATEREDPOINT_NATIONREDPACKET(IntPtr L) {
        // Underscores inside the literal are kept as written. Lua gets
        // r_UpdateRedPoint_NationRedpacket with both underscores and the lowercase p, and a
        // comparison that differs in any of those characters is false.
        LuaScriptMgr.Push(L, "r_UpdateRedPoint_NationRedpacket");
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_U_CHANGEZHIBOSTATE(IntPtr L) {
        LuaScriptMgr.Push(L, "uChangeZhiBoState");
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_S_GET_SKY_STAIR_INFO(IntPtr L) {
        LuaScriptMgr.Push(L, "sGetSkyStairInfo");
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_R_GET_SKY_STAIR_INFO(IntPtr L) {
        LuaScriptMgr.Push(L, "rGetSkyStairInfo");
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_S_SKY_START_MATCH(IntPtr L) {
        LuaScriptMgr.Push(L, "sSkyStartMatch");
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_S_SKY_STAIR_BUY_TIMES(IntPtr L) {
        LuaScriptMgr.Push(L, "sSkyStairBuyTimes");
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_S_SKY_STAIR_MISSION_INFO(IntPtr L) {
        LuaScriptMgr.Push(L, "sSkyStairMissionInfo");
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_R_SKY_STAIR_MISSION_INFO(IntPtr L) {
        LuaScriptMgr.Push(L, "rSkyStairMissionInfo");
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_S_SKY_STAIR_GET_MISSION_REWARD(IntPtr L) {
        LuaScriptMgr.Push(L, "sSkyStairGetMissionReward");
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_S_SKY_STAIR_GET_HONOR_INFO(IntPtr L) {
        LuaScriptMgr.Push(L, "sSkyStairGetHonorInfo");
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_S_SKY_STAIR_GET_HONOR_REWARD(IntPtr L) {
        LuaScriptMgr.Push(L, "sSkyStairGetHonorReward");
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_S_SKY_STAIR_SEASON_TOP_INFO(IntPtr L) {
        LuaScriptMgr.Push(L, "sSkyStairSeasonTopInfo");
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_R_SKY_STAIR_AGAINST_STOP_MATCH(IntPtr L) {
        // As everywhere in this file, the string is pushed verbatim. The spelling inside the
        // literal, not the getter name, determines which Lua comparisons succeed.
        LuaScriptMgr.Push(L, "rSkyStairAgainsStoptMatch");
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_S_GETWORLDSERVER(IntPtr L) {
        LuaScriptMgr.Push(L, "sGetWorldServer");
        return 1;
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_S_GETPERSIONALROB(IntPtr L) {
        // Lua string equality is case-sensitive. sgetPersionalRob, with a lowercase g after the s,
        // is a different value from any variant that capitalises that letter.
        LuaScriptMgr.Push(L, "sgetPersionalRob");
        return 1;
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_R_GETWORLDSERVER(IntPtr L) {
        LuaScriptMgr.Push(L, "rGetWorldServer");
        return 1;
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_R_GETPERSIONALROB(IntPtr L) {
        LuaScriptMgr.Push(L, "rgetPersionalRob");
        return 1;
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_S_ENTER_SPANSCENE(IntPtr L) {
        LuaScriptMgr.Push(L, "sEnterSpanScene");
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_S_GETBOSSLIST(IntPtr L) {
        // The single Push followed by return 1 keeps the stack balanced from the caller's view.
        // The one added value becomes the result, and nothing the caller placed on the stack is
        // removed here.
        LuaScriptMgr.Push(L, "sGetbosslist");
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_R_ENTER_SPANSCENE(IntPtr L) {
        LuaScriptMgr.Push(L, "rEnterSpanScene");
        return 1;
    }
    
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_S_COMMITMINERALS(IntPtr L) {
        LuaScriptMgr.Push(L, "scommitMinerals");
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_BUY_LUCK_PRIZE(IntPtr L) {
        // The literal is entirely lowercase with no leading marker letter. Lua code matches it
        // only against buyluckprize written the same way.
        LuaScriptMgr.Push(L, "buyluckprize");
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_R_GIVEBONUS(IntPtr L) {
        LuaScriptMgr.Push(L, "rgivebonus");
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_U_UPDATAINFO(IntPtr L) {
        // Because the value is a literal inside the method body, changing it changes what every
        // Lua reader of this getter sees at once. No other storage holds a copy that would need
        // updating on the C# side.
        LuaScriptMgr.Push(L, "uupdatainfo");
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_R_CLOSELUCKYINFO(IntPtr L) {
        LuaScriptMgr.Push(L, "rcloseluckyinfo");
        return 1;
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_R_ADDBONUSMSG(IntPtr L) {
        LuaScriptMgr.Push(L, "raddbonusmsg");
        return 1;
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_U_UPDATELUCKY_MONEY(IntPtr L) {
        LuaScriptMgr.Push(L, "uupdateluckymoney");
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_S_GET_MEMBER_INFO(IntPtr L) {
        LuaScriptMgr.Push(L, "sgetMemberInfo");
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_R_GET_MEMBER_INFO(IntPtr L) {
        LuaScriptMgr.Push(L, "rgetMemberInfo");
        return 1;
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_S_SHOW_WIN(IntPtr L) {
        LuaScriptMgr.Push(L, "rocordShowWindow");
        return 1;
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_R_OPENORUPDATEGROWNDOUBLE(IntPtr L) {
        LuaScriptMgr.Push(L, "uOpenOrUpdateGrownDouble");
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_R_CLOSEGROWNDOUBLE(IntPtr L) {
        LuaScriptMgr.Push(L, "uCloseGrownDouble");
        return 1;
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_R_UPDATEBONUSDOUBLEICON(IntPtr L) {
        LuaScriptMgr.Push(L, "uUpdateBonusDoubleIcon");
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_U_WISHHOLIDAYOPEN(IntPtr L) {
        LuaScriptMgr.Push(L, "rWishHolidayOpen");
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_U_WISHHOLIDAYCLOSE(IntPtr L) {
        LuaScriptMgr.Push(L, "rWishHolidayClose");
        return 1;
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_S_GETINFOJC(IntPtr L) {
        // This literal has no leading letter before get. Lua receives getInfoJC, and the paired
        // getter below pushes rgetInfoJC, which differs from it by one leading character.
        LuaScriptMgr.Push(L, "getInfoJC");
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_R_GETINFOJC(IntPtr L) {
        LuaScriptMgr.Push(L, "rgetInfoJC");
        return 1;
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_S_CLICKJCBOX(IntPtr L) {
        LuaScriptMgr.Push(L, "clickJCBox");
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_R_CLICKJCBOX(IntPtr L) {
        LuaScriptMgr.Push(L, "rclickJCBox");
        return 1;
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_S_WISHUPDATE(IntPtr L) {
        LuaScriptMgr.Push(L, "wishUpdate");
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_R_WISHUPDATE(IntPtr L) {
        LuaScriptMgr.Push(L, "rwishUpdate");
        return 1;
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_R_PLAYMOVEEFFECT(IntPtr L) {
        // The literal is all lowercase even though the getter name is upper case with an R_
        // marker. Lua receives playmoveeffect exactly.
        LuaScriptMgr.Push(L, "playmoveeffect");
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_U_CLEARSHADE(IntPtr L) {
        LuaScriptMgr.Push(L, "rClearShade");
        return 1;
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_U_OPENSHADE(IntPtr L) {
        LuaScriptMgr.Push(L, "rOpenShade");
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_S_HOLIDAYSHAKINGS_GETBONUS(IntPtr L) {
        // Underscore and mixed case in sHoliDayShakings_GetBonus are both part of the value. The
        // four HoliDayShakings getters that follow differ from one another only in their prefix
        // letter and the trailing Box.
        LuaScriptMgr.Push(L, "sHoliDayShakings_GetBonus");
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_S_HOLIDAYSHAKINGS_GETBONUSBOX(IntPtr L) {
        LuaScriptMgr.Push(L, "sHoliDayShakings_GetBonusBox");
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_R_HOLIDAYSHAKINGS_GETBONUS(IntPtr L) {
        LuaScriptMgr.Push(L, "rHoliDayShakings_GetBonus");
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_R_HOLIDAYSHAKINGS_GETBONUSBOX(IntPtr L) {
        LuaScriptMgr.Push(L, "rHoliDayShakings_GetBonusBox");
        return 1;
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_U_UPDATEHOLIDAYSHAKSOPEN(IntPtr L) {
        LuaScriptMgr.Push(L, "rUpdateHoliDayShaksOpen");
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_U_UPDATEHOLIDAYSHAKSCLOSE(IntPtr L) {
        LuaScriptMgr.Push(L, "rUpdateHoliDayShaksClose");
        return 1;
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_U_UPDATEHOLIDAYSHAKSPLAYERDATA(IntPtr L) {
        LuaScriptMgr.Push(L, "rUpdateHoliDayShaksPlayerData");
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_S_SHAKINGSTACKOUTTOPACK(IntPtr L) {
        LuaScriptMgr.Push(L, "sShakingsTackOutToPack ");
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_S_SHAKINGSTACKOUTTOPACK_ALL(IntPtr L) {
        LuaScriptMgr.Push(L, "sShakingsTackOutToPackAll ");
        return 1;
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_S_OPENHOLE(IntPtr L) {
        LuaScriptMgr.Push(L, "sOpenHole ");
        return 1;
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_R_OPENHOLE(IntPtr L) {
        LuaScriptMgr.Push(L, "rOpenHole ");
        return 1;
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_S_TACKOUTBALL(IntPtr L) {
        // Like every getter here, this one consumes nothing from the Lua stack. Calling it with
        // extra arguments still pushes the same single string, and the arguments remain below it.
        LuaScriptMgr.Push(L, "sTackOutBall");
        return 1;
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_R_TACKOUTBALL(IntPtr L) {
        LuaScriptMgr.Push(L, "rTackOutBall");
        return 1;
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_S_INLAYJCBALL(IntPtr L) {
        LuaScriptMgr.Push(L, "sinlayJCBall");
        return 1;
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_R_INLAYJCBALL(IntPtr L) {
        LuaScriptMgr.Push(L, "rinlayJCBall");
        return 1;
    }
 
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_S_GETLUCKBOXINFO(IntPtr L) {
        LuaScriptMgr.Push(L, "sGetLuckBoxInfo");
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_R_GETLUCKBOXINFO(IntPtr L) {
        LuaScriptMgr.Push(L, "rGetLuckBoxInfo");
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_S_GETPAYBONUS(IntPtr L) {
        // The S and R getters in this group each push their own literal independently. Reading one
        // never affects what another returns, since none of them shares or writes state.
        LuaScriptMgr.Push(L, "sGetPayBonus");
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_R_GETPAYBONUS(IntPtr L) {
        LuaScriptMgr.Push(L, "rGetPayBonus");
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_S_GETCOMSUMEBONUS(IntPtr L) {
        LuaScriptMgr.Push(L, "sGetComsumeBonus");
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_R_GETCOMSUMEBONUS(IntPtr L) {
        LuaScriptMgr.Push(L, "rGetComsumeBonus");
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_S_GETOPENLUCKBOX(IntPtr L) {
        LuaScriptMgr.Push(L, "sGetOpenLuckBox");
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_R_GETOPENLUCKBOX(IntPtr L) {
        LuaScriptMgr.Push(L, "rGetOpenLuckBox");
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_R_OPENLUCKYBOX(IntPtr L) {
        LuaScriptMgr.Push(L, "rOpenLuckyBox");
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_R_CLOSELUCKYBOX(IntPtr L) {
        LuaScriptMgr.Push(L, "rCloseLuckyBox");
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_UPDATAOPENBOXMAXINFO(IntPtr L) {
        // This literal starts with an upper-case U and has no separate leading marker letter. Lua
        // receives UpDataOpenBoxMaxInfo exactly as spelled here.
        LuaScriptMgr.Push(L, "UpDataOpenBoxMaxInfo");
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_R_OPENPAYRETURN(IntPtr L) {
        LuaScriptMgr.Push(L, "rOpenPayReturn");
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_R_CLOSEPAYRETURN(IntPtr L) {
        LuaScriptMgr.Push(L, "rClosePayReturn");
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_R_UPDATEPAYRETURNINFO(IntPtr L) {
        // A private static getter is reachable from Lua only through a delegate handed to the
        // runtime. A new getter added to this file therefore has no effect until such a delegate
        // is created for it, and it needs the same attribute, the IntPtr signature, a single push
        // and return 1.
        LuaScriptMgr.Push(L, "rUpdatePayReturnInfo");
        return 1;
    }

}
