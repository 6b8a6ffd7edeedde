/*
 * Exposes the static members of AssemblyCSharp.ItemDetailUtil to Lua scripts through the
 * LuaInterface binding layer. Register builds tables of method and field callbacks and hands them
 * to LuaScriptMgr.RegisterLib under the class's full name, so it has to run before Lua code uses
 * that table. Each callback reads its arguments from the Lua stack by position, forwards them to
 * the matching static call, and returns how many values it pushed back. The two field accessors
 * read and write the static mallVo and coupleMallData directly, so a value set from Lua is the
 * same one C# callers see.
 */
using System;
using System.Collections.Generic;
using LuaInterface;

public class AssemblyCSharp_ItemDetailUtilWrap
{
	/// <summary>
	/// Resolved once; GetClassType pushes this same Type object on every call.
	/// </summary>
	static Type classType = typeof(AssemblyCSharp.ItemDetailUtil);

	public static void Register(IntPtr L)
	{
		// The strings are the names Lua sees, which is why "New" maps to the constructor wrapper
		// rather than to a method of the class.
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("openDetail", openDetail),
			new LuaMethod("SetIdOpenDetail", SetIdOpenDetail),
			new LuaMethod("SetIdOpenType", SetIdOpenType),
			new LuaMethod("ClearTipsData", ClearTipsData),
			new LuaMethod("BackOpenDetail", BackOpenDetail),
			new LuaMethod("SetTempState", SetTempState),
			new LuaMethod("getTempState", getTempState),
			new LuaMethod("changeTempDataState", changeTempDataState),
			new LuaMethod("getData", getData),
			new LuaMethod("New", _CreateAssemblyCSharp_ItemDetailUtil),
			new LuaMethod("GetClassType", GetClassType),
		};

		// Each field pairs a getter and a setter callback, so Lua can both read and assign these
		// statics.
		LuaField[] fields = new LuaField[]
		{
			new LuaField("mallVo", get_mallVo, set_mallVo),
			new LuaField("coupleMallData", get_coupleMallData, set_coupleMallData),
		};

		// Passing typeof(object) as the base type registers the class with no other wrapped
		// parent.
		LuaScriptMgr.RegisterLib(L, "AssemblyCSharp.ItemDetailUtil", typeof(AssemblyCSharp.ItemDetailUtil), regs, fields, typeof(object));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateAssemblyCSharp_ItemDetailUtil(IntPtr L)
	{
		int count = LuaDLL.lua_gettop(L);

		// Only the parameterless constructor is bound, so any argument count other than zero
		// raises a Lua error instead of creating an object.
		if (count == 0)
		{
			AssemblyCSharp.ItemDetailUtil obj = new AssemblyCSharp.ItemDetailUtil();
			LuaScriptMgr.PushObject(L, obj);
			return 1;
		}
		else
		{
			LuaDLL.luaL_error(L, "invalid arguments to method: AssemblyCSharp.ItemDetailUtil.New");
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_mallVo(IntPtr L)
	{
		LuaScriptMgr.PushObject(L, AssemblyCSharp.ItemDetailUtil.mallVo);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_coupleMallData(IntPtr L)
	{
		LuaScriptMgr.PushObject(L, AssemblyCSharp.ItemDetailUtil.coupleMallData);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_mallVo(IntPtr L)
	{
		// The new value is taken from stack slot 3, after the two slots ahead of it in a field
		// assignment, and cast to MallItemVO.
		AssemblyCSharp.ItemDetailUtil.mallVo = (MallItemVO)LuaScriptMgr.GetNetObject(L, 3, typeof(MallItemVO));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_coupleMallData(IntPtr L)
	{
		AssemblyCSharp.ItemDetailUtil.coupleMallData = (CoupleMallItemData)LuaScriptMgr.GetNetObject(L, 3, typeof(CoupleMallItemData));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int openDetail(IntPtr L)
	{
		// CheckArgsCount requires exactly two arguments; Lua argument 1 is the click type and
		// argument 2 the tool.
		LuaScriptMgr.CheckArgsCount(L, 2);
		// The enum is fetched as a boxed object and cast back, so Lua must pass a value of the
		// wrapped enum type.
		PackConfig.cellClickType arg0 = (PackConfig.cellClickType)LuaScriptMgr.GetNetObject(L, 1, typeof(PackConfig.cellClickType));
		ToolVO arg1 = (ToolVO)LuaScriptMgr.GetNetObject(L, 2, typeof(ToolVO));
		AssemblyCSharp.ItemDetailUtil.openDetail(arg0,arg1);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetIdOpenDetail(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		PackConfig.cellClickType arg0 = (PackConfig.cellClickType)LuaScriptMgr.GetNetObject(L, 1, typeof(PackConfig.cellClickType));
		ToolVO arg1 = (ToolVO)LuaScriptMgr.GetNetObject(L, 2, typeof(ToolVO));
		AssemblyCSharp.ItemDetailUtil.SetIdOpenDetail(arg0,arg1);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetIdOpenType(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		PackConfig.cellClickType arg0 = (PackConfig.cellClickType)LuaScriptMgr.GetNetObject(L, 1, typeof(PackConfig.cellClickType));
		AssemblyCSharp.ItemDetailUtil.SetIdOpenType(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ClearTipsData(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 0);
		AssemblyCSharp.ItemDetailUtil.ClearTipsData();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int BackOpenDetail(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		EquipVO arg0 = (EquipVO)LuaScriptMgr.GetNetObject(L, 1, typeof(EquipVO));
		AssemblyCSharp.ItemDetailUtil.BackOpenDetail(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetTempState(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		// Argument 1 is the key string and argument 2 the flag; getTempState reads back the state
		// for the same key.
		string arg0 = LuaScriptMgr.GetLuaString(L, 1);
		bool arg1 = LuaScriptMgr.GetBoolean(L, 2);
		AssemblyCSharp.ItemDetailUtil.SetTempState(arg0,arg1);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int getTempState(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		string arg0 = LuaScriptMgr.GetLuaString(L, 1);
		bool o = AssemblyCSharp.ItemDetailUtil.getTempState(arg0);
		// The bool result is pushed as a Lua boolean, making it the single return value.
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int changeTempDataState(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		string arg0 = LuaScriptMgr.GetLuaString(L, 1);
		bool arg1 = LuaScriptMgr.GetBoolean(L, 2);
		AssemblyCSharp.ItemDetailUtil.changeTempDataState(arg0,arg1);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int getData(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 0);
		// The dictionary is pushed with PushObject, the same call used for class instances, so Lua
		// receives it as an object.
		Dictionary<string, ToolVO> o = AssemblyCSharp.ItemDetailUtil.getData();
		LuaScriptMgr.PushObject(L, o);
		return 1;
	}
}
