/*
 * Exposes AssemblyCSharp.NotiConst to Lua through static callbacks that all have the LuaCSFunction
 * shape. One callback builds a new instance, one pushes classType, and each of the rest pushes the
 * current value of one static member of NotiConst. Every callback receives the Lua state pointer
 * L, writes onto that state's stack through LuaScriptMgr, and returns how many values it pushed,
 * which Lua uses as the count of results. The callbacks share no state and need no call order, and
 * only the constructor looks at the arguments Lua passed.
 */
using System;
using LuaInterface;

public partial class AssemblyCSharp_NotiConstWrap
{
	/// <summary>
	/// MonoPInvokeCallback marks a static method that native code calls back through a delegate
	/// pointer, which Mono and IL2CPP ahead-of-time builds need. Every callback in this class
	/// carries it, so a new callback should carry it too.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateAssemblyCSharp_NotiConst(IntPtr L)
	{
		// At entry, lua_gettop returns the index of the stack top, and that equals the number of
		// arguments Lua passed. A call with no arguments gives 0. A call written with colon syntax
		// also passes its receiver as a first argument, so it gives 1 and lands in the error
		// branch below.
		int count = LuaDLL.lua_gettop(L);

		// Zero is the only accepted count, because NotiConst is built here with its parameterless
		// constructor and nothing is read from the stack.
		if (count == 0)
		{
			// A fresh instance is made on every successful call. Nothing here keeps a reference to
			// it, so after the push its lifetime is up to LuaScriptMgr and the Lua side.
			AssemblyCSharp.NotiConst obj = new AssemblyCSharp.NotiConst();
			// PushObject places the new object on top of the stack, above the zero arguments, so
			// it sits at index 1 when the method returns.
			LuaScriptMgr.PushObject(L, obj);
			// Returning 1 makes Lua take the single pushed object as the result of the call. A C
			// function starts with at least LUA_MINSTACK free slots, so one push needs no
			// lua_checkstack first.
			return 1;
		}
		else
		{
			// Any count other than zero is rejected. For example, New(a, b) gives a count of 2 and
			// raises a Lua error carrying this message, instead of ignoring the extra values. The
			// message is the text a Lua caller sees, so it should keep naming NotiConst.New if the
			// type or method is renamed.
			LuaDLL.luaL_error(L, "invalid arguments to method: AssemblyCSharp.NotiConst.New");
			// Nothing was pushed on this path, so 0 is the matching result count. In the Lua C
			// API, luaL_error raises an error rather than returning normally, so this line mainly
			// completes the method's int signature.
			return 0;
		}
	}

	/// <summary>
	/// Takes no arguments and never checks the stack count, so any values a caller passes are left
	/// below the result and discarded by Lua.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int GetClassType(IntPtr L)
	{
		// Pushes whatever this class holds in classType at the moment of the call, which lets Lua
		// code reach that value through this wrapper.
		LuaScriptMgr.Push(L, classType);
		return 1;
	}


	/// <summary>
	/// Each get_ method below has this same shape: it reads one static member of NotiConst, pushes
	/// it, and returns 1. The part of the name after get_ is the member it reads.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_START_UP(IntPtr L)
	{
		// The Push overload is picked at compile time from the declared type of
		// NotiConst.START_UP, so the form Lua receives follows that type. If the member's type
		// changes, a different overload may be chosen with no edit to this line.
		LuaScriptMgr.Push(L, AssemblyCSharp.NotiConst.START_UP);
		// Lua takes the top one stack value as the result and drops everything below it. So
		// arguments passed to a getter are discarded, not rejected, and no explicit pop is needed.
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_MENU_OPEN(IntPtr L)
	{
		// Unlike New, a getter never inspects the argument count. It cannot fail on a wrong call
		// shape, and its only stack effect is the single push.
		LuaScriptMgr.Push(L, AssemblyCSharp.NotiConst.MENU_OPEN);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_REFRESH_ROLE_DATA(IntPtr L)
	{
		// Nothing is cached in this wrapper: the member is read again on every call. If NotiConst
		// changes the value while the program runs, Lua sees the new value the next time it asks.
		LuaScriptMgr.Push(L, AssemblyCSharp.NotiConst.REFRESH_ROLE_DATA);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_RETRUNPLAYERMSG(IntPtr L)
	{
		LuaScriptMgr.Push(L, AssemblyCSharp.NotiConst.RETRUNPLAYERMSG);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_SHOW_NPC_HEAD(IntPtr L)
	{
		LuaScriptMgr.Push(L, AssemblyCSharp.NotiConst.SHOW_NPC_HEAD);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_HIDE_NPC_HEAD(IntPtr L)
	{
		LuaScriptMgr.Push(L, AssemblyCSharp.NotiConst.HIDE_NPC_HEAD);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_HIDE_BOSS_HEAD(IntPtr L)
	{
		LuaScriptMgr.Push(L, AssemblyCSharp.NotiConst.HIDE_BOSS_HEAD);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_SHOW_TASK(IntPtr L)
	{
		LuaScriptMgr.Push(L, AssemblyCSharp.NotiConst.SHOW_TASK);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_GET_FASHION_DRESS(IntPtr L)
	{
		LuaScriptMgr.Push(L, AssemblyCSharp.NotiConst.GET_FASHION_DRESS);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_NOTICE_ICON_OPEN(IntPtr L)
	{
		LuaScriptMgr.Push(L, AssemblyCSharp.NotiConst.NOTICE_ICON_OPEN);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_SHOW_EXP_PANEL(IntPtr L)
	{
		LuaScriptMgr.Push(L, AssemblyCSharp.NotiConst.SHOW_EXP_PANEL);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_HIDE_EXP_PANEL(IntPtr L)
	{
		LuaScriptMgr.Push(L, AssemblyCSharp.NotiConst.HIDE_EXP_PANEL);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_HIDE_OR_SHOW_PHONE_INFO_PANEL(IntPtr L)
	{
		LuaScriptMgr.Push(L, AssemblyCSharp.NotiConst.HIDE_OR_SHOW_PHONE_INFO_PANEL);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_UPDATE_NPC_HP(IntPtr L)
	{
		LuaScriptMgr.Push(L, AssemblyCSharp.NotiConst.UPDATE_NPC_HP);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_HIDE_TOP_MENU(IntPtr L)
	{
		LuaScriptMgr.Push(L, AssemblyCSharp.NotiConst.HIDE_TOP_MENU);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_TASK_AND_TEAM_VISIBLE(IntPtr L)
	{
		LuaScriptMgr.Push(L, AssemblyCSharp.NotiConst.TASK_AND_TEAM_VISIBLE);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_CHANGE_SCENE_REFRESH_TASKANDTEAM(IntPtr L)
	{
		LuaScriptMgr.Push(L, AssemblyCSharp.NotiConst.CHANGE_SCENE_REFRESH_TASKANDTEAM);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_TASK_TRACE_PANEL_FINGER_STATE(IntPtr L)
	{
		// The two getters for TASK_TRACE_PANEL_FINGER_STATE and
		// FORCE_TASK_TRACE_PANEL_FINGER_STATE read separate members. The longer name is not
		// derived from the shorter one here, so each value comes only from its own field.
		LuaScriptMgr.Push(L, AssemblyCSharp.NotiConst.TASK_TRACE_PANEL_FINGER_STATE);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_FORCE_TASK_TRACE_PANEL_FINGER_STATE(IntPtr L)
	{
		LuaScriptMgr.Push(L, AssemblyCSharp.NotiConst.FORCE_TASK_TRACE_PANEL_FINGER_STATE);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_CHANGE_TOPRIGHT_STATE(IntPtr L)
	{
		LuaScriptMgr.Push(L, AssemblyCSharp.NotiConst.CHANGE_TOPRIGHT_STATE);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_ENTER_TOPRIGHT_STATE(IntPtr L)
	{
		LuaScriptMgr.Push(L, AssemblyCSharp.NotiConst.ENTER_TOPRIGHT_STATE);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_REFU_BOSS_DATA(IntPtr L)
	{
		LuaScriptMgr.Push(L, AssemblyCSharp.NotiConst.REFU_BOSS_DATA);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_R_UPDATE_MAIN_BOSS_HURT(IntPtr L)
	{
		LuaScriptMgr.Push(L, AssemblyCSharp.NotiConst.R_UPDATE_MAIN_BOSS_HURT);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_R_UPDATE_BOSS_BE_ATTACK(IntPtr L)
	{
		LuaScriptMgr.Push(L, AssemblyCSharp.NotiConst.R_UPDATE_BOSS_BE_ATTACK);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_S_CHANGE_TASK_VIEW(IntPtr L)
	{
		LuaScriptMgr.Push(L, AssemblyCSharp.NotiConst.S_CHANGE_TASK_VIEW);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_S_GETRESTIPS(IntPtr L)
	{
		LuaScriptMgr.Push(L, AssemblyCSharp.NotiConst.S_GETRESTIPS);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_R_GETRESTIPS(IntPtr L)
	{
		// Members sharing a suffix, such as S_GETRESTIPS and R_GETRESTIPS, each have their own
		// getter. If a copied body names the wrong member of such a pair, it still compiles
		// whenever both members share a type. Check that the member in the body matches the method
		// name after get_.
		LuaScriptMgr.Push(L, AssemblyCSharp.NotiConst.R_GETRESTIPS);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_S_ONEKEYSTRONG(IntPtr L)
	{
		LuaScriptMgr.Push(L, AssemblyCSharp.NotiConst.S_ONEKEYSTRONG);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_R_ONEKEYSTRONG(IntPtr L)
	{
		LuaScriptMgr.Push(L, AssemblyCSharp.NotiConst.R_ONEKEYSTRONG);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_TOPRIGHT_STATE_NOW(IntPtr L)
	{
		LuaScriptMgr.Push(L, AssemblyCSharp.NotiConst.TOPRIGHT_STATE_NOW);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_TOPRIGHT_ARROW_STATE_NOW(IntPtr L)
	{
		LuaScriptMgr.Push(L, AssemblyCSharp.NotiConst.TOPRIGHT_ARROW_STATE_NOW);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_TOPRIGHT_UPDATE_ICON(IntPtr L)
	{
		LuaScriptMgr.Push(L, AssemblyCSharp.NotiConst.TOPRIGHT_UPDATE_ICON);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_TASK_DAILY_BUBBLE_STATE(IntPtr L)
	{
		LuaScriptMgr.Push(L, AssemblyCSharp.NotiConst.TASK_DAILY_BUBBLE_STATE);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_FUNCTION_PREVIEW_UPDATE(IntPtr L)
	{
		LuaScriptMgr.Push(L, AssemblyCSharp.NotiConst.FUNCTION_PREVIEW_UPDATE);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_UPDATE_BE_ATTACKED_LIST(IntPtr L)
	{
		LuaScriptMgr.Push(L, AssemblyCSharp.NotiConst.UPDATE_BE_ATTACKED_LIST);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_UPDATE_MAP_LABEL(IntPtr L)
	{
		LuaScriptMgr.Push(L, AssemblyCSharp.NotiConst.UPDATE_MAP_LABEL);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_UPDATE_PLAYER_HP(IntPtr L)
	{
		LuaScriptMgr.Push(L, AssemblyCSharp.NotiConst.UPDATE_PLAYER_HP);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_UPDATE_PLAYER_MP(IntPtr L)
	{
		LuaScriptMgr.Push(L, AssemblyCSharp.NotiConst.UPDATE_PLAYER_MP);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_UPDATE_PLAYER_COMPANION(IntPtr L)
	{
		LuaScriptMgr.Push(L, AssemblyCSharp.NotiConst.UPDATE_PLAYER_COMPANION);
		// Among the UPDATE_PLAYER_ getters, each reads only its own member. Their order in this
		// class has no effect on the values Lua receives.
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_UPDATE_PLAYER_EXP(IntPtr L)
	{
		LuaScriptMgr.Push(L, AssemblyCSharp.NotiConst.UPDATE_PLAYER_EXP);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_PLAYER_EXP_ADD(IntPtr L)
	{
		LuaScriptMgr.Push(L, AssemblyCSharp.NotiConst.PLAYER_EXP_ADD);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_UPDATE_PLAYER_LEVEL(IntPtr L)
	{
		LuaScriptMgr.Push(L, AssemblyCSharp.NotiConst.UPDATE_PLAYER_LEVEL);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_UPDATE_PLAYER_CAREER(IntPtr L)
	{
		LuaScriptMgr.Push(L, AssemblyCSharp.NotiConst.UPDATE_PLAYER_CAREER);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_PLAY_PLAYER_CAREER_EFF(IntPtr L)
	{
		LuaScriptMgr.Push(L, AssemblyCSharp.NotiConst.PLAY_PLAYER_CAREER_EFF);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_S_GET_WORLD_LEVEL(IntPtr L)
	{
		LuaScriptMgr.Push(L, AssemblyCSharp.NotiConst.S_GET_WORLD_LEVEL);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_UPDATE_WORLD_LEVEL(IntPtr L)
	{
		LuaScriptMgr.Push(L, AssemblyCSharp.NotiConst.UPDATE_WORLD_LEVEL);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_UPDATE_PLAYER_FIGHTING(IntPtr L)
	{
		LuaScriptMgr.Push(L, AssemblyCSharp.NotiConst.UPDATE_PLAYER_FIGHTING);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_HIDE_ALL(IntPtr L)
	{
		LuaScriptMgr.Push(L, AssemblyCSharp.NotiConst.HIDE_ALL);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_HIDE_TASK_TEAM(IntPtr L)
	{
		LuaScriptMgr.Push(L, AssemblyCSharp.NotiConst.HIDE_TASK_TEAM);
		// HIDE_ALL and HIDE_TASK_TEAM are pushed as stored. This wrapper does not combine them or
		// derive one from the other.
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_HELL_PROPRESS_STATE(IntPtr L)
	{
		LuaScriptMgr.Push(L, AssemblyCSharp.NotiConst.HELL_PROPRESS_STATE);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_HELL_PROPRESS_SHOW_EFFECT(IntPtr L)
	{
		LuaScriptMgr.Push(L, AssemblyCSharp.NotiConst.HELL_PROPRESS_SHOW_EFFECT);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_HIDE_TOP_RIGHT_PANEL(IntPtr L)
	{
		LuaScriptMgr.Push(L, AssemblyCSharp.NotiConst.HIDE_TOP_RIGHT_PANEL);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_HIDE_MINI_CHAT(IntPtr L)
	{
		LuaScriptMgr.Push(L, AssemblyCSharp.NotiConst.HIDE_MINI_CHAT);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_S_PLAYER_JUMP(IntPtr L)
	{
		LuaScriptMgr.Push(L, AssemblyCSharp.NotiConst.S_PLAYER_JUMP);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_S_PLAYER_JUMP_OVER(IntPtr L)
	{
		LuaScriptMgr.Push(L, AssemblyCSharp.NotiConst.S_PLAYER_JUMP_OVER);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_S_PLAYER_SLIDE(IntPtr L)
	{
		LuaScriptMgr.Push(L, AssemblyCSharp.NotiConst.S_PLAYER_SLIDE);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_S_FUBEN_RANK_DATA(IntPtr L)
	{
		LuaScriptMgr.Push(L, AssemblyCSharp.NotiConst.S_FUBEN_RANK_DATA);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_HOOK_ICON_STATE(IntPtr L)
	{
		LuaScriptMgr.Push(L, AssemblyCSharp.NotiConst.HOOK_ICON_STATE);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_CHANGE_HOOK_STATES(IntPtr L)
	{
		LuaScriptMgr.Push(L, AssemblyCSharp.NotiConst.CHANGE_HOOK_STATES);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_S_SERVER_TIME(IntPtr L)
	{
		LuaScriptMgr.Push(L, AssemblyCSharp.NotiConst.S_SERVER_TIME);
		// Whatever the name suggests, this method computes nothing. It only pushes the stored
		// member S_SERVER_TIME, so the value Lua receives is exactly what NotiConst holds at the
		// time of the call.
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_R_UPDATE_SINGLE_ICON_TIPS(IntPtr L)
	{
		LuaScriptMgr.Push(L, AssemblyCSharp.NotiConst.R_UPDATE_SINGLE_ICON_TIPS);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_HIDE_SETTING_ICON(IntPtr L)
	{
		LuaScriptMgr.Push(L, AssemblyCSharp.NotiConst.HIDE_SETTING_ICON);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_IGNORE_TIPS_ITEM(IntPtr L)
	{
		LuaScriptMgr.Push(L, AssemblyCSharp.NotiConst.IGNORE_TIPS_ITEM);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_S_TIP_ICON_INFO(IntPtr L)
	{
		LuaScriptMgr.Push(L, AssemblyCSharp.NotiConst.S_TIP_ICON_INFO);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_S_CLICK_TIP_ICON(IntPtr L)
	{
		LuaScriptMgr.Push(L, AssemblyCSharp.NotiConst.S_CLICK_TIP_ICON);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_HIDE_OR_SHOW_BOTTOM(IntPtr L)
	{
		LuaScriptMgr.Push(L, AssemblyCSharp.NotiConst.HIDE_OR_SHOW_BOTTOM);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_S_BATTLE_MODE(IntPtr L)
	{
		LuaScriptMgr.Push(L, AssemblyCSharp.NotiConst.S_BATTLE_MODE);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_R_BATTLE_MODE(IntPtr L)
	{
		LuaScriptMgr.Push(L, AssemblyCSharp.NotiConst.R_BATTLE_MODE);
		// As with other S_ and R_ pairs, R_BATTLE_MODE is read independently of S_BATTLE_MODE just
		// above. The value of one says nothing about the other as far as this wrapper is
		// concerned.
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_SHOW_MINI_MAP(IntPtr L)
	{
		LuaScriptMgr.Push(L, AssemblyCSharp.NotiConst.SHOW_MINI_MAP);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_SHOW_MINI_ANNNOUNCE(IntPtr L)
	{
		LuaScriptMgr.Push(L, AssemblyCSharp.NotiConst.SHOW_MINI_ANNNOUNCE);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_SHOW_BOSS_SKILL_BAR(IntPtr L)
	{
		LuaScriptMgr.Push(L, AssemblyCSharp.NotiConst.SHOW_BOSS_SKILL_BAR);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_HOOK_SHOW(IntPtr L)
	{
		LuaScriptMgr.Push(L, AssemblyCSharp.NotiConst.HOOK_SHOW);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_HIDE_OR_SHOW_PLAYER_PANEL(IntPtr L)
	{
		LuaScriptMgr.Push(L, AssemblyCSharp.NotiConst.HIDE_OR_SHOW_PLAYER_PANEL);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_HIDE_OR_SHOW_PLAYER_PANEL_NOW(IntPtr L)
	{
		// HIDE_OR_SHOW_PLAYER_PANEL_NOW and HIDE_OR_SHOW_PLAYER_PANEL share no code. Changing the
		// body of one getter leaves the other as it was.
		LuaScriptMgr.Push(L, AssemblyCSharp.NotiConst.HIDE_OR_SHOW_PLAYER_PANEL_NOW);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_EXP_PANEL_STATE(IntPtr L)
	{
		LuaScriptMgr.Push(L, AssemblyCSharp.NotiConst.EXP_PANEL_STATE);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_S_REDPOINT_INFO(IntPtr L)
	{
		LuaScriptMgr.Push(L, AssemblyCSharp.NotiConst.S_REDPOINT_INFO);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_S_GETONLINEDATA(IntPtr L)
	{
		LuaScriptMgr.Push(L, AssemblyCSharp.NotiConst.S_GETONLINEDATA);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_R_GETONLINEDATA(IntPtr L)
	{
		LuaScriptMgr.Push(L, AssemblyCSharp.NotiConst.R_GETONLINEDATA);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_S_GETONLINEUNIT(IntPtr L)
	{
		LuaScriptMgr.Push(L, AssemblyCSharp.NotiConst.S_GETONLINEUNIT);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_R_CLACONLINETIME(IntPtr L)
	{
		LuaScriptMgr.Push(L, AssemblyCSharp.NotiConst.R_CLACONLINETIME);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_LOGIN_OPEN_WINDOW(IntPtr L)
	{
		LuaScriptMgr.Push(L, AssemblyCSharp.NotiConst.LOGIN_OPEN_WINDOW);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_S_SCENE_CHANGE_EXIT(IntPtr L)
	{
		LuaScriptMgr.Push(L, AssemblyCSharp.NotiConst.S_SCENE_CHANGE_EXIT);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_S_SCENE_CHANGE_ENTRY(IntPtr L)
	{
		LuaScriptMgr.Push(L, AssemblyCSharp.NotiConst.S_SCENE_CHANGE_ENTRY);
		// Like every getter, this leaves the stack exactly one slot higher than at entry, and
		// LuaScriptMgr.Push is its only stack operation.
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_R_SCENE_CHANGED(IntPtr L)
	{
		LuaScriptMgr.Push(L, AssemblyCSharp.NotiConst.R_SCENE_CHANGED);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_SCENE_ENTER(IntPtr L)
	{
		LuaScriptMgr.Push(L, AssemblyCSharp.NotiConst.SCENE_ENTER);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_SCENE_ENTER_AFTER(IntPtr L)
	{
		LuaScriptMgr.Push(L, AssemblyCSharp.NotiConst.SCENE_ENTER_AFTER);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_HIDEVIPICON(IntPtr L)
	{
		LuaScriptMgr.Push(L, AssemblyCSharp.NotiConst.HIDEVIPICON);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_CHANGE_MONSTER(IntPtr L)
	{
		LuaScriptMgr.Push(L, AssemblyCSharp.NotiConst.CHANGE_MONSTER);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_HIDE_FIGHT_MODE_WINDOW(IntPtr L)
	{
		LuaScriptMgr.Push(L, AssemblyCSharp.NotiConst.HIDE_FIGHT_MODE_WINDOW);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_S_GET_OPENED_MODULES(IntPtr L)
	{
		LuaScriptMgr.Push(L, AssemblyCSharp.NotiConst.S_GET_OPENED_MODULES);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_S_GET_GENERAL_INFO(IntPtr L)
	{
		LuaScriptMgr.Push(L, AssemblyCSharp.NotiConst.S_GET_GENERAL_INFO);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_S_CONNECT_CHATSERVER(IntPtr L)
	{
		LuaScriptMgr.Push(L, AssemblyCSharp.NotiConst.S_CONNECT_CHATSERVER);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_S_SENDMSG_PUBLIC(IntPtr L)
	{
		LuaScriptMgr.Push(L, AssemblyCSharp.NotiConst.S_SENDMSG_PUBLIC);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_S_SENDMSG_PRIVATE(IntPtr L)
	{
		LuaScriptMgr.Push(L, AssemblyCSharp.NotiConst.S_SENDMSG_PRIVATE);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_S_UNIFHISTORY_MSG(IntPtr L)
	{
		LuaScriptMgr.Push(L, AssemblyCSharp.NotiConst.S_UNIFHISTORY_MSG);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_R_UNIFHISTORY_MSG(IntPtr L)
	{
		LuaScriptMgr.Push(L, AssemblyCSharp.NotiConst.R_UNIFHISTORY_MSG);
		// Each getter in the history message group, and in every other group, is a standalone
		// static callback. None relies on another having run first, so Lua may read them in any
		// order, or repeatedly.
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_S_PRIVHISTORY_MSG(IntPtr L)
	{
		LuaScriptMgr.Push(L, AssemblyCSharp.NotiConst.S_PRIVHISTORY_MSG);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_R_PRIVHISTORY_MSG(IntPtr L)
	{
		LuaScriptMgr.Push(L, AssemblyCSharp.NotiConst.R_PRIVHISTORY_MSG);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_S_VOICR_MSG(IntPtr L)
	{
		LuaScriptMgr.Push(L, AssemblyCSharp.NotiConst.S_VOICR_MSG);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_R_VOICR_MSG(IntPtr L)
	{
		LuaScriptMgr.Push(L, AssemblyCSharp.NotiConst.R_VOICR_MSG);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_S_SENDHORNMSG(IntPtr L)
	{
		LuaScriptMgr.Push(L, AssemblyCSharp.NotiConst.S_SENDHORNMSG);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_S_SENDFLAUNTMSG(IntPtr L)
	{
		LuaScriptMgr.Push(L, AssemblyCSharp.NotiConst.S_SENDFLAUNTMSG);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_CHAT_MSG_NORMAL(IntPtr L)
	{
		LuaScriptMgr.Push(L, AssemblyCSharp.NotiConst.CHAT_MSG_NORMAL);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_CHAT_MSG_HORN(IntPtr L)
	{
		LuaScriptMgr.Push(L, AssemblyCSharp.NotiConst.CHAT_MSG_HORN);
		// The CHAT_MSG_ getters push four separate members. Any relation among their values
		// belongs to NotiConst, not to this wrapper.
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_CHAT_MSG_BROADCAST(IntPtr L)
	{
		LuaScriptMgr.Push(L, AssemblyCSharp.NotiConst.CHAT_MSG_BROADCAST);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_CHAT_MSG_PRIVATE(IntPtr L)
	{
		LuaScriptMgr.Push(L, AssemblyCSharp.NotiConst.CHAT_MSG_PRIVATE);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_CHAT_OPEN_CLOSE(IntPtr L)
	{
		LuaScriptMgr.Push(L, AssemblyCSharp.NotiConst.CHAT_OPEN_CLOSE);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_CHAT_OPEN_PRIVATECHAT(IntPtr L)
	{
		LuaScriptMgr.Push(L, AssemblyCSharp.NotiConst.CHAT_OPEN_PRIVATECHAT);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_CHAT_NOTICE_CHANGE(IntPtr L)
	{
		LuaScriptMgr.Push(L, AssemblyCSharp.NotiConst.CHAT_NOTICE_CHANGE);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_CHAT_SELECT_MENU(IntPtr L)
	{
		LuaScriptMgr.Push(L, AssemblyCSharp.NotiConst.CHAT_SELECT_MENU);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_S_SEND_FLAUNT(IntPtr L)
	{
		LuaScriptMgr.Push(L, AssemblyCSharp.NotiConst.S_SEND_FLAUNT);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_S_SEND_HORN(IntPtr L)
	{
		LuaScriptMgr.Push(L, AssemblyCSharp.NotiConst.S_SEND_HORN);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_S_GET_FLAUNTINFO(IntPtr L)
	{
		LuaScriptMgr.Push(L, AssemblyCSharp.NotiConst.S_GET_FLAUNTINFO);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_R_GET_FLAUNTINFO(IntPtr L)
	{
		LuaScriptMgr.Push(L, AssemblyCSharp.NotiConst.R_GET_FLAUNTINFO);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_S_BUY_HORN(IntPtr L)
	{
		LuaScriptMgr.Push(L, AssemblyCSharp.NotiConst.S_BUY_HORN);
		// This getter also needs no instance of NotiConst, because it reads a static member. The
		// only object this class creates is the one made in the constructor callback.
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_S_CHAT_CONTENT(IntPtr L)
	{
		LuaScriptMgr.Push(L, AssemblyCSharp.NotiConst.S_CHAT_CONTENT);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_CHAT_UI_OPEN(IntPtr L)
	{
		LuaScriptMgr.Push(L, AssemblyCSharp.NotiConst.CHAT_UI_OPEN);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_R_CHAT_CONTENT(IntPtr L)
	{
		LuaScriptMgr.Push(L, AssemblyCSharp.NotiConst.R_CHAT_CONTENT);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_S_GM_COMMAND(IntPtr L)
	{
		LuaScriptMgr.Push(L, AssemblyCSharp.NotiConst.S_GM_COMMAND);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_S_SENDEQUIPINFO(IntPtr L)
	{
		LuaScriptMgr.Push(L, AssemblyCSharp.NotiConst.S_SENDEQUIPINFO);
		// S_SENDEQUIPINFO and S_GETEQUIPINFO, just below, are read by separate getters of the
		// usual shape.
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_S_GETEQUIPINFO(IntPtr L)
	{
		LuaScriptMgr.Push(L, AssemblyCSharp.NotiConst.S_GETEQUIPINFO);
		// Exposing a new member of NotiConst to Lua takes another method of this exact shape: the
		// MonoPInvokeCallback attribute, a static int method taking IntPtr L, one Push of the
		// member, and a return of 1.
		return 1;
	}
}
