/*
 * Exposes AssemblyCSharp.Direction2D to Lua scripts under that same dotted name. Register builds
 * one table of callable methods and one of field accessor pairs, then hands both to
 * LuaScriptMgr.RegisterLib; this must run against a Lua state before any script uses the type.
 * Every accessor reads or writes a static member of Direction2D directly, so a value set from Lua
 * is shared by all C# and Lua code using the class. Ten of the fields carry quaternions, and
 * towards carries an int array.
 */
using System;
using LuaInterface;

public class AssemblyCSharp_Direction2DWrap
{
	public static void Register(IntPtr L)
	{
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("New", _CreateAssemblyCSharp_Direction2D),
			new LuaMethod("GetClassType", GetClassType),
		};
		// Each LuaField pairs a script-visible name with its getter and setter, and Lua reads and
		// assignments of that name are routed through the pair. A new static member on Direction2D
		// therefore needs an entry here plus both callbacks.
		LuaField[] fields = new LuaField[]
		{
			new LuaField("ZERO", get_ZERO, set_ZERO),
			new LuaField("BACK", get_BACK, set_BACK),
			new LuaField("RIGHT_UP", get_RIGHT_UP, set_RIGHT_UP),
			new LuaField("RIGHT", get_RIGHT, set_RIGHT),
			new LuaField("RIGHT_DOWN", get_RIGHT_DOWN, set_RIGHT_DOWN),
			new LuaField("FRONT", get_FRONT, set_FRONT),
			new LuaField("LEFT_DOWN", get_LEFT_DOWN, set_LEFT_DOWN),
			new LuaField("LEFT", get_LEFT, set_LEFT),
			new LuaField("LEFT_UP", get_LEFT_UP, set_LEFT_UP),
			new LuaField("TITLE_RATATION", get_TITLE_RATATION, set_TITLE_RATATION),
			new LuaField("towards", get_towards, set_towards),
		};

		// typeof(object) is passed as the base type, and the name string is the path scripts use
		// to reach the class.
		LuaScriptMgr.RegisterLib(L, "AssemblyCSharp.Direction2D", typeof(AssemblyCSharp.Direction2D), regs, fields, typeof(object));
	}

	/// <summary>
	/// MonoPInvokeCallback lets this static method be handed to native Lua code under ahead-of-time
	/// compilation. lua_gettop gives the argument count, so New only succeeds with no arguments:
	/// Direction2D.New() pushes a fresh instance and returns 1 result, while Direction2D.New(5)
	/// reports a Lua error.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateAssemblyCSharp_Direction2D(IntPtr L)
	{
		int count = LuaDLL.lua_gettop(L);

		if (count == 0)
		{
			AssemblyCSharp.Direction2D obj = new AssemblyCSharp.Direction2D();
			LuaScriptMgr.PushObject(L, obj);
			return 1;
		}
		else
		{
			LuaDLL.luaL_error(L, "invalid arguments to method: AssemblyCSharp.Direction2D.New");
			return 0;
		}
	}

	/// <summary>
	/// Pushes the cached System.Type held in classType, not an instance.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	/// <summary>
	/// Getters return 1, the count of values left on the Lua stack. Each push reads the current
	/// static value, so a change made from either side is seen on the next read.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_ZERO(IntPtr L)
	{
		LuaScriptMgr.Push(L, AssemblyCSharp.Direction2D.ZERO);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_BACK(IntPtr L)
	{
		LuaScriptMgr.Push(L, AssemblyCSharp.Direction2D.BACK);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_RIGHT_UP(IntPtr L)
	{
		LuaScriptMgr.Push(L, AssemblyCSharp.Direction2D.RIGHT_UP);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_RIGHT(IntPtr L)
	{
		LuaScriptMgr.Push(L, AssemblyCSharp.Direction2D.RIGHT);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_RIGHT_DOWN(IntPtr L)
	{
		LuaScriptMgr.Push(L, AssemblyCSharp.Direction2D.RIGHT_DOWN);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_FRONT(IntPtr L)
	{
		LuaScriptMgr.Push(L, AssemblyCSharp.Direction2D.FRONT);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_LEFT_DOWN(IntPtr L)
	{
		LuaScriptMgr.Push(L, AssemblyCSharp.Direction2D.LEFT_DOWN);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_LEFT(IntPtr L)
	{
		LuaScriptMgr.Push(L, AssemblyCSharp.Direction2D.LEFT);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_LEFT_UP(IntPtr L)
	{
		LuaScriptMgr.Push(L, AssemblyCSharp.Direction2D.LEFT_UP);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_TITLE_RATATION(IntPtr L)
	{
		LuaScriptMgr.Push(L, AssemblyCSharp.Direction2D.TITLE_RATATION);
		return 1;
	}

	/// <summary>
	/// PushArray hands the whole int array to Lua as one value.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_towards(IntPtr L)
	{
		LuaScriptMgr.PushArray(L, AssemblyCSharp.Direction2D.towards);
		return 1;
	}

	/// <summary>
	/// Setters return 0 results. The new value sits at stack index 3, after the target and the
	/// field name, and is read as a quaternion; the ten quaternion setters below share this shape.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_ZERO(IntPtr L)
	{
		AssemblyCSharp.Direction2D.ZERO = LuaScriptMgr.GetQuaternion(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_BACK(IntPtr L)
	{
		AssemblyCSharp.Direction2D.BACK = LuaScriptMgr.GetQuaternion(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_RIGHT_UP(IntPtr L)
	{
		AssemblyCSharp.Direction2D.RIGHT_UP = LuaScriptMgr.GetQuaternion(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_RIGHT(IntPtr L)
	{
		AssemblyCSharp.Direction2D.RIGHT = LuaScriptMgr.GetQuaternion(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_RIGHT_DOWN(IntPtr L)
	{
		AssemblyCSharp.Direction2D.RIGHT_DOWN = LuaScriptMgr.GetQuaternion(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_FRONT(IntPtr L)
	{
		AssemblyCSharp.Direction2D.FRONT = LuaScriptMgr.GetQuaternion(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_LEFT_DOWN(IntPtr L)
	{
		AssemblyCSharp.Direction2D.LEFT_DOWN = LuaScriptMgr.GetQuaternion(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_LEFT(IntPtr L)
	{
		AssemblyCSharp.Direction2D.LEFT = LuaScriptMgr.GetQuaternion(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_LEFT_UP(IntPtr L)
	{
		AssemblyCSharp.Direction2D.LEFT_UP = LuaScriptMgr.GetQuaternion(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_TITLE_RATATION(IntPtr L)
	{
		AssemblyCSharp.Direction2D.TITLE_RATATION = LuaScriptMgr.GetQuaternion(L, 3);
		return 0;
	}

	/// <summary>
	/// The value at index 3 is read as an array of numbers converted to Int32, and it replaces the
	/// whole towards array rather than single elements.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_towards(IntPtr L)
	{
		AssemblyCSharp.Direction2D.towards = LuaScriptMgr.GetArrayNumber<System.Int32>(L, 3);
		return 0;
	}

	/// <summary>
	/// Type pushed back to scripts by GetClassType.
	/// </summary>
	static System.Type classType = typeof(AssemblyCSharp.Direction2D);
}
