/*
 * Exposes the ChatManager singleton to Lua scripts. Register builds one table of callable
 * functions and one table of readable and writable members, then hands both to
 * LuaScriptMgr.RegisterLib under the Lua name ChatManager. Every callback follows the Lua
 * C-function contract: it reads its arguments from the Lua stack, forwards them to the matching
 * ChatManager member, pushes any result and returns how many values it pushed. Member accessors
 * take the object from stack slot 1 and raise a Lua error when it does not resolve. Method
 * wrappers first check the exact argument count, which includes the object itself for instance
 * calls. No state is kept here beyond the cached classType.
 */
using System;
using LuaInterface;

public class ChatManagerWrap
{
	/// <summary>
	/// Builds the two tables RegisterLib needs. A wrapper method that is not listed in regs or
	/// fields cannot be reached from Lua, so a new ChatManager member needs both a static wrapper
	/// below and an entry in one of these arrays.
	/// </summary>
	public static void Register(IntPtr L)
	{
		// Each entry pairs the name Lua scripts call with its static wrapper. The Lua names copy
		// the C# method names exactly, including goPostion and goposition, which are two separate
		// entries bound to two separate wrappers. The Lua name New is bound to _CreateChatManager,
		// which only raises an error.
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("GetInstance", GetInstance),
			new LuaMethod("tosave", tosave),
			new LuaMethod("setGHred", setGHred),
			new LuaMethod("RefreshMiniChatIcon", RefreshMiniChatIcon),
			new LuaMethod("initChatprefab", initChatprefab),
			new LuaMethod("showEvertying", showEvertying),
			new LuaMethod("CreateMiniChat", CreateMiniChat),
			new LuaMethod("GetMiniChatBG", GetMiniChatBG),
			new LuaMethod("OpenChatUI", OpenChatUI),
			new LuaMethod("CloseChatUI", CloseChatUI),
			new LuaMethod("OpenExpressionUI", OpenExpressionUI),
			new LuaMethod("CloseExpressionUI", CloseExpressionUI),
			new LuaMethod("AddExpressionToInput", AddExpressionToInput),
			new LuaMethod("ChatContentDataToJson", ChatContentDataToJson),
			new LuaMethod("GetImagebyType", GetImagebyType),
			new LuaMethod("GetIsNeedshow", GetIsNeedshow),
			new LuaMethod("DivisionJson", DivisionJson),
			new LuaMethod("ToDivisionJson", ToDivisionJson),
			new LuaMethod("ToDivision", ToDivision),
			new LuaMethod("getisHorn", getisHorn),
			new LuaMethod("goPostion", goPostion),
			new LuaMethod("goposition", goposition),
			new LuaMethod("GotoNow", GotoNow),
			new LuaMethod("New", _CreateChatManager),
			new LuaMethod("GetClassType", GetClassType),
		};

		// Each LuaField pairs a getter with a setter for one ChatManager member, so every member
		// listed here is both readable and writable from Lua. The accessors hard-code their member
		// name in their error strings, so a renamed entry also needs those strings changed to keep
		// the messages accurate.
		LuaField[] fields = new LuaField[]
		{
			new LuaField("Parent", get_Parent, set_Parent),
			new LuaField("MiniChatUI", get_MiniChatUI, set_MiniChatUI),
			new LuaField("chatObj", get_chatObj, set_chatObj),
			new LuaField("ChatUI", get_ChatUI, set_ChatUI),
			new LuaField("ExpressionUI", get_ExpressionUI, set_ExpressionUI),
			new LuaField("lockState", get_lockState, set_lockState),
			new LuaField("uiAtlas", get_uiAtlas, set_uiAtlas),
			new LuaField("ExpressionAtlas", get_ExpressionAtlas, set_ExpressionAtlas),
			new LuaField("cv", get_cv, set_cv),
			new LuaField("ChatContent", get_ChatContent, set_ChatContent),
			new LuaField("HistoryChat", get_HistoryChat, set_HistoryChat),
			new LuaField("Chattype", get_Chattype, set_Chattype),
			new LuaField("NeedLoadMes", get_NeedLoadMes, set_NeedLoadMes),
			new LuaField("SaveMes", get_SaveMes, set_SaveMes),
			new LuaField("isban", get_isban, set_isban),
			new LuaField("isNeedBan", get_isNeedBan, set_isNeedBan),
			new LuaField("miniChatView", get_miniChatView, set_miniChatView),
		};

		// Registers both tables under the Lua name ChatManager, tied to the C# type ChatManager,
		// with object given as the base type. The same name string is what the method wrappers
		// below pass to GetNetObjectSelf when they fetch self, so the two must stay in step.
		LuaScriptMgr.RegisterLib(L, "ChatManager", typeof(ChatManager), regs, fields, typeof(object));
	}

	/// <summary>
	/// Lua's ChatManager.New is routed here and always raises an error, so this binding offers no
	/// way to construct an instance; scripts reach the shared one through GetInstance. The return
	/// of 0 is the pushed-result count that the Lua C-function contract requires.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateChatManager(IntPtr L)
	{
		LuaDLL.luaL_error(L, "ChatManager class does not have a constructor function");
		return 0;
	}

	/// <summary>
	/// Pushes the Type cached in classType as its one result. There is no argument-count check, so
	/// any arguments Lua passes are ignored.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	/// <summary>
	/// Getter pattern shared by every get_ method below. Slot 1 holds the object being indexed.
	/// When it does not resolve to a ChatManager, the error text depends on what slot 1 actually
	/// holds: a Lua table is reported as an unknown member name, and anything else, such as nil, is
	/// reported as an attempt to index a nil value.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Parent(IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		// This is a plain reference cast. A null from GetLuaObject passes through and is handled
		// below, while a non-null object of some other type would throw InvalidCastException here
		// before any Lua error is raised.
		ChatManager o = (ChatManager)obj;

		if (o == null)
		{
			LuaTypes t = LuaDLL.lua_type(L, 1);

			// luaL_error raises a Lua error and, in the standard Lua API, does not return to its
			// caller. The Push below is therefore meant to run only when o is not null.
			if (t == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name Parent");
			else
				LuaDLL.luaL_error(L, "attempt to index Parent on a nil value");
		}

		// Parent is pushed through the typed Push overload. Exactly one value ends up on the
		// stack, which is why the method returns 1.
		LuaScriptMgr.Push(L, o.Parent);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_MiniChatUI(IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		ChatManager o = (ChatManager)obj;

		if (o == null)
		{
			LuaTypes t = LuaDLL.lua_type(L, 1);

			if (t == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name MiniChatUI");
			else
				LuaDLL.luaL_error(L, "attempt to index MiniChatUI on a nil value");
		}

		// Same shape as get_Parent; only the member named in the messages and the pushed field
		// differ. MiniChatUI is written back by set_MiniChatUI as a GameObject.
		LuaScriptMgr.Push(L, o.MiniChatUI);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_chatObj(IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		ChatManager o = (ChatManager)obj;

		if (o == null)
		{
			LuaTypes t = LuaDLL.lua_type(L, 1);

			if (t == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name chatObj");
			else
				LuaDLL.luaL_error(L, "attempt to index chatObj on a nil value");
		}

		// chatObj is read in the same way; its setter expects a GameObject in slot 3.
		LuaScriptMgr.Push(L, o.chatObj);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_ChatUI(IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		ChatManager o = (ChatManager)obj;

		if (o == null)
		{
			LuaTypes t = LuaDLL.lua_type(L, 1);

			if (t == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name ChatUI");
			else
				LuaDLL.luaL_error(L, "attempt to index ChatUI on a nil value");
		}

		LuaScriptMgr.Push(L, o.ChatUI);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_ExpressionUI(IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		ChatManager o = (ChatManager)obj;

		if (o == null)
		{
			LuaTypes t = LuaDLL.lua_type(L, 1);

			if (t == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name ExpressionUI");
			else
				LuaDLL.luaL_error(L, "attempt to index ExpressionUI on a nil value");
		}

		LuaScriptMgr.Push(L, o.ExpressionUI);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_lockState(IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		ChatManager o = (ChatManager)obj;

		if (o == null)
		{
			LuaTypes t = LuaDLL.lua_type(L, 1);

			if (t == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name lockState");
			else
				LuaDLL.luaL_error(L, "attempt to index lockState on a nil value");
		}

		// lockState is pushed through the same Push call as the Unity members. Its setter,
		// however, reads the value back through GetNetObject as a chatLock rather than through
		// GetUnityObject.
		LuaScriptMgr.Push(L, o.lockState);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_uiAtlas(IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		ChatManager o = (ChatManager)obj;

		if (o == null)
		{
			LuaTypes t = LuaDLL.lua_type(L, 1);

			if (t == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name uiAtlas");
			else
				LuaDLL.luaL_error(L, "attempt to index uiAtlas on a nil value");
		}

		LuaScriptMgr.Push(L, o.uiAtlas);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_ExpressionAtlas(IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		ChatManager o = (ChatManager)obj;

		if (o == null)
		{
			LuaTypes t = LuaDLL.lua_type(L, 1);

			if (t == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name ExpressionAtlas");
			else
				LuaDLL.luaL_error(L, "attempt to index ExpressionAtlas on a nil value");
		}

		LuaScriptMgr.Push(L, o.ExpressionAtlas);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_cv(IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		ChatManager o = (ChatManager)obj;

		if (o == null)
		{
			LuaTypes t = LuaDLL.lua_type(L, 1);

			if (t == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name cv");
			else
				LuaDLL.luaL_error(L, "attempt to index cv on a nil value");
		}

		// cv goes out as it is stored; set_cv expects a ChatView in slot 3 when a script assigns
		// it.
		LuaScriptMgr.Push(L, o.cv);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_ChatContent(IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		ChatManager o = (ChatManager)obj;

		if (o == null)
		{
			LuaTypes t = LuaDLL.lua_type(L, 1);

			if (t == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name ChatContent");
			else
				LuaDLL.luaL_error(L, "attempt to index ChatContent on a nil value");
		}

		// ChatContent, HistoryChat, NeedLoadMes and SaveMes are the four collection members. They
		// are the only getters here that use PushObject rather than Push, the same call
		// GetInstance uses for the ChatManager itself.
		LuaScriptMgr.PushObject(L, o.ChatContent);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_HistoryChat(IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		ChatManager o = (ChatManager)obj;

		if (o == null)
		{
			LuaTypes t = LuaDLL.lua_type(L, 1);

			if (t == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name HistoryChat");
			else
				LuaDLL.luaL_error(L, "attempt to index HistoryChat on a nil value");
		}

		LuaScriptMgr.PushObject(L, o.HistoryChat);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_Chattype(IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		ChatManager o = (ChatManager)obj;

		if (o == null)
		{
			LuaTypes t = LuaDLL.lua_type(L, 1);

			if (t == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name Chattype");
			else
				LuaDLL.luaL_error(L, "attempt to index Chattype on a nil value");
		}

		// Chattype is an int on the C# side and reaches Lua as a number; set_Chattype truncates it
		// back to an int on the way in.
		LuaScriptMgr.Push(L, o.Chattype);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_NeedLoadMes(IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		ChatManager o = (ChatManager)obj;

		if (o == null)
		{
			LuaTypes t = LuaDLL.lua_type(L, 1);

			if (t == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name NeedLoadMes");
			else
				LuaDLL.luaL_error(L, "attempt to index NeedLoadMes on a nil value");
		}

		LuaScriptMgr.PushObject(L, o.NeedLoadMes);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_SaveMes(IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		ChatManager o = (ChatManager)obj;

		if (o == null)
		{
			LuaTypes t = LuaDLL.lua_type(L, 1);

			if (t == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name SaveMes");
			else
				LuaDLL.luaL_error(L, "attempt to index SaveMes on a nil value");
		}

		LuaScriptMgr.PushObject(L, o.SaveMes);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_isban(IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		ChatManager o = (ChatManager)obj;

		if (o == null)
		{
			LuaTypes t = LuaDLL.lua_type(L, 1);

			if (t == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name isban");
			else
				LuaDLL.luaL_error(L, "attempt to index isban on a nil value");
		}

		// isban and isNeedBan go out through the bool Push overload and come back in through
		// GetBoolean in their setters.
		LuaScriptMgr.Push(L, o.isban);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_isNeedBan(IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		ChatManager o = (ChatManager)obj;

		if (o == null)
		{
			LuaTypes t = LuaDLL.lua_type(L, 1);

			if (t == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name isNeedBan");
			else
				LuaDLL.luaL_error(L, "attempt to index isNeedBan on a nil value");
		}

		LuaScriptMgr.Push(L, o.isNeedBan);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_miniChatView(IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		ChatManager o = (ChatManager)obj;

		if (o == null)
		{
			LuaTypes t = LuaDLL.lua_type(L, 1);

			if (t == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name miniChatView");
			else
				LuaDLL.luaL_error(L, "attempt to index miniChatView on a nil value");
		}

		// miniChatView is the last field in the fields table; its setter reads it back as a
		// MiniChatView Unity object.
		LuaScriptMgr.Push(L, o.miniChatView);
		return 1;
	}

	/// <summary>
	/// Setter pattern shared by every set_ method below. Slot 1 is the object and slot 3 holds the
	/// new value; slot 2 is never read, which fits the table, key, value order Lua uses for a
	/// __newindex handler. The null check and its messages mirror the getters. Nothing is pushed,
	/// so each setter returns 0.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_Parent(IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		ChatManager o = (ChatManager)obj;

		if (o == null)
		{
			LuaTypes t = LuaDLL.lua_type(L, 1);

			if (t == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name Parent");
			else
				LuaDLL.luaL_error(L, "attempt to index Parent on a nil value");
		}

		// The value from slot 3 is requested as a Transform. Because of the explicit cast, a
		// non-null result that is not a Transform throws InvalidCastException instead of being
		// stored.
		o.Parent = (UnityEngine.Transform)LuaScriptMgr.GetUnityObject(L, 3, typeof(UnityEngine.Transform));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_MiniChatUI(IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		ChatManager o = (ChatManager)obj;

		if (o == null)
		{
			LuaTypes t = LuaDLL.lua_type(L, 1);

			if (t == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name MiniChatUI");
			else
				LuaDLL.luaL_error(L, "attempt to index MiniChatUI on a nil value");
		}

		// MiniChatUI, chatObj, ChatUI and ExpressionUI are all set the same way, each requested
		// from slot 3 as a GameObject.
		o.MiniChatUI = (UnityEngine.GameObject)LuaScriptMgr.GetUnityObject(L, 3, typeof(UnityEngine.GameObject));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_chatObj(IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		ChatManager o = (ChatManager)obj;

		if (o == null)
		{
			LuaTypes t = LuaDLL.lua_type(L, 1);

			if (t == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name chatObj");
			else
				LuaDLL.luaL_error(L, "attempt to index chatObj on a nil value");
		}

		o.chatObj = (UnityEngine.GameObject)LuaScriptMgr.GetUnityObject(L, 3, typeof(UnityEngine.GameObject));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_ChatUI(IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		ChatManager o = (ChatManager)obj;

		if (o == null)
		{
			LuaTypes t = LuaDLL.lua_type(L, 1);

			if (t == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name ChatUI");
			else
				LuaDLL.luaL_error(L, "attempt to index ChatUI on a nil value");
		}

		o.ChatUI = (UnityEngine.GameObject)LuaScriptMgr.GetUnityObject(L, 3, typeof(UnityEngine.GameObject));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_ExpressionUI(IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		ChatManager o = (ChatManager)obj;

		if (o == null)
		{
			LuaTypes t = LuaDLL.lua_type(L, 1);

			if (t == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name ExpressionUI");
			else
				LuaDLL.luaL_error(L, "attempt to index ExpressionUI on a nil value");
		}

		o.ExpressionUI = (UnityEngine.GameObject)LuaScriptMgr.GetUnityObject(L, 3, typeof(UnityEngine.GameObject));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_lockState(IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		ChatManager o = (ChatManager)obj;

		if (o == null)
		{
			LuaTypes t = LuaDLL.lua_type(L, 1);

			if (t == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name lockState");
			else
				LuaDLL.luaL_error(L, "attempt to index lockState on a nil value");
		}

		// chatLock goes through GetNetObject, the general C# object path. The Transform,
		// GameObject, UIAtlas, ChatView and MiniChatView members use GetUnityObject instead.
		o.lockState = (chatLock)LuaScriptMgr.GetNetObject(L, 3, typeof(chatLock));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_uiAtlas(IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		ChatManager o = (ChatManager)obj;

		if (o == null)
		{
			LuaTypes t = LuaDLL.lua_type(L, 1);

			if (t == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name uiAtlas");
			else
				LuaDLL.luaL_error(L, "attempt to index uiAtlas on a nil value");
		}

		// uiAtlas and ExpressionAtlas are both read from slot 3 as UIAtlas objects.
		o.uiAtlas = (UIAtlas)LuaScriptMgr.GetUnityObject(L, 3, typeof(UIAtlas));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_ExpressionAtlas(IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		ChatManager o = (ChatManager)obj;

		if (o == null)
		{
			LuaTypes t = LuaDLL.lua_type(L, 1);

			if (t == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name ExpressionAtlas");
			else
				LuaDLL.luaL_error(L, "attempt to index ExpressionAtlas on a nil value");
		}

		o.ExpressionAtlas = (UIAtlas)LuaScriptMgr.GetUnityObject(L, 3, typeof(UIAtlas));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_cv(IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		ChatManager o = (ChatManager)obj;

		if (o == null)
		{
			LuaTypes t = LuaDLL.lua_type(L, 1);

			if (t == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name cv");
			else
				LuaDLL.luaL_error(L, "attempt to index cv on a nil value");
		}

		o.cv = (ChatView)LuaScriptMgr.GetUnityObject(L, 3, typeof(ChatView));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_ChatContent(IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		ChatManager o = (ChatManager)obj;

		if (o == null)
		{
			LuaTypes t = LuaDLL.lua_type(L, 1);

			if (t == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name ChatContent");
			else
				LuaDLL.luaL_error(L, "attempt to index ChatContent on a nil value");
		}

		// The value is requested as a List<object> and cast to that type. The field is replaced by
		// that list as a whole rather than updated item by item.
		o.ChatContent = (System.Collections.Generic.List<object>)LuaScriptMgr.GetNetObject(L, 3, typeof(System.Collections.Generic.List<object>));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_HistoryChat(IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		ChatManager o = (ChatManager)obj;

		if (o == null)
		{
			LuaTypes t = LuaDLL.lua_type(L, 1);

			if (t == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name HistoryChat");
			else
				LuaDLL.luaL_error(L, "attempt to index HistoryChat on a nil value");
		}

		// HistoryChat is replaced wholesale in the same way, here by a List<string>.
		o.HistoryChat = (System.Collections.Generic.List<string>)LuaScriptMgr.GetNetObject(L, 3, typeof(System.Collections.Generic.List<string>));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_Chattype(IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		ChatManager o = (ChatManager)obj;

		if (o == null)
		{
			LuaTypes t = LuaDLL.lua_type(L, 1);

			if (t == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name Chattype");
			else
				LuaDLL.luaL_error(L, "attempt to index Chattype on a nil value");
		}

		// Lua numbers arrive as double, and the (int) cast truncates toward zero. For example, 2.9
		// stores 2 and -1.5 stores -1.
		o.Chattype = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_NeedLoadMes(IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		ChatManager o = (ChatManager)obj;

		if (o == null)
		{
			LuaTypes t = LuaDLL.lua_type(L, 1);

			if (t == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name NeedLoadMes");
			else
				LuaDLL.luaL_error(L, "attempt to index NeedLoadMes on a nil value");
		}

		// NeedLoadMes takes a whole List<msg.ChatContent> from slot 3, the same element type that
		// tosave and GetIsNeedshow receive one at a time.
		o.NeedLoadMes = (System.Collections.Generic.List<msg.ChatContent>)LuaScriptMgr.GetNetObject(L, 3, typeof(System.Collections.Generic.List<msg.ChatContent>));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_SaveMes(IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		ChatManager o = (ChatManager)obj;

		if (o == null)
		{
			LuaTypes t = LuaDLL.lua_type(L, 1);

			if (t == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name SaveMes");
			else
				LuaDLL.luaL_error(L, "attempt to index SaveMes on a nil value");
		}

		// SaveMes is replaced by the dictionary in slot 3. It is keyed by int and holds one
		// List<msg.ChatContent> per key.
		o.SaveMes = (System.Collections.Generic.Dictionary<int, System.Collections.Generic.List<msg.ChatContent>>)LuaScriptMgr.GetNetObject(L, 3, typeof(System.Collections.Generic.Dictionary<int, System.Collections.Generic.List<msg.ChatContent>>));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_isban(IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		ChatManager o = (ChatManager)obj;

		if (o == null)
		{
			LuaTypes t = LuaDLL.lua_type(L, 1);

			if (t == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name isban");
			else
				LuaDLL.luaL_error(L, "attempt to index isban on a nil value");
		}

		// GetBoolean reads slot 3 as a Lua boolean; set_isNeedBan below does the same for
		// isNeedBan.
		o.isban = LuaScriptMgr.GetBoolean(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_isNeedBan(IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		ChatManager o = (ChatManager)obj;

		if (o == null)
		{
			LuaTypes t = LuaDLL.lua_type(L, 1);

			if (t == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name isNeedBan");
			else
				LuaDLL.luaL_error(L, "attempt to index isNeedBan on a nil value");
		}

		o.isNeedBan = LuaScriptMgr.GetBoolean(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_miniChatView(IntPtr L)
	{
		object obj = LuaScriptMgr.GetLuaObject(L, 1);
		ChatManager o = (ChatManager)obj;

		if (o == null)
		{
			LuaTypes t = LuaDLL.lua_type(L, 1);

			if (t == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name miniChatView");
			else
				LuaDLL.luaL_error(L, "attempt to index miniChatView on a nil value");
		}

		// miniChatView is requested from slot 3 as a MiniChatView. It goes through the same cast
		// rule as the other Unity members, so a non-null value of another type throws.
		o.miniChatView = (MiniChatView)LuaScriptMgr.GetUnityObject(L, 3, typeof(MiniChatView));
		return 0;
	}

	/// <summary>
	/// Static entry point expecting zero arguments, so scripts call it with a dot rather than a
	/// colon; a colon call would pass self and fail the count check. The instance comes from
	/// ChatManager.GetInstance and is returned through PushObject as the single result.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetInstance(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 0);
		ChatManager obj = ChatManager.GetInstance();
		LuaScriptMgr.PushObject(L, obj);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int tosave(IntPtr L)
	{
		// Instance wrappers count self in slot 1. A count of 2 therefore means self plus one
		// argument, as produced by a colon call such as obj:tosave(content).
		LuaScriptMgr.CheckArgsCount(L, 2);
		// GetNetObjectSelf fetches the target ChatManager from slot 1 under its registered name.
		// The message argument is then read from slot 2 as a msg.ChatContent.
		ChatManager obj = (ChatManager)LuaScriptMgr.GetNetObjectSelf(L, 1, "ChatManager");
		msg.ChatContent arg0 = (msg.ChatContent)LuaScriptMgr.GetNetObject(L, 2, typeof(msg.ChatContent));
		obj.tosave(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int setGHred(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		ChatManager obj = (ChatManager)LuaScriptMgr.GetNetObjectSelf(L, 1, "ChatManager");
		bool arg0 = LuaScriptMgr.GetBoolean(L, 2);
		// setGHred takes a single Lua boolean from slot 2 and pushes nothing back.
		obj.setGHred(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int RefreshMiniChatIcon(IntPtr L)
	{
		// Only self is expected here, so the count is 1 and no result is pushed.
		LuaScriptMgr.CheckArgsCount(L, 1);
		ChatManager obj = (ChatManager)LuaScriptMgr.GetNetObjectSelf(L, 1, "ChatManager");
		obj.RefreshMiniChatIcon();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int initChatprefab(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		ChatManager obj = (ChatManager)LuaScriptMgr.GetNetObjectSelf(L, 1, "ChatManager");
		UnityEngine.Transform arg0 = (UnityEngine.Transform)LuaScriptMgr.GetUnityObject(L, 2, typeof(UnityEngine.Transform));
		// The Transform argument comes from slot 2. The GameObject returned by initChatprefab is
		// pushed as the one result.
		UnityEngine.GameObject o = obj.initChatprefab(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int showEvertying(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		ChatManager obj = (ChatManager)LuaScriptMgr.GetNetObjectSelf(L, 1, "ChatManager");
		bool arg0 = LuaScriptMgr.GetBoolean(L, 2);
		// showEvertying takes one boolean after self and returns nothing to Lua.
		obj.showEvertying(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int CreateMiniChat(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		ChatManager obj = (ChatManager)LuaScriptMgr.GetNetObjectSelf(L, 1, "ChatManager");
		// CreateMiniChat, OpenChatUI, CloseChatUI, OpenExpressionUI and CloseExpressionUI all
		// share this shape: self only and no results.
		obj.CreateMiniChat();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetMiniChatBG(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		ChatManager obj = (ChatManager)LuaScriptMgr.GetNetObjectSelf(L, 1, "ChatManager");
		// GetMiniChatBG takes no argument besides self, and its GameObject is pushed back as one
		// value.
		UnityEngine.GameObject o = obj.GetMiniChatBG();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OpenChatUI(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		ChatManager obj = (ChatManager)LuaScriptMgr.GetNetObjectSelf(L, 1, "ChatManager");
		obj.OpenChatUI();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int CloseChatUI(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		ChatManager obj = (ChatManager)LuaScriptMgr.GetNetObjectSelf(L, 1, "ChatManager");
		obj.CloseChatUI();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int OpenExpressionUI(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		ChatManager obj = (ChatManager)LuaScriptMgr.GetNetObjectSelf(L, 1, "ChatManager");
		obj.OpenExpressionUI();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int CloseExpressionUI(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		ChatManager obj = (ChatManager)LuaScriptMgr.GetNetObjectSelf(L, 1, "ChatManager");
		obj.CloseExpressionUI();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int AddExpressionToInput(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		ChatManager obj = (ChatManager)LuaScriptMgr.GetNetObjectSelf(L, 1, "ChatManager");
		// The expression string is read from slot 2 with GetLuaString and forwarded unchanged.
		string arg0 = LuaScriptMgr.GetLuaString(L, 2);
		obj.AddExpressionToInput(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ChatContentDataToJson(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		ChatManager obj = (ChatManager)LuaScriptMgr.GetNetObjectSelf(L, 1, "ChatManager");
		ChatContentData arg0 = (ChatContentData)LuaScriptMgr.GetNetObject(L, 2, typeof(ChatContentData));
		// The ChatContentData argument comes through GetNetObject, and the string produced by
		// ChatContentDataToJson is pushed as the one result.
		string o = obj.ChatContentDataToJson(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetImagebyType(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		ChatManager obj = (ChatManager)LuaScriptMgr.GetNetObjectSelf(L, 1, "ChatManager");
		// Uses the same truncating (int) cast as set_Chattype, so a Lua 3.0 and a Lua 3.7 both
		// select type 3.
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		string o = obj.GetImagebyType(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetIsNeedshow(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		ChatManager obj = (ChatManager)LuaScriptMgr.GetNetObjectSelf(L, 1, "ChatManager");
		msg.ChatContent arg0 = (msg.ChatContent)LuaScriptMgr.GetNetObject(L, 2, typeof(msg.ChatContent));
		// The msg.ChatContent from slot 2 is checked by GetIsNeedshow, and its bool answer is
		// pushed back.
		bool o = obj.GetIsNeedshow(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int DivisionJson(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		ChatManager obj = (ChatManager)LuaScriptMgr.GetNetObjectSelf(L, 1, "ChatManager");
		string arg0 = LuaScriptMgr.GetLuaString(L, 2);
		// A string from slot 2 goes in and the string from DivisionJson comes back as one result.
		string o = obj.DivisionJson(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ToDivisionJson(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		ChatManager obj = (ChatManager)LuaScriptMgr.GetNetObjectSelf(L, 1, "ChatManager");
		// GetVarObject takes slot 2 as an untyped object. This is the only wrapper in this class
		// whose argument is not requested as a specific type.
		object arg0 = LuaScriptMgr.GetVarObject(L, 2);
		string o = obj.ToDivisionJson(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ToDivision(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		ChatManager obj = (ChatManager)LuaScriptMgr.GetNetObjectSelf(L, 1, "ChatManager");
		// The argument is requested as a GoldHistory, and ToDivision's string result is pushed
		// back.
		GoldHistory arg0 = (GoldHistory)LuaScriptMgr.GetNetObject(L, 2, typeof(GoldHistory));
		string o = obj.ToDivision(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int getisHorn(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		ChatManager obj = (ChatManager)LuaScriptMgr.GetNetObjectSelf(L, 1, "ChatManager");
		// getisHorn needs only self and returns its bool as the single result.
		bool o = obj.getisHorn();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int goPostion(IntPtr L)
	{
		// Four values are expected: self plus three strings in slots 2 to 4, passed in order as
		// arg0, arg1 and arg2.
		LuaScriptMgr.CheckArgsCount(L, 4);
		ChatManager obj = (ChatManager)LuaScriptMgr.GetNetObjectSelf(L, 1, "ChatManager");
		string arg0 = LuaScriptMgr.GetLuaString(L, 2);
		string arg1 = LuaScriptMgr.GetLuaString(L, 3);
		string arg2 = LuaScriptMgr.GetLuaString(L, 4);
		obj.goPostion(arg0, arg1, arg2);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int goposition(IntPtr L)
	{
		// This is a separate binding from goPostion, with the same argument layout. The two Lua
		// names differ only in spelling and case, so scripts must use the exact spelling of the
		// method they mean.
		LuaScriptMgr.CheckArgsCount(L, 4);
		ChatManager obj = (ChatManager)LuaScriptMgr.GetNetObjectSelf(L, 1, "ChatManager");
		string arg0 = LuaScriptMgr.GetLuaString(L, 2);
		string arg1 = LuaScriptMgr.GetLuaString(L, 3);
		string arg2 = LuaScriptMgr.GetLuaString(L, 4);
		obj.goposition(arg0, arg1, arg2);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GotoNow(IntPtr L)
	{
		// GotoNow uses the same three-string layout as the two position wrappers above and pushes
		// no result.
		LuaScriptMgr.CheckArgsCount(L, 4);
		ChatManager obj = (ChatManager)LuaScriptMgr.GetNetObjectSelf(L, 1, "ChatManager");
		string arg0 = LuaScriptMgr.GetLuaString(L, 2);
		string arg1 = LuaScriptMgr.GetLuaString(L, 3);
		string arg2 = LuaScriptMgr.GetLuaString(L, 4);
		obj.GotoNow(arg0, arg1, arg2);
		return 0;
	}

	/// <summary>
	/// Read by GetClassType, which pushes this Type whenever Lua asks for the class type.
	/// </summary>
	static Type classType = typeof(ChatManager);
}
