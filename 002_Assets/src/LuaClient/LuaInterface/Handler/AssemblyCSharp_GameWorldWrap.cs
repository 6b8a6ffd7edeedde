/*
 * Exposes the game-world class to Lua by registering a library named AssemblyCSharp.GameWorld
 * whose methods and fields are the static callbacks defined here. Register must run against a Lua
 * state before scripts can call New, the instance methods, or read and write the listed fields.
 * Each callback reads its arguments from the Lua stack, converts them to C# types and forwards
 * them to the matching GameWorld member. It then returns how many values it pushed back. Callbacks
 * for instance members take the target object from stack slot 1, while callbacks for static
 * members go through the type and never inspect the stack's object.
 */
using System;
using LuaInterface;

public class AssemblyCSharp_GameWorldWrap
{
	public static void Register(IntPtr L)
	{
		// Pairs each Lua-visible name with its callback; the Lua name New maps to the constructor
		// wrapper, and GetClassType hands back the wrapped type.
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("init", init),
			new LuaMethod("enterMonsterModelPath", enterMonsterModelPath),
			new LuaMethod("enterMonsterEffect", enterMonsterEffect),
			new LuaMethod("changeLineCelar", changeLineCelar),
			new LuaMethod("sceneChange", sceneChange),
			new LuaMethod("showFullScreenEff", showFullScreenEff),
			new LuaMethod("showWeather", showWeather),
			new LuaMethod("autoSelectEnemy", autoSelectEnemy),
			new LuaMethod("autoSelectThing", autoSelectThing),
			new LuaMethod("moveTo", moveTo),
			new LuaMethod("moveToForMiniMap", moveToForMiniMap),
			new LuaMethod("initPlayer", initPlayer),
			new LuaMethod("setViewCenter", setViewCenter),
			new LuaMethod("testChangeTime", testChangeTime),
			new LuaMethod("destroy", destroy),
			new LuaMethod("New", _CreateAssemblyCSharp_GameWorld),
			new LuaMethod("GetClassType", GetClassType),
		};

		// Each field entry holds a getter and a setter; CAMERA_SIZE and MapRoot pass null as the
		// setter, so Lua can read them but has no assignment callback for them.
		LuaField[] fields = new LuaField[]
		{
			new LuaField("CAMERA_SIZE", get_CAMERA_SIZE, null),
			new LuaField("joystick", get_joystick, set_joystick),
			new LuaField("isInitialize", get_isInitialize, set_isInitialize),
			new LuaField("x", get_x, set_x),
			new LuaField("y", get_y, set_y),
			new LuaField("main_camera", get_main_camera, set_main_camera),
			new LuaField("maproot", get_maproot, set_maproot),
			new LuaField("isMapClick", get_isMapClick, set_isMapClick),
			new LuaField("isSelectObject", get_isSelectObject, set_isSelectObject),
			new LuaField("isSelecteFromRankPanel", get_isSelecteFromRankPanel, set_isSelecteFromRankPanel),
			new LuaField("isAutoSelectThing", get_isAutoSelectThing, set_isAutoSelectThing),
			new LuaField("isTileDataLoad", get_isTileDataLoad, set_isTileDataLoad),
			new LuaField("MapRoot", get_MapRoot, null),
		};

		// Binds both tables to the dotted Lua name for the GameWorld type, with typeof(object)
		// given as its base type.
		LuaScriptMgr.RegisterLib(L, "AssemblyCSharp.GameWorld", typeof(AssemblyCSharp.GameWorld), regs, fields, typeof(object));
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int _CreateAssemblyCSharp_GameWorld(IntPtr L)
	{
		// lua_gettop gives the number of arguments passed to New; only a call with none builds an
		// object, so GameWorld.New(5) ends in a Lua error instead.
		int count = LuaDLL.lua_gettop(L);

		if (count == 0)
		{
			AssemblyCSharp.GameWorld obj = new AssemblyCSharp.GameWorld();
			LuaScriptMgr.PushObject(L, obj);
			// Returns 1 because exactly one value, the new wrapped object, was pushed.
			return 1;
		}
		else
		{
			LuaDLL.luaL_error(L, "invalid arguments to method: AssemblyCSharp.GameWorld.New");
			return 0;
		}
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		// classType is a static field set from typeof, so every call pushes the same Type and no
		// argument is read.
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_CAMERA_SIZE(System.IntPtr L)
	{
		// CAMERA_SIZE is read through the type, so this getter never looks at the stack and gives
		// the same value from the class or any instance.
		LuaScriptMgr.Push(L, AssemblyCSharp.GameWorld.CAMERA_SIZE);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_joystick(IntPtr L)
	{
		// For a field read the stack holds the indexed object at slot 1 and the key at slot 2;
		// GetLuaObject fetches slot 1 as a C# object.
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		AssemblyCSharp.GameWorld obj = (AssemblyCSharp.GameWorld)o;

		// A null here means slot 1 held no object: a table, such as the class table itself, gets
		// the unknown-member message, and any other value, such as nil, gets the nil-index
		// message.
		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name joystick");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index joystick on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.joystick);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_isInitialize(IntPtr L)
	{
		// isInitialize is static, so no object check is made and every instance reports the same
		// value.
		LuaScriptMgr.Push(L, AssemblyCSharp.GameWorld.isInitialize);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_x(IntPtr L)
	{
		// Same guard as joystick, needed because x belongs to an instance and slot 1 must hold a
		// GameWorld.
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		AssemblyCSharp.GameWorld obj = (AssemblyCSharp.GameWorld)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name x");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index x on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.x);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_y(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		AssemblyCSharp.GameWorld obj = (AssemblyCSharp.GameWorld)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name y");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index y on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.y);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_main_camera(IntPtr L)
	{
		// main_camera is static, so Lua sees one camera shared by every GameWorld.
		LuaScriptMgr.Push(L, AssemblyCSharp.GameWorld.main_camera);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_maproot(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		AssemblyCSharp.GameWorld obj = (AssemblyCSharp.GameWorld)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name maproot");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index maproot on a nil value");
			}
		}

		// maproot is the writable lowercase field; MapRoot further down is a separate read-only
		// member, and both are read from the instance.
		LuaScriptMgr.Push(L, obj.maproot);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_isMapClick(IntPtr L)
	{
		// Static flag, read without an object check like the other static getters below it.
		LuaScriptMgr.Push(L, AssemblyCSharp.GameWorld.isMapClick);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_isSelectObject(IntPtr L)
	{
		LuaScriptMgr.Push(L, AssemblyCSharp.GameWorld.isSelectObject);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_isSelecteFromRankPanel(IntPtr L)
	{
		LuaScriptMgr.Push(L, AssemblyCSharp.GameWorld.isSelecteFromRankPanel);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_isAutoSelectThing(IntPtr L)
	{
		LuaScriptMgr.Push(L, AssemblyCSharp.GameWorld.isAutoSelectThing);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_isTileDataLoad(IntPtr L)
	{
		LuaScriptMgr.Push(L, AssemblyCSharp.GameWorld.isTileDataLoad);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int get_MapRoot(IntPtr L)
	{
		// Same instance guard as the other instance getters; there is no matching setter, so only
		// this read path exists.
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		AssemblyCSharp.GameWorld obj = (AssemblyCSharp.GameWorld)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name MapRoot");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index MapRoot on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.MapRoot);
		return 1;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_joystick(IntPtr L)
	{
		// For a field write the stack holds object at slot 1, key at slot 2 and new value at slot
		// 3, which is why every setter reads slot 3.
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		AssemblyCSharp.GameWorld obj = (AssemblyCSharp.GameWorld)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name joystick");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index joystick on a nil value");
			}
		}

		// GetUnityObject converts slot 3 for the requested type and returns a general object, so
		// the cast to GameObject is needed before assignment.
		obj.joystick = (UnityEngine.GameObject)LuaScriptMgr.GetUnityObject(L, 3, typeof(UnityEngine.GameObject));
		// Returns 0 because an assignment pushes nothing back to Lua.
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_isInitialize(IntPtr L)
	{
		// Static flag: writing it through the class or any instance changes it for all; slot 3 is
		// converted to a C# bool.
		AssemblyCSharp.GameWorld.isInitialize = LuaScriptMgr.GetBoolean(L, 3);
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_x(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		AssemblyCSharp.GameWorld obj = (AssemblyCSharp.GameWorld)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name x");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index x on a nil value");
			}
		}

		// Lua numbers arrive as double and the cast to float drops precision, e.g. 0.1 is stored
		// as the nearest float value rather than exactly.
		obj.x = (float)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_y(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		AssemblyCSharp.GameWorld obj = (AssemblyCSharp.GameWorld)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name y");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index y on a nil value");
			}
		}

		obj.y = (float)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_main_camera(IntPtr L)
	{
		// Static camera, so this assignment replaces the camera seen by every GameWorld.
		AssemblyCSharp.GameWorld.main_camera = (UnityEngine.Camera)LuaScriptMgr.GetUnityObject(L, 3, typeof(UnityEngine.Camera));
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_maproot(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		AssemblyCSharp.GameWorld obj = (AssemblyCSharp.GameWorld)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name maproot");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index maproot on a nil value");
			}
		}

		obj.maproot = (UnityEngine.GameObject)LuaScriptMgr.GetUnityObject(L, 3, typeof(UnityEngine.GameObject));
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_isMapClick(IntPtr L)
	{
		// The remaining flag setters follow the same pattern: no object check, static member, bool
		// read from slot 3.
		AssemblyCSharp.GameWorld.isMapClick = LuaScriptMgr.GetBoolean(L, 3);
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_isSelectObject(IntPtr L)
	{
		AssemblyCSharp.GameWorld.isSelectObject = LuaScriptMgr.GetBoolean(L, 3);
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_isSelecteFromRankPanel(IntPtr L)
	{
		AssemblyCSharp.GameWorld.isSelecteFromRankPanel = LuaScriptMgr.GetBoolean(L, 3);
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_isAutoSelectThing(IntPtr L)
	{
		AssemblyCSharp.GameWorld.isAutoSelectThing = LuaScriptMgr.GetBoolean(L, 3);
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int set_isTileDataLoad(IntPtr L)
	{
		AssemblyCSharp.GameWorld.isTileDataLoad = LuaScriptMgr.GetBoolean(L, 3);
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int init(IntPtr L)
	{
		// The count includes the receiver at slot 1, so a call written world:init() passes exactly
		// 1; any other count ends in a Lua error.
		LuaScriptMgr.CheckArgsCount(L, 1);
		// GetNetObjectSelf reads the receiver from slot 1 by type name before the call is
		// forwarded.
		AssemblyCSharp.GameWorld obj = (AssemblyCSharp.GameWorld)LuaScriptMgr.GetNetObjectSelf(L, 1, "AssemblyCSharp.GameWorld");
		obj.init();
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int enterMonsterModelPath(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		AssemblyCSharp.GameWorld obj = (AssemblyCSharp.GameWorld)LuaScriptMgr.GetNetObjectSelf(L, 1, "AssemblyCSharp.GameWorld");
		// Slot 2 holds the only real argument, read as a string and passed straight through.
		string arg0 = LuaScriptMgr.GetLuaString(L, 2);
		obj.enterMonsterModelPath(arg0);
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int enterMonsterEffect(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		AssemblyCSharp.GameWorld obj = (AssemblyCSharp.GameWorld)LuaScriptMgr.GetNetObjectSelf(L, 1, "AssemblyCSharp.GameWorld");
		// Same shape as enterMonsterModelPath: receiver plus one string.
		string arg0 = LuaScriptMgr.GetLuaString(L, 2);
		obj.enterMonsterEffect(arg0);
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int changeLineCelar(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		AssemblyCSharp.GameWorld obj = (AssemblyCSharp.GameWorld)LuaScriptMgr.GetNetObjectSelf(L, 1, "AssemblyCSharp.GameWorld");
		obj.changeLineCelar();
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int sceneChange(IntPtr L)
	{
		// Three slots: receiver, a number and a boolean. The cast to int truncates toward zero, so
		// 3.9 becomes 3 and -3.9 becomes -3.
		LuaScriptMgr.CheckArgsCount(L, 3);
		AssemblyCSharp.GameWorld obj = (AssemblyCSharp.GameWorld)LuaScriptMgr.GetNetObjectSelf(L, 1, "AssemblyCSharp.GameWorld");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		bool arg1 = LuaScriptMgr.GetBoolean(L, 3);
		obj.sceneChange(arg0, arg1);
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int showFullScreenEff(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		AssemblyCSharp.GameWorld obj = (AssemblyCSharp.GameWorld)LuaScriptMgr.GetNetObjectSelf(L, 1, "AssemblyCSharp.GameWorld");
		// Slot 2 must hold a wrapped FullScreen3DEffectVO; GetNetObject converts it by type and
		// the cast narrows the result.
		FullScreen3DEffectVO arg0 = (FullScreen3DEffectVO)LuaScriptMgr.GetNetObject(L, 2, typeof(FullScreen3DEffectVO));
		obj.showFullScreenEff(arg0);
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int showWeather(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		AssemblyCSharp.GameWorld obj = (AssemblyCSharp.GameWorld)LuaScriptMgr.GetNetObjectSelf(L, 1, "AssemblyCSharp.GameWorld");
		// Takes the same value-object type as showFullScreenEff, read the same way from slot 2.
		FullScreen3DEffectVO arg0 = (FullScreen3DEffectVO)LuaScriptMgr.GetNetObject(L, 2, typeof(FullScreen3DEffectVO));
		obj.showWeather(arg0);
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int autoSelectEnemy(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		AssemblyCSharp.GameWorld obj = (AssemblyCSharp.GameWorld)LuaScriptMgr.GetNetObjectSelf(L, 1, "AssemblyCSharp.GameWorld");
		obj.autoSelectEnemy();
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int autoSelectThing(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		AssemblyCSharp.GameWorld obj = (AssemblyCSharp.GameWorld)LuaScriptMgr.GetNetObjectSelf(L, 1, "AssemblyCSharp.GameWorld");
		obj.autoSelectThing();
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int moveTo(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		AssemblyCSharp.GameWorld obj = (AssemblyCSharp.GameWorld)LuaScriptMgr.GetNetObjectSelf(L, 1, "AssemblyCSharp.GameWorld");
		// GetVector2 reads slot 2 as a Unity Vector2, a value type, so the target point is passed
		// by value.
		UnityEngine.Vector2 arg0 = LuaScriptMgr.GetVector2(L, 2);
		obj.moveTo(arg0);
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int moveToForMiniMap(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		AssemblyCSharp.GameWorld obj = (AssemblyCSharp.GameWorld)LuaScriptMgr.GetNetObjectSelf(L, 1, "AssemblyCSharp.GameWorld");
		// Reads its point exactly as moveTo does but forwards to a different GameWorld method.
		UnityEngine.Vector2 arg0 = LuaScriptMgr.GetVector2(L, 2);
		obj.moveToForMiniMap(arg0);
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int initPlayer(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		AssemblyCSharp.GameWorld obj = (AssemblyCSharp.GameWorld)LuaScriptMgr.GetNetObjectSelf(L, 1, "AssemblyCSharp.GameWorld");
		obj.initPlayer();
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int setViewCenter(IntPtr L)
	{
		// Both coordinates are read as numbers and narrowed to float, slot 2 first and then slot
		// 3, e.g. 10.5 and 4 arrive as 10.5f and 4f.
		LuaScriptMgr.CheckArgsCount(L, 3);
		AssemblyCSharp.GameWorld obj = (AssemblyCSharp.GameWorld)LuaScriptMgr.GetNetObjectSelf(L, 1, "AssemblyCSharp.GameWorld");
		float arg0 = (float)LuaScriptMgr.GetNumber(L, 2);
		float arg1 = (float)LuaScriptMgr.GetNumber(L, 3);
		obj.setViewCenter(arg0, arg1);
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int testChangeTime(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 3);
		AssemblyCSharp.GameWorld obj = (AssemblyCSharp.GameWorld)LuaScriptMgr.GetNetObjectSelf(L, 1, "AssemblyCSharp.GameWorld");
		// Both arguments are truncated to int in slot order, e.g. 12.8 and 30 become 12 and 30.
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		int arg1 = (int)LuaScriptMgr.GetNumber(L, 3);
		obj.testChangeTime(arg0, arg1);
		return 0;
	}

	[MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
	static int destroy(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		// Like init, takes only the receiver and pushes no result back.
		AssemblyCSharp.GameWorld obj = (AssemblyCSharp.GameWorld)LuaScriptMgr.GetNetObjectSelf(L, 1, "AssemblyCSharp.GameWorld");
		obj.destroy();
		return 0;
	}
	/// <summary>
	/// Cached Type returned by GetClassType; as a static field initialiser it is set before the
	/// class's static members are first used.
	/// </summary>
	static Type classType = typeof(AssemblyCSharp.GameWorld);
}
