/// <summary>
/// Exposes the static members of AssemblyCSharp.GlobalVar to Lua scripts as a library table named
/// "AssemblyCSharp.GlobalVar". Register builds two lists and hands both to
/// LuaScriptMgr.RegisterLib: callable methods (a zero-argument constructor and a type lookup), and
/// field entries that pair each name with a getter and, for mutable fields, a setter. Each getter
/// pushes the current static value onto the Lua stack and returns 1. Each setter reads the incoming
/// value from stack index 3, converts it to the field's C# type, writes it straight into GlobalVar
/// and returns 0. The only state held here is the cached class type, so Lua reads and writes go
/// directly to the static fields that C# code also uses, and Register must run on a Lua state
/// before any script touches the table.
/// </summary>
public class AssemblyCSharp_GlobalVarWrap
{
	/// <summary>
	/// Call this once per Lua state L before scripts reference the library. The string names in
	/// both arrays are the keys Lua code uses, so renaming an entry here changes the Lua-facing API
	/// even if the C# field keeps its name.
	/// </summary>
	public static void Register(System.IntPtr L)
	{
		// There are only two callable entries, New and GetClassType. Every other member is reached
		// through the field table below rather than as a function call.
		LuaMethod[] reg = new LuaMethod[]{
			new LuaMethod("New", _CreateAssemblyCSharp_GlobalVar),
			new LuaMethod("GetClassType", GetClassType),
		};

		// Each LuaField is (name, getter, setter). Entries from GAME_FPS through
		// DEFAULT_BUTTON_TAB_HEIGHT pass null as the setter, so Lua gets read access only. Entries
		// from scaleRatio onward pair a getter with a setter. Adding a field means adding a row
		// here plus matching get_ and set_ methods, and the setter must convert to exactly the
		// field's type.
		LuaField[] field = new LuaField[]
		{
			new LuaField("GAME_FPS", get_GAME_FPS, null),
			new LuaField("FRAME_RATE", get_FRAME_RATE, null),
			new LuaField("WIN_WIDTH", get_WIN_WIDTH, null),
			new LuaField("WIN_HEIGHT", get_WIN_HEIGHT, null),
			new LuaField("TITLE_X", get_TITLE_X, null),
			new LuaField("TITLE_Y", get_TITLE_Y, null),
			new LuaField("FONT_SIZE_BUTTON", get_FONT_SIZE_BUTTON, null),
			new LuaField("Z_NPC_TALK", get_Z_NPC_TALK, null),
			new LuaField("Z_WINDOW_HINT", get_Z_WINDOW_HINT, null),
			new LuaField("Z_WINDOW_SUB", get_Z_WINDOW_SUB, null),
			new LuaField("Z_TIPS", get_Z_TIPS, null),
			new LuaField("MAP_WIN_WIDTH", get_MAP_WIN_WIDTH, null),
			new LuaField("MAP_WIN_HEIGHT", get_MAP_WIN_HEIGHT, null),
			new LuaField("BUTTON_WIDTH", get_BUTTON_WIDTH, null),
			new LuaField("BUTTON_HEIGHT", get_BUTTON_HEIGHT, null),
			new LuaField("DEFAULT_BUTTON_WIDTH", get_DEFAULT_BUTTON_WIDTH, null),
			new LuaField("DEFAULT_BUTTON_HEIGHT", get_DEFAULT_BUTTON_HEIGHT, null),
			new LuaField("DEFAULT_BUTTON_WIDTH_MIN", get_DEFAULT_BUTTON_WIDTH_MIN, null),
			new LuaField("DEFAULT_BUTTON_HEIGHT_MIN", get_DEFAULT_BUTTON_HEIGHT_MIN, null),
			new LuaField("DEFAULT_BUTTON_TAB_WIDTH", get_DEFAULT_BUTTON_TAB_WIDTH, null),
			new LuaField("DEFAULT_BUTTON_TAB_HEIGHT", get_DEFAULT_BUTTON_TAB_HEIGHT, null),
			new LuaField("scaleRatio", get_scaleRatio, set_scaleRatio),
			new LuaField("winScale", get_winScale, set_winScale),
			new LuaField("fullScreenWinScale", get_fullScreenWinScale, set_fullScreenWinScale),
			new LuaField("fullScreenWidth", get_fullScreenWidth, set_fullScreenWidth),
			new LuaField("fullScreenHeight", get_fullScreenHeight, set_fullScreenHeight),
			new LuaField("nguiScreenWidth", get_nguiScreenWidth, set_nguiScreenWidth),
			new LuaField("nguiScreenHeight", get_nguiScreenHeight, set_nguiScreenHeight),
			new LuaField("gameWorld", get_gameWorld, set_gameWorld),
			new LuaField("map", get_map, set_map),
			new LuaField("player", get_player, set_player),
			new LuaField("thingContainer", get_thingContainer, set_thingContainer),
			new LuaField("coolManager", get_coolManager, set_coolManager),
			new LuaField("toolLockManager", get_toolLockManager, set_toolLockManager),
			new LuaField("fullscreenEffect", get_fullscreenEffect, set_fullscreenEffect),
			new LuaField("cameraScale", get_cameraScale, set_cameraScale),
			new LuaField("fps", get_fps, set_fps),
			new LuaField("LESS_FPS", get_LESS_FPS, set_LESS_FPS),
			new LuaField("mainPanel", get_mainPanel, set_mainPanel),
			new LuaField("cur_tick", get_cur_tick, set_cur_tick),
			new LuaField("fight", get_fight, set_fight),
			new LuaField("hooking", get_hooking, set_hooking),
			new LuaField("isHookingPickChange", get_isHookingPickChange, set_isHookingPickChange),
			new LuaField("isJumping", get_isJumping, set_isJumping),
			new LuaField("isMovingCam", get_isMovingCam, set_isMovingCam),
			new LuaField("isSceneEnter", get_isSceneEnter, set_isSceneEnter),
			new LuaField("isDramaing", get_isDramaing, set_isDramaing),
			new LuaField("isEntering", get_isEntering, set_isEntering),
			new LuaField("mapClickCollider", get_mapClickCollider, set_mapClickCollider),
			new LuaField("playerWalkingPath", get_playerWalkingPath, set_playerWalkingPath),
			new LuaField("canPetMove", get_canPetMove, set_canPetMove),
			new LuaField("allPlayerWalkingPath", get_allPlayerWalkingPath, set_allPlayerWalkingPath),
			new LuaField("roundLevel", get_roundLevel, set_roundLevel),
			new LuaField("errorshader", get_errorshader, set_errorshader),
			new LuaField("norshader", get_norshader, set_norshader),
		};

		// The dotted string is the name under which scripts reach this table. The method and field
		// arrays built above are passed together with typeof(GlobalVar) and typeof(object) as the
		// type arguments.
		LuaScriptMgr.RegisterLib(L, "AssemblyCSharp.GlobalVar", typeof(AssemblyCSharp.GlobalVar), reg, field, typeof(object));
	}

	/// <summary>
	/// MonoPInvokeCallback marks the method so it can be handed to native Lua as a function pointer
	/// under ahead-of-time compilation. Every callback in this class carries it, and each must stay
	/// static for that to work.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int _CreateAssemblyCSharp_GlobalVar(System.IntPtr L)
	{
		// lua_gettop returns the number of values on the stack, which at the start of a call
		// equals the number of arguments Lua passed.
		int count = LuaInterface.LuaDLL.lua_gettop(L);

		// Only the argument-free form is accepted. GlobalVar.New() builds an instance, but
		// GlobalVar:New() passes the table itself as an argument, making count 1 and landing in
		// the error branch.
		if (count == 0)
		{
			AssemblyCSharp.GlobalVar obj = new AssemblyCSharp.GlobalVar();
			// Returning 1 tells Lua that one result, the new object, sits on the stack.
			LuaScriptMgr.PushObject(L, obj);
			return 1;
		}
		else
		{
			// luaL_error raises a Lua error carrying this message instead of returning normally.
			// The return 0 below only satisfies the C# signature.
			LuaInterface.LuaDLL.luaL_error(L, "invalid arguments to method: AssemblyCSharp.GlobalVar.New");
			return 0;
		}
	}

	/// <summary>
	/// Cached once so GetClassType does not evaluate typeof on each call. It names the same type
	/// that Register passes to RegisterLib.
	/// </summary>
	static System.Type classType = typeof(AssemblyCSharp.GlobalVar);

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int GetClassType(System.IntPtr L)
	{
		// Pushes the System.Type object itself, so Lua code can pass it on to C# calls that take a
		// Type argument.
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	/// <summary>
	/// Read-only getters like this one push the current static value and report one result. They
	/// read no arguments from the stack, so reading GAME_FPS from Lua reflects the C# value at that
	/// moment.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_GAME_FPS(System.IntPtr L)
	{
		LuaScriptMgr.Push(L, AssemblyCSharp.GlobalVar.GAME_FPS);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_FRAME_RATE(System.IntPtr L)
	{
		LuaScriptMgr.Push(L, AssemblyCSharp.GlobalVar.FRAME_RATE);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_WIN_WIDTH(System.IntPtr L)
	{
		LuaScriptMgr.Push(L, AssemblyCSharp.GlobalVar.WIN_WIDTH);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_WIN_HEIGHT(System.IntPtr L)
	{
		LuaScriptMgr.Push(L, AssemblyCSharp.GlobalVar.WIN_HEIGHT);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_TITLE_X(System.IntPtr L)
	{
		LuaScriptMgr.Push(L, AssemblyCSharp.GlobalVar.TITLE_X);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_TITLE_Y(System.IntPtr L)
	{
		LuaScriptMgr.Push(L, AssemblyCSharp.GlobalVar.TITLE_Y);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_FONT_SIZE_BUTTON(System.IntPtr L)
	{
		LuaScriptMgr.Push(L, AssemblyCSharp.GlobalVar.FONT_SIZE_BUTTON);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_Z_NPC_TALK(System.IntPtr L)
	{
		LuaScriptMgr.Push(L, AssemblyCSharp.GlobalVar.Z_NPC_TALK);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_Z_WINDOW_HINT(System.IntPtr L)
	{
		LuaScriptMgr.Push(L, AssemblyCSharp.GlobalVar.Z_WINDOW_HINT);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_Z_WINDOW_SUB(System.IntPtr L)
	{
		LuaScriptMgr.Push(L, AssemblyCSharp.GlobalVar.Z_WINDOW_SUB);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_Z_TIPS(System.IntPtr L)
	{
		LuaScriptMgr.Push(L, AssemblyCSharp.GlobalVar.Z_TIPS);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_MAP_WIN_WIDTH(System.IntPtr L)
	{
		LuaScriptMgr.Push(L, AssemblyCSharp.GlobalVar.MAP_WIN_WIDTH);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_MAP_WIN_HEIGHT(System.IntPtr L)
	{
		LuaScriptMgr.Push(L, AssemblyCSharp.GlobalVar.MAP_WIN_HEIGHT);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_BUTTON_WIDTH(System.IntPtr L)
	{
		LuaScriptMgr.Push(L, AssemblyCSharp.GlobalVar.BUTTON_WIDTH);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_BUTTON_HEIGHT(System.IntPtr L)
	{
		LuaScriptMgr.Push(L, AssemblyCSharp.GlobalVar.BUTTON_HEIGHT);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_DEFAULT_BUTTON_WIDTH(System.IntPtr L)
	{
		LuaScriptMgr.Push(L, AssemblyCSharp.GlobalVar.DEFAULT_BUTTON_WIDTH);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_DEFAULT_BUTTON_HEIGHT(System.IntPtr L)
	{
		LuaScriptMgr.Push(L, AssemblyCSharp.GlobalVar.DEFAULT_BUTTON_HEIGHT);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_DEFAULT_BUTTON_WIDTH_MIN(System.IntPtr L)
	{
		LuaScriptMgr.Push(L, AssemblyCSharp.GlobalVar.DEFAULT_BUTTON_WIDTH_MIN);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_DEFAULT_BUTTON_HEIGHT_MIN(System.IntPtr L)
	{
		LuaScriptMgr.Push(L, AssemblyCSharp.GlobalVar.DEFAULT_BUTTON_HEIGHT_MIN);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_DEFAULT_BUTTON_TAB_WIDTH(System.IntPtr L)
	{
		LuaScriptMgr.Push(L, AssemblyCSharp.GlobalVar.DEFAULT_BUTTON_TAB_WIDTH);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_DEFAULT_BUTTON_TAB_HEIGHT(System.IntPtr L)
	{
		LuaScriptMgr.Push(L, AssemblyCSharp.GlobalVar.DEFAULT_BUTTON_TAB_HEIGHT);
		return 1;
	}

	/// <summary>
	/// From here on, the getters read fields that also have setters. A value pushed here may have
	/// been written earlier by Lua through the matching set_ method or by C# code.
	/// </summary>
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_scaleRatio(System.IntPtr L)
	{
		LuaScriptMgr.Push(L, AssemblyCSharp.GlobalVar.scaleRatio);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_winScale(System.IntPtr L)
	{
		LuaScriptMgr.Push(L, AssemblyCSharp.GlobalVar.winScale);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_fullScreenWinScale(System.IntPtr L)
	{
		LuaScriptMgr.Push(L, AssemblyCSharp.GlobalVar.fullScreenWinScale);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_fullScreenWidth(System.IntPtr L)
	{
		LuaScriptMgr.Push(L, AssemblyCSharp.GlobalVar.fullScreenWidth);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_fullScreenHeight(System.IntPtr L)
	{
		LuaScriptMgr.Push(L, AssemblyCSharp.GlobalVar.fullScreenHeight);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_nguiScreenWidth(System.IntPtr L)
	{
		LuaScriptMgr.Push(L, AssemblyCSharp.GlobalVar.nguiScreenWidth);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_nguiScreenHeight(System.IntPtr L)
	{
		LuaScriptMgr.Push(L, AssemblyCSharp.GlobalVar.nguiScreenHeight);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_gameWorld(System.IntPtr L)
	{
		// Object-valued fields such as gameWorld go through PushObject rather than the Push
		// overloads used for numbers and booleans. The same split applies to map, player,
		// thingContainer and the other class-typed fields below.
		LuaScriptMgr.PushObject(L, AssemblyCSharp.GlobalVar.gameWorld);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_map(System.IntPtr L)
	{
		LuaScriptMgr.PushObject(L, AssemblyCSharp.GlobalVar.map);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_player(System.IntPtr L)
	{
		LuaScriptMgr.PushObject(L, AssemblyCSharp.GlobalVar.player);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_thingContainer(System.IntPtr L)
	{
		LuaScriptMgr.PushObject(L, AssemblyCSharp.GlobalVar.thingContainer);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_coolManager(System.IntPtr L)
	{
		LuaScriptMgr.PushObject(L, AssemblyCSharp.GlobalVar.coolManager);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_toolLockManager(System.IntPtr L)
	{
		LuaScriptMgr.PushObject(L, AssemblyCSharp.GlobalVar.toolLockManager);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_fullscreenEffect(System.IntPtr L)
	{
		LuaScriptMgr.PushObject(L, AssemblyCSharp.GlobalVar.fullscreenEffect);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_cameraScale(System.IntPtr L)
	{
		LuaScriptMgr.Push(L, AssemblyCSharp.GlobalVar.cameraScale);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_fps(System.IntPtr L)
	{
		LuaScriptMgr.Push(L, AssemblyCSharp.GlobalVar.fps);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_LESS_FPS(System.IntPtr L)
	{
		LuaScriptMgr.Push(L, AssemblyCSharp.GlobalVar.LESS_FPS);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_mainPanel(System.IntPtr L)
	{
		LuaScriptMgr.PushObject(L, AssemblyCSharp.GlobalVar.mainPanel);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_cur_tick(System.IntPtr L)
	{
		LuaScriptMgr.Push(L, AssemblyCSharp.GlobalVar.cur_tick);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_fight(System.IntPtr L)
	{
		LuaScriptMgr.PushObject(L, AssemblyCSharp.GlobalVar.fight);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_hooking(System.IntPtr L)
	{
		LuaScriptMgr.Push(L, AssemblyCSharp.GlobalVar.hooking);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_isHookingPickChange(System.IntPtr L)
	{
		LuaScriptMgr.Push(L, AssemblyCSharp.GlobalVar.isHookingPickChange);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_isJumping(System.IntPtr L)
	{
		LuaScriptMgr.Push(L, AssemblyCSharp.GlobalVar.isJumping);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_isMovingCam(System.IntPtr L)
	{
		LuaScriptMgr.Push(L, AssemblyCSharp.GlobalVar.isMovingCam);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_isSceneEnter(System.IntPtr L)
	{
		LuaScriptMgr.Push(L, AssemblyCSharp.GlobalVar.isSceneEnter);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_isDramaing(System.IntPtr L)
	{
		LuaScriptMgr.Push(L, AssemblyCSharp.GlobalVar.isDramaing);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_isEntering(System.IntPtr L)
	{
		LuaScriptMgr.Push(L, AssemblyCSharp.GlobalVar.isEntering);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_mapClickCollider(System.IntPtr L)
	{
		// mapClickCollider is a UnityEngine.BoxCollider and is pushed with Push, unlike the plain
		// C# objects above. Its setter likewise uses GetUnityObject rather than GetNetObject.
		LuaScriptMgr.Push(L, AssemblyCSharp.GlobalVar.mapClickCollider);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_playerWalkingPath(System.IntPtr L)
	{
		// playerWalkingPath holds an ArrayList and is pushed as an object. Assigning it from Lua
		// goes through set_playerWalkingPath, which replaces the field's reference.
		LuaScriptMgr.PushObject(L, AssemblyCSharp.GlobalVar.playerWalkingPath);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_canPetMove(System.IntPtr L)
	{
		LuaScriptMgr.Push(L, AssemblyCSharp.GlobalVar.canPetMove);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_allPlayerWalkingPath(System.IntPtr L)
	{
		LuaScriptMgr.PushObject(L, AssemblyCSharp.GlobalVar.allPlayerWalkingPath);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_roundLevel(System.IntPtr L)
	{
		// roundLevel is an int array and is the only field pushed with PushArray. Its setter reads
		// it back with GetArrayNumber<int>.
		LuaScriptMgr.PushArray(L, AssemblyCSharp.GlobalVar.roundLevel);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_errorshader(System.IntPtr L)
	{
		// The two shader fields are pushed with Push like the collider, and both are set through
		// GetUnityObject.
		LuaScriptMgr.Push(L, AssemblyCSharp.GlobalVar.errorshader);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_norshader(System.IntPtr L)
	{
		LuaScriptMgr.Push(L, AssemblyCSharp.GlobalVar.norshader);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_scaleRatio(System.IntPtr L)
	{
		// Setters read stack index 3 because a field assignment arrives as (object, key, value),
		// so the value is third. GetNumber's result is narrowed to float, so a value with more
		// significant digits than float holds, such as 0.123456789, is stored rounded to about
		// seven digits.
		AssemblyCSharp.GlobalVar.scaleRatio = (float)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_winScale(System.IntPtr L)
	{
		AssemblyCSharp.GlobalVar.winScale = (float)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_fullScreenWinScale(System.IntPtr L)
	{
		AssemblyCSharp.GlobalVar.fullScreenWinScale = (float)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_fullScreenWidth(System.IntPtr L)
	{
		AssemblyCSharp.GlobalVar.fullScreenWidth = (float)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_fullScreenHeight(System.IntPtr L)
	{
		AssemblyCSharp.GlobalVar.fullScreenHeight = (float)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_nguiScreenWidth(System.IntPtr L)
	{
		AssemblyCSharp.GlobalVar.nguiScreenWidth = (float)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_nguiScreenHeight(System.IntPtr L)
	{
		AssemblyCSharp.GlobalVar.nguiScreenHeight = (float)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_gameWorld(System.IntPtr L)
	{
		// Object setters fetch the value while naming the expected Type, then cast it to the
		// field's type. The result is stored into GlobalVar.gameWorld and replaces what C# code
		// reads from then on.
		AssemblyCSharp.GlobalVar.gameWorld = (AssemblyCSharp.GameWorld)LuaScriptMgr.GetNetObject(L, 3, typeof(AssemblyCSharp.GameWorld));
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_map(System.IntPtr L)
	{
		AssemblyCSharp.GlobalVar.map = (AssemblyCSharp.MapDraw)LuaScriptMgr.GetNetObject(L, 3, typeof(AssemblyCSharp.MapDraw));
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_player(System.IntPtr L)
	{
		AssemblyCSharp.GlobalVar.player = (AssemblyCSharp.RolePlayer)LuaScriptMgr.GetNetObject(L, 3, typeof(AssemblyCSharp.RolePlayer));
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_thingContainer(System.IntPtr L)
	{
		AssemblyCSharp.GlobalVar.thingContainer = (AssemblyCSharp.ThingContainer)LuaScriptMgr.GetNetObject(L, 3, typeof(AssemblyCSharp.ThingContainer));
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_coolManager(System.IntPtr L)
	{
		AssemblyCSharp.GlobalVar.coolManager = (CoolDownManager)LuaScriptMgr.GetNetObject(L, 3, typeof(CoolDownManager));
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_toolLockManager(System.IntPtr L)
	{
		AssemblyCSharp.GlobalVar.toolLockManager = (ToolLockManager)LuaScriptMgr.GetNetObject(L, 3, typeof(ToolLockManager));
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_fullscreenEffect(System.IntPtr L)
	{
		AssemblyCSharp.GlobalVar.fullscreenEffect = (AssemblyCSharp.FullscreenEffect)LuaScriptMgr.GetNetObject(L, 3, typeof(AssemblyCSharp.FullscreenEffect));
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_cameraScale(System.IntPtr L)
	{
		AssemblyCSharp.GlobalVar.cameraScale = (float)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_fps(System.IntPtr L)
	{
		// The (int) cast drops any fraction. Assigning 29.9 from Lua stores 29, and -2.5 stores
		// -2, since C# numeric casts to int truncate toward zero.
		AssemblyCSharp.GlobalVar.fps = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_LESS_FPS(System.IntPtr L)
	{
		// LESS_FPS is writable from Lua despite its constant-style name, unlike the uppercase
		// fields earlier in the list, which have no setter.
		AssemblyCSharp.GlobalVar.LESS_FPS = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_mainPanel(System.IntPtr L)
	{
		AssemblyCSharp.GlobalVar.mainPanel = (MainPanel)LuaScriptMgr.GetNetObject(L, 3, typeof(MainPanel));
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_cur_tick(System.IntPtr L)
	{
		// cur_tick also goes through the truncating (int) cast, so a fractional tick value passed
		// from Lua loses its fraction before it is stored.
		AssemblyCSharp.GlobalVar.cur_tick = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_fight(System.IntPtr L)
	{
		AssemblyCSharp.GlobalVar.fight = (AssemblyCSharp.FightControl)LuaScriptMgr.GetNetObject(L, 3, typeof(AssemblyCSharp.FightControl));
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_hooking(System.IntPtr L)
	{
		// Boolean fields read slot 3 through GetBoolean and store the result directly. This setter
		// and the flag setters that follow share that pattern.
		AssemblyCSharp.GlobalVar.hooking = LuaScriptMgr.GetBoolean(L, 3);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_isHookingPickChange(System.IntPtr L)
	{
		AssemblyCSharp.GlobalVar.isHookingPickChange = LuaScriptMgr.GetBoolean(L, 3);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_isJumping(System.IntPtr L)
	{
		AssemblyCSharp.GlobalVar.isJumping = LuaScriptMgr.GetBoolean(L, 3);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_isMovingCam(System.IntPtr L)
	{
		AssemblyCSharp.GlobalVar.isMovingCam = LuaScriptMgr.GetBoolean(L, 3);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_isSceneEnter(System.IntPtr L)
	{
		AssemblyCSharp.GlobalVar.isSceneEnter = LuaScriptMgr.GetBoolean(L, 3);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_isDramaing(System.IntPtr L)
	{
		AssemblyCSharp.GlobalVar.isDramaing = LuaScriptMgr.GetBoolean(L, 3);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_isEntering(System.IntPtr L)
	{
		AssemblyCSharp.GlobalVar.isEntering = LuaScriptMgr.GetBoolean(L, 3);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_mapClickCollider(System.IntPtr L)
	{
		// Unity objects are fetched with GetUnityObject instead of GetNetObject, matching how the
		// getter pushes this field with Push.
		AssemblyCSharp.GlobalVar.mapClickCollider = (UnityEngine.BoxCollider)LuaScriptMgr.GetUnityObject(L, 3, typeof(UnityEngine.BoxCollider));
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_playerWalkingPath(System.IntPtr L)
	{
		// The whole list is replaced: after this call the field refers to whatever ArrayList
		// object Lua passed.
		AssemblyCSharp.GlobalVar.playerWalkingPath = (System.Collections.ArrayList)LuaScriptMgr.GetNetObject(L, 3, typeof(System.Collections.ArrayList));
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_canPetMove(System.IntPtr L)
	{
		AssemblyCSharp.GlobalVar.canPetMove = LuaScriptMgr.GetBoolean(L, 3);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_allPlayerWalkingPath(System.IntPtr L)
	{
		AssemblyCSharp.GlobalVar.allPlayerWalkingPath = (System.Collections.ArrayList)LuaScriptMgr.GetNetObject(L, 3, typeof(System.Collections.ArrayList));
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_roundLevel(System.IntPtr L)
	{
		// GetArrayNumber<int> reads the value at slot 3 as an int array, and the assignment
		// replaces roundLevel entirely rather than updating its elements.
		AssemblyCSharp.GlobalVar.roundLevel = LuaScriptMgr.GetArrayNumber<int>(L, 3);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_errorshader(System.IntPtr L)
	{
		// Uses the same Unity-object path as the collider, and norshader below follows it too.
		AssemblyCSharp.GlobalVar.errorshader = (UnityEngine.Shader)LuaScriptMgr.GetUnityObject(L, 3, typeof(UnityEngine.Shader));
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_norshader(System.IntPtr L)
	{
		AssemblyCSharp.GlobalVar.norshader = (UnityEngine.Shader)LuaScriptMgr.GetUnityObject(L, 3, typeof(UnityEngine.Shader));
		return 0;
	}
}
