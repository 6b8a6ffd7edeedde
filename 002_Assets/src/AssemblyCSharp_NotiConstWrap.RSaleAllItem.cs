/*
 * Exposes fixed string constants to Lua. Each static method is a Lua-callable C function that
 * pushes one string literal onto the stack of the Lua state it receives and reports one result.
 * The methods share no state and never read their arguments, so they can run in any order, any
 * number of times, with the same outcome. The string Lua reads can be spelled differently from the
 * getter's name: get_S_SELL_ITEMS, for example, yields "sSellAllEquip".
 */
using System;
using LuaInterface;

public partial class AssemblyCSharp_NotiConstWrap
{
	/// <summary>
	/// MonoPInvokeCallback marks this static method as one native code may call through a
	/// LuaCSFunction delegate. Under ahead-of-time compilation the runtime needs the attribute to
	/// build the native entry point, and the method must stay static for that to work.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_R_SALE_ALL_ITEM(IntPtr L)
	{
		// The string overload of LuaScriptMgr.Push is chosen at compile time because the argument
		// is a literal. Anything Lua passed in stays below the pushed value, and only the top
		// value is taken as the result.
		LuaScriptMgr.Push(L, "rSaleAllItem");			
		// The return value is the number of results Lua takes from the top of the stack. Returning
		// 0 here would make the read yield nothing even though the string was pushed.
		return 1;
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_S_SELL_ITEMS(IntPtr L)
	{
		// The pushed value is sSellAllEquip, not a name built from S_SELL_ITEMS. Anything that
		// compares against this constant has to use this exact text.
		LuaScriptMgr.Push(L, "sSellAllEquip");			
		return 1;
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_R_SELL_ALL_EQUIP(IntPtr L)
	{
		// rSellAllEquip differs from the value of get_S_SELL_ITEMS above only in its first letter,
		// r instead of s.
		LuaScriptMgr.Push(L, "rSellAllEquip");			
		return 1;
	}
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_S_GETDAILINFO(IntPtr L)
    {
        // sGetDailInfo here and rGetDailInfo in the next getter share the stem GetDailInfo after
        // their first letter.
        LuaScriptMgr.Push(L, "sGetDailInfo");
        return 1;
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_R_GETDAILINFO(IntPtr L)
    {
        LuaScriptMgr.Push(L, "rGetDailInfo");
        return 1;
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_S_USEDAIL(IntPtr L)
    {
        LuaScriptMgr.Push(L, "sUseDail");
        return 1;
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_R_USEDAIL(IntPtr L)
    {
        LuaScriptMgr.Push(L, "rUseDail");
        return 1;
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_S_IS_HAVE_LOGIN_GIFT(IntPtr L)
    {
        // Every literal is returned as written, so letter case matters: Lua string equality is
        // case-sensitive, and sishaveloginGift would not equal sIsHaveLoginGift.
        LuaScriptMgr.Push(L, "sIsHaveLoginGift");
        return 1;
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_R_IS_HAVE_LOGIN_GIFT(IntPtr L)
    {
        LuaScriptMgr.Push(L, "rIsHaveLoginGift");
        return 1;
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_S_OBTAIN_LOGIN_GIFT(IntPtr L)
    {
        LuaScriptMgr.Push(L, "sObtainLoginGift");
        return 1;
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_R_OBTAIN_LOGIN_GIFT(IntPtr L)
    {
        // rObtainLoginGift and sObtainLoginGift in the getter above differ only in their leading
        // letter, like the other s/r pairs in this file.
        LuaScriptMgr.Push(L, "rObtainLoginGift");
        return 1;
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_S_GET_LOGIN_GIFT(IntPtr L)
    {
        LuaScriptMgr.Push(L, "sGetLoginGift");
        return 1;
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_R_GET_LOGIN_GIFT(IntPtr L)
    {
        LuaScriptMgr.Push(L, "rGetLoginGift");
        return 1;
    }
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_UPDATE_LOGIN_GIFT(IntPtr L)
	{
		// updateLoginGift carries neither an s nor an r prefix, unlike the login gift values above
		// it; it begins with a lowercase u.
		LuaScriptMgr.Push(L, "updateLoginGift");
		return 1;
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_AFTERCONTROLSUIT(IntPtr L)
	{
		// The value pushed is afterComtrolSuit, spelled with an m, while the getter is named
		// AFTERCONTROLSUIT. A match on the string must use the pushed spelling.
		LuaScriptMgr.Push(L, "afterComtrolSuit");
		return 1;
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_PACK_LIST_ITEM_INIT_FINISH(IntPtr L)
	{
		LuaScriptMgr.Push(L, "packListItemInitFinish");
		return 1;
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_S_CHANGE_ROLE_NAME(IntPtr L)
	{
		// The value adds ByCard to what the getter name gives: Lua receives sChangeRoleNameByCard.
		LuaScriptMgr.Push(L, "sChangeRoleNameByCard");
		return 1;
	}
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_R_ROLE_ATTR_CHANGE(IntPtr L)
    {
        // In this file an R_ getter pushes a value starting with r, an S_ getter usually one
        // starting with s, and the rest of the text is camel case.
        LuaScriptMgr.Push(L, "rRoleAttrChange");
        return 1;
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_R_UPDATEBODYEQUIP(IntPtr L)
    {
        LuaScriptMgr.Push(L, "rUpdateBodyEquip");
        return 1;
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_R_UPDATEPACKEQUIP(IntPtr L)
    {
        LuaScriptMgr.Push(L, "rUpdatePackEquip");
        return 1;
    }
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_S_OPEN_PACK_ITEM_TIPS(IntPtr L)
	{
		LuaScriptMgr.Push(L, "sOpenPackItemTips");
		return 1;
	}
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_R_OPEN_PACK_ITEM_TIPS(IntPtr L)
	{
		LuaScriptMgr.Push(L, "rOpenPackItemTips");
		return 1;
	}
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_S_AUCTION_SEARCH_INFO(IntPtr L)
    {
        LuaScriptMgr.Push(L, "sAuctionSearchInfo");
        return 1;
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_R_AUCTION_SEARCH_INFO(IntPtr L)
    {
        LuaScriptMgr.Push(L, "rAuctionSearchInfo");
        return 1;
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_S_AUCTION_ON_SALE(IntPtr L)
    {
        LuaScriptMgr.Push(L, "sAuctionOnSale");
        return 1;
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_R_AUCTION_ON_SALE(IntPtr L)
    {
        LuaScriptMgr.Push(L, "rAuctionOnSale");
        return 1;
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_S_AUCTION_ON_BUY(IntPtr L)
    {
        LuaScriptMgr.Push(L, "sAuctionOnBuy");
        return 1;
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_R_AUCTION_ON_BUY(IntPtr L)
    {
        LuaScriptMgr.Push(L, "rAuctionOnBuy");
        return 1;
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_S_MY_AUCTION_INFO(IntPtr L)
    {
        LuaScriptMgr.Push(L, "sMyAuctionInfo");
        return 1;
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_R_MY_AUCTION_INFO(IntPtr L)
    {
        LuaScriptMgr.Push(L, "rMyAuctionInfo");
        return 1;
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_R_DURINGAUCTION_INFO(IntPtr L)
    {
        LuaScriptMgr.Push(L, "rDuringAuctionInfo");
        return 1;
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_S_DURINGAUCTION_INFO(IntPtr L)
    {
        LuaScriptMgr.Push(L, "sDuringAuctionInfo");
        return 1;
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_S_GET_BACK_AUCTION_ITEM(IntPtr L)
    {
        LuaScriptMgr.Push(L, "sGetBackAuctionItem");
        return 1;
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_R_GET_BACK_AUCTION_ITEM(IntPtr L)
    {
        LuaScriptMgr.Push(L, "rGetBackAuctionItem");
        return 1;
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_S_CONTINUE_AUCTION_ITEM(IntPtr L)
    {
        LuaScriptMgr.Push(L, "sContinueAuctionItem");
        return 1;
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_R_CONTINUE_AUCTION_ITEM(IntPtr L)
    {
        LuaScriptMgr.Push(L, "rContinueAuctionItem");
        return 1;
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_S_FUZZYSEARCH_INFO(IntPtr L)
    {
        LuaScriptMgr.Push(L, "sFuzzySearchInfo");
        return 1;
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_R_FUZZYSEARCH_INFO(IntPtr L)
    {
        LuaScriptMgr.Push(L, "rFuzzySearchInfo");
        return 1;
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_S_GET_LAST_AUCTION_PRICE(IntPtr L)
    {
        LuaScriptMgr.Push(L, "sGetLastAuctionPrice");
        return 1;
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_R_GET_LAST_AUCTION_PRICE(IntPtr L)
    {
        LuaScriptMgr.Push(L, "rGetLastAuctionPrice");
        return 1;
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_S_GET_BACK_ALL_AUCTION_ITEM(IntPtr L)
    {
        LuaScriptMgr.Push(L, "sGetBackAllAuctionItem");
        return 1;
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_R_GET_BACK_ALL_AUCTION_ITEM(IntPtr L)
    {
        LuaScriptMgr.Push(L, "rGetBackAllAuctionItem");
        return 1;
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_CLICK_AUCTIONMAINTYPE(IntPtr L)
    {
        // This value starts with an uppercase letter, unlike the auction values above. With
        // case-sensitive comparison, clickAuctionMainType would not match ClickAuctionMainType.
        LuaScriptMgr.Push(L, "ClickAuctionMainType");
        return 1;
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_CLICK_AUCTIONSUBTYPE(IntPtr L)
    {
        LuaScriptMgr.Push(L, "ClickAuctionSubType");
        return 1;
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_UPDATE_BODY_EQUIP_LIST(IntPtr L)
    {
        LuaScriptMgr.Push(L, "UpdateBodyEquipList");
        return 1;
    }
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_UPDATE_BODY_EQUIP(IntPtr L)
    {
        // UpdateBodyEquip differs from rUpdateBodyEquip, pushed by get_R_UPDATEBODYEQUIP, only by
        // the leading r, so the two are separate strings.
        LuaScriptMgr.Push(L, "UpdateBodyEquip");
        return 1;
    }
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_TRANS_EQUIP_INFO(IntPtr L)
    {
        LuaScriptMgr.Push(L, "TransEquipInfo");
        return 1;
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_S_GET_INTENSIFY_EQUIP_INFO(IntPtr L)
    {
        LuaScriptMgr.Push(L, "sGetIntensifyEquipInfo");
        return 1;
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_R_GET_INTENSIFY_EQUIP_INFO(IntPtr L)
    {
        LuaScriptMgr.Push(L, "rGetIntensifyEquipInfo");
        return 1;
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_S_INTENSIFY_EQUIP(IntPtr L)
    {
        LuaScriptMgr.Push(L, "sIntensifyEquip");
        return 1;
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_R_INTENSIFY_EQUIP(IntPtr L)
    {
        LuaScriptMgr.Push(L, "rIntensifyEquip");
        return 1;
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_S_GET_UPGRADE_EQUIP_INFO(IntPtr L)
    {
        LuaScriptMgr.Push(L, "sGetUpgradeEquipInfo");
        return 1;
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_R_GET_UPGRADE_EQUIP_INFO(IntPtr L)
    {
        LuaScriptMgr.Push(L, "rGetUpgradeEquipInfo");
        return 1;
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_S_UPGRADE_EQUIP(IntPtr L)
    {
        LuaScriptMgr.Push(L, "sUpgradeEquip");
        return 1;
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_R_UPGRADE_EQUIP(IntPtr L)
    {
        LuaScriptMgr.Push(L, "rUpgradeEquip");
        return 1;
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_S_EXUPGRADE_EQUIP(IntPtr L)
    {
        LuaScriptMgr.Push(L, "sExUpgradeEquip");
        return 1;
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_R_EXUPGRADE_EQUIP(IntPtr L)
    {
        LuaScriptMgr.Push(L, "rExUpgradeEquip");
        return 1;
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_S_GETON_EQUIP(IntPtr L)
    {
        // sGetonEquip and sGetoffEquip in the next getter differ only in on versus off.
        LuaScriptMgr.Push(L, "sGetonEquip");
        return 1;
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_S_GETOFF_EQUIP(IntPtr L)
    {
        LuaScriptMgr.Push(L, "sGetoffEquip");
        return 1;
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_S_EQUIP_DETAIL(IntPtr L)
    {
        LuaScriptMgr.Push(L, "sEquipDetail");
        return 1;
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_R_EQUIP_DETAIL(IntPtr L)
    {
        LuaScriptMgr.Push(L, "rEquipDetail");
        return 1;
    }
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_SHOW_CHOICE_MES(IntPtr L)
    {
		LuaScriptMgr.Push(L, "ShowChoiceMes");
        return 1;
    }
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_CANCEL_AUTO_INTENSIFY(IntPtr L)
    {
		// Cancelautointensify capitalizes only its first letter. None of the getter's underscores
		// appear in the value.
		LuaScriptMgr.Push(L, "Cancelautointensify");
        return 1;
    }
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_CHOICE_WINGINDEX(IntPtr L)
    {
		LuaScriptMgr.Push(L, "Choicewingindex");
        return 1;
    }
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_PLAY_DOUBELEFFE(IntPtr L)
    {
		LuaScriptMgr.Push(L, "playdoubeleffe");
        return 1;
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_S_REFINE_EQUIP(IntPtr L)
    {
		// Unlike the camel-case values, this getter pushes its own name without the get_ prefix,
		// in uppercase with underscores, so Lua sees S_REFINE_EQUIP.
		LuaScriptMgr.Push(L, "S_REFINE_EQUIP");
        return 1;
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_R_REFINE_EQUIP(IntPtr L)
    {
		LuaScriptMgr.Push(L, "R_REFINE_EQUIP");
        return 1;
    }
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_GET_EQUIP_ON_BODY(IntPtr L)
    {
		// GET_EQUIP_ON_BODY, and GET_EQUIP_ON_PACK in the next getter, also keep the uppercase
		// underscore form of the getter's name.
		LuaScriptMgr.Push(L, "GET_EQUIP_ON_BODY");
        return 1;
    }
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_GET_EQUIP_ON_PACK(IntPtr L)
    {
		LuaScriptMgr.Push(L, "GET_EQUIP_ON_PACK");
        return 1;
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_S_EQUIP_WASH_INFO(IntPtr L)
    {
        LuaScriptMgr.Push(L, "sEquipWashInfo");
        return 1;
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_R_EQUIP_WASH_INFO(IntPtr L)
    {
        LuaScriptMgr.Push(L, "rEquipWashInfo");
        return 1;
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_S_EQUIP_WASH(IntPtr L)
    {
        LuaScriptMgr.Push(L, "sEquipWash");
        return 1;
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_R_EQUIP_WASH(IntPtr L)
    {
        LuaScriptMgr.Push(L, "rEquipWash");
        return 1;
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_S_EQUIP_WASH_SAVE(IntPtr L)
    {
        LuaScriptMgr.Push(L, "sEquipWashSave");
        return 1;
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_R_EQUIP_WASH_SAVE(IntPtr L)
    {
        LuaScriptMgr.Push(L, "rEquipWashSave");
        return 1;
    }
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_WASH_LOCK_NOTI(IntPtr L)
    {
		// washlockNoti capitalizes only the N. The getter's underscore between LOCK and NOTI is
		// dropped.
		LuaScriptMgr.Push(L, "washlockNoti");
        return 1;
    }
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_S_OPEN_WASH(IntPtr L)
    {
		LuaScriptMgr.Push(L, "sOpenwash");
        return 1;
    }
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_S_UPDATEXILIANCHECK(IntPtr L)
    {
		// SupdateXilianCheck keeps the getter's S as an uppercase first letter, unlike sOpenwash
		// just above.
		LuaScriptMgr.Push(L, "SupdateXilianCheck");
        return 1;
    }
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_S_WINGREFIN(IntPtr L)
    {
		LuaScriptMgr.Push(L, "swingrefin");
        return 1;
    }
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_S_ACTIVEWING(IntPtr L)
    {
		LuaScriptMgr.Push(L, "sActiveWing");
        return 1;
    }
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_R_WINGREFIN(IntPtr L)
    {
		LuaScriptMgr.Push(L, "rwingrefin");
        return 1;
    }
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_R_ACTIVEWING(IntPtr L)
    {
		LuaScriptMgr.Push(L, "rActiveWing");
        return 1;
    }
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_S_ADDJEWEL(IntPtr L)
    {
		LuaScriptMgr.Push(L, "sAddJewel");
        return 1;
    }
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_S_REPLACEJEWEL(IntPtr L)
    {
		LuaScriptMgr.Push(L, "sReplaceJewel");
        return 1;
    }
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_S_REMOVEJEWEL(IntPtr L)
    {
		LuaScriptMgr.Push(L, "sRemoveJewel");
        return 1;
    }
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_INLAY_WATING(IntPtr L)
    {
		// InlayWating is pushed exactly as the getter spells it, starting with an uppercase I.
		LuaScriptMgr.Push(L, "InlayWating");
        return 1;
    }
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_R_INLAYEQUIP(IntPtr L)
    {
		LuaScriptMgr.Push(L, "rInlayEquip");
        return 1;
    }
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_ONDRAGIMAGEEND(IntPtr L)
    {
		LuaScriptMgr.Push(L, "OnDragImageEnd");
        return 1;
    }
 	[MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_AUTOINLAY(IntPtr L)
    {
		// autoInlay and SautoInlay from the next getter differ only by the leading S, so they are
		// distinct strings.
		LuaScriptMgr.Push(L, "autoInlay");
        return 1;
    }
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_SAUTOINLAY(IntPtr L)
    {
		LuaScriptMgr.Push(L, "SautoInlay");
        return 1;
    }
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_S_GETREDPOINTDATA(IntPtr L)
    {
		// The value is entirely lowercase, sgetredpointdata, though the getter separates GET, RED,
		// POINT and DATA.
		LuaScriptMgr.Push(L, "sgetredpointdata");
        return 1;
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_S_EQUIP_INHERIT(IntPtr L)
    {
		LuaScriptMgr.Push(L, "sEquipInherit");
        return 1;
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_R_EQUIP_INHERIT(IntPtr L)
    {
		LuaScriptMgr.Push(L, "rEquipInherit");
        return 1;
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_SENDEQUIPLIST(IntPtr L)
    {
		LuaScriptMgr.Push(L, "SendEquipList");
        return 1;
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_S_TOORANGE(IntPtr L)
    {
		// The prefix here is followed by an underscore, as it is in r_ToOrange below, so sToOrange
		// would not match.
		LuaScriptMgr.Push(L, "s_ToOrange");
        return 1;
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_R_TOORANGE(IntPtr L)
    {
		LuaScriptMgr.Push(L, "r_ToOrange");
        return 1;
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_S_RESOLVEEQUIP(IntPtr L)
    {
		LuaScriptMgr.Push(L, "s_ResolveEquip");
        return 1;
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_R_RESOLVEEQUIP(IntPtr L)
    {
		LuaScriptMgr.Push(L, "r_ResolveEquip");
        return 1;
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_S_GETTAOZHUANG(IntPtr L)
    {
		// S_GETTAOZHUANG is pushed in the getter's own uppercase form, while the next getter
		// pushes the mixed-case S_taozhuangDuanzhao.
		LuaScriptMgr.Push(L, "S_GETTAOZHUANG");
        return 1;
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_S_TAOZHUANGDUANZHAO(IntPtr L)
    {
		LuaScriptMgr.Push(L, "S_taozhuangDuanzhao");
        return 1;
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_S_GET_PLAYER_PROPERTY_INFO(IntPtr L)
    {
        LuaScriptMgr.Push(L, "sGetPlayerPropertyInfo");
        return 1;
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_S_GET_PLAYER_RANDOM_NAME(IntPtr L)
    {
        LuaScriptMgr.Push(L, "sGetPlayerRandomName");
        return 1;
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_R_GET_PLAYER_RANDOM_NAME(IntPtr L)
    {
        LuaScriptMgr.Push(L, "rGetPlayerRandomName");
        return 1;
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_S_ROLE_ATTRFREE_TO_ROLEATTR(IntPtr L)
    {
        // The pushed value has no s prefix even though the getter is named
        // S_ROLE_ATTRFREE_TO_ROLEATTR; Lua receives roleAttrFreeToRoleAttr.
        LuaScriptMgr.Push(L, "roleAttrFreeToRoleAttr");
        return 1;
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_UPDATE_ROLE_ATTR(IntPtr L)
    {
        LuaScriptMgr.Push(L, "updateRoleAttr");
        return 1;
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_S_GET_PLAYER_TITLE(IntPtr L)
    {
        LuaScriptMgr.Push(L, "sgetplayertitle");
        return 1;
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_S_UPGRADE_PLAYER_TITLE(IntPtr L)
    {
        LuaScriptMgr.Push(L, "supgradeTitle");
        return 1;
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_R_UPGRADE_PLAYER_TITLE(IntPtr L)
    {
        LuaScriptMgr.Push(L, "rupgradeTitle");
        return 1;
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_UPDATA_TOTLE(IntPtr L)
    {
        // The getter is get_UPDATA_TOTLE, but the pushed value is updateTitle, and that is what
        // Lua code reading this constant gets.
        LuaScriptMgr.Push(L, "updateTitle");
        return 1;
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_S_GETDESIGNATION(IntPtr L)
    {
        LuaScriptMgr.Push(L, "sgetDesignation");
        return 1;
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_S_ADORNDESIGNATION(IntPtr L)
    {
        LuaScriptMgr.Push(L, "sadornDesignation");
        return 1;
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_S_DISBOARDDESIGNATION(IntPtr L)
    {
        LuaScriptMgr.Push(L, "sdisboardDesignation");
        return 1;
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_S_GETDESIGNATIONATTR(IntPtr L)
    {
        LuaScriptMgr.Push(L, "sgetDesignationAttr");
        return 1;
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_S_RESETPLAYERNAME(IntPtr L)
    {
        LuaScriptMgr.Push(L, "sresetplayername");
        return 1;
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_S_RESETFACTIONNAME(IntPtr L)
    {
        LuaScriptMgr.Push(L, "sresetfactionname");
        return 1;
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_R_RESETPLAYERNAME(IntPtr L)
    {
        // These name-reset values are all lowercase, so sresetplayername and rresetplayername
        // differ only in their first character.
        LuaScriptMgr.Push(L, "rresetplayername");
        return 1;
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_R_RESETFACTIONNAME(IntPtr L)
    {
        LuaScriptMgr.Push(L, "rresetfactionname");
        return 1;
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_S_GET_SHOP_INFO(IntPtr L)
    {
        LuaScriptMgr.Push(L, "sGetShopInfo");
        return 1;
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_R_GET_SHOP_INFO(IntPtr L)
    {
        LuaScriptMgr.Push(L, "rGetShopInfo");
        return 1;
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_S_SHOP_BUY(IntPtr L)
    {
        LuaScriptMgr.Push(L, "sShopBuy");
        return 1;
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_R_SHOP_BUY(IntPtr L)
    {
        LuaScriptMgr.Push(L, "rShopBuy");
        return 1;
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_S_BUY_BACK(IntPtr L)
    {
        // The value is sBuyback, with a lowercase b in back, though the getter separates BUY and
        // BACK.
        LuaScriptMgr.Push(L, "sBuyback");
        return 1;
    }
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_R_BUY_BACK(IntPtr L)
    {
        // Like every getter in this file, this one pushes one literal, returns 1 and touches no
        // other state. A new constant can follow the same shape.
        LuaScriptMgr.Push(L, "rBuyback");
        return 1;
    }

}
