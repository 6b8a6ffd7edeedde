/*
 * Exposes the static map and camera settings of AssemblyCSharp.MapConfig to Lua scripts. Register
 * builds one table of callable methods and one of fields with paired getter and setter callbacks.
 * It hands both to LuaScriptMgr.RegisterLib under the name AssemblyCSharp.MapConfig, so it must
 * run on a Lua state before any script uses that name. Each callback works on the Lua stack:
 * getters push one value and return 1, setters read the new value from slot 3 and return 0, and
 * method wrappers read arguments from slot 1 upward, call the static member and push any result.
 * Every field and method is reached through the type itself, so all Lua callers share one set of
 * values.
 */
using System;
using LuaInterface;
using UnityEngine;
using Object = UnityEngine.Object;

public class AssemblyCSharp_MapConfigWrap
{
	/// <summary>
	/// Cached once, so GetClassType hands Lua the same Type reference on every call.
	/// </summary>
	private static Type classType = typeof(AssemblyCSharp.MapConfig);

	public static void Register(IntPtr L)
	{
		// The string on each entry is the name Lua code must use, and it maps to the wrapper
		// beside it. New and GetClassType sit beside the map methods so scripts can also construct
		// an instance and query the type.
		LuaMethod[] methods = new LuaMethod[]
		{
			new LuaMethod("updateScreen", updateScreen),
			new LuaMethod("updateMapData", updateMapData),
			new LuaMethod("update", update),
			new LuaMethod("getDirectionByRadians", getDirectionByRadians),
			new LuaMethod("getDirectionByPoint", getDirectionByPoint),
			new LuaMethod("getDirectionByXY", getDirectionByXY),
			new LuaMethod("New", _CreateAssemblyCSharp_MapConfig),
			new LuaMethod("GetClassType", GetClassType),
		};

		// Each entry pairs a Lua name with a getter and a setter, so every listed field is both
		// readable and writable from Lua. The setters convert the incoming Lua value to each
		// field's own C# type, which differs from field to field.
		LuaField[] fields = new LuaField[]
		{
			new LuaField("currSceneId", get_currSceneId, set_currSceneId),
			new LuaField("entryId", get_entryId, set_entryId),
			new LuaField("CAM_ANGLE", get_CAM_ANGLE, set_CAM_ANGLE),
			new LuaField("CAM_ANGLE_R", get_CAM_ANGLE_R, set_CAM_ANGLE_R),
			new LuaField("CAM_SIN", get_CAM_SIN, set_CAM_SIN),
			new LuaField("CAM_TAN", get_CAM_TAN, set_CAM_TAN),
			new LuaField("CAM_OFFSET_Y", get_CAM_OFFSET_Y, set_CAM_OFFSET_Y),
			new LuaField("CAM_OFFSET_Z", get_CAM_OFFSET_Z, set_CAM_OFFSET_Z),
			new LuaField("CAM_DIFF_Z", get_CAM_DIFF_Z, set_CAM_DIFF_Z),
			new LuaField("V_width", get_V_width, set_V_width),
			new LuaField("V_height", get_V_height, set_V_height),
			new LuaField("M_width", get_M_width, set_M_width),
			new LuaField("M_height", get_M_height, set_M_height),
			new LuaField("sliceWidth", get_sliceWidth, set_sliceWidth),
			new LuaField("sliceHeight", get_sliceHeight, set_sliceHeight),
			new LuaField("screenImageCol", get_screenImageCol, set_screenImageCol),
			new LuaField("screenImageRow", get_screenImageRow, set_screenImageRow),
			new LuaField("imageRow", get_imageRow, set_imageRow),
			new LuaField("imageCol", get_imageCol, set_imageCol),
			new LuaField("width", get_width, set_width),
			new LuaField("height", get_height, set_height),
			new LuaField("cellWidth", get_cellWidth, set_cellWidth),
			new LuaField("cellHeight", get_cellHeight, set_cellHeight),
			new LuaField("displayOffset", get_displayOffset, set_displayOffset),
			new LuaField("isInitMap", get_isInitMap, set_isInitMap),
			new LuaField("cellLen", get_cellLen, set_cellLen),
			new LuaField("walkStepDistance", get_walkStepDistance, set_walkStepDistance),
		};

		// System.Object is given as the base type. Lua sees only the members listed in the two
		// arrays above, so a MapConfig member that is not listed there stays out of reach of
		// scripts.
		LuaScriptMgr.RegisterLib(L, "AssemblyCSharp.MapConfig", typeof(AssemblyCSharp.MapConfig), methods, fields, typeof(System.Object));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateAssemblyCSharp_MapConfig(IntPtr L)
	{
		// On entry the callback's stack holds only the arguments Lua passed, so its height is the
		// argument count.
		int count = LuaDLL.lua_gettop(L);

		// Only the argument-less form is accepted: MapConfig.New() yields an object, while
		// MapConfig.New(1) falls to the error branch.
		if (count == 0)
		{
			AssemblyCSharp.MapConfig obj = new AssemblyCSharp.MapConfig();
			LuaScriptMgr.PushObject(L, obj);
			return 1;
		}
		else
		{
			// luaL_error raises a Lua error with this message, so a wrong call fails in the
			// calling script instead of quietly getting nothing.
			LuaDLL.luaL_error(L, "invalid arguments to method: AssemblyCSharp.MapConfig.New");
		}

		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	/// <summary>
	/// Getters read no arguments. They push the current static value and return 1, the count of
	/// results Lua receives.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_currSceneId(IntPtr L)
	{
		LuaScriptMgr.Push(L, AssemblyCSharp.MapConfig.currSceneId);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_entryId(IntPtr L)
	{
		LuaScriptMgr.Push(L, AssemblyCSharp.MapConfig.entryId);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_CAM_ANGLE(IntPtr L)
	{
		LuaScriptMgr.Push(L, AssemblyCSharp.MapConfig.CAM_ANGLE);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_CAM_ANGLE_R(IntPtr L)
	{
		LuaScriptMgr.Push(L, AssemblyCSharp.MapConfig.CAM_ANGLE_R);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_CAM_SIN(IntPtr L)
	{
		LuaScriptMgr.Push(L, AssemblyCSharp.MapConfig.CAM_SIN);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_CAM_TAN(IntPtr L)
	{
		LuaScriptMgr.Push(L, AssemblyCSharp.MapConfig.CAM_TAN);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_CAM_OFFSET_Y(IntPtr L)
	{
		LuaScriptMgr.Push(L, AssemblyCSharp.MapConfig.CAM_OFFSET_Y);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_CAM_OFFSET_Z(IntPtr L)
	{
		LuaScriptMgr.Push(L, AssemblyCSharp.MapConfig.CAM_OFFSET_Z);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_CAM_DIFF_Z(IntPtr L)
	{
		LuaScriptMgr.Push(L, AssemblyCSharp.MapConfig.CAM_DIFF_Z);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_V_width(IntPtr L)
	{
		LuaScriptMgr.Push(L, AssemblyCSharp.MapConfig.V_width);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_V_height(IntPtr L)
	{
		LuaScriptMgr.Push(L, AssemblyCSharp.MapConfig.V_height);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_M_width(IntPtr L)
	{
		LuaScriptMgr.Push(L, AssemblyCSharp.MapConfig.M_width);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_M_height(IntPtr L)
	{
		LuaScriptMgr.Push(L, AssemblyCSharp.MapConfig.M_height);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_sliceWidth(IntPtr L)
	{
		LuaScriptMgr.Push(L, AssemblyCSharp.MapConfig.sliceWidth);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_sliceHeight(IntPtr L)
	{
		LuaScriptMgr.Push(L, AssemblyCSharp.MapConfig.sliceHeight);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_screenImageCol(IntPtr L)
	{
		LuaScriptMgr.Push(L, AssemblyCSharp.MapConfig.screenImageCol);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_screenImageRow(IntPtr L)
	{
		LuaScriptMgr.Push(L, AssemblyCSharp.MapConfig.screenImageRow);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_imageRow(IntPtr L)
	{
		LuaScriptMgr.Push(L, AssemblyCSharp.MapConfig.imageRow);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_imageCol(IntPtr L)
	{
		LuaScriptMgr.Push(L, AssemblyCSharp.MapConfig.imageCol);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_width(IntPtr L)
	{
		LuaScriptMgr.Push(L, AssemblyCSharp.MapConfig.width);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_height(IntPtr L)
	{
		LuaScriptMgr.Push(L, AssemblyCSharp.MapConfig.height);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_cellWidth(IntPtr L)
	{
		LuaScriptMgr.Push(L, AssemblyCSharp.MapConfig.cellWidth);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_cellHeight(IntPtr L)
	{
		LuaScriptMgr.Push(L, AssemblyCSharp.MapConfig.cellHeight);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_displayOffset(IntPtr L)
	{
		LuaScriptMgr.Push(L, AssemblyCSharp.MapConfig.displayOffset);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_isInitMap(IntPtr L)
	{
		LuaScriptMgr.Push(L, AssemblyCSharp.MapConfig.isInitMap);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_cellLen(IntPtr L)
	{
		LuaScriptMgr.Push(L, AssemblyCSharp.MapConfig.cellLen);
		return 1;
	}

	/// <summary>
	/// The double array goes out through PushArray rather than Push, unlike every other getter
	/// here.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_walkStepDistance(IntPtr L)
	{
		LuaScriptMgr.PushArray(L, AssemblyCSharp.MapConfig.walkStepDistance);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_currSceneId(IntPtr L)
	{
		// Setters read the new value from stack slot 3 and leave slots 1 and 2 unread. Lua numbers
		// arrive as doubles, and the cast to Int32 truncates toward zero: assigning 12.9 stores
		// 12, and -12.9 stores -12.
		AssemblyCSharp.MapConfig.currSceneId = (System.Int32)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_entryId(IntPtr L)
	{
		AssemblyCSharp.MapConfig.entryId = (System.Int32)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_CAM_ANGLE(IntPtr L)
	{
		AssemblyCSharp.MapConfig.CAM_ANGLE = (System.Int32)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_CAM_ANGLE_R(IntPtr L)
	{
		// CAM_ANGLE_R keeps the full double, unlike CAM_ANGLE, whose setter drops any fraction.
		AssemblyCSharp.MapConfig.CAM_ANGLE_R = (System.Double)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_CAM_SIN(IntPtr L)
	{
		AssemblyCSharp.MapConfig.CAM_SIN = (System.Double)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_CAM_TAN(IntPtr L)
	{
		// CAM_TAN is stored as Single, so the Lua double is rounded to about seven significant
		// digits. Assigning 0.1 and reading it back gives 0.10000000149011612.
		AssemblyCSharp.MapConfig.CAM_TAN = (System.Single)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_CAM_OFFSET_Y(IntPtr L)
	{
		AssemblyCSharp.MapConfig.CAM_OFFSET_Y = (System.Int32)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_CAM_OFFSET_Z(IntPtr L)
	{
		AssemblyCSharp.MapConfig.CAM_OFFSET_Z = (System.Int32)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_CAM_DIFF_Z(IntPtr L)
	{
		AssemblyCSharp.MapConfig.CAM_DIFF_Z = (System.Int32)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_V_width(IntPtr L)
	{
		AssemblyCSharp.MapConfig.V_width = (System.Int32)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_V_height(IntPtr L)
	{
		AssemblyCSharp.MapConfig.V_height = (System.Int32)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_M_width(IntPtr L)
	{
		AssemblyCSharp.MapConfig.M_width = (System.Int32)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_M_height(IntPtr L)
	{
		AssemblyCSharp.MapConfig.M_height = (System.Int32)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_sliceWidth(IntPtr L)
	{
		// sliceWidth and sliceHeight are Single like CAM_TAN, so the same rounding applies to
		// both.
		AssemblyCSharp.MapConfig.sliceWidth = (System.Single)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_sliceHeight(IntPtr L)
	{
		AssemblyCSharp.MapConfig.sliceHeight = (System.Single)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_screenImageCol(IntPtr L)
	{
		AssemblyCSharp.MapConfig.screenImageCol = (System.Int32)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_screenImageRow(IntPtr L)
	{
		AssemblyCSharp.MapConfig.screenImageRow = (System.Int32)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_imageRow(IntPtr L)
	{
		AssemblyCSharp.MapConfig.imageRow = (System.Int32)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_imageCol(IntPtr L)
	{
		AssemblyCSharp.MapConfig.imageCol = (System.Int32)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_width(IntPtr L)
	{
		AssemblyCSharp.MapConfig.width = (System.Int32)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_height(IntPtr L)
	{
		AssemblyCSharp.MapConfig.height = (System.Int32)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_cellWidth(IntPtr L)
	{
		AssemblyCSharp.MapConfig.cellWidth = (System.Int32)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_cellHeight(IntPtr L)
	{
		AssemblyCSharp.MapConfig.cellHeight = (System.Int32)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_displayOffset(IntPtr L)
	{
		// displayOffset is the only Vector2 field, so it goes through GetVector2 instead of
		// GetNumber plus a cast.
		AssemblyCSharp.MapConfig.displayOffset = LuaScriptMgr.GetVector2(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_isInitMap(IntPtr L)
	{
		AssemblyCSharp.MapConfig.isInitMap = LuaScriptMgr.GetBoolean(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_cellLen(IntPtr L)
	{
		AssemblyCSharp.MapConfig.cellLen = (System.Double)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_walkStepDistance(IntPtr L)
	{
		// GetArrayNumber<double> builds an array from the Lua value at slot 3. The field then
		// refers to that returned array, and the previous array is not written to.
		AssemblyCSharp.MapConfig.walkStepDistance = LuaScriptMgr.GetArrayNumber<System.Double>(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int updateScreen(IntPtr L)
	{
		// Arity is checked before the call. These members are static, so Lua must call them with a
		// dot: MapConfig:updateScreen() passes the table as an extra argument and fails the
		// zero-argument check.
		LuaScriptMgr.CheckArgsCount(L, 0);
		AssemblyCSharp.MapConfig.updateScreen();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int updateMapData(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		// The single argument at slot 1 is fetched as a MapData object through GetNetObject, with
		// the expected type passed in, before the static call.
		AssemblyCSharp.MapData arg0 = (AssemblyCSharp.MapData)LuaScriptMgr.GetNetObject(L, 1, typeof(AssemblyCSharp.MapData));
		AssemblyCSharp.MapConfig.updateMapData(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int update(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 0);
		AssemblyCSharp.MapConfig.update();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int getDirectionByRadians(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		// The angle passes through as a double with no truncation. The int direction returned by
		// MapConfig is pushed back as a Lua number.
		System.Double arg0 = (System.Double)LuaScriptMgr.GetNumber(L, 1);
		int obj = AssemblyCSharp.MapConfig.getDirectionByRadians(arg0);
		LuaScriptMgr.Push(L, obj);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int getDirectionByPoint(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		// Both points are read as Vector2 from slots 1 and 2 and passed to getDirectionByPoint in
		// that order.
		Vector2 arg0 = LuaScriptMgr.GetVector2(L, 1);
		Vector2 arg1 = LuaScriptMgr.GetVector2(L, 2);
		int obj = AssemblyCSharp.MapConfig.getDirectionByPoint(arg0, arg1);
		LuaScriptMgr.Push(L, obj);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int getDirectionByXY(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 4);
		// All four coordinates are truncated to Int32 before the call, so getDirectionByXY(1.8, 0,
		// 3.2, 0) reaches MapConfig as (1, 0, 3, 0).
		System.Int32 arg0 = (System.Int32)LuaScriptMgr.GetNumber(L, 1);
		System.Int32 arg1 = (System.Int32)LuaScriptMgr.GetNumber(L, 2);
		System.Int32 arg2 = (System.Int32)LuaScriptMgr.GetNumber(L, 3);
		System.Int32 arg3 = (System.Int32)LuaScriptMgr.GetNumber(L, 4);
		int obj = AssemblyCSharp.MapConfig.getDirectionByXY(arg0, arg1, arg2, arg3);
		LuaScriptMgr.Push(L, obj);
		return 1;
	}
}
