/*
 * Exposes fixed strings to Lua as read-only getters on AssemblyCSharp_NotiConstWrap. Each method
 * is a static LuaCSFunction callback. It takes a raw Lua state pointer, pushes one string literal
 * onto that state's stack through LuaScriptMgr.Push and returns 1, so Lua gets exactly that string
 * as its single result. No method reads arguments, shares state with another or depends on call
 * order, so the getters can run any number of times and in any order. Many getters come in S_/R_
 * (and sometimes U_ or G_) groups whose strings share a stem, though several break that pattern.
 */
using System;
using LuaInterface;

public partial class AssemblyCSharp_NotiConstWrap
{
	/// <summary>
	/// MonoPInvokeCallback marks the method as callable from native code through a LuaCSFunction
	/// delegate. Under ahead-of-time compilation on Mono-based runtimes, such callbacks must be
	/// static and carry this attribute, which is why every getter here has the same static int
	/// (IntPtr) shape.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_HELL_MODEL_JINGSHI(IntPtr L)
	{
		// The string goes on top of L's stack, the state the caller is running on. Any arguments
		// Lua passed stay below it and are ignored, so calling the getter with extra values still
		// yields the same string.
		LuaScriptMgr.Push(L, "hellModelTelvarelShi");
		// Returning 1 tells Lua to take the single top stack value as the result. With 0 the
		// pushed string would be dropped and the read would yield nil. A larger count would hand
		// back further stack slots as extra results.
		return 1;
	}

	/// <summary>
	/// Lua receives the literal 'hellModelDaLuo', not the getter's name. Any Lua code matching on
	/// it compares against that exact text, so editing the literal changes what every such
	/// comparison sees.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_HELL_MODEL_DALUO(IntPtr L)
	{
		LuaScriptMgr.Push(L, "hellModelDaLuo");
		return 1;
	}

	/// <summary>
	/// This getter and get_R_HELL_BAIZE_WEAR form a pair: 'sHellBaizeWear' and 'rHellBaizeWear'
	/// differ only in their first letter. Lua string equality is exact, so the two never compare
	/// equal.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_S_HELL_BAIZE_WEAR(IntPtr L)
	{
		LuaScriptMgr.Push(L, "sHellBaizeWear");
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_R_HELL_BAIZE_WEAR(IntPtr L)
	{
		LuaScriptMgr.Push(L, "rHellBaizeWear");
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_S_HELL_YINGZHAO_LEVELUP(IntPtr L)
	{
		LuaScriptMgr.Push(L, "sHellYingZhaoLevelUp");
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_R_HELL_YINGZHAO_LEVELUP(IntPtr L)
	{
		LuaScriptMgr.Push(L, "rHellYingZhaoLevelUp");
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_S_ARTIFACT_GET_INFO(IntPtr L)
	{
		LuaScriptMgr.Push(L, "sArtifactGetInfo");
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_S_ARTIFACT_OPEN(IntPtr L)
	{
		LuaScriptMgr.Push(L, "sArtifactOpen");
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_S_ARTIFACT_ADD_EXP(IntPtr L)
	{
		LuaScriptMgr.Push(L, "sArtifactAddExp");
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_R_ARTIFACT_ADD_EXP(IntPtr L)
	{
		LuaScriptMgr.Push(L, "rArtifactAddExp");
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_R_CHERED_SHENB(IntPtr L)
	{
		LuaScriptMgr.Push(L, "rCheredshenb");
		return 1;
	}
	/// <summary>
	/// The _AUTO pair adds an 'Auto' suffix to the 'sArtifactAddExp' stem. Lua compares whole
	/// strings, so 'sArtifactAddExpAuto' is distinct from 'sArtifactAddExp', though a prefix match
	/// on the shorter string would catch both.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_S_ARTIFACT_ADD_EXP_AUTO(IntPtr L)
	{
		LuaScriptMgr.Push(L, "sArtifactAddExpAuto");
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_R_ARTIFACT_ADD_EXP_AUTO(IntPtr L)
	{
		LuaScriptMgr.Push(L, "rArtifactAddExpAuto");
		return 1;
	}

	/// <summary>
	/// The UPDATE_ getters push values that start with 'update' and carry no single-letter prefix;
	/// for example, get_UPDATE_ARTIFACT_HP yields 'updateArtifactHp'.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_UPDATE_ARTIFACT_HP(IntPtr L)
	{
		LuaScriptMgr.Push(L, "updateArtifactHp");
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_UPDATE_ARTIFACT_ATTACK(IntPtr L)
	{
		LuaScriptMgr.Push(L, "updateArtifactAttack");
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_UPDATE_ARTIFACT_CRIT(IntPtr L)
	{
		LuaScriptMgr.Push(L, "updateArtifactCrit");
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_S_GODSOUL_GET_INFO(IntPtr L)
	{
		LuaScriptMgr.Push(L, "sGodSoulGetInfo");
		return 1;
	}
    
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_S_GODSOUL_LEVELUP(IntPtr L)
	{
		LuaScriptMgr.Push(L, "sGodSoulLevelUp");
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_S_GODSOUL_INLAY(IntPtr L)
	{
		LuaScriptMgr.Push(L, "sGodSoulInlay");
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_S_GODSOUL_DECOMPOSE(IntPtr L)
	{
		LuaScriptMgr.Push(L, "sGodSoulDecompose");
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_S_GODSOUL_TAKE_DOWN(IntPtr L)
	{
		LuaScriptMgr.Push(L, "sGodSoulTakeDown");
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_S_GODSOUL_DECOMPOSE_AUTO(IntPtr L)
	{
		LuaScriptMgr.Push(L, "sGodSoulDecomposeAuto");
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_GODSOUL_REMOVE_DECOMPOSE(IntPtr L)
	{
        LuaScriptMgr.Push(L, "godSoulRemoveDecompose");
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_GODSOUL_DECOMPOSE_SUCCESS(IntPtr L)
	{
        LuaScriptMgr.Push(L, "godSoulDecomposeSuccess");
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_GODSOUL_LEVELUP_SUCCESS(IntPtr L)
	{
        LuaScriptMgr.Push(L, "godSoulLevelUpSuccess");
		return 1;
	}

	/// <summary>
	/// 'updateGodSoulInfo' has a capital S in Soul, while the next three getters push
	/// 'updateGodsoulCells', 'updateGodsoulBag' and 'updateGodsoulCost' with a lower-case s. Lua
	/// string comparison is case-sensitive, so text written by hand must keep each spelling
	/// exactly.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_UPDATE_GODSOUL_INFO(IntPtr L)
	{
		LuaScriptMgr.Push(L, "updateGodSoulInfo");
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_UPDATE_GODSOUL_CELLS(IntPtr L)
	{
		LuaScriptMgr.Push(L, "updateGodsoulCells");
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_UPDATE_GODSOUL_BAG(IntPtr L)
	{
		LuaScriptMgr.Push(L, "updateGodsoulBag");
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_UPDATE_GODSOUL_COST(IntPtr L)
	{
		LuaScriptMgr.Push(L, "updateGodsoulCost");
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_UPDATE_GODSOUL_PROPERTY(IntPtr L)
	{
		LuaScriptMgr.Push(L, "updateGodsoulProperty");
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_S_GETHUMAN_INFO(IntPtr L)
	{
		LuaScriptMgr.Push(L, "sGetHumanInfo");
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_R_GETHUMAN_INFO(IntPtr L)
	{
		LuaScriptMgr.Push(L, "rGetHumanInfo");
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_S_GETRANK_HUMAN_INFO(IntPtr L)
	{
		LuaScriptMgr.Push(L, "sGetRankHumanInfo");
		return 1;
	}
    
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_R_GETRANK_HUMAN_INFO(IntPtr L)
	{
		LuaScriptMgr.Push(L, "rGetRankHumanInfo");
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_S_STRONG_INFO(IntPtr L)
	{
		LuaScriptMgr.Push(L, "sStrongInfo");
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_R_STRONG_INFO(IntPtr L)
	{
		LuaScriptMgr.Push(L, "rStrongInfo");
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_UPDATE_STRONG_BUTTON(IntPtr L)
	{
		LuaScriptMgr.Push(L, "updataStrongButton");
		return 1;
	}

	/// <summary>
	/// The value starts with a capital 'S', so it does not share the lower-case 's' opening of the
	/// S_ getters' strings. A case-sensitive check for a leading 's' would pass 'sStrongInfo' but
	/// not 'StrongBubbleState'.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_STRONG_BUBBLE_STATE(IntPtr L)
	{
		LuaScriptMgr.Push(L, "StrongBubbleState");
		return 1;
	}
	
	/// <summary>
	/// Getter names here do not spell their values. S_GOLD_WINNING yields 'sGetGoldWinning', and
	/// S_GOLD_EQUIP below yields 'sGetEquip' without 'Gold', so each value must be read from its
	/// body rather than built from the name.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_S_GOLD_WINNING(IntPtr L)
	{
		LuaScriptMgr.Push(L, "sGetGoldWinning");
		return 1;
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_S_GOLD_HISTORY(IntPtr L)
	{
		LuaScriptMgr.Push(L, "sGetGoldHistory");
		return 1;
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_S_GOLD_EQUIP(IntPtr L)
	{
		LuaScriptMgr.Push(L, "sGetEquip");
		return 1;
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_R_GOLD_WINNING(IntPtr L)
	{
		LuaScriptMgr.Push(L, "rGetGoldWinning");
		return 1;
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_R_GOLD_HISTORY(IntPtr L)
	{
		LuaScriptMgr.Push(L, "rGetGoldHistory");
		return 1;
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_R_GOLD_EQUIP(IntPtr L)
	{
		LuaScriptMgr.Push(L, "rGetEquip");
		return 1;
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_UPDATA_REWARD_GOLD(IntPtr L)
	{
		LuaScriptMgr.Push(L, " updataReward");
		return 1;
	}
		
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_S_RUNNING_END(IntPtr L)
	{
		LuaScriptMgr.Push(L, "sRunningEnd");
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_S_GET_ANSWER_INFO(IntPtr L)
	{
		LuaScriptMgr.Push(L, "sCrazyAnswerInfo");
		return 1;
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_R_GET_ANSWER_INFO(IntPtr L)
	{
		LuaScriptMgr.Push(L, "rCrazyAnswerInfo");
		return 1;
	}
	
	/// <summary>
	/// 'sendAnswer' also begins with 's', but as part of the word 'send' rather than as a separate
	/// letter before a capital. Stripping the first letter as if it were a prefix would leave
	/// 'endAnswer'.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_S_SEND_ANSWER(IntPtr L)
	{
		LuaScriptMgr.Push(L, "sendAnswer");
		return 1;
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_S_GET_ANSWER_BOARD_INFO(IntPtr L)
	{
		LuaScriptMgr.Push(L, "sAnswerBoard");
		return 1;
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_R_GET_ANSWER_BOARD_INFO(IntPtr L)
	{
		LuaScriptMgr.Push(L, "rAnswerBoard");
		return 1;
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_S_GET_PARTYANSWER_INFO(IntPtr L)
	{
		LuaScriptMgr.Push(L, "sPartyRewardInfo");
		return 1;
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_R_GET_PARTYANSWER_INFO(IntPtr L)
	{
		LuaScriptMgr.Push(L, "rPartyRewardInfo");
		return 1;
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_S_SEND_PICKUPPEACH(IntPtr L)
	{
		LuaScriptMgr.Push(L, "getpickUpPeach");
		return 1;
	}
	
	/// <summary>
	/// This S_/R_ pair does not follow the single-letter swap: the values are
	/// 'getFeedBackPanelInfo' and 'reqFeedBackPanelInfo', which share the 'FeedBackPanelInfo' tail
	/// after different three-letter openings.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_S_GET_FEEDBACK_INFO(IntPtr L)
	{
		LuaScriptMgr.Push(L, "getFeedBackPanelInfo");
		return 1;
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_R_GET_FEEDBACK_INFO(IntPtr L)
	{
		LuaScriptMgr.Push(L, "reqFeedBackPanelInfo");
		return 1;
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_S_SEND_FEED(IntPtr L)
	{
		LuaScriptMgr.Push(L, "sendFeed");
		return 1;
	}
	
	/// <summary>
	/// 'DeleteFeed' opens with a capital letter, unlike 'sendFeed' and 'readFeed' around it. A
	/// case-sensitive lookup has to use the capital D.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_S_DELETE_FEED(IntPtr L)
	{
		LuaScriptMgr.Push(L, "DeleteFeed");
		return 1;
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_R_FEEDBACK_INFO(IntPtr L)
	{
		LuaScriptMgr.Push(L, "rFeedDetailInfo");
		return 1;
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_S_READ_FEED(IntPtr L)
	{
		LuaScriptMgr.Push(L, "readFeed");
		return 1;
	}
	
	/// <summary>
	/// In the red-packet group, the R_ strings are not the S_ strings with the first letter
	/// changed. S_GET_REDPACKET_INFO yields 'sGetPacketInfo' while R_GET_REDPACKET_INFO yields
	/// 'rGetRedPacketInfo', and S_GIVE_REDPACKET's 'sGiveRedPacket' pairs with 'rGetGiveRedPacket'.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_S_GET_REDPACKET_INFO(IntPtr L)
	{
		LuaScriptMgr.Push(L, "sGetPacketInfo");
		return 1;
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_S_GIVE_REDPACKET(IntPtr L)
	{
		LuaScriptMgr.Push(L, "sGiveRedPacket");
		return 1;
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_S_OPEN_REDPACKET(IntPtr L)
	{
		LuaScriptMgr.Push(L, "sOpenRedPacket");
		return 1;
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_S_ONE_REDPACKET_INFO(IntPtr L)
	{
		LuaScriptMgr.Push(L, "sOneRedInfo");
		return 1;
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_R_GET_REDPACKET_INFO(IntPtr L)
	{
		LuaScriptMgr.Push(L, "rGetRedPacketInfo");
		return 1;
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_R_GIVE_REDPACKET(IntPtr L)
	{
		LuaScriptMgr.Push(L, "rGetGiveRedPacket");
		return 1;
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_R_OPEN_REDPACKET(IntPtr L)
	{
		LuaScriptMgr.Push(L, "rGetOpenPacket");
		return 1;
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_R_ONE_REDPACKET_INFO(IntPtr L)
	{
		LuaScriptMgr.Push(L, "rGetOneRedPacket");
		return 1;
	}
	
	/// <summary>
	/// The U_ and P_ getters push whole words rather than single letters: U_REDPACKET_PANEL_BASIC
	/// gives 'updateRedPacketPanelBasic' and P_REDPACKET_BOARD gives 'pushRedPacketBoard'.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_U_REDPACKET_PANEL_BASIC(IntPtr L)
	{
		LuaScriptMgr.Push(L, "updateRedPacketPanelBasic");
		return 1;
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_U_REDPACKET_INFO(IntPtr L)
	{
		LuaScriptMgr.Push(L, "updateRedPacketInfo");
		return 1;
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_P_REDPACKET_BOARD(IntPtr L)
	{
		LuaScriptMgr.Push(L, "pushRedPacketBoard");
		return 1;
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_U_REDPACKET_POINT(IntPtr L)
	{
		LuaScriptMgr.Push(L, "updateRedPoint");
		return 1;
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_OPEN_REDPACKET_TIP(IntPtr L)
	{
		LuaScriptMgr.Push(L, "openRedPacketTip");
		return 1;
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_S_FREEJIANBAO(IntPtr L)
	{
		LuaScriptMgr.Push(L, "freeJianbao");
		return 1;
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_S_GOLDJIANBAO(IntPtr L)
	{
		LuaScriptMgr.Push(L, "goldJianbao");
		return 1;
	}
	
	/// <summary>
	/// Some values keep an underscore after the first letter. This one is 'r_jianbaoValue', and
	/// S_OFFBEASTALL and R_OFFBEASTALL further down give 's_offBeastAll' and 'r_offBeastAll', so a
	/// match that expects a capital right after the first letter would miss them.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_R_JIANBAOVALUE(IntPtr L)
	{
		LuaScriptMgr.Push(L, "r_jianbaoValue");
		return 1;
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_R_EFFVISIBLE(IntPtr L)
	{
		LuaScriptMgr.Push(L, "seteffvisible");
		return 1;
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_R_GETTOPPRIZE(IntPtr L)
	{
		LuaScriptMgr.Push(L, "gerttopPrize");
		return 1;
	}
	
	/// <summary>
	/// Like the feedback pair, the find-diff pair uses word openings: 'getdifferentInfo' for S_ and
	/// 'reqFindDiffInfo' for R_. After those openings the two strings share no common tail.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_S_GETFINDDIFF_INFO(IntPtr L)
	{
		LuaScriptMgr.Push(L, "getdifferentInfo");
		return 1;
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_R_GETFINDDIFF_INFO(IntPtr L)
	{
		LuaScriptMgr.Push(L, "reqFindDiffInfo");
		return 1;
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_S_SENDANSWER_DIFF(IntPtr L)
	{
		LuaScriptMgr.Push(L, "sendAnswerDiff");
		return 1;
	}
	
	/// <summary>
	/// Although this getter is named S_, it yields 'reqAddTiLi', which starts with 'r', while
	/// R_ADD_TILI yields 'rAddTiLi'. The first letter of a value therefore does not tell which
	/// getter produced it.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_S_ADD_TILI(IntPtr L)
	{
		LuaScriptMgr.Push(L, "reqAddTiLi");
		return 1;
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_R_ADD_TILI(IntPtr L)
	{
		LuaScriptMgr.Push(L, "rAddTiLi");
		return 1;
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_S_FINDDIFFAWARD(IntPtr L)
	{
		LuaScriptMgr.Push(L, "getFindDiffAward");
		return 1;
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_R_FINDDIFFAWARD(IntPtr L)
	{
		LuaScriptMgr.Push(L, "rgetFindDiffAward");
		return 1;
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_R_FINDDIFF_CLOSE(IntPtr L)
	{
		LuaScriptMgr.Push(L, "notifyClose");
		return 1;
	}

	/// <summary>
	/// The lower-case suffixes on this getter and the next carry into their values with no capital:
	/// 'updateAwardInfocoin' and 'updateAwardInfoexp'. Both begin with 'updateAwardInfo', the value
	/// two getters below, so only an exact comparison keeps the three apart.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_R_UPDATEAWARD_INFO_coin(IntPtr L)
	{
		LuaScriptMgr.Push(L, "updateAwardInfocoin");
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_R_UPDATEAWARD_INFO_exp(IntPtr L)
	{
		LuaScriptMgr.Push(L, "updateAwardInfoexp");
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_R_UPDATEAWARD_INFO(IntPtr L)
	{
		LuaScriptMgr.Push(L, "updateAwardInfo");
		return 1;
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_R_UPDATEAWARD_GUANKA(IntPtr L)
	{
		LuaScriptMgr.Push(L, "updateAward");
		return 1;
	}
	
	/// <summary>
	/// The beast getters form S_/R_/U_ sets whose values share a stem and differ only in their
	/// first letter, as in 'sBeastInfo', 'rBeastInfo' and 'uBeastInfo'. The G_ getters below follow
	/// the same style with a leading 'g', as in 'gChooseBeast'.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_S_BEASTINFO(IntPtr L)
	{
		LuaScriptMgr.Push(L, "sBeastInfo");
		return 1;
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_R_BEASTINFO(IntPtr L)
	{
		LuaScriptMgr.Push(L, "rBeastInfo");
		return 1;
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_U_BEASTINFO(IntPtr L)
	{
		LuaScriptMgr.Push(L, "uBeastInfo");
		return 1;
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_S_OPENBEASTCOUNT(IntPtr L)
	{
		LuaScriptMgr.Push(L, "sOpenBeastCount");
		return 1;
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_R_OPENBEASTCOUNT(IntPtr L)
	{
		LuaScriptMgr.Push(L, "rOpenBeastCount");
		return 1;
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_U_OPENBEASTCOUNT(IntPtr L)
	{
		LuaScriptMgr.Push(L, "rOpenBeastCount");
		return 1;
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_G_CHOOSEBEAST(IntPtr L)
	{
		LuaScriptMgr.Push(L, "gChooseBeast");
		return 1;
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_G_BEASTPART(IntPtr L)
	{
		LuaScriptMgr.Push(L, "gBeastPart");
		return 1;
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_S_PUTOFFBEAST(IntPtr L)
	{
		LuaScriptMgr.Push(L, "sPutoffBeast");
		return 1;
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_R_PUTOFFBEAST(IntPtr L)
	{
		LuaScriptMgr.Push(L, "rPutoffBeast");
		return 1;
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_U_BEASTONEINFO(IntPtr L)
	{
		LuaScriptMgr.Push(L, "uBeastOneInfo");
		return 1;
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_U_BEASTBAG(IntPtr L)
	{
		LuaScriptMgr.Push(L, "uBeastBag");
		return 1;
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_G_OPENBEASTSKILL(IntPtr L)
	{
		LuaScriptMgr.Push(L, "gOpenBeastSkill");
		return 1;
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_G_CHOOSESTRONGBEAST(IntPtr L)
	{
		LuaScriptMgr.Push(L, "gChooseStrongBeast");
		return 1;
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_S_BEASTSTRONG(IntPtr L)
	{
		LuaScriptMgr.Push(L, "sBeastStrong");
		return 1;
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_R_BEASTSTRONG(IntPtr L)
	{
		LuaScriptMgr.Push(L, "rBeastStrong");
		return 1;
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_S_BEASTHELP(IntPtr L)
	{
		LuaScriptMgr.Push(L, "sBeastHelp");
		return 1;
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_R_BEASTHELP(IntPtr L)
	{
		LuaScriptMgr.Push(L, "rBeastHelp");
		return 1;
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_S_BEASTNOHELP(IntPtr L)
	{
		LuaScriptMgr.Push(L, "sBeastNoHelp");
		return 1;
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_R_BEASTNOHELP(IntPtr L)
	{
		LuaScriptMgr.Push(L, "rBeastNoHelp");
		return 1;
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_U_CLOSEBAGBEAST(IntPtr L)
	{
		LuaScriptMgr.Push(L, "uCloseBagBeast");
		return 1;
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_U_OPENBAGBEAST(IntPtr L)
	{
		LuaScriptMgr.Push(L, "uOpenBagBeast");
		return 1;
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_S_OFFBEASTALL(IntPtr L)
	{
		LuaScriptMgr.Push(L, "s_offBeastAll");
		return 1;
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_R_OFFBEASTALL(IntPtr L)
	{
		LuaScriptMgr.Push(L, "r_offBeastAll");
		return 1;
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_S_SELLBEAST(IntPtr L)
	{
		LuaScriptMgr.Push(L, "sSellBeast");
		return 1;
	}
	
	/// <summary>
	/// The S_FANPAI getters push values with no prefix letter, such as 'fanpaiOne' and 'fanpaiAll'.
	/// The R_ getters that follow use 'update' openings instead, such as 'updateFanpaiValue'.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_S_FANPAIONE(IntPtr L)
	{
		LuaScriptMgr.Push(L, "fanpaiOne");
		return 1;
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_S_FANPAIALL(IntPtr L)
	{
		LuaScriptMgr.Push(L, "fanpaiAll");
		return 1;
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_S_FANPAIREUPDATE(IntPtr L)
	{
		LuaScriptMgr.Push(L, "fanpaiReUpdate");
		return 1;
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_R_UPDATEONEPAIVALUE(IntPtr L)
	{
		LuaScriptMgr.Push(L, "updateFanpaiValue");
		return 1;
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_R_UPDATEFUCOUNT(IntPtr L)
	{
		LuaScriptMgr.Push(L, "updateFanpaiLuckyCount");
		return 1;
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_R_UPDATEALLVALUE(IntPtr L)
	{
		LuaScriptMgr.Push(L, "updateFanpaiAllValue");
		return 1;
	}
	
	/// <summary>
	/// 'updatereward' is all lower case, so under Lua's exact comparison it differs from
	/// 'updateAward' and from any value containing 'Reward' with a capital R.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_R_UPDATEREWARD(IntPtr L)
	{
		LuaScriptMgr.Push(L, "updatereward");
		return 1;
	}
	
	/// <summary>
	/// The last two getters push 'updateCell' and 'updateAllCell'. Neither string is a prefix of
	/// the other, so even a prefix match keeps them apart.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_R_UPDATECELL(IntPtr L)
	{
		LuaScriptMgr.Push(L, "updateCell");
		return 1;
	}
	
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_R_UPDATEALLCELL(IntPtr L)
	{
		LuaScriptMgr.Push(L, "updateAllCell");
		return 1;
	}
}
