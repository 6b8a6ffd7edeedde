/*
 * Exposes ChatSendVO to Lua scripts through the LuaInterface binding layer. Register installs a
 * "ChatSendVO" library with a constructor, a type accessor and six field accessors. Each accessor
 * is a static callback that takes the Lua state, reads its arguments from the Lua stack and
 * returns how many results it pushed. Every getter and setter first resolves the object from stack
 * slot 1 and raises a Lua error if that fails, then copies one field between the object and the
 * stack. Register must run on a state before scripts can call ChatSendVO.New or touch its fields.
 */
using System;
using LuaInterface;
using UnityEngine;

public class ChatSendVOWrap
{
	/// <summary>
	/// Cached once so GetClassType can push the same Type object on every call.
	/// </summary>
	static Type classType = typeof(ChatSendVO);

	public static void Register(IntPtr L)
	{
		// The string in each entry is the name Lua code calls, so ChatSendVO.New() reaches
		// _CreateChatSendVO.
		LuaMethod[] methods = new LuaMethod[]
		{
			new LuaMethod("New", _CreateChatSendVO),
			new LuaMethod("GetClassType", GetClassType),
		};

		// Each entry pairs a getter with a setter under the Lua-visible name, which matches the C#
		// field it reads or writes.
		LuaField[] fields = new LuaField[]
		{
			new LuaField("channel", get_channel, set_channel),
			new LuaField("roleid", get_roleid, set_roleid),
			new LuaField("chatType", get_chatType, set_chatType),
			new LuaField("voiceLen", get_voiceLen, set_voiceLen),
			new LuaField("wcontent", get_wcontent, set_wcontent),
			new LuaField("vcontent", get_vcontent, set_vcontent),
		};

		// System.Object is passed as the base type.
		LuaScriptMgr.RegisterLib(L, "ChatSendVO", typeof(ChatSendVO), methods, fields, typeof(System.Object));
	}

	/// <summary>
	/// Marks the method as a callback that native Lua code invokes through the LuaCSFunction
	/// delegate type.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateChatSendVO(IntPtr L)
	{
		// lua_gettop gives the argument count. For example, ChatSendVO.New() yields 0 and builds
		// an object, while ChatSendVO.New(1) yields 1 and reaches the error branch.
		int count = LuaDLL.lua_gettop(L);

		if (count == 0)
		{
			ChatSendVO obj = new ChatSendVO();
			LuaScriptMgr.PushObject(L, obj);
			// The return value tells Lua how many results were pushed, here the one new object.
			return 1;
		}
		else
		{
			// luaL_error raises the error inside the Lua state, and its int result is returned
			// only to fit the callback signature.
			return LuaDLL.luaL_error(L, "invalid arguments to method: ChatSendVO.New");
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_channel(IntPtr L)
	{
		// Slot 1 holds the value being indexed, which GetLuaObject maps back to its C# object.
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		ChatSendVO target = (ChatSendVO)obj;

		// A null target means slot 1 did not resolve to an object. A plain Lua table gets an
		// "unknown member" message, and any other value is reported as indexing nil.
		if (target == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				return LuaDLL.luaL_error(L, "unknown member name channel");
			else
				return LuaDLL.luaL_error(L, "attempt to index channel on a nil value");
		}

		LuaScriptMgr.Push(L, target.channel);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_roleid(IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		ChatSendVO target = (ChatSendVO)obj;

		if (target == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				return LuaDLL.luaL_error(L, "unknown member name roleid");
			else
				return LuaDLL.luaL_error(L, "attempt to index roleid on a nil value");
		}

		LuaScriptMgr.Push(L, target.roleid);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_chatType(IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		ChatSendVO target = (ChatSendVO)obj;

		if (target == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				return LuaDLL.luaL_error(L, "unknown member name chatType");
			else
				return LuaDLL.luaL_error(L, "attempt to index chatType on a nil value");
		}

		LuaScriptMgr.Push(L, target.chatType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_voiceLen(IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		ChatSendVO target = (ChatSendVO)obj;

		if (target == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				return LuaDLL.luaL_error(L, "unknown member name voiceLen");
			else
				return LuaDLL.luaL_error(L, "attempt to index voiceLen on a nil value");
		}

		LuaScriptMgr.Push(L, target.voiceLen);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_wcontent(IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		ChatSendVO target = (ChatSendVO)obj;

		if (target == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				return LuaDLL.luaL_error(L, "unknown member name wcontent");
			else
				return LuaDLL.luaL_error(L, "attempt to index wcontent on a nil value");
		}

		LuaScriptMgr.Push(L, target.wcontent);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_vcontent(IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		ChatSendVO target = (ChatSendVO)obj;

		if (target == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				return LuaDLL.luaL_error(L, "unknown member name vcontent");
			else
				return LuaDLL.luaL_error(L, "attempt to index vcontent on a nil value");
		}

		// vcontent is a byte array, so it goes through PushArray instead of Push like the scalar
		// fields.
		LuaScriptMgr.PushArray(L, target.vcontent);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_channel(IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		ChatSendVO target = (ChatSendVO)obj;

		if (target == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				return LuaDLL.luaL_error(L, "unknown member name channel");
			else
				return LuaDLL.luaL_error(L, "attempt to index channel on a nil value");
		}

		// The new value is read from slot 3. A Lua number is cast to int, so 3.7 is stored as 3.
		// Returning 0 means nothing is pushed back.
		target.channel = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_roleid(IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		ChatSendVO target = (ChatSendVO)obj;

		if (target == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				return LuaDLL.luaL_error(L, "unknown member name roleid");
			else
				return LuaDLL.luaL_error(L, "attempt to index roleid on a nil value");
		}

		// roleid is cast to long from a Lua number, so ids above 2^53 may already have lost
		// precision before the cast.
		target.roleid = (long)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_chatType(IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		ChatSendVO target = (ChatSendVO)obj;

		if (target == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				return LuaDLL.luaL_error(L, "unknown member name chatType");
			else
				return LuaDLL.luaL_error(L, "attempt to index chatType on a nil value");
		}

		target.chatType = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_voiceLen(IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		ChatSendVO target = (ChatSendVO)obj;

		if (target == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				return LuaDLL.luaL_error(L, "unknown member name voiceLen");
			else
				return LuaDLL.luaL_error(L, "attempt to index voiceLen on a nil value");
		}

		target.voiceLen = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_wcontent(IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		ChatSendVO target = (ChatSendVO)obj;

		if (target == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				return LuaDLL.luaL_error(L, "unknown member name wcontent");
			else
				return LuaDLL.luaL_error(L, "attempt to index wcontent on a nil value");
		}

		// Replaces wcontent with the string found in slot 3.
		target.wcontent = LuaScriptMgr.GetString(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_vcontent(IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		ChatSendVO target = (ChatSendVO)obj;

		if (target == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				return LuaDLL.luaL_error(L, "unknown member name vcontent");
			else
				return LuaDLL.luaL_error(L, "attempt to index vcontent on a nil value");
		}

		// GetArrayNumber<byte> turns the Lua value in slot 3 into a byte array that replaces
		// vcontent.
		target.vcontent = LuaScriptMgr.GetArrayNumber<byte>(L, 3);
		return 0;
	}
}
