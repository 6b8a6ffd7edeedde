/*
 * Binds the QuilkTipsVO class to Lua under the name QuilkTipsVO, with a two-argument constructor,
 * a GetClassType query, and type and data fields that can be both read and written. Register
 * passes the method and field tables, with object as the base type, to RegisterLib. Each field
 * accessor first recovers the wrapped instance from stack slot 1 and raises a Lua error when none
 * is there.
 */
using System;

using LuaInterface;

public class QuilkTipsVOWrap
{
	/// <summary>
	/// Computed once, so GetClassType pushes the same Type object on every call.
	/// </summary>
	static Type classType = typeof(QuilkTipsVO);

	public static void Register(IntPtr L)
	{
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("New", _CreateQuilkTipsVO),
			new LuaMethod("GetClassType", GetClassType),
		};

		// Each LuaField pairs a getter and a setter under its Lua name, so both fields are
		// writable from Lua.
		LuaField[] fields = new LuaField[]
		{
			new LuaField("type", get_type, set_type),
			new LuaField("data", get_data, set_data),
		};

		LuaScriptMgr.RegisterLib(L, "QuilkTipsVO", typeof(QuilkTipsVO), regs, fields, typeof(object));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateQuilkTipsVO(IntPtr L)
	{
		int count = LuaDLL.lua_gettop(L);

		// Exactly two arguments are accepted: the enum at slot 1 and any value at slot 2; any
		// other count, zero included, raises a Lua error naming QuilkTipsVO.New.
		if (count == 2)
		{
			// GetNetObject is asked for a QuilkTipsType, such as a value produced by the
			// QuilkTipsType getters, and the result is unboxed to the enum.
			QuilkTipsType arg0 = (QuilkTipsType)LuaScriptMgr.GetNetObject(L, 1, typeof(QuilkTipsType));
			object arg1 = LuaScriptMgr.GetVarObject(L, 2);
			QuilkTipsVO obj = new QuilkTipsVO(arg0,arg1);
			LuaScriptMgr.PushObject(L, obj);
			return 1;
		}
		else
		{
			LuaDLL.luaL_error(L, "invalid arguments to method: QuilkTipsVO.New");
		}

		return 0;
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
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		QuilkTipsVO obj = (QuilkTipsVO)o;

		if (obj == null)
		{
			// Null means slot 1 held no QuilkTipsVO: a Lua table there gets the unknown-member
			// message, anything else, such as nil, gets the nil-index message.
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name type");
			else
				LuaDLL.luaL_error(L, "attempt to index type on a nil value");
		}

		LuaScriptMgr.Push(L, obj.type);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_data(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		QuilkTipsVO obj = (QuilkTipsVO)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name data");
			else
				LuaDLL.luaL_error(L, "attempt to index data on a nil value");
		}

		// PushVarObject is used because data is typed object, so its runtime type decides how it
		// reaches Lua.
		LuaScriptMgr.PushVarObject(L, obj.data);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_type(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		QuilkTipsVO obj = (QuilkTipsVO)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name type");
			else
				LuaDLL.luaL_error(L, "attempt to index type on a nil value");
		}

		// The new value is read from slot 3, with slot 2 skipped; returning 0 leaves no results
		// for Lua.
		obj.type = (QuilkTipsType)LuaScriptMgr.GetNetObject(L, 3, typeof(QuilkTipsType));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_data(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		QuilkTipsVO obj = (QuilkTipsVO)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name data");
			else
				LuaDLL.luaL_error(L, "attempt to index data on a nil value");
		}

		// As in set_type, the value comes from slot 3, and any Lua value is accepted and stored as
		// an untyped object.
		obj.data = LuaScriptMgr.GetVarObject(L, 3);
		return 0;
	}
}
