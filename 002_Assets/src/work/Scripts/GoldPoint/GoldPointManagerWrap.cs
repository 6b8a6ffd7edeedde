/*
 * Exposes GoldPointManager to Lua scripts through the LuaInterface binding. Register builds a
 * table of method callbacks and a table of field getter/setter pairs, then hands both to
 * LuaScriptMgr.RegisterLib under the name GoldPointManager, with System.Object as base type. Each
 * callback receives the Lua state, reads its arguments from the Lua stack, calls the matching
 * member on a GoldPointManager instance, pushes any result back and returns how many values it
 * pushed. Field accessors expect the object at stack index 1, and setters take the new value from
 * index 3, following the order Lua uses when it passes arguments to index and newindex handlers.
 */
using System;
using LuaInterface;

public class GoldPointManagerWrap
{
	/// <summary>
	/// The strings in both arrays are the names Lua code uses, so renaming one changes the
	/// script-facing API even when the C# member keeps its own name.
	/// </summary>
	public static void Register(IntPtr L)
	{
		// Each entry pairs a Lua-visible name with a static callback below. "New" maps to the
		// constructor wrapper and "GetClassType" to the cached Type; neither is a GoldPointManager
		// method.
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("GetPartList", GetPartList),
			new LuaMethod("UpdataHistory", UpdataHistory),
			new LuaMethod("GetGoldDataList", GetGoldDataList),
			new LuaMethod("isEnoughMoney", isEnoughMoney),
			new LuaMethod("ShowCostStr", ShowCostStr),
			new LuaMethod("GetOpenData", GetOpenData),
			new LuaMethod("ReturnShowGrade", ReturnShowGrade),
			new LuaMethod("ReturnGrade", ReturnGrade),
			new LuaMethod("UpdataGoldRedPoint", UpdataGoldRedPoint),
			new LuaMethod("GetInstance", GetInstance),
			new LuaMethod("New", _CreateGoldPointManager),
			new LuaMethod("GetClassType", GetClassType),
		};

		// Each of the six public fields gets both a getter and a setter, so Lua can read these
		// lists and also replace them on an instance.
		LuaField[] fields = new LuaField[]
		{
			new LuaField("m_occuList", get_m_occuList, set_m_occuList),
			new LuaField("m_gradeList", get_m_gradeList, set_m_gradeList),
			new LuaField("m_GoldDataList", get_m_GoldDataList, set_m_GoldDataList),
			new LuaField("m_costLevelList", get_m_costLevelList, set_m_costLevelList),
			new LuaField("m_historyList", get_m_historyList, set_m_historyList),
			new LuaField("m_grdeobj", get_m_grdeobj, set_m_grdeobj),
		};

		LuaScriptMgr.RegisterLib(L, "GoldPointManager", typeof(GoldPointManager), regs, fields, typeof(System.Object));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateGoldPointManager(IntPtr L)
	{
		// lua_gettop gives the number of values on the stack, which at the start of a call is the
		// argument count.
		int count = LuaDLL.lua_gettop(L);

		// Only the zero-argument form is supported: GoldPointManager.New() builds one instance and
		// pushes it as the single result.
		if (count == 0)
		{
			GoldPointManager obj = new GoldPointManager();
			LuaScriptMgr.PushObject(L, obj);
			return 1;
		}
		else
		{
			// Any argument, even an explicit nil, makes count nonzero and ends here, so
			// GoldPointManager:New() also fails, because colon syntax passes the table as a first
			// argument. luaL_error raises a Lua error rather than returning normally.
			LuaDLL.luaL_error(L, "invalid arguments to method: GoldPointManager.New");
		}

		return 0;
	}

	/// <summary>
	/// Cached once, so GetClassType pushes the same Type object on every call.
	/// </summary>
	static Type classType = typeof(GoldPointManager);

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_m_occuList(IntPtr L)
	{
		// Index 1 holds the object being indexed. GetLuaObject maps it back to its .NET object,
		// and the cast accepts a GoldPointManager or null.
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		GoldPointManager obj = (GoldPointManager)o;

		// A null object means index 1 is not a wrapped instance. A plain Lua table there gets the
		// unknown-member message, and any other value gets the nil message.
		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name m_occuList");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index m_occuList on a nil value");
			}
		}

		// luaL_error raises a Lua error, so this push is reached only with a non-null obj.
		LuaScriptMgr.PushObject(L, obj.m_occuList);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_m_gradeList(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		GoldPointManager obj = (GoldPointManager)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name m_gradeList");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index m_gradeList on a nil value");
			}
		}

		// Same null check and push as m_occuList, applied to m_gradeList. Every getter here
		// differs only in the field it reads and its message text.
		LuaScriptMgr.PushObject(L, obj.m_gradeList);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_m_GoldDataList(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		GoldPointManager obj = (GoldPointManager)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name m_GoldDataList");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index m_GoldDataList on a nil value");
			}
		}

		LuaScriptMgr.PushObject(L, obj.m_GoldDataList);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_m_costLevelList(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		GoldPointManager obj = (GoldPointManager)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name m_costLevelList");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index m_costLevelList on a nil value");
			}
		}

		LuaScriptMgr.PushObject(L, obj.m_costLevelList);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_m_historyList(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		GoldPointManager obj = (GoldPointManager)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name m_historyList");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index m_historyList on a nil value");
			}
		}

		LuaScriptMgr.PushObject(L, obj.m_historyList);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_m_grdeobj(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		GoldPointManager obj = (GoldPointManager)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name m_grdeobj");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index m_grdeobj on a nil value");
			}
		}

		LuaScriptMgr.PushObject(L, obj.m_grdeobj);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_m_occuList(IntPtr L)
	{
		// Setters receive the object, the key and the new value on the stack, so the object is
		// again at index 1.
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		GoldPointManager obj = (GoldPointManager)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name m_occuList");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index m_occuList on a nil value");
			}
		}

		// The value comes from index 3, after the key at index 2. GetNetObject is given the exact
		// List<GoldButtonData> type to convert to, and the result is assigned to the field as a
		// whole.
		obj.m_occuList = (System.Collections.Generic.List<GoldPointManager.GoldButtonData>)LuaScriptMgr.GetNetObject(L, 3, typeof(System.Collections.Generic.List<GoldPointManager.GoldButtonData>));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_m_gradeList(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		GoldPointManager obj = (GoldPointManager)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name m_gradeList");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index m_gradeList on a nil value");
			}
		}

		obj.m_gradeList = (System.Collections.Generic.List<GoldPointManager.GoldButtonData>)LuaScriptMgr.GetNetObject(L, 3, typeof(System.Collections.Generic.List<GoldPointManager.GoldButtonData>));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_m_GoldDataList(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		GoldPointManager obj = (GoldPointManager)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name m_GoldDataList");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index m_GoldDataList on a nil value");
			}
		}

		// This field's element type is GoldData, unlike the GoldButtonData lists set above.
		obj.m_GoldDataList = (System.Collections.Generic.List<GoldData>)LuaScriptMgr.GetNetObject(L, 3, typeof(System.Collections.Generic.List<GoldData>));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_m_costLevelList(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		GoldPointManager obj = (GoldPointManager)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name m_costLevelList");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index m_costLevelList on a nil value");
			}
		}

		// m_costLevelList holds OpenGoldData, the same type that GetOpenData returns for a single
		// entry.
		obj.m_costLevelList = (System.Collections.Generic.List<OpenGoldData>)LuaScriptMgr.GetNetObject(L, 3, typeof(System.Collections.Generic.List<OpenGoldData>));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_m_historyList(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		GoldPointManager obj = (GoldPointManager)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name m_historyList");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index m_historyList on a nil value");
			}
		}

		obj.m_historyList = (System.Collections.Generic.List<GoldHistory>)LuaScriptMgr.GetNetObject(L, 3, typeof(System.Collections.Generic.List<GoldHistory>));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_m_grdeobj(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		GoldPointManager obj = (GoldPointManager)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name m_grdeobj");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index m_grdeobj on a nil value");
			}
		}

		obj.m_grdeobj = (System.Collections.Generic.List<System.Object>)LuaScriptMgr.GetNetObject(L, 3, typeof(System.Collections.Generic.List<System.Object>));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetPartList(IntPtr L)
	{
		// Instance methods are called with colon syntax, so the count includes self:
		// obj:GetPartList(a, b) puts 3 values on the stack.
		LuaScriptMgr.CheckArgsCount(L, 3);
		// GetNetObjectSelf reads self from index 1 and is given the class name for its error text.
		GoldPointManager obj = (GoldPointManager)LuaScriptMgr.GetNetObjectSelf(L, 1, "GoldPointManager");
		// GetNumber returns a double, and the cast truncates toward zero, so 2.9 from Lua arrives
		// as 2 and -1.5 as -1.
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		int arg1 = (int)LuaScriptMgr.GetNumber(L, 3);
		System.Collections.Generic.List<GoldPointManager.GoldButtonData> o = obj.GetPartList(arg0,arg1);
		LuaScriptMgr.PushObject(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int UpdataHistory(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		GoldPointManager obj = (GoldPointManager)LuaScriptMgr.GetNetObjectSelf(L, 1, "GoldPointManager");
		// The argument must convert to msg.GoldPointEquipList. Nothing is pushed back, so the
		// callback reports 0 results.
		msg.GoldPointEquipList arg0 = (msg.GoldPointEquipList)LuaScriptMgr.GetNetObject(L, 2, typeof(msg.GoldPointEquipList));
		obj.UpdataHistory(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetGoldDataList(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		GoldPointManager obj = (GoldPointManager)LuaScriptMgr.GetNetObjectSelf(L, 1, "GoldPointManager");
		// Unlike the numeric arguments elsewhere, this one has to be a wrapped OccuGradePart
		// object.
		OccuGradePart arg0 = (OccuGradePart)LuaScriptMgr.GetNetObject(L, 2, typeof(OccuGradePart));
		System.Collections.Generic.List<GoldData> o = obj.GetGoldDataList(arg0);
		LuaScriptMgr.PushObject(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int isEnoughMoney(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		GoldPointManager obj = (GoldPointManager)LuaScriptMgr.GetNetObjectSelf(L, 1, "GoldPointManager");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		// Value results (bool, string, int) go out through Push; object results such as lists and
		// OpenGoldData go through PushObject.
		System.Boolean o = obj.isEnoughMoney(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ShowCostStr(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		GoldPointManager obj = (GoldPointManager)LuaScriptMgr.GetNetObjectSelf(L, 1, "GoldPointManager");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		System.String o = obj.ShowCostStr(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetOpenData(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		GoldPointManager obj = (GoldPointManager)LuaScriptMgr.GetNetObjectSelf(L, 1, "GoldPointManager");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		OpenGoldData o = obj.GetOpenData(arg0);
		LuaScriptMgr.PushObject(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ReturnShowGrade(IntPtr L)
	{
		// ReturnShowGrade and ReturnGrade take no argument besides self, hence a count of 1.
		LuaScriptMgr.CheckArgsCount(L, 1);
		GoldPointManager obj = (GoldPointManager)LuaScriptMgr.GetNetObjectSelf(L, 1, "GoldPointManager");
		System.Int32 o = obj.ReturnShowGrade();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ReturnGrade(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		GoldPointManager obj = (GoldPointManager)LuaScriptMgr.GetNetObjectSelf(L, 1, "GoldPointManager");
		System.Int32 o = obj.ReturnGrade();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int UpdataGoldRedPoint(IntPtr L)
	{
		// UpdataGoldRedPoint takes only self and pushes nothing back.
		LuaScriptMgr.CheckArgsCount(L, 1);
		GoldPointManager obj = (GoldPointManager)LuaScriptMgr.GetNetObjectSelf(L, 1, "GoldPointManager");
		obj.UpdataGoldRedPoint();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetInstance(IntPtr L)
	{
		// GetInstance is static, so it is called with dot syntax and zero arguments.
		// GoldPointManager:GetInstance() would pass the table and fail this count check.
		LuaScriptMgr.CheckArgsCount(L, 0);
		GoldPointManager o = GoldPointManager.GetInstance();
		LuaScriptMgr.PushObject(L, o);
		return 1;
	}
}
