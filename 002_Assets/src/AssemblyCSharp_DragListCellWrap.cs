/*
 * Exposes AssemblyCSharp.DragListCell to Lua, registered with ListCell as its base type. Scripts
 * cannot create cells because New always raises an error, so instances reach Lua from C#. Four
 * instance methods each forward one argument to the cell. The onClick field lets scripts read the
 * click delegate or install a Lua function in its place, and __eq gives Lua the equality test of
 * Unity objects.
 */
using System;
using LuaInterface;

public class AssemblyCSharp_DragListCellWrap
{
	public static void Register(IntPtr L)
	{
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("onPlayerSoundClick", onPlayerSoundClick),
			new LuaMethod("setColliderZ", setColliderZ),
			new LuaMethod("isAllowRoll", isAllowRoll),
			new LuaMethod("showEffect", showEffect),
			new LuaMethod("New", _CreateAssemblyCSharp_DragListCell),
			new LuaMethod("GetClassType", GetClassType),
			new LuaMethod("__eq", Lua_Eq),
		};
		LuaField[] fields = new LuaField[]
		{
			new LuaField("onClick", get_onClick, set_onClick),
		};

		LuaScriptMgr.RegisterLib(L, "AssemblyCSharp.DragListCell", typeof(AssemblyCSharp.DragListCell), regs, fields, typeof(ListCell));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateAssemblyCSharp_DragListCell(IntPtr L)
	{
		LuaDLL.luaL_error(L, "AssemblyCSharp.DragListCell class does not have a constructor function");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	/// <summary>
	/// Slot 1 holds the cell being indexed. A null result means slot 1 is not a cell, and the error
	/// text tells apart a table lacking this member from any other value, such as nil.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_onClick(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		AssemblyCSharp.DragListCell obj = (AssemblyCSharp.DragListCell)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name onClick");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index onClick on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.onClick);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_onClick(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		AssemblyCSharp.DragListCell obj = (AssemblyCSharp.DragListCell)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name onClick");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index onClick on a nil value");
			}
		}

		// The new value is at index 3. A value that is not a Lua function is taken as an existing
		// VoidDelegate object.
		LuaTypes funcType2 = LuaDLL.lua_type(L, 3);

		if (funcType2 != LuaTypes.LUA_TFUNCTION)
		{
			obj.onClick = (UIEventListener.VoidDelegate)LuaScriptMgr.GetNetObject(L, 3, typeof(UIEventListener.VoidDelegate));
		}
		else
		{
			// A Lua function is wrapped in a C# delegate. On each click, the delegate pushes the
			// GameObject argument and calls the function with that one argument. BeginPCall and
			// EndPCall bracket the call around the stack top saved in top. The delegate keeps the
			// L and func it had at assignment.
			LuaFunction func = LuaScriptMgr.ToLuaFunction(L, 3);
			obj.onClick = (param0) =>
			{
				int top = func.BeginPCall();
				LuaScriptMgr.Push(L, param0);
				func.PCall(top, 1);
				func.EndPCall(top);
			};
		}

		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int onPlayerSoundClick(IntPtr L)
	{
		// CheckArgsCount(L, 2) demands the cell in slot 1 plus one argument. The cell comes from
		// GetUnityObjectSelf, and the GameObject comes from slot 2.
		LuaScriptMgr.CheckArgsCount(L, 2);
		AssemblyCSharp.DragListCell obj = (AssemblyCSharp.DragListCell)LuaScriptMgr.GetUnityObjectSelf(L, 1, "AssemblyCSharp.DragListCell");
		UnityEngine.GameObject arg0 = (UnityEngine.GameObject)LuaScriptMgr.GetUnityObject(L, 2, typeof(UnityEngine.GameObject));
		obj.onPlayerSoundClick(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int setColliderZ(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		AssemblyCSharp.DragListCell obj = (AssemblyCSharp.DragListCell)LuaScriptMgr.GetUnityObjectSelf(L, 1, "AssemblyCSharp.DragListCell");
		// Lua numbers arrive as double and are narrowed to float here.
		float arg0 = (float)LuaScriptMgr.GetNumber(L, 2);
		obj.setColliderZ(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int isAllowRoll(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		AssemblyCSharp.DragListCell obj = (AssemblyCSharp.DragListCell)LuaScriptMgr.GetUnityObjectSelf(L, 1, "AssemblyCSharp.DragListCell");
		bool arg0 = LuaScriptMgr.GetBoolean(L, 2);
		obj.isAllowRoll(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int showEffect(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		AssemblyCSharp.DragListCell obj = (AssemblyCSharp.DragListCell)LuaScriptMgr.GetUnityObjectSelf(L, 1, "AssemblyCSharp.DragListCell");
		bool arg0 = LuaScriptMgr.GetBoolean(L, 2);
		obj.showEffect(arg0);
		return 0;
	}

	/// <summary>
	/// Backs Lua's == for cells. An operand that is not a UnityEngine.Object becomes null through
	/// as, so two such operands compare equal; all other cases use Unity's own == for objects.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Lua_Eq(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		UnityEngine.Object obj1 = LuaScriptMgr.GetLuaObject(L, 1) as UnityEngine.Object;
		UnityEngine.Object obj2 = LuaScriptMgr.GetLuaObject(L, 2) as UnityEngine.Object;
		bool o = obj1 == obj2;
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	static System.Type classType = typeof(AssemblyCSharp.DragListCell);
}
