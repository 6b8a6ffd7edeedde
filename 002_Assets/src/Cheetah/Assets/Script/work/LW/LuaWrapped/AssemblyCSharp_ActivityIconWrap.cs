/// <summary>
/// Exposes the ActivityIcon component to Lua scripts through a set of native callbacks. Register
/// builds a table of callable methods and a table of property accessors, then registers both under
/// the library name "AssemblyCSharp.ActivityIcon". Each callback reads its arguments from the Lua
/// stack L, pushes any results and returns how many values it pushed. The property accessors find
/// the target object in stack slot 1.
/// </summary>
public class AssemblyCSharp_ActivityIconWrap
{
	public static void Register(System.IntPtr L)
	{
		// Methods callable from Lua; "__eq" is the metamethod Lua invokes when == compares two
		// wrapped values.
		LuaInterface.LuaMethod[] regs = new LuaInterface.LuaMethod[]
		{
			new LuaInterface.LuaMethod("setNumData", setNumData),
			new LuaInterface.LuaMethod("New", _CreateAssemblyCSharp_ActivityIcon),
			new LuaInterface.LuaMethod("GetClassType", GetClassType),
			new LuaInterface.LuaMethod("__eq", Lua_Eq),
		};

		// NotinNum is registered with a null setter, so Lua can read it but not assign to it.
		LuaInterface.LuaField[] fields = new LuaInterface.LuaField[]
		{
			new LuaInterface.LuaField("Count", get_Count, set_Count),
			new LuaInterface.LuaField("NotinNum", get_NotinNum, null),
		};

		// NewBieButton is passed as the base type of the registered library.
		LuaScriptMgr.RegisterLib(L, "AssemblyCSharp.ActivityIcon", typeof(AssemblyCSharp.ActivityIcon), regs, fields, typeof(NewBieButton));
	}
	
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int _CreateAssemblyCSharp_ActivityIcon(System.IntPtr L)
	{
		// Lua code cannot construct this type, so calling New from Lua always raises a Lua error.
		LuaInterface.LuaDLL.luaL_error(L, "AssemblyCSharp.ActivityIcon class does not have a constructor function");
		return 0;
	}
	
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int GetClassType(System.IntPtr L)
	{
		// Pushes the Type cached in classType.
		LuaScriptMgr.Push(L, classType);
		return 1;
	}
	
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_Count(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		AssemblyCSharp.ActivityIcon _self = (AssemblyCSharp.ActivityIcon)o;
		// A null self means slot 1 held no wrapped object; a table there is reported as an unknown
		// member, and anything else as indexing nil.
		if (_self == null)
		{
			LuaInterface.LuaTypes t1 = LuaInterface.LuaDLL.lua_type(L, 1);
			if (t1 == LuaInterface.LuaTypes.LUA_TTABLE)
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name Count");
			else
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index Count on a nil value");
		}
		LuaScriptMgr.Push(L, _self.Count);
		return 1;
	}
	
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int get_NotinNum(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		AssemblyCSharp.ActivityIcon _self = (AssemblyCSharp.ActivityIcon)o;
		if (_self == null)
		{
			LuaInterface.LuaTypes t1 = LuaInterface.LuaDLL.lua_type(L, 1);
			if (t1 == LuaInterface.LuaTypes.LUA_TTABLE)
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name NotinNum");
			else
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index NotinNum on a nil value");
		}
		LuaScriptMgr.Push(L, _self.NotinNum);
		return 1;
	}
	
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int set_Count(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		AssemblyCSharp.ActivityIcon _self = (AssemblyCSharp.ActivityIcon)o;
		if (_self == null)
		{
			LuaInterface.LuaTypes t1 = LuaInterface.LuaDLL.lua_type(L, 1);
			if (t1 == LuaInterface.LuaTypes.LUA_TTABLE)
				LuaInterface.LuaDLL.luaL_error(L, "unknown member name Count");
			else
				LuaInterface.LuaDLL.luaL_error(L, "attempt to index Count on a nil value");
		}
		// The value arrives third on the stack, after the object and the key, and is truncated to
		// int: 2.9 becomes 2.
		_self.Count = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}
	
	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int setNumData(System.IntPtr L)
	{
		// Requires exactly two arguments: the icon itself and the number.
		LuaScriptMgr.CheckArgsCount(L, 2);
		AssemblyCSharp.ActivityIcon obj = (AssemblyCSharp.ActivityIcon)LuaScriptMgr.GetUnityObjectSelf(L, 1, "AssemblyCSharp.ActivityIcon");
		System.Int32 arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		obj.setNumData(arg0);
		return 0;
	}

	[LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
	static int Lua_Eq(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		// The `as` casts yield null for values that are not Unity objects, and the comparison uses
		// UnityEngine.Object's overloaded ==.
		UnityEngine.Object obj1 = LuaScriptMgr.GetLuaObject(L, 1) as UnityEngine.Object;
		UnityEngine.Object obj2 = LuaScriptMgr.GetLuaObject(L, 2) as UnityEngine.Object;
		bool o = obj1 == obj2;
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	static System.Type classType = typeof(AssemblyCSharp.ActivityIcon);
}
