/// <summary>
/// Exposes the static members of AssemblyCSharp.WorldMapUtil to Lua scripts through the
/// LuaInterface binding layer. Register must run against a Lua state before a script can reach any
/// of these names. It pairs each Lua-visible method name with a callback in this class, and each
/// field name with a getter and a setter. Most method callbacks check the argument count, convert
/// each stack slot by position, call the matching static member of WorldMapUtil, push any result,
/// and return how many values they pushed. Because the fields are static, a value set from Lua is
/// seen by every other Lua caller and by C# code.
/// </summary>
public class AssemblyCSharp_WorldMapUtilWrap
{
	/// <summary>
	/// The strings in regs and fields are the names scripts use, so renaming one here changes what
	/// Lua calls without touching WorldMapUtil itself.
	/// </summary>
	public static void Register(System.IntPtr L)
	{
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("getSmallMapPointByWorldPoint", getSmallMapPointByWorldPoint),
			new LuaMethod("move", move),
			new LuaMethod("moveTo", moveTo),
			new LuaMethod("toFindNearMonsterAndHook", toFindNearMonsterAndHook),
			new LuaMethod("findMapPath", findMapPath),
			new LuaMethod("getSpecialExitPoint", getSpecialExitPoint),
			new LuaMethod("getCurrentMapName", getCurrentMapName),
			new LuaMethod("setEndVo", setEndVo),
			new LuaMethod("transferPlayer", transferPlayer),
			new LuaMethod("randomPoint", randomPoint),
			new LuaMethod("compare", compare),
			new LuaMethod("New", _CreateAssemblyCSharp_WorldMapUtil),
			new LuaMethod("GetClassType", GetClassType),
		};

		// Every field entry supplies both a getter and a setter, so all eight listed fields are
		// readable and writable from Lua.
		LuaField[] fields = new LuaField[]
		{
			new LuaField("endPoint", get_endPoint, set_endPoint),
			new LuaField("endVo", get_endVo, set_endVo),
			new LuaField("action", get_action, set_action),
			new LuaField("miniMap", get_miniMap, set_miniMap),
			new LuaField("sceneList", get_sceneList, set_sceneList),
			new LuaField("mainCityId", get_mainCityId, set_mainCityId),
			new LuaField("MAPINSTANCE", get_MAPINSTANCE, set_MAPINSTANCE),
			new LuaField("crossMapId", get_crossMapId, set_crossMapId),
		};

		// Registers both tables under the dotted name "AssemblyCSharp.WorldMapUtil", with object
		// as the base type.
		LuaScriptMgr.RegisterLib(L, "AssemblyCSharp.WorldMapUtil", typeof(AssemblyCSharp.WorldMapUtil), regs, fields, typeof(object));
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int _CreateAssemblyCSharp_WorldMapUtil(System.IntPtr L)
	{
		// New accepts only a call with no arguments; any other count falls to the error branch.
		int count = LuaInterface.LuaDLL.lua_gettop(L);

		if (count == 0)
		{
			AssemblyCSharp.WorldMapUtil obj = new AssemblyCSharp.WorldMapUtil();
			LuaScriptMgr.PushObject(L, obj);
			// Returning 1 tells Lua that exactly one value, the new instance, was left on the
			// stack.
			return 1;
		}
		else
		{
			// luaL_error raises a Lua error carrying this message, so the script sees an error
			// rather than a nil result.
			LuaInterface.LuaDLL.luaL_error(L, "invalid arguments to method: AssemblyCSharp.WorldMapUtil.New");
		}

		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int GetClassType(System.IntPtr L)
	{
		// Hands Lua the cached Type in classType instead of evaluating typeof on each request.
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_endPoint(System.IntPtr L)
	{
		// Getters read static fields and never read the stack, so every Lua reference sees the
		// same value.
		LuaScriptMgr.PushObject(L, AssemblyCSharp.WorldMapUtil.endPoint);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_endVo(System.IntPtr L)
	{
		LuaScriptMgr.PushObject(L, AssemblyCSharp.WorldMapUtil.endVo);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_action(System.IntPtr L)
	{
		// The value-like fields (action, miniMap, mainCityId, MAPINSTANCE and crossMapId) go
		// through typed Push overloads, while endPoint, endVo and sceneList go through PushObject
		// as object references.
		LuaScriptMgr.Push(L, AssemblyCSharp.WorldMapUtil.action);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_miniMap(System.IntPtr L)
	{
		LuaScriptMgr.Push(L, AssemblyCSharp.WorldMapUtil.miniMap);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_sceneList(System.IntPtr L)
	{
		LuaScriptMgr.PushObject(L, AssemblyCSharp.WorldMapUtil.sceneList);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_mainCityId(System.IntPtr L)
	{
		LuaScriptMgr.Push(L, AssemblyCSharp.WorldMapUtil.mainCityId);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_MAPINSTANCE(System.IntPtr L)
	{
		LuaScriptMgr.Push(L, AssemblyCSharp.WorldMapUtil.MAPINSTANCE);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int get_crossMapId(System.IntPtr L)
	{
		LuaScriptMgr.Push(L, AssemblyCSharp.WorldMapUtil.crossMapId);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_endPoint(System.IntPtr L)
	{
		// Setters take the assigned value from stack slot 3 and do not read slots 1 and 2;
		// GetNetObject is given the expected type, and its result is cast to AutoRouteVO before
		// being stored.
		AssemblyCSharp.WorldMapUtil.endPoint = (AutoRouteVO)LuaScriptMgr.GetNetObject(L, 3, typeof(AutoRouteVO));
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_endVo(System.IntPtr L)
	{
		AssemblyCSharp.WorldMapUtil.endVo = (AssemblyCSharp.BaseVo)LuaScriptMgr.GetNetObject(L, 3, typeof(AssemblyCSharp.BaseVo));
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_action(System.IntPtr L)
	{
		// The Lua number is cast to int, which truncates toward zero: assigning 2.7 stores 2, and
		// -2.7 stores -2.
		AssemblyCSharp.WorldMapUtil.action = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_miniMap(System.IntPtr L)
	{
		AssemblyCSharp.WorldMapUtil.miniMap = LuaScriptMgr.GetVector2(L, 3);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_sceneList(System.IntPtr L)
	{
		// Assignment replaces the list reference held by WorldMapUtil rather than editing the
		// contents of the old list.
		AssemblyCSharp.WorldMapUtil.sceneList = (System.Collections.Generic.List<int>)LuaScriptMgr.GetNetObject(L, 3, typeof(System.Collections.Generic.List<int>));
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_mainCityId(System.IntPtr L)
	{
		AssemblyCSharp.WorldMapUtil.mainCityId = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_MAPINSTANCE(System.IntPtr L)
	{
		AssemblyCSharp.WorldMapUtil.MAPINSTANCE = LuaScriptMgr.GetBoolean(L, 3);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int set_crossMapId(System.IntPtr L)
	{
		AssemblyCSharp.WorldMapUtil.crossMapId = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int getSmallMapPointByWorldPoint(System.IntPtr L)
	{
		// Exactly three arguments are required. The first is read untyped through GetVarObject, so
		// any Lua value is passed on as an object. The second must convert to a Vector2, and the
		// third is truncated to int.
		LuaScriptMgr.CheckArgsCount(L, 3);
		object arg0 = LuaScriptMgr.GetVarObject(L, 1);
		UnityEngine.Vector2 arg1 = LuaScriptMgr.GetVector2(L, 2);
		int arg2 = (int)LuaScriptMgr.GetNumber(L, 3);
		UnityEngine.Vector2 o = AssemblyCSharp.WorldMapUtil.getSmallMapPointByWorldPoint(arg0, arg1, arg2);
		// The single Vector2 result is the one value pushed, hence the return of 1.
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int move(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		// move yields nothing for Lua, so the callback returns 0 and leaves no result on the
		// stack.
		AssemblyCSharp.BaseVo arg0 = (AssemblyCSharp.BaseVo)LuaScriptMgr.GetNetObject(L, 1, typeof(AssemblyCSharp.BaseVo));
		AssemblyCSharp.WorldMapUtil.move(arg0);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int moveTo(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		AutoRouteVO arg0 = (AutoRouteVO)LuaScriptMgr.GetNetObject(L, 1, typeof(AutoRouteVO));
		AssemblyCSharp.WorldMapUtil.moveTo(arg0);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int toFindNearMonsterAndHook(System.IntPtr L)
	{
		// CheckArgsCount(L, 0) makes a call that passes any argument fail instead of ignoring it.
		LuaScriptMgr.CheckArgsCount(L, 0);
		AssemblyCSharp.WorldMapUtil.toFindNearMonsterAndHook();
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int findMapPath(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		// Both ids are truncated before findMapPath runs; for example, calling it with 3.0 and 7.9
		// passes 3 and 7.
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 1);
		int arg1 = (int)LuaScriptMgr.GetNumber(L, 2);
		AssemblyCSharp.BaseVo o = AssemblyCSharp.WorldMapUtil.findMapPath(arg0, arg1);
		// The BaseVo result goes back through PushObject, as do the results of getSpecialExitPoint
		// and randomPoint.
		LuaScriptMgr.PushObject(L, o);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int getSpecialExitPoint(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 1);
		AssemblyCSharp.BaseVo o = AssemblyCSharp.WorldMapUtil.getSpecialExitPoint(arg0);
		LuaScriptMgr.PushObject(L, o);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int getCurrentMapName(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 1);
		string o = AssemblyCSharp.WorldMapUtil.getCurrentMapName(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int setEndVo(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		// This setEndVo method is separate from the endVo field setter: it reads its argument from
		// slot 1 because Lua calls it as a plain function, not as a field assignment.
		AssemblyCSharp.BaseVo arg0 = (AssemblyCSharp.BaseVo)LuaScriptMgr.GetNetObject(L, 1, typeof(AssemblyCSharp.BaseVo));
		AssemblyCSharp.WorldMapUtil.setEndVo(arg0);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int transferPlayer(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 0);
		AssemblyCSharp.WorldMapUtil.transferPlayer();
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int randomPoint(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		AssemblyCSharp.BaseVo arg0 = (AssemblyCSharp.BaseVo)LuaScriptMgr.GetNetObject(L, 1, typeof(AssemblyCSharp.BaseVo));
		AssemblyCSharp.BaseVo o = AssemblyCSharp.WorldMapUtil.randomPoint(arg0);
		LuaScriptMgr.PushObject(L, o);
		return 1;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	private static int compare(System.IntPtr L)
	{
		// Both arguments are truncated to int, and the int that compare returns is pushed back as
		// a Lua number.
		LuaScriptMgr.CheckArgsCount(L, 2);
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 1);
		int arg1 = (int)LuaScriptMgr.GetNumber(L, 2);
		int o = AssemblyCSharp.WorldMapUtil.compare(arg0, arg1);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	/// <summary>
	/// The cached Type returned by GetClassType is the same type that Register passes to
	/// RegisterLib.
	/// </summary>
	static System.Type classType = typeof(AssemblyCSharp.WorldMapUtil);
}
