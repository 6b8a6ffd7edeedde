/*
 * Exposes BaseUpdateVO to Lua as a library with a New constructor, GetClassType and a readable and
 * writable type field. Unlike the static wrappers, the field accessors act on an instance read
 * from stack index 1.
 */
using LuaInterface;
using System;

public class BaseUpdateVOWrap
{
	public static void Register(IntPtr L)
	{
		LuaMethod[] invalid = new LuaMethod[]
		{
			new LuaMethod("New", _CreateBaseUpdateVO),
			new LuaMethod("GetClassType", GetClassType)
		};

		LuaField[] fields = new LuaField[]
		{
			new LuaField("type", get_type, set_type)
		};

		LuaScriptMgr.RegisterLib(L, "BaseUpdateVO", typeof(BaseUpdateVO), invalid, fields, typeof(object));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateBaseUpdateVO(IntPtr L)
	{
		int count = LuaDLL.lua_gettop(L);

		// New requires exactly one argument, the type string given to the BaseUpdateVO
		// constructor. Any other count raises a Lua error.
		if (count == 1)
		{
			string type = LuaScriptMgr.GetLuaString(L, 1);
			BaseUpdateVO obj = new BaseUpdateVO(type);
			LuaScriptMgr.PushObject(L, obj);
			return 1;
		}
		else
		{
			LuaDLL.luaL_error(L, "invalid arguments to method: BaseUpdateVO.New");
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
	static int get_type(IntPtr L)
	{
		// Index 1 holds the object being indexed. When no object is found there, the error message
		// depends on the Lua type at that index: a table gives one message and anything else gives
		// the other.
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		BaseUpdateVO o = (BaseUpdateVO)obj;

		if (o == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name type");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index type on a nil value");
			}
		}

		LuaScriptMgr.Push(L, o.type);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_type(IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		BaseUpdateVO o = (BaseUpdateVO)obj;

		if (o == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name type");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index type on a nil value");
			}
		}

		// The new value is read from index 3, after the object and the field name.
		o.type = LuaScriptMgr.GetString(L, 3);
		return 0;
	}

	static Type classType = typeof(BaseUpdateVO);
}
