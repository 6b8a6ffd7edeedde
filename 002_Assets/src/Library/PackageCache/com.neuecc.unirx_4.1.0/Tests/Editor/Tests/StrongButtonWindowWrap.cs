/*
 * Exposes StrongButtonWindow to Lua as a library of C# callbacks. Each callback reads its
 * arguments off the Lua stack at L, calls the matching member on the window and pushes any result
 * back. Register must run on a Lua state before scripts can use the name StrongButtonWindow; it
 * binds each callback under its Lua name and registers the type with MonoBehaviour as its base.
 * Instance callbacks take the window itself from stack slot 1, so Lua must pass the window first,
 * for example with colon syntax. ForceClose and GetInstance take no arguments, and every callback
 * returns how many values it left on the stack for Lua.
 */
using System;
using System.Collections.Generic;
using LuaInterface;
using UnityEngine;

public class StrongButtonWindowWrap
{
	/// <summary>
	/// Cached Type handed back to Lua by GetClassType.
	/// </summary>
	private static Type classType = typeof(StrongButtonWindow);

	public static void Register(IntPtr L)
	{
		// The string in each entry is the name Lua scripts must call, independent of the C# method
		// name; New is bound to a callback that only raises an error.
		LuaMethod[] methods = new LuaMethod[]
		{
			new LuaMethod("setDataBtton", new LuaCSFunction(setDataBtton)),
			new LuaMethod("ForceClose", new LuaCSFunction(ForceClose)),
			new LuaMethod("Close", new LuaCSFunction(Close)),
			new LuaMethod("SetPosition", new LuaCSFunction(SetPosition)),
			new LuaMethod("ReSetLocalScrol", new LuaCSFunction(ReSetLocalScrol)),
			new LuaMethod("SetParent", new LuaCSFunction(SetParent)),
			new LuaMethod("SetDepth", new LuaCSFunction(SetDepth)),
			new LuaMethod("UpdateButton", new LuaCSFunction(UpdateButton)),
			new LuaMethod("GetInstance", new LuaCSFunction(GetInstance)),
			new LuaMethod("New", new LuaCSFunction(_CreateStrongButtonWindow)),
			new LuaMethod("GetClassType", new LuaCSFunction(GetClassType)),
			new LuaMethod("__eq", new LuaCSFunction(Lua_Eq)),
		};

		// m_type is static on StrongButtonWindow, so reading or writing it from Lua touches one
		// shared value whichever window the script goes through.
		LuaField[] fields = new LuaField[]
		{
			new LuaField("m_type", new LuaCSFunction(get_m_type), new LuaCSFunction(set_m_type)),
		};

		LuaScriptMgr.RegisterLib(L, "StrongButtonWindow", typeof(StrongButtonWindow), methods, fields, typeof(MonoBehaviour));
	}

	/// <summary>
	/// Each callback carries MonoPInvokeCallback so it can be handed to native Lua as a function
	/// pointer in ahead-of-time builds; the window has no Lua constructor, so New only raises a Lua
	/// error.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateStrongButtonWindow(IntPtr L)
	{
		LuaDLL.luaL_error(L, "StrongButtonWindow class does not have a constructor function");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_m_type(IntPtr L)
	{
		LuaScriptMgr.Push(L, StrongButtonWindow.m_type);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_m_type(IntPtr L)
	{
		// The new value is read from stack slot 3 and must be a StrongPanelType object; slots 1
		// and 2 are not read here.
		StrongButtonWindow.m_type = (StrongPanelType)LuaScriptMgr.GetNetObject(L, 3, typeof(StrongPanelType));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int setDataBtton(IntPtr L)
	{
		// Exactly two values are required, the window in slot 1 and a StrongBttonData object in
		// slot 2; a different count fails before anything is read.
		LuaScriptMgr.CheckArgsCount(L, 2);
		StrongButtonWindow self = (StrongButtonWindow)LuaScriptMgr.GetUnityObjectSelf(L, 1, "StrongButtonWindow");
		StrongBttonData data = (StrongBttonData)LuaScriptMgr.GetNetObject(L, 2, typeof(StrongBttonData));
		self.setDataBtton(data);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ForceClose(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 0);
		StrongButtonWindow.ForceClose();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Close(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		StrongButtonWindow self = (StrongButtonWindow)LuaScriptMgr.GetUnityObjectSelf(L, 1, "StrongButtonWindow");
		self.Close();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetPosition(IntPtr L)
	{
		// Slot 1 is the window and slots 2 to 4 are Lua numbers, which are doubles narrowed to
		// float here, so precision beyond float is lost.
		LuaScriptMgr.CheckArgsCount(L, 4);
		StrongButtonWindow self = (StrongButtonWindow)LuaScriptMgr.GetUnityObjectSelf(L, 1, "StrongButtonWindow");
		float x = (float)LuaScriptMgr.GetNumber(L, 2);
		float y = (float)LuaScriptMgr.GetNumber(L, 3);
		float z = (float)LuaScriptMgr.GetNumber(L, 4);
		self.SetPosition(x, y, z);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ReSetLocalScrol(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		StrongButtonWindow self = (StrongButtonWindow)LuaScriptMgr.GetUnityObjectSelf(L, 1, "StrongButtonWindow");
		self.ReSetLocalScrol();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetParent(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		StrongButtonWindow self = (StrongButtonWindow)LuaScriptMgr.GetUnityObjectSelf(L, 1, "StrongButtonWindow");
		Transform target = (Transform)LuaScriptMgr.GetUnityObject(L, 2, typeof(Transform));
		self.SetParent(target);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetDepth(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		StrongButtonWindow self = (StrongButtonWindow)LuaScriptMgr.GetUnityObjectSelf(L, 1, "StrongButtonWindow");
		// The cast truncates toward zero, so a Lua value of 2.7 gives depth 2 and -1.5 gives -1.
		int depth = (int)LuaScriptMgr.GetNumber(L, 2);
		self.SetDepth(depth);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int UpdateButton(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		StrongButtonWindow self = (StrongButtonWindow)LuaScriptMgr.GetUnityObjectSelf(L, 1, "StrongButtonWindow");
		List<string> listBtn = (List<string>)LuaScriptMgr.GetNetObject(L, 2, typeof(List<string>));
		self.UpdateButton(listBtn);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetInstance(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 0);
		StrongButtonWindow result = StrongButtonWindow.GetInstance();
		LuaScriptMgr.Push(L, result);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Lua_Eq(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		// Values that are not UnityEngine.Object become null through as, so two such values
		// compare equal; Unity's overloaded == also treats a destroyed object as equal to null.
		UnityEngine.Object left = LuaScriptMgr.GetLuaObject(L, 1) as UnityEngine.Object;
		UnityEngine.Object right = LuaScriptMgr.GetLuaObject(L, 2) as UnityEngine.Object;
		bool equal = left == right;
		LuaScriptMgr.Push(L, equal);
		return 1;
	}
}
