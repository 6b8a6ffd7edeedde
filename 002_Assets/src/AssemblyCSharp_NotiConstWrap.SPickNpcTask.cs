/*
 * Exposes a fixed set of string constants to Lua. Each static method here is a Lua-callable C#
 * function that pushes one hard-coded string onto the stack of the Lua state it is given and
 * reports one return value. The methods share no fields and read nothing from the stack, so they
 * can be called in any order, any number of times, and each call yields the same text. Lua code
 * sees only the pushed text, never the C# method name.
 */
using System;
using LuaInterface;
using UnityEngine;
public partial class AssemblyCSharp_NotiConstWrap
{
	/// <summary>
	/// The attribute marks the static method as a native-callable LuaCSFunction. Ahead-of-time
	/// compiled Mono and IL2CPP builds need it before a method can be handed to native Lua as a
	/// callback, so removing it can make those builds fail when Lua calls in. Every getter below
	/// carries it for the same reason.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_S_PICK_NPC_TASK( IntPtr L )
	{
      // L is the raw Lua state pointer. The string goes onto the top of that state's stack, above
      // any arguments the caller passed, which this getter never reads.
      LuaScriptMgr.Push(L, "rPickNPCTask");
      // Returning 1 tells Lua to take exactly the top stack value as the result. Here
      // "rPickNPCTask" sits on top, so Lua receives that one string. Returning 0 would hand Lua
      // nothing, even though the push happened.
      return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_S_TASK_FUBEN( IntPtr L )
	{
      // Nothing is cached: every call pushes the text again. Because Lua compares strings by
      // content, values from separate calls still test equal.
      LuaScriptMgr.Push(L, "sTaskFuBen");
      return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_S_TASK_BOUNTY_INFO( IntPtr L )
	{
      // No pop is needed after the push. When the function returns, Lua moves the top result to
      // the caller and discards the rest of this call's stack frame.
      LuaScriptMgr.Push(L, "sTaskBountyInfo");
      return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_R_TASK_BOUNTY_INFO( IntPtr L )
	{
      // This differs from get_S_TASK_BOUNTY_INFO only in the first letter of the pushed text. Lua
      // string comparison is exact and case-sensitive, so "sTaskBountyInfo" and "rTaskBountyInfo"
      // are separate values.
      LuaScriptMgr.Push(L, "rTaskBountyInfo");
      return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_S_TASK_LOVE_INFO( IntPtr L )
	{
      // Lua gives a C function at least 20 free stack slots, so this single push needs no extra
      // stack check.
      LuaScriptMgr.Push(L, "sTaskLoveInfo");
      return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_S_CHANGE_TASK_POINT( IntPtr L )
	{
      // The text keeps its own casing, "Taskpoint". Any Lua comparison must use exactly these
      // characters, because a differently cased key would not match.
      LuaScriptMgr.Push(L, "sChangeTaskpoint");
      return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_S_GET_TASK_LIMIT( IntPtr L )
	{
      // This value is all lower case, unlike most strings here. Lua code must match it exactly as
      // written.
      LuaScriptMgr.Push(L, "sgettasklimit");
      return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_R_TASK_LOVE_INFO( IntPtr L )
	{
      // The S and R getters for love info return different strings, so Lua code holding one will
      // not match the other.
      LuaScriptMgr.Push(L, "rTaskLoveInfo");
      return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_S_TASK_GUILD_INFO( IntPtr L )
	{
      // Extra arguments are ignored. A Lua call with two arguments leaves three stack slots after
      // the push, and the return value of 1 makes Lua take only the third.
      LuaScriptMgr.Push(L, "sTaskGuildInfo");
      return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_R_TASK_GUILD_INFO( IntPtr L )
	{
      LuaScriptMgr.Push(L, "rTaskGuildInfo");
      return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_S_TASK_HOOK( IntPtr L )
	{
      // The method depends on no earlier call and changes no C# state, so the result is the same
      // whichever Lua state or caller invokes it.
      LuaScriptMgr.Push(L, "sTaskHook");
      return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_S_TASK_BOUNTY_EXTRA_AWARD( IntPtr L )
	{
      // The pushed text is all this getter affects. Renaming the C# method leaves the value Lua
      // sees unchanged.
      LuaScriptMgr.Push(L, "sTaskBountyExtraAward");
      return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_R_TASK_BOUNTY_EXTRA_AWARD( IntPtr L )
	{
      LuaScriptMgr.Push(L, "rTaskBountyExtraAward");
      return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_S_TASK_GUILD_EXTRA_AWARD( IntPtr L )
	{
      // Changing this literal changes what every Lua caller receives. Any Lua code comparing
      // against the old text would stop matching, so both sides must change together.
      LuaScriptMgr.Push(L, "sTaskGuildExtraAward");
      return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_R_TASK_GUILD_EXTRA_AWARD( IntPtr L )
	{
      LuaScriptMgr.Push(L, "rTaskGuildExtraAward");
      return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_S_TASK_LOVE_EXTRA_AWARD( IntPtr L )
	{
      // The return count must stay in step with the pushes. If a second value were pushed here,
      // the method would have to return 2 for Lua to see both.
      LuaScriptMgr.Push(L, "sTaskLoveExtraAward");
      return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_R_TASK_LOVE_EXTRA_AWARD( IntPtr L )
	{
      LuaScriptMgr.Push(L, "rTaskLoveExtraAward");
      return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_S_TASK_QUICK_FINISH( IntPtr L )
	{
      // The quick-finish S and R getters push strings that differ only in their first letter, so
      // Lua code must pick the right one exactly.
      LuaScriptMgr.Push(L, "sTaskQuickFinish");
      return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_R_TASK_QUICK_FINISH( IntPtr L )
	{
      LuaScriptMgr.Push(L, "rTaskQuickFinish");
      return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_TASK_LOTTERY_STATE( IntPtr L )
	{
      // The getter's name and the pushed "rTaskLotteryState" use different wording. Trace uses on
      // the Lua side by searching for the string.
      LuaScriptMgr.Push(L, "rTaskLotteryState");
      return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_TASK_LOTTERY_STATE_LOVE( IntPtr L )
	{
      // As above, Lua sees "rTaskLotteryStateLove" and nothing of the getter's name.
      LuaScriptMgr.Push(L, "rTaskLotteryStateLove");
      return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_S_TASK_GIVE_EQUIP( IntPtr L )
	{
      LuaScriptMgr.Push(L, "sTaskGiveEquip");
      return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_R_FUNCTION_ADD( IntPtr L )
	{
      // Lua stores the result as an ordinary string value, so a type check on the Lua side reports
      // a string, not a number or a table.
      LuaScriptMgr.Push(L, "rFunctionAdd");
      return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_S_FUNCTION_LIST( IntPtr L )
	{
      LuaScriptMgr.Push(L, "sFunctionList");
      return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_FUNCTIONOPEN_PAUSE( IntPtr L )
	{
      // Strings without a leading s or r, like this one, are pushed the same way. The prefix is
      // only part of the text and changes nothing in this method.
      LuaScriptMgr.Push(L, "FunctionOpenPause");
      return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_FUNCTIONOPEN_EFFECT_FINISH( IntPtr L )
	{
      LuaScriptMgr.Push(L, "FunctionOpenEffectFinish");
      return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_FUNCTIONOPEN_FLY_FINISH_SKILL( IntPtr L )
	{
      LuaScriptMgr.Push(L, "FunctionOpenFlyFinishSkill");
      return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_FUNCTIONOPEN_FLY_FINISH_FUNCTION( IntPtr L )
	{
      LuaScriptMgr.Push(L, "FunctionOpenFlyFinishFunction");
      return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_S_FAST_FINISH_TASK( IntPtr L )
	{
      // The pushed "sFastFinish" is shorter than the getter name suggests. Lua code must compare
      // against this exact text.
      LuaScriptMgr.Push(L, "sFastFinish");
      return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_R_FAST_FINISH_TASK( IntPtr L )
	{
      LuaScriptMgr.Push(L, "rFastFinish");
      return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_TASK_ADD( IntPtr L )
	{
      // Lua receives "addTask", not anything built from the name TASK_ADD. The two are unrelated
      // as far as Lua comparisons go.
      LuaScriptMgr.Push(L, "addTask");
      return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_TASK_DEL( IntPtr L )
	{
      LuaScriptMgr.Push(L, "removeTask");
      return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_TASK_UPDATE( IntPtr L )
	{
      LuaScriptMgr.Push(L, "updateTask");
      return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_TASK_UPDATE_TIME( IntPtr L )
	{
      // This is another all-lowercase value. A Lua comparison written in camel case would not
      // match it.
      LuaScriptMgr.Push(L, "taskupdatetime");
      return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_DRAMA_TASK_FINISH( IntPtr L )
	{
      LuaScriptMgr.Push(L, "dramaTaskFinish");
      return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_S_CHANGE_ROLENAME( IntPtr L )
	{
      // Each call leaves the stack one slot taller until Lua collects the result on return, so
      // repeated calls never pile up values.
      LuaScriptMgr.Push(L, "sChangeRoleName");
      return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_R_CHANGE_ROLENAME( IntPtr L )
	{
      LuaScriptMgr.Push(L, "rChangeRoleName");
      return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_S_SET_NEWBIE_STEP( IntPtr L )
	{
      // The value is "sNewBieStep", with its own internal capital B. Lua must match that casing.
      LuaScriptMgr.Push(L, "sNewBieStep");
      return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_S_GET_NEWBIE_STEP( IntPtr L )
	{
      LuaScriptMgr.Push(L, "sGetNewBieStep");
      return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_S_NEW_FUBEN_FIGHT( IntPtr L )
	{
      LuaScriptMgr.Push(L, "sNewBieFubenFight");
      return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_S_BUY_FUEBN_TIME( IntPtr L )
	{
      // Lua callers see only "sBuyFubenTime". The getter's own name is not part of the value, so
      // search by the string when tracing uses.
      LuaScriptMgr.Push(L, "sBuyFubenTime");
      return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_S_BUYEXP_FUEBN_TIME( IntPtr L )
	{
      // The same holds here: only "sBuyExpFubenTime" reaches Lua.
      LuaScriptMgr.Push(L, "sBuyExpFubenTime");
      return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_S_SINGLE_COPY_BAG_STATE( IntPtr L )
	{
      LuaScriptMgr.Push(L, "sSingleCopyBagState");
      return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_S_BUY_SINGLE_COPY_BAG( IntPtr L )
	{
      // The getter ignores L's existing contents and only adds to the top. Values already on the
      // caller's stack are left untouched.
      LuaScriptMgr.Push(L, "sBuySingleCopyBag");
      return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_S_GET_PK_COPY_INFO( IntPtr L )
	{
      LuaScriptMgr.Push(L, "sGetPKCopyInfo");
      return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_R_PK_COPY_INFO_UPDATE( IntPtr L )
	{
      // For the PK copy info pair, Lua code matching on "sGetPKCopyInfo" will not see
      // "rPKCopyInfoUpdate", because the two strings differ in several characters.
      LuaScriptMgr.Push(L, "rPKCopyInfoUpdate");
      return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_S_GET_PK_COPY_RECORD( IntPtr L )
	{
      LuaScriptMgr.Push(L, "sGetPKRecord");
      return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_R_PK_COPY_RECORD_UPDATE( IntPtr L )
	{
      // The record getters follow the same split: "sGetPKRecord" and "rPKCopyRecordUpdate" are
      // distinct Lua strings.
      LuaScriptMgr.Push(L, "rPKCopyRecordUpdate");
      return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_S_GET_PK_CHALLENGE_LIST( IntPtr L )
	{
      LuaScriptMgr.Push(L, "sGetPKChallengeList");
      return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_R_GET_PK_CHALLENGE_LIST( IntPtr L )
	{
      LuaScriptMgr.Push(L, "rGetPKChallengeList");
      return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_S_REFRESH_CHALLENGE_LIST( IntPtr L )
	{
      // This value starts with r and is distinct from "refreshChallengeList", which
      // get_REFRESH_CHALLENGE_LIST pushes further down. Lua treats the two as different strings,
      // so a comparison against one does not match the other.
      LuaScriptMgr.Push(L, "rRefreshChallengeList");
      return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_S_PK_VIP_BUY( IntPtr L )
	{
      LuaScriptMgr.Push(L, "sPKVipBuy");
      return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_S_PK_TO_CHALLENGE( IntPtr L )
	{
      LuaScriptMgr.Push(L, "sPKToChallenge");
      return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_S_PK_GET_REWARD( IntPtr L )
	{
      LuaScriptMgr.Push(L, "sPKGetReward");
      return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_S_SWEEP_COPY( IntPtr L )
	{
      // This getter is a fixed-text pusher with no branches, so no input, including an empty Lua
      // call, changes its result.
      LuaScriptMgr.Push(L, "sSweepCopy");
      return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_S_CLEAR_COPY_CD( IntPtr L )
	{
      LuaScriptMgr.Push(L, "sClearCopyCD");
      return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_S_BOSS_LAST_HIT( IntPtr L )
	{
      LuaScriptMgr.Push(L, "sBossLastHit");
      return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_HIDE_TASK_TISHI( IntPtr L )
	{
      // Here the value has no s or r prefix. Lua sees it as "hideTaskTishi" exactly.
      LuaScriptMgr.Push(L, "hideTaskTishi");
      return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_NO_TASK( IntPtr L )
	{
      LuaScriptMgr.Push(L, "noTask");
      return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_S_TALK_QINGLONG( IntPtr L )
	{
      LuaScriptMgr.Push(L, "sTalkQinglong");
      return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_S_OPEN_AUCTION_TASK( IntPtr L )
	{
      LuaScriptMgr.Push(L, "sOpenAuctionTask");
      return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_S_CHAT_TASK( IntPtr L )
	{
      // Because every getter returns a constant, Lua code may cache the first result and reuse it
      // instead of calling again.
      LuaScriptMgr.Push(L, "sChatTask");
      return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_S_LOOP_TASK_STATE( IntPtr L )
	{
      LuaScriptMgr.Push(L, "sLoopTaskState");
      return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_R_LOOP_TASK_STATE( IntPtr L )
	{
      // The loop-task S and R getters push values that differ only in their leading letter. Lua
      // comparisons must keep that distinction.
      LuaScriptMgr.Push(L, "rLoopTaskState");
      return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_S_LOOP_TASK_INFO( IntPtr L )
	{
      LuaScriptMgr.Push(L, "sLoopTaskInfo");
      return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_R_LOOP_TASK_INFO( IntPtr L )
	{
      LuaScriptMgr.Push(L, "rLoopTaskInfo");
      return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_S_TRIAL_TASK_INFO( IntPtr L )
	{
      LuaScriptMgr.Push(L, "sTrialTaskInfo");
      return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_R_TRIAL_TASK_INFO( IntPtr L )
	{
      LuaScriptMgr.Push(L, "rTrialTaskInfo");
      return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_S_REFRESH_STAR( IntPtr L )
	{
      // "sRefreshStar" and "rRefreshStar" from the next getter are separate keys. Mixing them up
      // on the Lua side silently fails to match.
      LuaScriptMgr.Push(L, "sRefreshStar");
      return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_R_REFRESH_STAR( IntPtr L )
	{
      LuaScriptMgr.Push(L, "rRefreshStar");
      return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_S_Task_FINISH_ALL( IntPtr L )
	{
      // The getter name uses mixed case, but Lua only ever sees "sTaskFinishAll".
      LuaScriptMgr.Push(L, "sTaskFinishAll");
      return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_S_TRIAL_FINISH_ALL( IntPtr L )
	{
      LuaScriptMgr.Push(L, "sTrialFinishAll");
      return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_S_SET_HELL_TELVAREL_MODEL_VISBLE( IntPtr L )
	{
      // The pushed "sSetHellTelvarelModel" drops part of the getter name. Only this shorter text
      // is visible to Lua.
      LuaScriptMgr.Push(L, "sSetHellTelvarelModel");
      return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_S_DAOBAO_NOTICE( IntPtr L )
	{
      LuaScriptMgr.Push(L, "sDaoBaoNotice");
      return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_S_ENTER_MAIN_CITY( IntPtr L )
	{
      // The enter and leave main-city getters push different strings, so Lua can tell the two
      // apart by comparing the returned text.
      LuaScriptMgr.Push(L, "sEnterMainCity");
      return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_S_LEAVE_MAIN_CITY( IntPtr L )
	{
      LuaScriptMgr.Push(L, "sLeaveMainCity");
      return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_S_TRIALS_DICE( IntPtr L )
	{
      LuaScriptMgr.Push(L, "sTrialsDice");
      return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_S_TRIALS_WISH( IntPtr L )
	{
      LuaScriptMgr.Push(L, "sTrialsWish");
      return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_S_GET_TITLE_INFO( IntPtr L )
	{
      // The title-info S and R getters form one of several s/r string pairs in this class. Each
      // member of a pair is a separate Lua value.
      LuaScriptMgr.Push(L, "sGetTitleInfo");
      return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_S_CHOOSE_TITLE( IntPtr L )
	{
      LuaScriptMgr.Push(L, "sChooseTitle");
      return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_S_DROP_TITLE( IntPtr L )
	{
      LuaScriptMgr.Push(L, "sDropTitle");
      return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_S_GET_ONE_TITLE( IntPtr L )
	{
      LuaScriptMgr.Push(L, "sGetOneTitle");
      return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_R_TITLE_INFO( IntPtr L )
	{
      // Pushing the string leaves it on top of L's stack. Returning 1 makes that top slot the
      // call's only result.
      LuaScriptMgr.Push(L, "rTitleInfo");
      return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_R_CHOOSE_TITLE( IntPtr L )
	{
      LuaScriptMgr.Push(L, "rChooseTitle");
      return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_R_DROP_TITLE( IntPtr L )
	{
      LuaScriptMgr.Push(L, "rDropTitle");
      return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_R_EXPIRED_TITLE( IntPtr L )
	{
      // This R getter has no matching S getter here. It still behaves like the rest: one push, one
      // return value.
      LuaScriptMgr.Push(L, "rExpiredTitle");
      return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_REFRESH_TITLE_LIST( IntPtr L )
	{
      // This value has no prefix, like the other refresh strings further down. The exact text
      // "refreshTitleList" is what Lua compares.
      LuaScriptMgr.Push(L, "refreshTitleList");
      return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_SET_CURRENT_TITLE( IntPtr L )
	{
      LuaScriptMgr.Push(L, "setCurrentTitle");
      return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_SET_CURRENT_TITLE_IMAGE( IntPtr L )
	{
      LuaScriptMgr.Push(L, "setCurrentTitleImage");
      return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_UPDATE_TITLE_PROP( IntPtr L )
	{
      LuaScriptMgr.Push(L, "updateTitleProp");
      return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_SHOW_PANEL_BG( IntPtr L )
	{
      // The text is "showPanelBg", with only the first word lower case. Lua matches it exactly.
      LuaScriptMgr.Push(L, "showPanelBg");
      return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_SET_SELECT_FASHIONVO( IntPtr L )
	{
      // The value keeps the mixed casing "FashionVo", and Lua comparisons must do the same.
      LuaScriptMgr.Push(L, "setSelectFashionVo");
      return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_S_DIVINE_INFO( IntPtr L )
	{
      // Its counterpart get_R_DIVINE_INFO pushes "rDivineInfo". The two getters return different
      // strings even though their names differ only in S versus R.
      LuaScriptMgr.Push(L, "sDivineInfo");
      return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_S_DIVINE_DETAIL_INFO( IntPtr L )
	{
      LuaScriptMgr.Push(L, "sDivineDetailInfo");
      return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_S_GET_UNUSUAL_INFO( IntPtr L )
	{
      LuaScriptMgr.Push(L, "sGetUnusualInfo");
      return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_S_DIVINE_ONCE( IntPtr L )
	{
      LuaScriptMgr.Push(L, "sDivineOnce");
      return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_S_DIVINE_ALL( IntPtr L )
	{
      LuaScriptMgr.Push(L, "sDivineAll");
      return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_S_DIVINE_AND_REFRESH( IntPtr L )
	{
      LuaScriptMgr.Push(L, "sDivineAndRefresh");
      return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_S_DIVINE_OPEN_PANEL( IntPtr L )
	{
      // The open and close panel getters return "sDivineOpenPanel" and "sDivineClosePanel", which
      // are distinct Lua strings.
      LuaScriptMgr.Push(L, "sDivineOpenPanel");
      return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_S_DIVINE_CLOSE_PANEL( IntPtr L )
	{
      LuaScriptMgr.Push(L, "sDivineClosePanel");
      return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_S_GET_AWARD_RECORD( IntPtr L )
	{
      LuaScriptMgr.Push(L, "sGetAwardRecord");
      return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_S_GET_PK_INFO( IntPtr L )
	{
      // The pushed "sGetPkInfo" uses a lower-case k, unlike the "PK" spelling in the PK copy
      // strings above. Lua compares the exact characters.
      LuaScriptMgr.Push(L, "sGetPkInfo");
      return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_S_OPEN_PK( IntPtr L )
	{
      LuaScriptMgr.Push(L, "sOpenPk");
      return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_S_GET_DIVINE_MODE( IntPtr L )
	{
      LuaScriptMgr.Push(L, "sGetDivineMode");
      return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_R_DIVINE_INFO( IntPtr L )
	{
      LuaScriptMgr.Push(L, "rDivineInfo");
      return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_R_DIVINE_DETAIL_INFO( IntPtr L )
	{
      LuaScriptMgr.Push(L, "rDivineDetailInfo");
      return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_R_GET_UNUSUAL_INFO( IntPtr L )
	{
      LuaScriptMgr.Push(L, "rGetUnusualInfo");
      return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_R_DIVINE_ONCE( IntPtr L )
	{
      LuaScriptMgr.Push(L, "rDivineOnce");
      return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_R_DIVINE_ALL( IntPtr L )
	{
      // "rDivineAll" and "sDivineAll" differ only in the first letter, so Lua comparisons must
      // respect case.
      LuaScriptMgr.Push(L, "rDivineAll");
      return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_R_DIVINE_AND_REFRESH( IntPtr L )
	{
      LuaScriptMgr.Push(L, "rDivineAndRefresh");
      return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_R_DIVINE_OPEN_PANEL( IntPtr L )
	{
      LuaScriptMgr.Push(L, "rDivineOpenPanel");
      return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_R_DIVINE_CLOSE_PANEL( IntPtr L )
	{
      LuaScriptMgr.Push(L, "rDivineClosePanel");
      return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_R_GET_AWARD_RECORD( IntPtr L )
	{
      LuaScriptMgr.Push(L, "rGetAwardRecord");
      return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_R_GET_PK_INFO( IntPtr L )
	{
      LuaScriptMgr.Push(L, "rGetPkInfo");
      return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_R_OPEN_PK( IntPtr L )
	{
      LuaScriptMgr.Push(L, "rOpenPk");
      return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_R_GET_DIVINE_MODE( IntPtr L )
	{
      LuaScriptMgr.Push(L, "rGetDivineMode");
      return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_R_DIVINE_RECORD( IntPtr L )
	{
      // Unlike most divine R getters, this one has no matching S getter here. The pushed text
      // stands alone.
      LuaScriptMgr.Push(L, "rDivineRecord");
      return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_REFRESH_PANEL_LIST( IntPtr L )
	{
      LuaScriptMgr.Push(L, "refreshPanelList");
      return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_REFRESH_CHALLENGE_LIST( IntPtr L )
	{
      // Compare this with get_S_REFRESH_CHALLENGE_LIST above, whose text "rRefreshChallengeList"
      // differs from this one by its leading r and the case of the next letter. Lua treats them as
      // unrelated values.
      LuaScriptMgr.Push(L, "refreshChallengeList");
      return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_REFRESH_PANEL_COST( IntPtr L )
	{
      LuaScriptMgr.Push(L, "refreshPanelCost");
      return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_DIVINE_OPEN_MODE( IntPtr L )
	{
      // The pushed "divineOpenMode" has no prefix and is a different string from the
      // "sGetDivineMode" and "rGetDivineMode" values above.
      LuaScriptMgr.Push(L, "divineOpenMode");
      return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_REFRESH_MESSAGE_LIST( IntPtr L )
	{
      LuaScriptMgr.Push(L, "refreshMessageList");
      return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_REFRESH_UNUASUAL_LIST( IntPtr L )
	{
      // Lua sees only "refreshUnusualList", and the getter name is spelled differently. Any
      // comparison on the Lua side must use this spelling.
      LuaScriptMgr.Push(L, "refreshUnusualList");
      // Like every getter in this class, this one returns the number of values it pushed, which is
      // one.
      return 1;
	}
}
