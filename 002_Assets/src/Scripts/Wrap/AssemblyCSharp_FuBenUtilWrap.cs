/*
 * Exposes the C# class AssemblyCSharp.FuBenUtil to Lua scripts through the LuaInterface binding.
 * Register builds two tables and hands both to LuaScriptMgr.RegisterLib under the name
 * "AssemblyCSharp.FuBenUtil": one maps Lua method names to static callbacks, the other maps Lua
 * field names to getter and setter callbacks. Each callback receives the Lua state, takes its
 * arguments off the Lua stack by position, calls the matching FuBenUtil member, pushes any result
 * back and returns how many values it pushed. Static members read their arguments from stack slot
 * 1. Instance members expect a FuBenUtil object in slot 1, obtained earlier from getInstance or
 * New, so Lua must call them with colon syntax. The field callbacks read and write FuBenUtil's
 * static state directly, so a value Lua assigns is the value C# code reads next, and the reverse.
 */
using System;
using LuaInterface;

/// <summary>
/// Every member is static, and the only stored data is the cached Type in classType, so the class
/// holds no per-instance state of its own.
/// </summary>
public class AssemblyCSharp_FuBenUtilWrap {
	/// <summary>
	/// Must run against a Lua state before any script there can use AssemblyCSharp.FuBenUtil. The
	/// string in each entry is the name scripts call, so renaming a string changes the
	/// script-facing API even though the C# target stays the same. Lua names are case-sensitive, so
	/// isFactionGuard and isfactionGuard are two separate entries bound to two different callbacks.
	/// </summary>
	public static void Register(IntPtr L) {
		// Most entries reuse their callback's own name as the Lua name. The exceptions are "New",
		// which maps to _CreateAssemblyCSharp_FuBenUtil, and "GetClassType", which hands back the
		// cached Type.
		LuaMethod[] m_li = new LuaMethod[]{
			new LuaMethod("ShowFubenFinish", ShowFubenFinish),
			new LuaMethod("onHellEnd", onHellEnd),
			new LuaMethod("CountDownExit", CountDownExit),
			new LuaMethod("ShowStatementsUI", ShowStatementsUI),
			new LuaMethod("ShowFubenCountDown", ShowFubenCountDown),
			new LuaMethod("resetFubenCountDown", resetFubenCountDown),
			new LuaMethod("DestroyFubenCountDown", DestroyFubenCountDown),
			new LuaMethod("ShowStartCountDown", ShowStartCountDown),
			new LuaMethod("isCheckCouple", isCheckCouple),
			new LuaMethod("updateScene", updateScene),
			new LuaMethod("showExit", showExit),
			new LuaMethod("changeMpt", changeMpt),
			new LuaMethod("isZhanYaoFuBen", isZhanYaoFuBen),
			new LuaMethod("isArea", isArea),
			new LuaMethod("isBeiJiFuBen", isBeiJiFuBen),
			new LuaMethod("isFactionSiegeFuben", isFactionSiegeFuben),
			new LuaMethod("isTaiXuMiShi", isTaiXuMiShi),
			new LuaMethod("isYouLinHeFuBen", isYouLinHeFuBen),
			new LuaMethod("isTaiXuFuBen", isTaiXuFuBen),
			new LuaMethod("isNewBieFuBen", isNewBieFuBen),
			new LuaMethod("isZhuXianFuBen", isZhuXianFuBen),
			new LuaMethod("isWorldBossFuBen", isWorldBossFuBen),
			new LuaMethod("isFourxiangFuBen", isFourxiangFuBen),
			new LuaMethod("isZhenMoFuben", isZhenMoFuben),
			new LuaMethod("isZhenMoLastFuben", isZhenMoLastFuben),
			new LuaMethod("isFightingFuBen", isFightingFuBen),
			new LuaMethod("isZhuangBiFuBen", isZhuangBiFuBen),
			new LuaMethod("isXianYuZhengBa", isXianYuZhengBa),
			new LuaMethod("isFactionGuard", isFactionGuard),
			new LuaMethod("isFuben", isFuben),
			new LuaMethod("isGuildFuben", isGuildFuben),
			new LuaMethod("isGuildParty", isGuildParty),
			new LuaMethod("isNormalScene", isNormalScene),
			new LuaMethod("isShushan", isShushan),
			new LuaMethod("isGongBoss", isGongBoss),
			new LuaMethod("isXianzhong", isXianzhong),
			new LuaMethod("isTowardsWelkin", isTowardsWelkin),
			new LuaMethod("isInGameCopy", isInGameCopy),
			new LuaMethod("isTopWar", isTopWar),
			new LuaMethod("isBeastIsland", isBeastIsland),
			new LuaMethod("isMainCity", isMainCity),
			new LuaMethod("isShenHua", isShenHua),
			new LuaMethod("isFactionGuardScene", isFactionGuardScene),
			new LuaMethod("isCoupleFuben", isCoupleFuben),
			new LuaMethod("isFengYing", isFengYing),
			new LuaMethod("isInFactionExpress", isInFactionExpress),
			new LuaMethod("isHellFuBen", isHellFuBen),
			new LuaMethod("isGodSoul", isGodSoul),
			new LuaMethod("isSkyStair", isSkyStair),
			new LuaMethod("isInSelfDelivery", isInSelfDelivery),
			new LuaMethod("isCouplesCopy", isCouplesCopy),
			new LuaMethod("isZhuangBiMap", isZhuangBiMap),
			new LuaMethod("isBountyCopy", isBountyCopy),
			new LuaMethod("isArenaMap", isArenaMap),
			new LuaMethod("isPKMap", isPKMap),
			new LuaMethod("isQinYun", isQinYun),
			new LuaMethod("isQinYunDuobao", isQinYunDuobao),
			new LuaMethod("isfactionGuard", isfactionGuard),
			new LuaMethod("isExpMap", isExpMap),
			new LuaMethod("isXlLian", isXlLian),
			new LuaMethod("isSkillMap", isSkillMap),
			new LuaMethod("isGroupBoss", isGroupBoss),
			new LuaMethod("isPlotMap", isPlotMap),
			new LuaMethod("isShangjin", isShangjin),
			new LuaMethod("isFayinTower", isFayinTower),
			new LuaMethod("isFactionCopy", isFactionCopy),
			new LuaMethod("isLimitTreasure", isLimitTreasure),
			new LuaMethod("isSingleTreasure", isSingleTreasure),
			new LuaMethod("isFamilyMission", isFamilyMission),
			new LuaMethod("isJingjie", isJingjie),
			new LuaMethod("isForbbien", isForbbien),
			new LuaMethod("isFaqiMap", isFaqiMap),
			new LuaMethod("isFactionMeeting", isFactionMeeting),
			new LuaMethod("isMarryweedidng", isMarryweedidng),
			new LuaMethod("isMeleeMap", isMeleeMap),
			new LuaMethod("isFactionBattle", isFactionBattle),
			new LuaMethod("isLingShou", isLingShou),
			new LuaMethod("isSpanLingShou", isSpanLingShou),
			new LuaMethod("isSpanvade", isSpanvade),
			new LuaMethod("getInstance", getInstance),
			new LuaMethod("isRiYueZenHui", isRiYueZenHui),
			new LuaMethod("sFubenRankData", sFubenRankData),
			new LuaMethod("canJump", canJump),
			new LuaMethod("canRemoveThing", canRemoveThing),
			new LuaMethod("rPlayerRevive", rPlayerRevive),
			new LuaMethod("canVisible", canVisible),
			new LuaMethod("clear", clear),
			new LuaMethod("New", _CreateAssemblyCSharp_FuBenUtil),
			new LuaMethod("GetClassType", GetClassType),
		};

		// Each LuaField pairs a getter with a setter, and a null setter leaves the field read-only
		// from Lua. The entries from FACTION_GUARD_SCENEID through FACTIONGUARD are read-only
		// numbers. The entries from dramaEffect through isTaiXu are read-write static members of
		// FuBenUtil. LastFubenID is a read-only member of an instance.
		LuaField[] f_li = new LuaField[]{
			new LuaField("FACTION_GUARD_SCENEID", get_FACTION_GUARD_SCENEID, null),
			new LuaField("FIGHTING_READY_SCENE", get_FIGHTING_READY_SCENE, null),
			new LuaField("FIGHTING_SCENE", get_FIGHTING_SCENE, null),
			new LuaField("XIAN_YU_ZHENG_BA", get_XIAN_YU_ZHENG_BA, null),
			new LuaField("FACTION_PROTECT", get_FACTION_PROTECT, null),
			new LuaField("FACTION_EXPRESS", get_FACTION_EXPRESS, null),
			new LuaField("TREASUREMAP_SCENEID", get_TREASUREMAP_SCENEID, null),
			new LuaField("MAIN_CITY", get_MAIN_CITY, null),
			new LuaField("RI_YUE_ZHENG_HUI", get_RI_YUE_ZHENG_HUI, null),
			new LuaField("SHUSHAN", get_SHUSHAN, null),
			new LuaField("TowardsWelkin", get_TowardsWelkin, null),
			new LuaField("AREA", get_AREA, null),
			new LuaField("WORLD_BOSS", get_WORLD_BOSS, null),
			new LuaField("GONG_BOSS", get_GONG_BOSS, null),
			new LuaField("PUSH_BOSS", get_PUSH_BOSS, null),
			new LuaField("PUSH_BOSS2", get_PUSH_BOSS2, null),
			new LuaField("LIPUSH_BOSS", get_LIPUSH_BOSS, null),
			new LuaField("topWarSceneId", get_topWarSceneId, null),
			new LuaField("SELF_DELIVERY", get_SELF_DELIVERY, null),
			new LuaField("XINSHOU_MAP", get_XINSHOU_MAP, null),
			new LuaField("ZHUANGBI_FUBEN", get_ZHUANGBI_FUBEN, null),
			new LuaField("FAQI_FUBEN", get_FAQI_FUBEN, null),
			new LuaField("FAQI_FUBEN1", get_FAQI_FUBEN1, null),
			new LuaField("FAQI_FUBEN2", get_FAQI_FUBEN2, null),
			new LuaField("FAQI_FUBEN3", get_FAQI_FUBEN3, null),
			new LuaField("FAQI_FUBEN4", get_FAQI_FUBEN4, null),
			new LuaField("JINGJIE_FUBEN", get_JINGJIE_FUBEN, null),
			new LuaField("JINGJIE_FUBEN1", get_JINGJIE_FUBEN1, null),
			new LuaField("JINGJIE_FUBEN2", get_JINGJIE_FUBEN2, null),
			new LuaField("JINGJIE_FUBEN3", get_JINGJIE_FUBEN3, null),
			new LuaField("JINGJIE_FUBEN4", get_JINGJIE_FUBEN4, null),
			new LuaField("JINGJIE_FUBEN5", get_JINGJIE_FUBEN5, null),
			new LuaField("EXP_FUBEN_SINGLE", get_EXP_FUBEN_SINGLE, null),
			new LuaField("EXP_FUBEN_TEAM", get_EXP_FUBEN_TEAM, null),
			new LuaField("XILIAN_FUBEN", get_XILIAN_FUBEN, null),
			new LuaField("SKILL_FUBEN", get_SKILL_FUBEN, null),
			new LuaField("NEWBIE_FUBEN2", get_NEWBIE_FUBEN2, null),
			new LuaField("FACTION_CAR_MAP", get_FACTION_CAR_MAP, null),
			new LuaField("ARENA_MAP", get_ARENA_MAP, null),
			new LuaField("GROUP_BOSS", get_GROUP_BOSS, null),
			new LuaField("FACTION_MEETING", get_FACTION_MEETING, null),
			new LuaField("FACTION_BATTLE", get_FACTION_BATTLE, null),
			new LuaField("MAP_TREASURE_FORBIDDEN", get_MAP_TREASURE_FORBIDDEN, null),
			new LuaField("MARRY_WEEDDING", get_MARRY_WEEDDING, null),
			new LuaField("COUPLES_FUBEN", get_COUPLES_FUBEN, null),
			new LuaField("QINGYUN_FUBEN", get_QINGYUN_FUBEN, null),
			new LuaField("QINGYUNDUOBAO_FUBEN", get_QINGYUNDUOBAO_FUBEN, null),
			new LuaField("FACTIONGUARD", get_FACTIONGUARD, null),
			new LuaField("dramaEffect", get_dramaEffect, set_dramaEffect),
			new LuaField("fuBenId", get_fuBenId, set_fuBenId),
			new LuaField("chapter", get_chapter, set_chapter),
			new LuaField("piece", get_piece, set_piece),
			new LuaField("left_relive", get_left_relive, set_left_relive),
			new LuaField("isfail", get_isfail, set_isfail),
			new LuaField("isBeginWorldBoss", get_isBeginWorldBoss, set_isBeginWorldBoss),
			new LuaField("isFirstEnter", get_isFirstEnter, set_isFirstEnter),
			new LuaField("isInXianYuZhengBa", get_isInXianYuZhengBa, set_isInXianYuZhengBa),
			new LuaField("isInFactionFighting", get_isInFactionFighting, set_isInFactionFighting),
			new LuaField("isInFactionProtect", get_isInFactionProtect, set_isInFactionProtect),
			new LuaField("isWorldBoss", get_isWorldBoss, set_isWorldBoss),
			new LuaField("isSecondJump", get_isSecondJump, set_isSecondJump),
			new LuaField("isInArea", get_isInArea, set_isInArea),
			new LuaField("isInTowards", get_isInTowards, set_isInTowards),
			new LuaField("isInTopWar", get_isInTopWar, set_isInTopWar),
			new LuaField("isInGongBoss", get_isInGongBoss, set_isInGongBoss),
			new LuaField("isTaiXu", get_isTaiXu, set_isTaiXu),
			new LuaField("LastFubenID", get_LastFubenID, null),
		};

		// Passes the managed Type alongside both tables and gives System.Object as the base type,
		// so the Lua-side class is built from exactly the members listed above.
		LuaScriptMgr.RegisterLib(L, "AssemblyCSharp.FuBenUtil", typeof(AssemblyCSharp.FuBenUtil), m_li, f_li, typeof(System.Object));
	}

	/// <summary>
	/// The MonoPInvokeCallback attribute marks this method as a delegate target that native Lua
	/// code calls back into, which ahead-of-time compiled platforms need for calls from native to
	/// managed code. Every callback in this class carries it.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateAssemblyCSharp_FuBenUtil(IntPtr L) {
		// lua_gettop counts every value the caller passed. FuBenUtil.New() passes none, so the
		// count is 0. FuBenUtil:New() passes the class table as an implicit self, so the count is
		// 1 and the call fails.
		int count = LuaDLL.lua_gettop(L);

		// Only the parameterless constructor is bound, so any argument at all is rejected.
		if (count == 0) {
			// The new keyword builds a new object here; this constructor path does not go through
			// getInstance.
			AssemblyCSharp.FuBenUtil obj = new AssemblyCSharp.FuBenUtil();
			// PushObject wraps the C# reference for Lua, and returning 1 tells Lua that one result
			// sits on the stack.
			LuaScriptMgr.PushObject(L, obj);
			return 1;
		}
		else {
			// Raises a Lua error with this message in the calling script when the argument count
			// is not zero.
			LuaDLL.luaL_error(L, "invalid arguments to method: AssemblyCSharp.FuBenUtil.New");
			return 0;
		}
	}

	/// <summary>
	/// Lets Lua obtain the System.Type of FuBenUtil without creating an instance.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L) {
		// Pushes the cached classType field rather than calling typeof on each call.
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	/// <summary>
	/// The constant getters each push a literal and read nothing from FuBenUtil or from the stack.
	/// Because they are registered with a null setter, an assignment from Lua cannot change the
	/// value.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_FACTION_GUARD_SCENEID(IntPtr L) {
		// Scene id 30001. The faction-related ids that follow also use the 30xxx range.
		LuaScriptMgr.Push(L, 30001);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_FIGHTING_READY_SCENE(IntPtr L) {
		// Pushes 30101. The next getter, FIGHTING_SCENE, pushes 30102, so the two ids differ by 1.
		LuaScriptMgr.Push(L, 30101);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_FIGHTING_SCENE(IntPtr L) {
		LuaScriptMgr.Push(L, 30102);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_XIAN_YU_ZHENG_BA(IntPtr L) {
		// Pushes 30201, the literal behind XIAN_YU_ZHENG_BA.
		LuaScriptMgr.Push(L, 30201);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_FACTION_PROTECT(IntPtr L) {
		// Pushes 30301, the literal behind FACTION_PROTECT.
		LuaScriptMgr.Push(L, 30301);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_FACTION_EXPRESS(IntPtr L) {
		// Pushes 30401, the literal behind FACTION_EXPRESS.
		LuaScriptMgr.Push(L, 30401);
		return 1;
	}

	/// <summary>
	/// Pushes 10300, the same number that get_FACTION_CAR_MAP pushes, so a comparison against
	/// either name matches the same scene id.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_TREASUREMAP_SCENEID(IntPtr L) {
		LuaScriptMgr.Push(L, 10300);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_MAIN_CITY(IntPtr L) {
		// Pushes 10400, the literal behind MAIN_CITY.
		LuaScriptMgr.Push(L, 10400);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_RI_YUE_ZHENG_HUI(IntPtr L) {
		// The getters from here through TowardsWelkin push the consecutive numbers 40003, 40004
		// and 40005. topWarSceneId pushes 40006 and WORLD_BOSS pushes 40001.
		LuaScriptMgr.Push(L, 40003);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_SHUSHAN(IntPtr L) {
		LuaScriptMgr.Push(L, 40004);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_TowardsWelkin(IntPtr L) {
		LuaScriptMgr.Push(L, 40005);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_AREA(IntPtr L) {
		// Pushes 50001, the literal behind AREA.
		LuaScriptMgr.Push(L, 50001);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_WORLD_BOSS(IntPtr L) {
		// Pushes 40001, the literal behind WORLD_BOSS.
		LuaScriptMgr.Push(L, 40001);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_GONG_BOSS(IntPtr L) {
		// Pushes 40101, the literal behind GONG_BOSS.
		LuaScriptMgr.Push(L, 40101);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_PUSH_BOSS(IntPtr L) {
		// PUSH_BOSS pushes 40103, PUSH_BOSS2 pushes 40113 and LIPUSH_BOSS pushes 40104, so these
		// three ids are not consecutive in the order they are declared.
		LuaScriptMgr.Push(L, 40103);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_PUSH_BOSS2(IntPtr L) {
		LuaScriptMgr.Push(L, 40113);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_LIPUSH_BOSS(IntPtr L) {
		LuaScriptMgr.Push(L, 40104);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_topWarSceneId(IntPtr L) {
		// Unlike the other constant names, this one is in camel case. Lua must use exactly
		// "topWarSceneId" to read 40006.
		LuaScriptMgr.Push(L, 40006);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_SELF_DELIVERY(IntPtr L) {
		// Pushes 50201, the literal behind SELF_DELIVERY.
		LuaScriptMgr.Push(L, 50201);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_XINSHOU_MAP(IntPtr L) {
		// Pushes 1001001, a seven-digit literal, unlike the five-digit scene ids above.
		LuaScriptMgr.Push(L, 1001001);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_ZHUANGBI_FUBEN(IntPtr L) {
		// Pushes 3002001, the literal behind ZHUANGBI_FUBEN.
		LuaScriptMgr.Push(L, 3002001);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_FAQI_FUBEN(IntPtr L) {
		// FAQI_FUBEN through FAQI_FUBEN4 push the consecutive values 3006001 through 3006005.
		LuaScriptMgr.Push(L, 3006001);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_FAQI_FUBEN1(IntPtr L) {
		LuaScriptMgr.Push(L, 3006002);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_FAQI_FUBEN2(IntPtr L) {
		LuaScriptMgr.Push(L, 3006003);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_FAQI_FUBEN3(IntPtr L) {
		LuaScriptMgr.Push(L, 3006004);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_FAQI_FUBEN4(IntPtr L) {
		LuaScriptMgr.Push(L, 3006005);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_JINGJIE_FUBEN(IntPtr L) {
		// JINGJIE_FUBEN through JINGJIE_FUBEN2 push 3004001 to 3004003, while JINGJIE_FUBEN3
		// through JINGJIE_FUBEN5 push 3005001 to 3005003. A single range check over one block
		// therefore misses the other block.
		LuaScriptMgr.Push(L, 3004001);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_JINGJIE_FUBEN1(IntPtr L) {
		LuaScriptMgr.Push(L, 3004002);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_JINGJIE_FUBEN2(IntPtr L) {
		LuaScriptMgr.Push(L, 3004003);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_JINGJIE_FUBEN3(IntPtr L) {
		LuaScriptMgr.Push(L, 3005001);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_JINGJIE_FUBEN4(IntPtr L) {
		LuaScriptMgr.Push(L, 3005002);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_JINGJIE_FUBEN5(IntPtr L) {
		LuaScriptMgr.Push(L, 3005003);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_EXP_FUBEN_SINGLE(IntPtr L) {
		// EXP_FUBEN_SINGLE pushes 3007001, while EXP_FUBEN_TEAM pushes 3015001, a different block.
		LuaScriptMgr.Push(L, 3007001);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_EXP_FUBEN_TEAM(IntPtr L) {
		LuaScriptMgr.Push(L, 3015001);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_XILIAN_FUBEN(IntPtr L) {
		// Pushes 3008001, the literal behind XILIAN_FUBEN.
		LuaScriptMgr.Push(L, 3008001);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_SKILL_FUBEN(IntPtr L) {
		// Pushes 3010001, the literal behind SKILL_FUBEN.
		LuaScriptMgr.Push(L, 3010001);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_NEWBIE_FUBEN2(IntPtr L) {
		// Pushes 60400, a five-digit value, unlike the seven-digit ids around it.
		LuaScriptMgr.Push(L, 60400);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_FACTION_CAR_MAP(IntPtr L) {
		// Pushes 10300, the same value as TREASUREMAP_SCENEID.
		LuaScriptMgr.Push(L, 10300);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_ARENA_MAP(IntPtr L) {
		// Pushes 3020001, the literal behind ARENA_MAP.
		LuaScriptMgr.Push(L, 3020001);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_GROUP_BOSS(IntPtr L) {
		// Pushes 3009001, the literal behind GROUP_BOSS.
		LuaScriptMgr.Push(L, 3009001);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_FACTION_MEETING(IntPtr L) {
		// FACTION_MEETING pushes 3021001 and FACTION_BATTLE pushes 3022001.
		LuaScriptMgr.Push(L, 3021001);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_FACTION_BATTLE(IntPtr L) {
		LuaScriptMgr.Push(L, 3022001);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_MAP_TREASURE_FORBIDDEN(IntPtr L) {
		// MAP_TREASURE_FORBIDDEN pushes 1082001, and COUPLES_FUBEN below pushes 1086001. Both sit
		// in the 108xxxx range rather than the 30xxxxx range.
		LuaScriptMgr.Push(L, 1082001);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_MARRY_WEEDDING(IntPtr L) {
		// Pushes 3027001, the literal behind MARRY_WEEDDING.
		LuaScriptMgr.Push(L, 3027001);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_COUPLES_FUBEN(IntPtr L) {
		LuaScriptMgr.Push(L, 1086001);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_QINGYUN_FUBEN(IntPtr L) {
		// QINGYUN_FUBEN, QINGYUNDUOBAO_FUBEN and FACTIONGUARD push the four-digit values 3030,
		// 3031 and 3032. These are a different width from the seven-digit numbers pushed by the
		// other _FUBEN getters.
		LuaScriptMgr.Push(L, 3030);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_QINGYUNDUOBAO_FUBEN(IntPtr L) {
		LuaScriptMgr.Push(L, 3031);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_FACTIONGUARD(IntPtr L) {
		LuaScriptMgr.Push(L, 3032);
		return 1;
	}

	/// <summary>
	/// The static-member getters read the current value of the FuBenUtil field on every call, so
	/// Lua always sees the latest write from either side. They need no object on the stack.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_dramaEffect(IntPtr L) {
		LuaScriptMgr.Push(L, AssemblyCSharp.FuBenUtil.dramaEffect);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_fuBenId(IntPtr L) {
		// Reads the static fuBenId, which Lua can also overwrite through set_fuBenId.
		LuaScriptMgr.Push(L, AssemblyCSharp.FuBenUtil.fuBenId);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_chapter(IntPtr L) {
		// Reads the static chapter, which set_chapter can overwrite.
		LuaScriptMgr.Push(L, AssemblyCSharp.FuBenUtil.chapter);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_piece(IntPtr L) {
		// Reads the static piece, which set_piece can overwrite.
		LuaScriptMgr.Push(L, AssemblyCSharp.FuBenUtil.piece);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_left_relive(IntPtr L) {
		// Reads the static left_relive, which set_left_relive can overwrite.
		LuaScriptMgr.Push(L, AssemblyCSharp.FuBenUtil.left_relive);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_isfail(IntPtr L) {
		// Reads the static isfail flag. The flag getters from here through get_isTaiXu push C#
		// booleans, which Lua receives as true or false.
		LuaScriptMgr.Push(L, AssemblyCSharp.FuBenUtil.isfail);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_isBeginWorldBoss(IntPtr L) {
		// Reads the static isBeginWorldBoss flag, which set_isBeginWorldBoss can overwrite.
		LuaScriptMgr.Push(L, AssemblyCSharp.FuBenUtil.isBeginWorldBoss);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_isFirstEnter(IntPtr L) {
		// Reads the static isFirstEnter flag, which set_isFirstEnter can overwrite.
		LuaScriptMgr.Push(L, AssemblyCSharp.FuBenUtil.isFirstEnter);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_isInXianYuZhengBa(IntPtr L) {
		// Reads the static isInXianYuZhengBa flag, which set_isInXianYuZhengBa can overwrite.
		LuaScriptMgr.Push(L, AssemblyCSharp.FuBenUtil.isInXianYuZhengBa);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_isInFactionFighting(IntPtr L) {
		// Reads the static isInFactionFighting flag, which set_isInFactionFighting can overwrite.
		LuaScriptMgr.Push(L, AssemblyCSharp.FuBenUtil.isInFactionFighting);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_isInFactionProtect(IntPtr L) {
		// Reads the static isInFactionProtect flag, which set_isInFactionProtect can overwrite.
		LuaScriptMgr.Push(L, AssemblyCSharp.FuBenUtil.isInFactionProtect);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_isWorldBoss(IntPtr L) {
		// Reads the static isWorldBoss field, which is separate from the isWorldBossFuBen method
		// bound below.
		LuaScriptMgr.Push(L, AssemblyCSharp.FuBenUtil.isWorldBoss);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_isSecondJump(IntPtr L) {
		// Reads the static isSecondJump flag, which set_isSecondJump can overwrite.
		LuaScriptMgr.Push(L, AssemblyCSharp.FuBenUtil.isSecondJump);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_isInArea(IntPtr L) {
		// Reads the static isInArea field, which is separate from the isArea predicate method.
		LuaScriptMgr.Push(L, AssemblyCSharp.FuBenUtil.isInArea);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_isInTowards(IntPtr L) {
		// Reads the static isInTowards field, which is separate from the isTowardsWelkin method.
		LuaScriptMgr.Push(L, AssemblyCSharp.FuBenUtil.isInTowards);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_isInTopWar(IntPtr L) {
		// Reads the static isInTopWar field, which is separate from the isTopWar method.
		LuaScriptMgr.Push(L, AssemblyCSharp.FuBenUtil.isInTopWar);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_isInGongBoss(IntPtr L) {
		// Reads the static isInGongBoss field, which is separate from the isGongBoss method.
		LuaScriptMgr.Push(L, AssemblyCSharp.FuBenUtil.isInGongBoss);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_isTaiXu(IntPtr L) {
		// Reads the static isTaiXu field, which is separate from the isTaiXuFuBen and isTaiXuMiShi
		// methods.
		LuaScriptMgr.Push(L, AssemblyCSharp.FuBenUtil.isTaiXu);
		return 1;
	}

	/// <summary>
	/// This is the only field bound to an instance, so it needs the indexed object in stack slot 1,
	/// such as the value returned by getInstance.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_LastFubenID(IntPtr L) {
		// Slot 1 holds the value being indexed. If it is a C# object of some type other than
		// FuBenUtil, the cast on the next line throws InvalidCastException instead of yielding
		// null.
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		AssemblyCSharp.FuBenUtil obj = (AssemblyCSharp.FuBenUtil)o;
		if (obj == null) {
			// The error text depends on what slot 1 held. A Lua table gets "unknown member name
			// LastFubenID", and any other value gets the nil-value message.
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE) {
				LuaDLL.luaL_error(L, "unknown member name LastFubenID");
			}
			else {
				LuaDLL.luaL_error(L, "attempt to index LastFubenID on a nil value");
			}
		}

		// Only the getter is bound, because the setter entry in f_li is null, so Lua cannot assign
		// LastFubenID.
		LuaScriptMgr.Push(L, obj.LastFubenID);
		return 1;
	}

	/// <summary>
	/// The setters read the new value from stack slot 3, the third argument, and never look at
	/// slots 1 and 2. Each returns 0 because an assignment yields no result.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_dramaEffect(IntPtr L) {
		// GetString turns the Lua value into the string stored in the static dramaEffect.
		AssemblyCSharp.FuBenUtil.dramaEffect = LuaScriptMgr.GetString(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_fuBenId(IntPtr L) {
		// The Lua number is cast to Int32, which truncates toward zero, so 3.7 is stored as 3 and
		// -1.5 as -1.
		AssemblyCSharp.FuBenUtil.fuBenId = (System.Int32)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_chapter(IntPtr L) {
		// The value is truncated to Int32 the same way as fuBenId, then stored in the static
		// chapter.
		AssemblyCSharp.FuBenUtil.chapter = (System.Int32)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_piece(IntPtr L) {
		// The value is truncated to Int32 and stored in the static piece.
		AssemblyCSharp.FuBenUtil.piece = (System.Int32)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_left_relive(IntPtr L) {
		// The value is truncated to Int32 and stored in the static left_relive, so a script that
		// writes 2.9 leaves 2.
		AssemblyCSharp.FuBenUtil.left_relive = (System.Int32)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_isfail(IntPtr L) {
		// GetBoolean converts slot 3 into the static isfail flag. The remaining setters follow
		// this same shape for their own flags.
		AssemblyCSharp.FuBenUtil.isfail = LuaScriptMgr.GetBoolean(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_isBeginWorldBoss(IntPtr L) {
		// Stores slot 3 as a boolean in isBeginWorldBoss.
		AssemblyCSharp.FuBenUtil.isBeginWorldBoss = LuaScriptMgr.GetBoolean(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_isFirstEnter(IntPtr L) {
		// Stores slot 3 as a boolean in isFirstEnter.
		AssemblyCSharp.FuBenUtil.isFirstEnter = LuaScriptMgr.GetBoolean(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_isInXianYuZhengBa(IntPtr L) {
		// Stores slot 3 as a boolean in isInXianYuZhengBa.
		AssemblyCSharp.FuBenUtil.isInXianYuZhengBa = LuaScriptMgr.GetBoolean(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_isInFactionFighting(IntPtr L) {
		// Stores slot 3 as a boolean in isInFactionFighting.
		AssemblyCSharp.FuBenUtil.isInFactionFighting = LuaScriptMgr.GetBoolean(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_isInFactionProtect(IntPtr L) {
		// Stores slot 3 as a boolean in isInFactionProtect.
		AssemblyCSharp.FuBenUtil.isInFactionProtect = LuaScriptMgr.GetBoolean(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_isWorldBoss(IntPtr L) {
		// Stores slot 3 as a boolean in isWorldBoss.
		AssemblyCSharp.FuBenUtil.isWorldBoss = LuaScriptMgr.GetBoolean(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_isSecondJump(IntPtr L) {
		// Stores slot 3 as a boolean in isSecondJump.
		AssemblyCSharp.FuBenUtil.isSecondJump = LuaScriptMgr.GetBoolean(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_isInArea(IntPtr L) {
		// Stores slot 3 as a boolean in isInArea.
		AssemblyCSharp.FuBenUtil.isInArea = LuaScriptMgr.GetBoolean(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_isInTowards(IntPtr L) {
		// Stores slot 3 as a boolean in isInTowards.
		AssemblyCSharp.FuBenUtil.isInTowards = LuaScriptMgr.GetBoolean(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_isInTopWar(IntPtr L) {
		// Stores slot 3 as a boolean in isInTopWar.
		AssemblyCSharp.FuBenUtil.isInTopWar = LuaScriptMgr.GetBoolean(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_isInGongBoss(IntPtr L) {
		// Stores slot 3 as a boolean in isInGongBoss.
		AssemblyCSharp.FuBenUtil.isInGongBoss = LuaScriptMgr.GetBoolean(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_isTaiXu(IntPtr L) {
		// Stores slot 3 as a boolean in isTaiXu, the last of the read-write fields.
		AssemblyCSharp.FuBenUtil.isTaiXu = LuaScriptMgr.GetBoolean(L, 3);
		return 0;
	}

	/// <summary>
	/// The instance-method callbacks share one shape. They check the argument count including self,
	/// fetch the FuBenUtil from slot 1, read further arguments from slot 2 on, and call the method.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ShowFubenFinish(IntPtr L) {
		// The count of 2 is self plus the result object, so Lua calls this as
		// obj:ShowFubenFinish(result). Calling obj.ShowFubenFinish(result) passes only 1 value and
		// fails this check.
		LuaScriptMgr.CheckArgsCount(L, 2);
		// GetNetObjectSelf is given the class name so that a wrong or missing self in slot 1 is
		// reported against AssemblyCSharp.FuBenUtil.
		AssemblyCSharp.FuBenUtil obj = (AssemblyCSharp.FuBenUtil)LuaScriptMgr.GetNetObjectSelf(L, 1, "AssemblyCSharp.FuBenUtil");
		// GetNetObject is given typeof(msg.CopyWinResult), so slot 2 must hold an object of that
		// type.
		msg.CopyWinResult arg0 = (msg.CopyWinResult)LuaScriptMgr.GetNetObject(L, 2, typeof(msg.CopyWinResult));
		obj.ShowFubenFinish(arg0);
		// Returns 0 because the C# method's result, if any, is not passed back to Lua.
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int onHellEnd(IntPtr L) {
		// A count of 1 means self only, so the call takes no arguments besides the object.
		LuaScriptMgr.CheckArgsCount(L, 1);
		AssemblyCSharp.FuBenUtil obj = (AssemblyCSharp.FuBenUtil)LuaScriptMgr.GetNetObjectSelf(L, 1, "AssemblyCSharp.FuBenUtil");
		obj.onHellEnd();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int CountDownExit(IntPtr L) {
		// Self plus one argument of any type is required.
		LuaScriptMgr.CheckArgsCount(L, 2);
		AssemblyCSharp.FuBenUtil obj = (AssemblyCSharp.FuBenUtil)LuaScriptMgr.GetNetObjectSelf(L, 1, "AssemblyCSharp.FuBenUtil");
		// GetVarObject accepts any Lua value and converts it to a C# object, so this binding does
		// no type check on slot 2.
		System.Object arg0 = LuaScriptMgr.GetVarObject(L, 2);
		obj.CountDownExit(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ShowStatementsUI(IntPtr L) {
		// Requires self only.
		LuaScriptMgr.CheckArgsCount(L, 1);
		AssemblyCSharp.FuBenUtil obj = (AssemblyCSharp.FuBenUtil)LuaScriptMgr.GetNetObjectSelf(L, 1, "AssemblyCSharp.FuBenUtil");
		obj.ShowStatementsUI();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ShowFubenCountDown(IntPtr L) {
		// Self plus one number is required.
		LuaScriptMgr.CheckArgsCount(L, 2);
		AssemblyCSharp.FuBenUtil obj = (AssemblyCSharp.FuBenUtil)LuaScriptMgr.GetNetObjectSelf(L, 1, "AssemblyCSharp.FuBenUtil");
		// The number in slot 2 is truncated to Int32, so 10.9 is passed as 10.
		System.Int32 arg0 = (System.Int32)LuaScriptMgr.GetNumber(L, 2);
		obj.ShowFubenCountDown(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int resetFubenCountDown(IntPtr L) {
		// Takes the same self-plus-number shape as ShowFubenCountDown.
		LuaScriptMgr.CheckArgsCount(L, 2);
		AssemblyCSharp.FuBenUtil obj = (AssemblyCSharp.FuBenUtil)LuaScriptMgr.GetNetObjectSelf(L, 1, "AssemblyCSharp.FuBenUtil");
		// The number in slot 2 is truncated to Int32 before the call.
		System.Int32 arg0 = (System.Int32)LuaScriptMgr.GetNumber(L, 2);
		obj.resetFubenCountDown(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int DestroyFubenCountDown(IntPtr L) {
		// Requires self only, so there is nothing to read past slot 1.
		LuaScriptMgr.CheckArgsCount(L, 1);
		AssemblyCSharp.FuBenUtil obj = (AssemblyCSharp.FuBenUtil)LuaScriptMgr.GetNetObjectSelf(L, 1, "AssemblyCSharp.FuBenUtil");
		obj.DestroyFubenCountDown();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ShowStartCountDown(IntPtr L) {
		// Self plus one number is required.
		LuaScriptMgr.CheckArgsCount(L, 2);
		AssemblyCSharp.FuBenUtil obj = (AssemblyCSharp.FuBenUtil)LuaScriptMgr.GetNetObjectSelf(L, 1, "AssemblyCSharp.FuBenUtil");
		// The number in slot 2 is truncated to Int32 before the call.
		System.Int32 arg0 = (System.Int32)LuaScriptMgr.GetNumber(L, 2);
		obj.ShowStartCountDown(arg0);
		return 0;
	}

	/// <summary>
	/// The static callbacks read their arguments from slot 1 because there is no self. Calling
	/// FuBenUtil:isCheckCouple(n) would put the class table first and give a count of 2, which
	/// fails the check.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int isCheckCouple(IntPtr L) {
		LuaScriptMgr.CheckArgsCount(L, 1);
		System.Int32 arg0 = (System.Int32)LuaScriptMgr.GetNumber(L, 1);
		// The boolean result is pushed back, and returning 1 makes it the single value the Lua
		// call returns.
		System.Boolean o = AssemblyCSharp.FuBenUtil.isCheckCouple(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int updateScene(IntPtr L) {
		// This is an instance method, so the count of 2 is self plus a number.
		LuaScriptMgr.CheckArgsCount(L, 2);
		AssemblyCSharp.FuBenUtil obj = (AssemblyCSharp.FuBenUtil)LuaScriptMgr.GetNetObjectSelf(L, 1, "AssemblyCSharp.FuBenUtil");
		// The number in slot 2 is truncated to Int32 before the call.
		System.Int32 arg0 = (System.Int32)LuaScriptMgr.GetNumber(L, 2);
		obj.updateScene(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int showExit(IntPtr L) {
		// Self plus one value is required.
		LuaScriptMgr.CheckArgsCount(L, 2);
		AssemblyCSharp.FuBenUtil obj = (AssemblyCSharp.FuBenUtil)LuaScriptMgr.GetNetObjectSelf(L, 1, "AssemblyCSharp.FuBenUtil");
		// Slot 2 is read with GetBoolean before it is passed to showExit.
		System.Boolean arg0 = LuaScriptMgr.GetBoolean(L, 2);
		obj.showExit(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int changeMpt(IntPtr L) {
		// The count of 3 is self plus two numbers. Slot 2 becomes the first argument and slot 3
		// the second, each truncated to Int32.
		LuaScriptMgr.CheckArgsCount(L, 3);
		AssemblyCSharp.FuBenUtil obj = (AssemblyCSharp.FuBenUtil)LuaScriptMgr.GetNetObjectSelf(L, 1, "AssemblyCSharp.FuBenUtil");
		System.Int32 arg0 = (System.Int32)LuaScriptMgr.GetNumber(L, 2);
		System.Int32 arg1 = (System.Int32)LuaScriptMgr.GetNumber(L, 3);
		// The two arguments keep their stack order, so obj:changeMpt(a, b) calls changeMpt(a, b).
		obj.changeMpt(arg0, arg1);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int isZhanYaoFuBen(IntPtr L) {
		// Static predicate taking one number at slot 1, truncated to Int32.
		LuaScriptMgr.CheckArgsCount(L, 1);
		System.Int32 arg0 = (System.Int32)LuaScriptMgr.GetNumber(L, 1);
		System.Boolean o = AssemblyCSharp.FuBenUtil.isZhanYaoFuBen(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int isArea(IntPtr L) {
		// Static predicate taking one number at slot 1, truncated to Int32.
		LuaScriptMgr.CheckArgsCount(L, 1);
		System.Int32 arg0 = (System.Int32)LuaScriptMgr.GetNumber(L, 1);
		System.Boolean o = AssemblyCSharp.FuBenUtil.isArea(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int isBeiJiFuBen(IntPtr L) {
		// Static predicate taking one number at slot 1, truncated to Int32.
		LuaScriptMgr.CheckArgsCount(L, 1);
		System.Int32 arg0 = (System.Int32)LuaScriptMgr.GetNumber(L, 1);
		System.Boolean o = AssemblyCSharp.FuBenUtil.isBeiJiFuBen(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int isFactionSiegeFuben(IntPtr L) {
		// Takes no argument, so the answer rests only on what FuBenUtil consults internally.
		// Passing any value makes CheckArgsCount fail.
		LuaScriptMgr.CheckArgsCount(L, 0);
		System.Boolean o = AssemblyCSharp.FuBenUtil.isFactionSiegeFuben();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int isTaiXuMiShi(IntPtr L) {
		// Takes no argument, unlike isTaiXuFuBen, which takes a number.
		LuaScriptMgr.CheckArgsCount(L, 0);
		System.Boolean o = AssemblyCSharp.FuBenUtil.isTaiXuMiShi();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int isYouLinHeFuBen(IntPtr L) {
		// Static predicate taking one number at slot 1, truncated to Int32.
		LuaScriptMgr.CheckArgsCount(L, 1);
		System.Int32 arg0 = (System.Int32)LuaScriptMgr.GetNumber(L, 1);
		System.Boolean o = AssemblyCSharp.FuBenUtil.isYouLinHeFuBen(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int isTaiXuFuBen(IntPtr L) {
		// Static predicate taking one number at slot 1, truncated to Int32.
		LuaScriptMgr.CheckArgsCount(L, 1);
		System.Int32 arg0 = (System.Int32)LuaScriptMgr.GetNumber(L, 1);
		System.Boolean o = AssemblyCSharp.FuBenUtil.isTaiXuFuBen(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int isNewBieFuBen(IntPtr L) {
		// Static predicate taking one number at slot 1, truncated to Int32.
		LuaScriptMgr.CheckArgsCount(L, 1);
		System.Int32 arg0 = (System.Int32)LuaScriptMgr.GetNumber(L, 1);
		System.Boolean o = AssemblyCSharp.FuBenUtil.isNewBieFuBen(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int isZhuXianFuBen(IntPtr L) {
		// Static predicate taking one number at slot 1, truncated to Int32.
		LuaScriptMgr.CheckArgsCount(L, 1);
		System.Int32 arg0 = (System.Int32)LuaScriptMgr.GetNumber(L, 1);
		System.Boolean o = AssemblyCSharp.FuBenUtil.isZhuXianFuBen(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int isWorldBossFuBen(IntPtr L) {
		// Static predicate taking one number at slot 1, truncated to Int32.
		LuaScriptMgr.CheckArgsCount(L, 1);
		System.Int32 arg0 = (System.Int32)LuaScriptMgr.GetNumber(L, 1);
		System.Boolean o = AssemblyCSharp.FuBenUtil.isWorldBossFuBen(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int isFourxiangFuBen(IntPtr L) {
		// Static predicate taking one number at slot 1, truncated to Int32.
		LuaScriptMgr.CheckArgsCount(L, 1);
		System.Int32 arg0 = (System.Int32)LuaScriptMgr.GetNumber(L, 1);
		System.Boolean o = AssemblyCSharp.FuBenUtil.isFourxiangFuBen(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int isZhenMoFuben(IntPtr L) {
		// Static predicate taking one number at slot 1, truncated to Int32.
		LuaScriptMgr.CheckArgsCount(L, 1);
		System.Int32 arg0 = (System.Int32)LuaScriptMgr.GetNumber(L, 1);
		System.Boolean o = AssemblyCSharp.FuBenUtil.isZhenMoFuben(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int isZhenMoLastFuben(IntPtr L) {
		// Static predicate taking one number at slot 1, truncated to Int32.
		LuaScriptMgr.CheckArgsCount(L, 1);
		System.Int32 arg0 = (System.Int32)LuaScriptMgr.GetNumber(L, 1);
		System.Boolean o = AssemblyCSharp.FuBenUtil.isZhenMoLastFuben(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int isFightingFuBen(IntPtr L) {
		// This is the last of the number-taking predicates in this run. The callbacks that follow
		// take no argument, apart from isCouplesCopy and isBountyCopy.
		LuaScriptMgr.CheckArgsCount(L, 1);
		System.Int32 arg0 = (System.Int32)LuaScriptMgr.GetNumber(L, 1);
		System.Boolean o = AssemblyCSharp.FuBenUtil.isFightingFuBen(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int isZhuangBiFuBen(IntPtr L) {
		// Takes no argument. FuBenUtil also has a separate isZhuangBiMap, bound further down.
		LuaScriptMgr.CheckArgsCount(L, 0);
		System.Boolean o = AssemblyCSharp.FuBenUtil.isZhuangBiFuBen();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int isXianYuZhengBa(IntPtr L) {
		// Takes no argument, and returns a boolean.
		LuaScriptMgr.CheckArgsCount(L, 0);
		System.Boolean o = AssemblyCSharp.FuBenUtil.isXianYuZhengBa();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int isFactionGuard(IntPtr L) {
		// Bound under the Lua name "isFactionGuard". The callback for "isfactionGuard" calls a
		// different C# method.
		LuaScriptMgr.CheckArgsCount(L, 0);
		System.Boolean o = AssemblyCSharp.FuBenUtil.isFactionGuard();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int isFuben(IntPtr L) {
		// Takes no argument, and returns a boolean.
		LuaScriptMgr.CheckArgsCount(L, 0);
		System.Boolean o = AssemblyCSharp.FuBenUtil.isFuben();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int isGuildFuben(IntPtr L) {
		// Takes no argument, and returns a boolean.
		LuaScriptMgr.CheckArgsCount(L, 0);
		System.Boolean o = AssemblyCSharp.FuBenUtil.isGuildFuben();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int isGuildParty(IntPtr L) {
		// Takes no argument, and returns a boolean.
		LuaScriptMgr.CheckArgsCount(L, 0);
		System.Boolean o = AssemblyCSharp.FuBenUtil.isGuildParty();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int isNormalScene(IntPtr L) {
		// Takes no argument, and returns a boolean.
		LuaScriptMgr.CheckArgsCount(L, 0);
		System.Boolean o = AssemblyCSharp.FuBenUtil.isNormalScene();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int isShushan(IntPtr L) {
		// Takes no argument, and returns a boolean.
		LuaScriptMgr.CheckArgsCount(L, 0);
		System.Boolean o = AssemblyCSharp.FuBenUtil.isShushan();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int isGongBoss(IntPtr L) {
		// Takes no argument, and returns a boolean.
		LuaScriptMgr.CheckArgsCount(L, 0);
		System.Boolean o = AssemblyCSharp.FuBenUtil.isGongBoss();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int isXianzhong(IntPtr L) {
		// Takes no argument, and returns a boolean.
		LuaScriptMgr.CheckArgsCount(L, 0);
		System.Boolean o = AssemblyCSharp.FuBenUtil.isXianzhong();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int isTowardsWelkin(IntPtr L) {
		// Takes no argument, and returns a boolean.
		LuaScriptMgr.CheckArgsCount(L, 0);
		System.Boolean o = AssemblyCSharp.FuBenUtil.isTowardsWelkin();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int isInGameCopy(IntPtr L) {
		// Takes no argument, and returns a boolean.
		LuaScriptMgr.CheckArgsCount(L, 0);
		System.Boolean o = AssemblyCSharp.FuBenUtil.isInGameCopy();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int isTopWar(IntPtr L) {
		// Takes no argument, and returns a boolean.
		LuaScriptMgr.CheckArgsCount(L, 0);
		System.Boolean o = AssemblyCSharp.FuBenUtil.isTopWar();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int isBeastIsland(IntPtr L) {
		// Takes no argument, and returns a boolean.
		LuaScriptMgr.CheckArgsCount(L, 0);
		System.Boolean o = AssemblyCSharp.FuBenUtil.isBeastIsland();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int isMainCity(IntPtr L) {
		// Takes no argument, and returns a boolean.
		LuaScriptMgr.CheckArgsCount(L, 0);
		System.Boolean o = AssemblyCSharp.FuBenUtil.isMainCity();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int isShenHua(IntPtr L) {
		// Takes no argument, and returns a boolean.
		LuaScriptMgr.CheckArgsCount(L, 0);
		System.Boolean o = AssemblyCSharp.FuBenUtil.isShenHua();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int isFactionGuardScene(IntPtr L) {
		// Takes no argument, and returns a boolean.
		LuaScriptMgr.CheckArgsCount(L, 0);
		System.Boolean o = AssemblyCSharp.FuBenUtil.isFactionGuardScene();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int isCoupleFuben(IntPtr L) {
		// Takes no argument, unlike isCouplesCopy and isCheckCouple, which each take a number.
		LuaScriptMgr.CheckArgsCount(L, 0);
		System.Boolean o = AssemblyCSharp.FuBenUtil.isCoupleFuben();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int isFengYing(IntPtr L) {
		// Takes no argument, and returns a boolean.
		LuaScriptMgr.CheckArgsCount(L, 0);
		System.Boolean o = AssemblyCSharp.FuBenUtil.isFengYing();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int isInFactionExpress(IntPtr L) {
		// Takes no argument, and returns a boolean.
		LuaScriptMgr.CheckArgsCount(L, 0);
		System.Boolean o = AssemblyCSharp.FuBenUtil.isInFactionExpress();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int isHellFuBen(IntPtr L) {
		// Takes no argument, and returns a boolean.
		LuaScriptMgr.CheckArgsCount(L, 0);
		System.Boolean o = AssemblyCSharp.FuBenUtil.isHellFuBen();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int isGodSoul(IntPtr L) {
		// Takes no argument, and returns a boolean.
		LuaScriptMgr.CheckArgsCount(L, 0);
		System.Boolean o = AssemblyCSharp.FuBenUtil.isGodSoul();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int isSkyStair(IntPtr L) {
		// Takes no argument, and returns a boolean.
		LuaScriptMgr.CheckArgsCount(L, 0);
		System.Boolean o = AssemblyCSharp.FuBenUtil.isSkyStair();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int isInSelfDelivery(IntPtr L) {
		// Takes no argument, and returns a boolean.
		LuaScriptMgr.CheckArgsCount(L, 0);
		System.Boolean o = AssemblyCSharp.FuBenUtil.isInSelfDelivery();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int isCouplesCopy(IntPtr L) {
		// Unlike its neighbours, this predicate takes one number at slot 1, truncated to Int32.
		LuaScriptMgr.CheckArgsCount(L, 1);
		System.Int32 arg0 = (System.Int32)LuaScriptMgr.GetNumber(L, 1);
		System.Boolean o = AssemblyCSharp.FuBenUtil.isCouplesCopy(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int isZhuangBiMap(IntPtr L) {
		// Takes no argument, and returns a boolean.
		LuaScriptMgr.CheckArgsCount(L, 0);
		System.Boolean o = AssemblyCSharp.FuBenUtil.isZhuangBiMap();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int isBountyCopy(IntPtr L) {
		// Takes one number at slot 1, truncated to Int32, unlike the no-argument predicates around
		// it.
		LuaScriptMgr.CheckArgsCount(L, 1);
		System.Int32 arg0 = (System.Int32)LuaScriptMgr.GetNumber(L, 1);
		System.Boolean o = AssemblyCSharp.FuBenUtil.isBountyCopy(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int isArenaMap(IntPtr L) {
		// Takes no argument, and returns a boolean.
		LuaScriptMgr.CheckArgsCount(L, 0);
		System.Boolean o = AssemblyCSharp.FuBenUtil.isArenaMap();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int isPKMap(IntPtr L) {
		// Takes no argument, and returns a boolean.
		LuaScriptMgr.CheckArgsCount(L, 0);
		System.Boolean o = AssemblyCSharp.FuBenUtil.isPKMap();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int isQinYun(IntPtr L) {
		// Takes no argument, and returns a boolean.
		LuaScriptMgr.CheckArgsCount(L, 0);
		System.Boolean o = AssemblyCSharp.FuBenUtil.isQinYun();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int isQinYunDuobao(IntPtr L) {
		// Takes no argument, and returns a boolean.
		LuaScriptMgr.CheckArgsCount(L, 0);
		System.Boolean o = AssemblyCSharp.FuBenUtil.isQinYunDuobao();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int isfactionGuard(IntPtr L) {
		// Bound under the lower-case Lua name "isfactionGuard". It calls FuBenUtil.isfactionGuard,
		// not FuBenUtil.isFactionGuard.
		LuaScriptMgr.CheckArgsCount(L, 0);
		System.Boolean o = AssemblyCSharp.FuBenUtil.isfactionGuard();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int isExpMap(IntPtr L) {
		// Takes no argument, and returns a boolean.
		LuaScriptMgr.CheckArgsCount(L, 0);
		System.Boolean o = AssemblyCSharp.FuBenUtil.isExpMap();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int isXlLian(IntPtr L) {
		// Takes no argument, and returns a boolean.
		LuaScriptMgr.CheckArgsCount(L, 0);
		System.Boolean o = AssemblyCSharp.FuBenUtil.isXlLian();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int isSkillMap(IntPtr L) {
		// Takes no argument, and returns a boolean.
		LuaScriptMgr.CheckArgsCount(L, 0);
		System.Boolean o = AssemblyCSharp.FuBenUtil.isSkillMap();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int isGroupBoss(IntPtr L) {
		// Takes no argument, and returns a boolean.
		LuaScriptMgr.CheckArgsCount(L, 0);
		System.Boolean o = AssemblyCSharp.FuBenUtil.isGroupBoss();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int isPlotMap(IntPtr L) {
		// Takes no argument, and returns a boolean.
		LuaScriptMgr.CheckArgsCount(L, 0);
		System.Boolean o = AssemblyCSharp.FuBenUtil.isPlotMap();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int isShangjin(IntPtr L) {
		// Takes no argument, and returns a boolean.
		LuaScriptMgr.CheckArgsCount(L, 0);
		System.Boolean o = AssemblyCSharp.FuBenUtil.isShangjin();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int isFayinTower(IntPtr L) {
		// Takes no argument, and returns a boolean.
		LuaScriptMgr.CheckArgsCount(L, 0);
		System.Boolean o = AssemblyCSharp.FuBenUtil.isFayinTower();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int isFactionCopy(IntPtr L) {
		// Takes no argument, and returns a boolean.
		LuaScriptMgr.CheckArgsCount(L, 0);
		System.Boolean o = AssemblyCSharp.FuBenUtil.isFactionCopy();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int isLimitTreasure(IntPtr L) {
		// Takes no argument, and returns a boolean.
		LuaScriptMgr.CheckArgsCount(L, 0);
		System.Boolean o = AssemblyCSharp.FuBenUtil.isLimitTreasure();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int isSingleTreasure(IntPtr L) {
		// Takes no argument, and returns a boolean.
		LuaScriptMgr.CheckArgsCount(L, 0);
		System.Boolean o = AssemblyCSharp.FuBenUtil.isSingleTreasure();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int isFamilyMission(IntPtr L) {
		// Takes no argument, and returns a boolean.
		LuaScriptMgr.CheckArgsCount(L, 0);
		System.Boolean o = AssemblyCSharp.FuBenUtil.isFamilyMission();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int isJingjie(IntPtr L) {
		// Takes no argument, and returns a boolean.
		LuaScriptMgr.CheckArgsCount(L, 0);
		System.Boolean o = AssemblyCSharp.FuBenUtil.isJingjie();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int isForbbien(IntPtr L) {
		// Takes no argument, and returns a boolean.
		LuaScriptMgr.CheckArgsCount(L, 0);
		System.Boolean o = AssemblyCSharp.FuBenUtil.isForbbien();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int isFaqiMap(IntPtr L) {
		// Takes no argument, and returns a boolean.
		LuaScriptMgr.CheckArgsCount(L, 0);
		System.Boolean o = AssemblyCSharp.FuBenUtil.isFaqiMap();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int isFactionMeeting(IntPtr L) {
		// Takes no argument, and returns a boolean.
		LuaScriptMgr.CheckArgsCount(L, 0);
		System.Boolean o = AssemblyCSharp.FuBenUtil.isFactionMeeting();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int isMarryweedidng(IntPtr L) {
		// Takes no argument, and returns a boolean.
		LuaScriptMgr.CheckArgsCount(L, 0);
		System.Boolean o = AssemblyCSharp.FuBenUtil.isMarryweedidng();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int isMeleeMap(IntPtr L) {
		// Takes no argument, and returns a boolean.
		LuaScriptMgr.CheckArgsCount(L, 0);
		System.Boolean o = AssemblyCSharp.FuBenUtil.isMeleeMap();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int isFactionBattle(IntPtr L) {
		// Takes no argument, and returns a boolean.
		LuaScriptMgr.CheckArgsCount(L, 0);
		System.Boolean o = AssemblyCSharp.FuBenUtil.isFactionBattle();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int isLingShou(IntPtr L) {
		// Takes no argument, and returns a boolean.
		LuaScriptMgr.CheckArgsCount(L, 0);
		System.Boolean o = AssemblyCSharp.FuBenUtil.isLingShou();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int isSpanLingShou(IntPtr L) {
		// Takes no argument, and returns a boolean.
		LuaScriptMgr.CheckArgsCount(L, 0);
		System.Boolean o = AssemblyCSharp.FuBenUtil.isSpanLingShou();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int isSpanvade(IntPtr L) {
		// Takes no argument, and returns a boolean.
		LuaScriptMgr.CheckArgsCount(L, 0);
		System.Boolean o = AssemblyCSharp.FuBenUtil.isSpanvade();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	/// <summary>
	/// Gives Lua the FuBenUtil object that the instance callbacks above expect in slot 1, so
	/// scripts call this before using methods such as updateScene or ShowFubenCountDown.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int getInstance(IntPtr L) {
		LuaScriptMgr.CheckArgsCount(L, 0);
		AssemblyCSharp.FuBenUtil o = AssemblyCSharp.FuBenUtil.getInstance();
		// Uses PushObject rather than Push, the same way the New callback returns the object it
		// constructs.
		LuaScriptMgr.PushObject(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int isRiYueZenHui(IntPtr L) {
		// Takes no argument, and returns a boolean.
		LuaScriptMgr.CheckArgsCount(L, 0);
		System.Boolean o = AssemblyCSharp.FuBenUtil.isRiYueZenHui();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int sFubenRankData(IntPtr L) {
		// Takes one number at slot 1, truncated to Int32. It pushes nothing, so the Lua call
		// returns no value.
		LuaScriptMgr.CheckArgsCount(L, 1);
		System.Int32 arg0 = (System.Int32)LuaScriptMgr.GetNumber(L, 1);
		AssemblyCSharp.FuBenUtil.sFubenRankData(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int canJump(IntPtr L) {
		// Takes two numbers at slots 1 and 2, passed in that order as the two float parameters.
		LuaScriptMgr.CheckArgsCount(L, 2);
		// Casting a Lua number to float keeps about seven significant digits, so 16777217 arrives
		// as 16777216.
		System.Single arg0 = (float)LuaScriptMgr.GetNumber(L, 1);
		System.Single arg1 = (float)LuaScriptMgr.GetNumber(L, 2);
		System.Boolean o = AssemblyCSharp.FuBenUtil.canJump(arg0, arg1);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int canRemoveThing(IntPtr L) {
		// Takes one argument, which must be an AssemblyCSharp.ThingPlayer, because GetNetObject is
		// given that type for slot 1.
		LuaScriptMgr.CheckArgsCount(L, 1);
		AssemblyCSharp.ThingPlayer arg0 = (AssemblyCSharp.ThingPlayer)LuaScriptMgr.GetNetObject(L, 1, typeof(AssemblyCSharp.ThingPlayer));
		System.Boolean o = AssemblyCSharp.FuBenUtil.canRemoveThing(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int rPlayerRevive(IntPtr L) {
		// Takes no argument and pushes no result. Returning 0 makes the Lua call yield nothing.
		LuaScriptMgr.CheckArgsCount(L, 0);
		AssemblyCSharp.FuBenUtil.rPlayerRevive();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int canVisible(IntPtr L) {
		// Takes no argument, and returns a boolean.
		LuaScriptMgr.CheckArgsCount(L, 0);
		System.Boolean o = AssemblyCSharp.FuBenUtil.canVisible();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int clear(IntPtr L) {
		// Static and argument-free. It is called on the class rather than on an instance, and
		// returns nothing to Lua.
		LuaScriptMgr.CheckArgsCount(L, 0);
		AssemblyCSharp.FuBenUtil.clear();
		return 0;
	}

	/// <summary>
	/// Set once when this wrapper class is initialised. GetClassType pushes this cached value.
	/// </summary>
	static System.Type classType = typeof(AssemblyCSharp.FuBenUtil);
}
