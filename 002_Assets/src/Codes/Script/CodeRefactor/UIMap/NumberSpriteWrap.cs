/*
 * Exposes the NumberSprite MonoBehaviour to Lua through LuaInterface. Register hands a table of
 * method callbacks and a table of property getter/setter pairs to LuaScriptMgr.RegisterLib under
 * the Lua name "NumberSprite". Each callback reads its arguments from the Lua stack L, with the
 * object at index 1. It then calls or reads the matching NumberSprite member, pushes any result,
 * and returns how many values it pushed. Property accessors fetch the object with GetLuaObject and
 * raise a Lua error when it is null, while method wrappers check the argument count first and
 * fetch self through GetUnityObjectSelf.
 */
using System;
using LuaInterface;
using UnityEngine;

public class NumberSpriteWrap
{
	/// <summary>
	/// Must run for a Lua state before scripts touch NumberSprite; the string in each entry is the
	/// exact name Lua code uses, casing included, so Lua calls setNum but SetSize.
	/// </summary>
	public static void Register(IntPtr L)
	{
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("setNum", new LuaCSFunction(NumberSpriteWrap.setNum)),
			new LuaMethod("setLocation", new LuaCSFunction(NumberSpriteWrap.setLocation)),
			new LuaMethod("SetSize", new LuaCSFunction(NumberSpriteWrap.SetSize)),
			new LuaMethod("returnPool", new LuaCSFunction(NumberSpriteWrap.returnPool)),
			new LuaMethod("SetDepth", new LuaCSFunction(NumberSpriteWrap.SetDepth)),
			new LuaMethod("New", new LuaCSFunction(NumberSpriteWrap._CreateNumberSprite)),
			new LuaMethod("GetClassType", new LuaCSFunction(NumberSpriteWrap.GetClassType)),
			new LuaMethod("__eq", new LuaCSFunction(NumberSpriteWrap.Lua_Eq))
		};
		LuaField[] fields = new LuaField[]
		{
			new LuaField("scale", new LuaCSFunction(NumberSpriteWrap.get_scale), new LuaCSFunction(NumberSpriteWrap.set_scale)),
			new LuaField("numWidth", new LuaCSFunction(NumberSpriteWrap.get_numWidth), new LuaCSFunction(NumberSpriteWrap.set_numWidth)),
			new LuaField("prefix", new LuaCSFunction(NumberSpriteWrap.get_prefix), new LuaCSFunction(NumberSpriteWrap.set_prefix)),
			new LuaField("IsCreate", new LuaCSFunction(NumberSpriteWrap.get_IsCreate), null)
		};
		// The final argument names MonoBehaviour as the base type of the registered class.
		LuaScriptMgr.RegisterLib(L, "NumberSprite", typeof(NumberSprite), regs, fields, typeof(MonoBehaviour));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int _CreateNumberSprite(IntPtr L)
	{
		LuaDLL.luaL_error(L, "NumberSprite class does not have a constructor function");
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int GetClassType(IntPtr L)
	{
		// Pushes the cached classType, so Lua receives the System.Type of NumberSprite as its one
		// return value.
		LuaScriptMgr.Push(L, NumberSpriteWrap.classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_scale(IntPtr L)
	{
		// Index 1 holds the object being indexed; the cast only succeeds when that value is a
		// NumberSprite or null.
		object luaobject = LuaScriptMgr.GetLuaObject(L, 1);
		NumberSprite o = (NumberSprite)luaobject;
		// A null object gets a different message depending on what Lua indexed: a plain table
		// means the member lookup failed, anything else is treated as indexing nil.
		if (o == null)
		{
			LuaTypes luatypes = LuaDLL.lua_type(L, 1);
			if (luatypes == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name scale");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index scale on a nil value");
			}
		}
		LuaScriptMgr.Push(L, o.scale);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_numWidth(IntPtr L)
	{
		object luaobject = LuaScriptMgr.GetLuaObject(L, 1);
		NumberSprite o = (NumberSprite)luaobject;
		if (o == null)
		{
			LuaTypes luatypes = LuaDLL.lua_type(L, 1);
			if (luatypes == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name numWidth");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index numWidth on a nil value");
			}
		}
		LuaScriptMgr.Push(L, o.numWidth);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_prefix(IntPtr L)
	{
		object luaobject = LuaScriptMgr.GetLuaObject(L, 1);
		NumberSprite o = (NumberSprite)luaobject;
		if (o == null)
		{
			LuaTypes luatypes = LuaDLL.lua_type(L, 1);
			if (luatypes == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name prefix");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index prefix on a nil value");
			}
		}
		LuaScriptMgr.Push(L, o.prefix);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int get_IsCreate(IntPtr L)
	{
		object luaobject = LuaScriptMgr.GetLuaObject(L, 1);
		NumberSprite o = (NumberSprite)luaobject;
		if (o == null)
		{
			LuaTypes luatypes = LuaDLL.lua_type(L, 1);
			if (luatypes == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name IsCreate");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index IsCreate on a nil value");
			}
		}
		LuaScriptMgr.Push(L, o.IsCreate);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_scale(IntPtr L)
	{
		object luaobject = LuaScriptMgr.GetLuaObject(L, 1);
		NumberSprite o = (NumberSprite)luaobject;
		if (o == null)
		{
			LuaTypes luatypes = LuaDLL.lua_type(L, 1);
			if (luatypes == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name scale");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index scale on a nil value");
			}
		}
		// The new value is read from index 3, after the object at index 1 and the field key at
		// index 2.
		o.scale = LuaScriptMgr.GetVector3(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_numWidth(IntPtr L)
	{
		object luaobject = LuaScriptMgr.GetLuaObject(L, 1);
		NumberSprite o = (NumberSprite)luaobject;
		if (o == null)
		{
			LuaTypes luatypes = LuaDLL.lua_type(L, 1);
			if (luatypes == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name numWidth");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index numWidth on a nil value");
			}
		}
		// Lua numbers arrive as doubles and the cast truncates toward zero, so 12.9 is stored as
		// 12 and -3.7 as -3.
		o.numWidth = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int set_prefix(IntPtr L)
	{
		object luaobject = LuaScriptMgr.GetLuaObject(L, 1);
		NumberSprite o = (NumberSprite)luaobject;
		if (o == null)
		{
			LuaTypes luatypes = LuaDLL.lua_type(L, 1);
			if (luatypes == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name prefix");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index prefix on a nil value");
			}
		}
		o.prefix = LuaScriptMgr.GetString(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int setNum(IntPtr L)
	{
		// The count includes self, so Lua must call with colon syntax, e.g. sprite:setNum(5) puts
		// sprite at 1 and 5 at 2.
		LuaScriptMgr.CheckArgsCount(L, 2);
		NumberSprite numberSprite = (NumberSprite)LuaScriptMgr.GetUnityObjectSelf(L, 1, "NumberSprite");
		// Truncated like the numWidth setter: setNum(7.8) shows 7.
		int num = (int)LuaScriptMgr.GetNumber(L, 2);
		numberSprite.setNum(num);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int setLocation(IntPtr L)
	{
		// Four slots: self plus the three integers passed on to setLocation.
		LuaScriptMgr.CheckArgsCount(L, 4);
		NumberSprite numberSprite = (NumberSprite)LuaScriptMgr.GetUnityObjectSelf(L, 1, "NumberSprite");
		int num = (int)LuaScriptMgr.GetNumber(L, 2);
		int num2 = (int)LuaScriptMgr.GetNumber(L, 3);
		int num3 = (int)LuaScriptMgr.GetNumber(L, 4);
		numberSprite.setLocation(num, num2, num3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetSize(IntPtr L)
	{
		// Three slots: self plus two integers.
		LuaScriptMgr.CheckArgsCount(L, 3);
		NumberSprite numberSprite = (NumberSprite)LuaScriptMgr.GetUnityObjectSelf(L, 1, "NumberSprite");
		int num = (int)LuaScriptMgr.GetNumber(L, 2);
		int num2 = (int)LuaScriptMgr.GetNumber(L, 3);
		numberSprite.SetSize(num, num2);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int returnPool(IntPtr L)
	{
		// Only self is expected; any extra argument fails the count check.
		LuaScriptMgr.CheckArgsCount(L, 1);
		NumberSprite numberSprite = (NumberSprite)LuaScriptMgr.GetUnityObjectSelf(L, 1, "NumberSprite");
		numberSprite.returnPool();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int SetDepth(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		NumberSprite numberSprite = (NumberSprite)LuaScriptMgr.GetUnityObjectSelf(L, 1, "NumberSprite");
		// Depth is truncated toward zero before it reaches SetDepth.
		int depth = (int)LuaScriptMgr.GetNumber(L, 2);
		numberSprite.SetDepth(depth);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	private static int Lua_Eq(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		// The as casts turn any value that is not a UnityEngine.Object into null, so two such
		// values compare equal. UnityEngine.Object's overloaded == also treats a destroyed object
		// as equal to null.
		UnityEngine.Object arg = LuaScriptMgr.GetLuaObject(L, 1) as UnityEngine.Object;
		UnityEngine.Object arg2 = LuaScriptMgr.GetLuaObject(L, 2) as UnityEngine.Object;
		bool flag = arg == arg2;
		LuaScriptMgr.Push(L, flag);
		return 1;
	}

	/// <summary>
	/// Cached type object that GetClassType pushes to Lua.
	/// </summary>
	private static Type classType = typeof(NumberSprite);
}
