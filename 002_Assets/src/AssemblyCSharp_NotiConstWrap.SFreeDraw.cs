/*
 * Publishes a fixed set of string constants to Lua scripts. Each static get_ method pushes one
 * literal onto the stack of the Lua state L and returns 1, the number of values it pushed.
 * Register, in the other file of this partial class, reflects over the class's static non-public
 * methods and keeps those whose names start with get_. It strips those four characters and
 * registers each as a field of the Lua table AssemblyCSharp.NotiConst with a null setter, so
 * get_S_FREE_DRAW becomes NotiConst.S_FREE_DRAW holding "sFreeDraw". The getters share no state,
 * so the order of calls does not matter.
 */
using System;

public partial class AssemblyCSharp_NotiConstWrap
{
	/// <summary>
	/// MonoPInvokeCallback names LuaCSFunction as the delegate type under which native Lua code
	/// calls this method, which ahead-of-time compiled Unity builds need, and such callbacks must
	/// be static. Register also relies on static and non-public: it searches only
	/// BindingFlags.Static | BindingFlags.NonPublic, so a getter made public or turned into an
	/// instance member would never become a Lua field.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_S_FREE_DRAW(IntPtr L)
	{
		// The Lua key comes from the method name, not from this literal. Register uses
		// m.Name.Substring(4), so get_S_FREE_DRAW gives the key S_FREE_DRAW, and Lua reading
		// NotiConst.S_FREE_DRAW receives "sFreeDraw". Renaming the method changes the key Lua must
		// use, while editing the literal changes only the value Lua receives.
		LuaScriptMgr.Push(L, "sFreeDraw");
		// The return value is the count of results left on the Lua stack for the caller. Here 1
		// matches the single Push above, and it must change together with the number of values
		// pushed.
		return 1;
	}

	/// <summary>
	/// L is used only as the target of Push. The getter reads no arguments from the stack, so
	/// anything the caller passed is ignored and only the value pushed here comes back as the
	/// result.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_A_FREE_DRAW_LEFT_TIME(IntPtr L)
	{
		// This key begins with A_ and its literal with a lowercase a, just as the S_ keys nearby
		// pair with literals beginning with s. Register attaches no meaning to these prefixes and
		// handles every get_ method the same way.
		LuaScriptMgr.Push(L, "aFreeDrawLeftTime");
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_S_TREASURE_STOCK_INFO(IntPtr L)
	{
		// Lua string equality is exact and case sensitive, so Lua receives this literal character
		// for character. For example, "sTreasureStockInfo" and "sTreasurestockinfo" would be two
		// different constants.
		LuaScriptMgr.Push(L, "sTreasureStockInfo");
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_SORT_TREASURE_STOCK(IntPtr L)
	{
		// Key and literal need not follow one pattern. The key SORT_TREASURE_STOCK has no S_ or R_
		// part, while the literal starts with the word sort, and nothing in Register checks or
		// derives either from the other.
		LuaScriptMgr.Push(L, "sortTreasureStock");
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_S_TAKE_OUT_TREASURE_STOCK(IntPtr L)
	{
		LuaScriptMgr.Push(L, "sTakeOutTreasureStock");
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_S_YUNGONG(IntPtr L)
	{
		// The getters hold no field and no cache, so they need no locking. They return the same
		// literal on every call, for whichever Lua state L they are given.
		LuaScriptMgr.Push(L, "sYungong");
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_S_DIRECT(IntPtr L)
	{
		LuaScriptMgr.Push(L, "sDirect");
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_S_SHOUGONG(IntPtr L)
	{
		LuaScriptMgr.Push(L, "sShougong");
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_S_XIANQI_EXCHANGE(IntPtr L)
	{
		LuaScriptMgr.Push(L, "sXianqiExchange");
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_S_TRAINING_INFO(IntPtr L)
	{
		LuaScriptMgr.Push(L, "sTrainingInfo");
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_R_YUNGONG(IntPtr L)
	{
		// This getter pairs with S_YUNGONG above, with the literal's leading s swapped for r
		// (sYungong becomes rYungong). Each half of such a pair is its own method with its own key
		// and literal, so adding one half does not create the other.
		LuaScriptMgr.Push(L, "rYungong");
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_R_SHOUGONG(IntPtr L)
	{
		LuaScriptMgr.Push(L, "rShougong");
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_R_TRAINING_INFO(IntPtr L)
	{
		LuaScriptMgr.Push(L, "rTrainingInfo");
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_R_XIANQI_EXCHANGE(IntPtr L)
	{
		LuaScriptMgr.Push(L, "rXianqiExchange");
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_S_ENTER_FACTION_SIEGE(IntPtr L)
	{
		// To add a constant, copy one of these methods whole: the attribute, static, the single
		// IntPtr parameter and the int return are all needed. Register turns every get_ method
		// into a LuaCSFunction delegate with CreateDelegate, which throws on a mismatched
		// signature. That exception leaves Register before RegisterLib runs, so none of the table
		// gets registered.
		LuaScriptMgr.Push(L, "sEnterFactionSiege");
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_R_ENTER_FACTION_SIEGE(IntPtr L)
	{
		// C# forbids two methods with the same name and this signature across the parts of one
		// partial class. Because of that, Register cannot produce two fields with the same key
		// from these getters.
		LuaScriptMgr.Push(L, "rEnterFactionSiege");
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_S_GET_FACTION_SIEGE_STORE_INFO(IntPtr L)
	{
		LuaScriptMgr.Push(L, "sGetFactionSiegeStoreInfo");
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_R_GET_FACTION_SIEGE_STORE_INFO(IntPtr L)
	{
		LuaScriptMgr.Push(L, "rGetFactionSiegeStoreInfo");
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_S_GET_FACTION_SIEGE_ACTIVE_INFO(IntPtr L)
	{
		LuaScriptMgr.Push(L, "sGetFactionSiegeActiveInfo");
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_R_GET_FACTION_SIEGE_ACTIVE_INFO(IntPtr L)
	{
		LuaScriptMgr.Push(L, "rGetFactionSiegeActiveInfo");
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_S_GET_FACTION_SIEGE_APPLY(IntPtr L)
	{
		LuaScriptMgr.Push(L, "sGetFactionSiegeApply");
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_R_GET_FACTION_SIEGE_APPLY(IntPtr L)
	{
		LuaScriptMgr.Push(L, "rGetFactionSiegeApply");
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_S_PROCLAIM_SIEGE(IntPtr L)
	{
		LuaScriptMgr.Push(L, "sProclaimSiege");
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_R_PROCLAIM_SIEGE(IntPtr L)
	{
		LuaScriptMgr.Push(L, "rProclaimSiege");
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_FACTION_SIEGE_ACTION_PANEL_INFO(IntPtr L)
	{
		// Unlike the neighbouring siege constants, this literal starts with a capital letter and
		// has neither an s nor an r lead. Lua receives it exactly as written,
		// FactionSiegeActionPanelInfo.
		LuaScriptMgr.Push(L, "FactionSiegeActionPanelInfo");
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_S_FACTION_SIEGE_BUY(IntPtr L)
	{
		LuaScriptMgr.Push(L, "sFactionSiegeBuy");
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_R_FACTION_SIEGE_BUY(IntPtr L)
	{
		LuaScriptMgr.Push(L, "rFactionSiegeBuy");
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_S_RESPECT_STATU(IntPtr L)
	{
		LuaScriptMgr.Push(L, "rRespectStatu");
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_R_ITEM_DATA(IntPtr L)
	{
		LuaScriptMgr.Push(L, "rItemData");
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_R_PlayerModel(IntPtr L)
	{
		// Substring keeps the case of the method name, so this key is exactly R_PlayerModel. Lua
		// code reading NotiConst.R_PLAYERMODEL would look up a different key, one that Register
		// never adds.
		LuaScriptMgr.Push(L, "rPlayerModel");
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_S_GET_FACTION_WAREHOUSE_INFO(IntPtr L)
	{
		LuaScriptMgr.Push(L, "sGetFactionWarehouseInfo");
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_S_GET_APPLY_GOODS_LIST(IntPtr L)
	{
		// The key S_GET_APPLY_GOODS_LIST yields the literal sGetAskForGoodsList, whose wording
		// differs from the key, and R_GET_APPLY_GOODS_LIST below yields rGetAskForGoodsList. When
		// tracing where this constant is used in scripts, search for both the key and the literal.
		LuaScriptMgr.Push(L, "sGetAskForGoodsList");
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_S_SORT_FACTION_WAREHOUSE(IntPtr L)
	{
		LuaScriptMgr.Push(L, "sSortFactionWarehouse");
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_S_PUT_IN_FACTION_WAREHOUSE(IntPtr L)
	{
		LuaScriptMgr.Push(L, "sPutInFactionWarehouse");
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_S_TAKE_OUT_FACTION_WAREHOUSE(IntPtr L)
	{
		LuaScriptMgr.Push(L, "sTakeOutFactionWarehouse");
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_S_CHECK_APPLY_GOODS(IntPtr L)
	{
		// Likewise, the key S_CHECK_APPLY_GOODS yields sApplyGoods, without the word check, and
		// its partner R_CHECK_APPLY_GOODS yields rApplyGoods.
		LuaScriptMgr.Push(L, "sApplyGoods");
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_S_GET_FACTION_WAREHOUSE_RECORDS(IntPtr L)
	{
		LuaScriptMgr.Push(L, "sGetFactionWarehouseRecords");
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_S_OPEN_FACTION_WAREHOUSE(IntPtr L)
	{
		LuaScriptMgr.Push(L, "sOpenFactionWarehouse");
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_S_CLOSE_FACTION_WARESHOUE(IntPtr L)
	{
		// Lua must use this key exactly as spelled in the method name, S_CLOSE_FACTION_WARESHOUE,
		// because Register copies every character after get_ unchanged. Renaming the method
		// changes the key that scripts read, while the value stays sCloseFactionWarehouse.
		LuaScriptMgr.Push(L, "sCloseFactionWarehouse");
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_R_GET_FACTION_WAREHOUSE_INFO(IntPtr L)
	{
		LuaScriptMgr.Push(L, "rGetFactionWarehouseInfo");
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_R_GET_APPLY_GOODS_LIST(IntPtr L)
	{
		LuaScriptMgr.Push(L, "rGetAskForGoodsList");
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_R_SORT_FACTION_WAREHOUSE(IntPtr L)
	{
		LuaScriptMgr.Push(L, "rSortFactionWarehouse");
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_R_PUT_IN_FACTION_WAREHOUSE(IntPtr L)
	{
		LuaScriptMgr.Push(L, "rPutInFactionWarehouse");
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_R_TAKE_OUT_FACTION_WAREHOUSE(IntPtr L)
	{
		LuaScriptMgr.Push(L, "rTakeOutFactionWarehouse");
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_R_CHECK_APPLY_GOODS(IntPtr L)
	{
		LuaScriptMgr.Push(L, "rApplyGoods");
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_R_GET_FACTION_WAREHOUSE_RECORDS(IntPtr L)
	{
		LuaScriptMgr.Push(L, "rGetFactionWarehouseRecords");
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_S_OPEN_ACTIVITY(IntPtr L)
	{
		// Where a getter sits in this file carries no meaning. GetMethods returns methods in no
		// guaranteed order and Register stores each under its own name, so moving or regrouping
		// getters leaves the Lua table unchanged.
		LuaScriptMgr.Push(L, "sOpenActivity");
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_S_DRAW_ACTIVITY_AWARD(IntPtr L)
	{
		// The key S_DRAW_ACTIVITY_AWARD yields sGetActivityAward, and R_DRAW_ACTIVITY_AWARD below
		// yields rGetActivityAward, so the word draw in the key appears as get in the value.
		LuaScriptMgr.Push(L, "sGetActivityAward");
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_S_GET_ACTIVITY_PANEL_INFO(IntPtr L)
	{
		LuaScriptMgr.Push(L, "sGetActivityPanelInfo");
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_R_OPEN_ACTIVITY(IntPtr L)
	{
		LuaScriptMgr.Push(L, "rOpenActivity");
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_R_DRAW_ACTIVITY_AWARD(IntPtr L)
	{
		LuaScriptMgr.Push(L, "rGetActivityAward");
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_R_GET_ACTIVITY_PANEL_INFO(IntPtr L)
	{
		LuaScriptMgr.Push(L, "rGetActivityPanelInfo");
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_S_REQUEST_TRADE(IntPtr L)
	{
		LuaScriptMgr.Push(L, "sRequestTrade");
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_S_RESPOND_TRADE_REQUEST(IntPtr L)
	{
		LuaScriptMgr.Push(L, "sRespondTradeRequest");
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_S_PUT_IN_TRADE(IntPtr L)
	{
		// The trade constants come in S_, R_ and A_ forms of the same action; for example,
		// S_PUT_IN_TRADE, R_PUT_IN_TRADE and A_PUT_IN_TRADE push sPutInTrade, rPutInTrade and
		// aPutInTrade. Each form is a separate getter and becomes a separate field.
		LuaScriptMgr.Push(L, "sPutInTrade");
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_S_TAKE_OUT_TRADE(IntPtr L)
	{
		LuaScriptMgr.Push(L, "sTakeOutTrade");
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_S_LOCK_TRADE(IntPtr L)
	{
		LuaScriptMgr.Push(L, "sLockTrade");
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_S_APPLY_TRADE(IntPtr L)
	{
		LuaScriptMgr.Push(L, "sApplyTrade");
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_S_CANCEL_TRADE(IntPtr L)
	{
		LuaScriptMgr.Push(L, "sCancelTrade");
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_R_REQUEST_TRADE(IntPtr L)
	{
		LuaScriptMgr.Push(L, "rRequestTrade");
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_R_RESPOND_TRADE_REQUEST(IntPtr L)
	{
		LuaScriptMgr.Push(L, "rRespondTradeRequest");
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_R_PUT_IN_TRADE(IntPtr L)
	{
		LuaScriptMgr.Push(L, "rPutInTrade");
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_R_TAKE_OUT_TRADE(IntPtr L)
	{
		LuaScriptMgr.Push(L, "rTakeOutTrade");
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_R_LOCK_TRADE(IntPtr L)
	{
		LuaScriptMgr.Push(L, "rLockTrade");
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_R_APPLY_TRADE(IntPtr L)
	{
		LuaScriptMgr.Push(L, "rApplyTrade");
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_R_CANCEL_TRADE(IntPtr L)
	{
		LuaScriptMgr.Push(L, "rCancelTrade");
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_A_NOTICE_TRADE_INVITEE(IntPtr L)
	{
		LuaScriptMgr.Push(L, "aNoticeTradeInvitee");
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_A_NOTICE_TRADE_INVITER(IntPtr L)
	{
		LuaScriptMgr.Push(L, "aNOticeTradeInviter");
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_A_TRADE_REQUEST_IS_REJECTED(IntPtr L)
	{
		LuaScriptMgr.Push(L, "aTradeRequestIsRejected");
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_A_DISAPPEAR_TRADE_ICON(IntPtr L)
	{
		LuaScriptMgr.Push(L, "aDisappearTradeIcon");
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_A_CANCEL_TRADE(IntPtr L)
	{
		LuaScriptMgr.Push(L, "aCancelTrade");
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_A_PUT_IN_TRADE(IntPtr L)
	{
		LuaScriptMgr.Push(L, "aPutInTrade");
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_A_TAKE_OUT_TRADE(IntPtr L)
	{
		LuaScriptMgr.Push(L, "aTakeOutTrade");
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_A_ATIVATE_TRADE_BUTTON(IntPtr L)
	{
		// The key A_ATIVATE_TRADE_BUTTON and its literal aAtivateTradeButton share the same
		// spelling, so Lua code must use both exactly as written here.
		LuaScriptMgr.Push(L, "aAtivateTradeButton");
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_A_TRADE_SUCCESS(IntPtr L)
	{
		LuaScriptMgr.Push(L, "aTradeSuccess");
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_A_OPPOSITE_LOCK(IntPtr L)
	{
		LuaScriptMgr.Push(L, "aOppositeLock");
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_S_SWORN(IntPtr L)
	{
		// The attribute's typeof(LuaInterface.LuaCSFunction) and the typeof(LuaCSFunction) that
		// Register passes to CreateDelegate name the same delegate type. That is why every getter
		// keeps the int (IntPtr) shape.
		LuaScriptMgr.Push(L, "sSworn");
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_S_OPEN_SWORN_PANEL(IntPtr L)
	{
		LuaScriptMgr.Push(L, "sOpenSwornPanel");
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_S_CHANGE_OATH(IntPtr L)
	{
		LuaScriptMgr.Push(L, "sChangeOath");
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_S_GIVE_WINE(IntPtr L)
	{
		LuaScriptMgr.Push(L, "sGiveWine");
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_S_PART_COMPANY(IntPtr L)
	{
		LuaScriptMgr.Push(L, "sPartCompany");
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_S_EASY_FORM_TEAM(IntPtr L)
	{
		LuaScriptMgr.Push(L, "sEasyFormTeam");
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_S_OPEN_SWORN_MISSION_PANEL(IntPtr L)
	{
		LuaScriptMgr.Push(L, "sOpenSwornMissionPanel");
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_S_DRAW_SWORN_MISSION_AWARD(IntPtr L)
	{
		LuaScriptMgr.Push(L, "sDrawSwornMissionAward");
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_R_SWORN(IntPtr L)
	{
		LuaScriptMgr.Push(L, "rSworn");
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_R_OPEN_SWORN_PANEL(IntPtr L)
	{
		LuaScriptMgr.Push(L, "rOpenSwornPanel");
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_R_CHANGE_OATH(IntPtr L)
	{
		LuaScriptMgr.Push(L, "rChangeOath");
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_R_GIVE_WINE(IntPtr L)
	{
		LuaScriptMgr.Push(L, "rGiveWine");
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_R_PART_COMPANY(IntPtr L)
	{
		LuaScriptMgr.Push(L, "rPartCompany");
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_R_EASY_FORM_TEAM(IntPtr L)
	{
		LuaScriptMgr.Push(L, "rEasyFormTeam");
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_R_OPEN_SWORN_MISSION_PANEL(IntPtr L)
	{
		LuaScriptMgr.Push(L, "rOpenSwornMissionPanel");
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_R_DRAW_SWORN_MISSION_AWARD(IntPtr L)
	{
		LuaScriptMgr.Push(L, "rDrawSwornMissionAward");
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_A_SWORN_ID(IntPtr L)
	{
		LuaScriptMgr.Push(L, "aSwornID");
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_A_SWORN_IS_REJECTED(IntPtr L)
	{
		LuaScriptMgr.Push(L, "aSwornIsRejected");
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_A_POP_SWORN_CONFIRM_PANEL(IntPtr L)
	{
		LuaScriptMgr.Push(L, "aPopSwornConfirmPanel");
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_RETURN_SWORN_PANEL(IntPtr L)
	{
		// Like SORT_TREASURE_STOCK, the key RETURN_SWORN_PANEL has no S_, R_ or A_ part, and its
		// literal returnSwornPanel starts with a whole lowercase word.
		LuaScriptMgr.Push(L, "returnSwornPanel");
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_S_SWORN_SHOW_TIPS(IntPtr L)
	{
		LuaScriptMgr.Push(L, "sSwornShowTips");
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_S_GET_WINDOW_INFO(IntPtr L)
	{
		LuaScriptMgr.Push(L, "sGetWindowInfo");
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_R_GET_WINDOW_INFO(IntPtr L)
	{
		LuaScriptMgr.Push(L, "rGetWindowInfo");
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_S_FUBEN_TEAM(IntPtr L)
	{
		LuaScriptMgr.Push(L, "sFuBenTeam");
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_S_SAVE_PEOPLE(IntPtr L)
	{
		LuaScriptMgr.Push(L, "sSavePeople");
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_CLICKTALISMAN(IntPtr L)
	{
		// The key CLICKTALISMAN has no underscore between its words, while the literal
		// ClickTalisman starts with a capital. Scripts must use each as written.
		LuaScriptMgr.Push(L, "ClickTalisman");
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_S_CHANGE_TALISMAN(IntPtr L)
	{
		LuaScriptMgr.Push(L, "sChangeTalisman");
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_R_CHANGE_TALISMAN(IntPtr L)
	{
		LuaScriptMgr.Push(L, "rChangeTalisman");
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_S_GETTALISMAN_UPGRADE(IntPtr L)
	{
		// The key S_GETTALISMAN_UPGRADE yields sGetTalismanUpgradeInfo, so the value carries an
		// Info that the key lacks. R_GETTALISMAN_UPGRADE and the S_GETTALISMAN_SOUL and
		// R_GETTALISMAN_SOUL pair below follow the same pattern.
		LuaScriptMgr.Push(L, "sGetTalismanUpgradeInfo");
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_R_GETTALISMAN_UPGRADE(IntPtr L)
	{
		LuaScriptMgr.Push(L, "rGetTalismanUpgradeInfo");
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_S_ACTIVITYTLISMAN_UPGRADE(IntPtr L)
	{
		// The key keeps the spelling ACTIVITYTLISMAN from the method name, while the literal is
		// spelled sActivityTalismanUpgrade. Lua reads the key as written and receives the literal
		// as written.
		LuaScriptMgr.Push(L, "sActivityTalismanUpgrade");
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_R_ACTIVITYTLISMAN_UPGRADE(IntPtr L)
	{
		LuaScriptMgr.Push(L, "rActivityTalismanUpgrade");
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_S_UPGRADETALISMAN(IntPtr L)
	{
		LuaScriptMgr.Push(L, "sUpgradeTalisman");
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_R_UPGRADETALISMAN(IntPtr L)
	{
		LuaScriptMgr.Push(L, "rUpgradeTalisman");
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_S_GETTALISMAN_SOUL(IntPtr L)
	{
		LuaScriptMgr.Push(L, "sGetTalismanSoulInfo");
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_R_GETTALISMAN_SOUL(IntPtr L)
	{
		LuaScriptMgr.Push(L, "rGetTalismanSoulInfo");
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_S_ACTIVITYTLISMAN_SOUL(IntPtr L)
	{
		LuaScriptMgr.Push(L, "sActivityTalismanSoul");
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_R_ACTIVITYTLISMAN_SOUL(IntPtr L)
	{
		LuaScriptMgr.Push(L, "rActivityTalismanSoul");
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_S_SOULTALISMAN(IntPtr L)
	{
		LuaScriptMgr.Push(L, "sSoulTalisman");
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_R_SOULTALISMAN(IntPtr L)
	{
		LuaScriptMgr.Push(L, "rSoulTalisman");
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_S_HELL_LIST(IntPtr L)
	{
		LuaScriptMgr.Push(L, "sHellList");
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_UPDATE_HELL_PROGRESS(IntPtr L)
	{
		// This literal starts lowercase, while UpdateHellEffectState in the next getter starts
		// uppercase. Because Lua compares strings by exact characters, the leading case belongs to
		// each value.
		LuaScriptMgr.Push(L, "updateHellProgress");
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_UPDATE_HELL_EFFECT_STATE(IntPtr L)
	{
		LuaScriptMgr.Push(L, "UpdateHellEffectState");
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_SET_RATE_GROUP(IntPtr L)
	{
		// The key SET_RATE_GROUP yields setRateGroup, another literal with no single-letter lead.
		LuaScriptMgr.Push(L, "setRateGroup");
		return 1;
	}

	/// <summary>
	/// Register picks up this last getter the same way as all the others. Nothing closes the list,
	/// so a getter added anywhere in this partial class becomes a field the next time Register
	/// runs.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_S_HELL_SKLL_UP(IntPtr L)
	{
		// The key S_HELL_SKLL_UP is taken verbatim from the method name, while the value Lua
		// receives is sHellSkillUp.
		LuaScriptMgr.Push(L, "sHellSkillUp");
		return 1;
	}
}
