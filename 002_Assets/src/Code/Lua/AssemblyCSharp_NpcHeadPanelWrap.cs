/*
 * Binds AssemblyCSharp.NpcHeadPanel to Lua: Register publishes a method table and a content field
 * under that type name, and each callback then works on the Lua stack of state L. In the instance
 * callbacks, stack slot 1 is the panel and the arguments follow it, and each callback returns how
 * many values it pushed. New builds a panel from a GameObject and a click callback, which can be
 * either a Lua function or a .NET delegate. Wrong argument counts and missing instances are
 * reported through luaL_error.
 */
using System;
using LuaInterface;

public class AssemblyCSharp_NpcHeadPanelWrap
{
	/// <summary>
	/// Register has to run on a state before any Lua script can call New or the panel methods,
	/// because those names only exist once RegisterLib has stored them.
	/// </summary>
	public static void Register(IntPtr L)
	{
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("refreshData", refreshData),
			new LuaMethod("setLocation", setLocation),
			new LuaMethod("setVisible", setVisible),
			new LuaMethod("setHpData", setHpData),
			new LuaMethod("showEverything", showEverything),
			new LuaMethod("New", _CreateAssemblyCSharp_NpcHeadPanel),
			new LuaMethod("GetClassType", GetClassType),
		};

		LuaField[] fields = new LuaField[]
		{
			new LuaField("content", get_content, set_content),
		};

		// The "content" field gets both a getter and a setter, so Lua can read and assign it as if
		// it were a plain table field.
		LuaScriptMgr.RegisterLib(L, "AssemblyCSharp.NpcHeadPanel", typeof(AssemblyCSharp.NpcHeadPanel), regs, fields, typeof(object));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int _CreateAssemblyCSharp_NpcHeadPanel(IntPtr L)
	{
		// The argument count decides the overload: New takes exactly the GameObject and the
		// callback.
		int count = LuaDLL.lua_gettop(L);

		if (count == 2)
		{
			UnityEngine.GameObject arg0 = (UnityEngine.GameObject)LuaScriptMgr.GetUnityObject(L, 1, typeof(UnityEngine.GameObject));
			UIEventListener.VoidDelegate arg1 = null;
			LuaTypes funcType2 = LuaDLL.lua_type(L, 2);

			// If slot 2 is not a Lua function, it is read as a .NET object of the delegate type.
			// Otherwise the Lua function is wrapped in a closure.
			if (funcType2 != LuaTypes.LUA_TFUNCTION)
			{
				arg1 = (UIEventListener.VoidDelegate)LuaScriptMgr.GetNetObject(L, 2, typeof(UIEventListener.VoidDelegate));
			}
			else
			{
				LuaFunction func = LuaScriptMgr.GetLuaFunction(L, 2);
				// The closure captures L and func; each call pushes param0, runs the Lua function
				// in protected mode, and EndPCall restores the stack to top.
				arg1 = (param0) =>
				{
					int top = func.BeginPCall();
					LuaScriptMgr.Push(L, param0);
					func.PCall(top, 1);
					func.EndPCall(top);
				};
			}

			AssemblyCSharp.NpcHeadPanel obj = new AssemblyCSharp.NpcHeadPanel(arg0, arg1);
			LuaScriptMgr.PushObject(L, obj);
			return 1;
		}

		LuaDLL.luaL_error(L, "invalid arguments to method: AssemblyCSharp.NpcHeadPanel.New");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_content(IntPtr L)
	{
		// Slot 1 is the indexed object and slot 2 the key. If no panel is found, a Lua table
		// produces the unknown member error and any other value produces the nil error.
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		AssemblyCSharp.NpcHeadPanel obj = (AssemblyCSharp.NpcHeadPanel)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name content");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index content on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.content);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_content(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		AssemblyCSharp.NpcHeadPanel obj = (AssemblyCSharp.NpcHeadPanel)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name content");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index content on a nil value");
			}
		}

		// The value is read from slot 3 because a Lua field assignment passes the object, the key
		// and then the value.
		obj.content = (UnityEngine.GameObject)LuaScriptMgr.GetUnityObject(L, 3, typeof(UnityEngine.GameObject));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int refreshData(IntPtr L)
	{
		// The count includes the panel itself: panel:refreshData(d) puts the panel in slot 1 and d
		// in slot 2.
		LuaScriptMgr.CheckArgsCount(L, 2);
		AssemblyCSharp.NpcHeadPanel obj = (AssemblyCSharp.NpcHeadPanel)LuaScriptMgr.GetNetObjectSelf(L, 1, "AssemblyCSharp.NpcHeadPanel");
		AssemblyCSharp.ThingData arg0 = (AssemblyCSharp.ThingData)LuaScriptMgr.GetNetObject(L, 2, typeof(AssemblyCSharp.ThingData));
		obj.refreshData(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int setLocation(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 4);
		AssemblyCSharp.NpcHeadPanel obj = (AssemblyCSharp.NpcHeadPanel)LuaScriptMgr.GetNetObjectSelf(L, 1, "AssemblyCSharp.NpcHeadPanel");
		// GetNumber gives a double and the cast truncates toward zero, so 3.7 becomes 3 and -3.7
		// becomes -3.
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		int arg1 = (int)LuaScriptMgr.GetNumber(L, 3);
		int arg2 = (int)LuaScriptMgr.GetNumber(L, 4);
		obj.setLocation(arg0, arg1, arg2);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int setVisible(IntPtr L)
	{
		// A count of 2 picks setVisible(bool) and a count of 3 picks setVisible(bool, int). For
		// example, panel:setVisible(true, 5) has a count of 3.
		int count = LuaDLL.lua_gettop(L);

		if (count == 2)
		{
			AssemblyCSharp.NpcHeadPanel obj = (AssemblyCSharp.NpcHeadPanel)LuaScriptMgr.GetNetObjectSelf(L, 1, "AssemblyCSharp.NpcHeadPanel");
			bool arg0 = LuaScriptMgr.GetBoolean(L, 2);
			obj.setVisible(arg0);
			return 0;
		}
		else if (count == 3)
		{
			AssemblyCSharp.NpcHeadPanel obj = (AssemblyCSharp.NpcHeadPanel)LuaScriptMgr.GetNetObjectSelf(L, 1, "AssemblyCSharp.NpcHeadPanel");
			bool arg0 = LuaScriptMgr.GetBoolean(L, 2);
			int arg1 = (int)LuaScriptMgr.GetNumber(L, 3);
			obj.setVisible(arg0, arg1);
			return 0;
		}

		// Any other count ends up here, and the 0 that follows means no result is pushed.
		LuaDLL.luaL_error(L, "invalid arguments to method: AssemblyCSharp.NpcHeadPanel.setVisible");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int setHpData(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		AssemblyCSharp.NpcHeadPanel obj = (AssemblyCSharp.NpcHeadPanel)LuaScriptMgr.GetNetObjectSelf(L, 1, "AssemblyCSharp.NpcHeadPanel");
		AssemblyCSharp.AnData arg0 = (AssemblyCSharp.AnData)LuaScriptMgr.GetNetObject(L, 2, typeof(AssemblyCSharp.AnData));
		obj.setHpData(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int showEverything(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		AssemblyCSharp.NpcHeadPanel obj = (AssemblyCSharp.NpcHeadPanel)LuaScriptMgr.GetNetObjectSelf(L, 1, "AssemblyCSharp.NpcHeadPanel");
		bool arg0 = LuaScriptMgr.GetBoolean(L, 2);
		obj.showEverything(arg0);
		return 0;
	}

	/// <summary>
	/// GetClassType pushes this value, which lets Lua obtain the wrapped NpcHeadPanel type.
	/// </summary>
	static System.Type classType = typeof(AssemblyCSharp.NpcHeadPanel);
}
