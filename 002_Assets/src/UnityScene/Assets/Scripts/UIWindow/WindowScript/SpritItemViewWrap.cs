/*
 * Exposes SpritItemView to Lua under that name, registered with NewSubWindow as its base library.
 * Scripts fetch the view through getInstance, then call ShowWindow with a ToolVO object or call
 * destroy, passing the view in slot 1. New raises a Lua error because no constructor is bound, and
 * __eq compares the Unity objects behind both operands.
 */
using System;
using LuaInterface;
using UnityEngine;

public class SpritItemViewWrap
{
	/// <summary>
	/// Cached Type handed back to Lua by GetClassType.
	/// </summary>
	private static Type classType = typeof(SpritItemView);

	public static void Register(IntPtr L)
	{
		LuaMethod[] methods = new LuaMethod[]
		{
			new LuaMethod("getInstance", new LuaCSFunction(getInstance)),
			new LuaMethod("ShowWindow", new LuaCSFunction(ShowWindow)),
			new LuaMethod("destroy", new LuaCSFunction(destroy)),
			new LuaMethod("New", new LuaCSFunction(_CreateSpritItemView)),
			new LuaMethod("GetClassType", new LuaCSFunction(GetClassType)),
			new LuaMethod("__eq", new LuaCSFunction(Lua_Eq)),
		};

		LuaField[] fields = new LuaField[0];

		LuaScriptMgr.RegisterLib(L, "SpritItemView", typeof(SpritItemView), methods, fields, typeof(NewSubWindow));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateSpritItemView(IntPtr L)
	{
		LuaDLL.luaL_error(L, "SpritItemView class does not have a constructor function");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int getInstance(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 0);
		SpritItemView result = SpritItemView.getInstance();
		LuaScriptMgr.Push(L, result);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ShowWindow(IntPtr L)
	{
		// Exactly two values are required, the view in slot 1 and a ToolVO .NET object in slot 2;
		// nothing is returned to Lua.
		LuaScriptMgr.CheckArgsCount(L, 2);
		SpritItemView self = (SpritItemView)LuaScriptMgr.GetUnityObjectSelf(L, 1, "SpritItemView");
		ToolVO mapvo = (ToolVO)LuaScriptMgr.GetNetObject(L, 2, typeof(ToolVO));
		self.ShowWindow(mapvo);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int destroy(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		// The only argument is the view itself, and destroy is called on that instance.
		SpritItemView self = (SpritItemView)LuaScriptMgr.GetUnityObjectSelf(L, 1, "SpritItemView");
		self.destroy();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Lua_Eq(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		// Operands that are not Unity objects become null here, so comparing two such values
		// yields true.
		UnityEngine.Object left = LuaScriptMgr.GetLuaObject(L, 1) as UnityEngine.Object;
		UnityEngine.Object right = LuaScriptMgr.GetLuaObject(L, 2) as UnityEngine.Object;
		bool equal = left == right;
		LuaScriptMgr.Push(L, equal);
		return 1;
	}
}
