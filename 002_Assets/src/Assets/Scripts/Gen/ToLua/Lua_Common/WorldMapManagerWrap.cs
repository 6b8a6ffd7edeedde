/*
 * Exposes WorldMapManager to Lua through the LuaInterface bridge. Register builds tables of method
 * and field callbacks and hands them to LuaScriptMgr.RegisterLib under the Lua name
 * "WorldMapManager". Each callback reads its inputs from the Lua stack, with the target object at
 * index 1 and arguments after it. It then calls the matching WorldMapManager member, pushes any
 * result, and returns how many values it pushed. Instance methods and field accessors need a
 * WorldMapManager already in Lua, which scripts obtain through GetInstance or New.
 */
using LuaInterface;

public class WorldMapManagerWrap
{
	public static void Register(System.IntPtr L)
	{
		// Maps each Lua-visible name to its callback; Lua's "New" is routed to
		// _CreateWorldMapManager, so the Lua name and the C# handler name differ.
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("GetInstance", GetInstance),
			new LuaMethod("isCantOpenMapPanel", isCantOpenMapPanel),
			new LuaMethod("setUnOpenMapID", setUnOpenMapID),
			new LuaMethod("getUnOpenMapID", getUnOpenMapID),
			new LuaMethod("setNewOpenMapID", setNewOpenMapID),
			new LuaMethod("getNewOpenMapID", getNewOpenMapID),
			new LuaMethod("ChangeBranchMapID", ChangeBranchMapID),
			new LuaMethod("HangPos", HangPos),
			new LuaMethod("GetRecommendMapID", GetRecommendMapID),
			new LuaMethod("GetRecommendMonster", GetRecommendMonster),
			new LuaMethod("openHookPanel", openHookPanel),
			new LuaMethod("getRecommandHookMapInfo", getRecommandHookMapInfo),
			new LuaMethod("New", _CreateWorldMapManager),
			new LuaMethod("GetClassType", GetClassType),
		};

		// Each entry pairs a getter and a setter, so Lua can both read and assign these two
		// boolean members.
		LuaField[] fields = new LuaField[]
		{
			new LuaField("isShowFinger", get_isShowFinger, set_isShowFinger),
			new LuaField("showRecommendHang", get_showRecommendHang, set_showRecommendHang),
		};

		// Registration passes System.Object as the base type alongside the method and field
		// tables.
		LuaScriptMgr.RegisterLib(L, "WorldMapManager", typeof(WorldMapManager), regs, fields, typeof(System.Object));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateWorldMapManager(System.IntPtr L)
	{
		// lua_gettop returns the number of arguments passed. Only the no-argument form constructs
		// an object; for example, New(5) gives a count of 1 and takes the error branch.
		int count = LuaDLL.lua_gettop(L);

		if (count == 0)
		{
			WorldMapManager obj = new WorldMapManager();
			LuaScriptMgr.PushObject(L, obj);
			return 1;
		}
		else
		{
			LuaDLL.luaL_error(L, "invalid arguments to method: WorldMapManager.New");
			// Returning 0 tells Lua that no values were pushed.
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(System.IntPtr L)
	{
		// Pushes the static Type stored in classType rather than any instance, so no stack
		// arguments are read.
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_isShowFinger(System.IntPtr L)
	{
		// Index 1 holds the object being indexed. When it does not resolve to a WorldMapManager,
		// the error depends on what Lua passed: a table reports an unknown member, and anything
		// else reports indexing a nil value.
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		WorldMapManager obj = (WorldMapManager)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name isShowFinger");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index isShowFinger on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.isShowFinger);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_showRecommendHang(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		WorldMapManager obj = (WorldMapManager)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name showRecommendHang");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index showRecommendHang on a nil value");
			}
		}

		// Both getters follow the same pattern: they push the field's current bool and report one
		// return value.
		LuaScriptMgr.Push(L, obj.showRecommendHang);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_isShowFinger(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		WorldMapManager obj = (WorldMapManager)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name isShowFinger");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index isShowFinger on a nil value");
			}
		}

		// The new value is read from stack index 3, after the object at index 1 and the member
		// name at index 2.
		obj.isShowFinger = LuaScriptMgr.GetBoolean(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_showRecommendHang(System.IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		WorldMapManager obj = (WorldMapManager)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name showRecommendHang");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index showRecommendHang on a nil value");
			}
		}

		obj.showRecommendHang = LuaScriptMgr.GetBoolean(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetInstance(System.IntPtr L)
	{
		// Called without a receiver, so zero arguments are required; the shared instance is pushed
		// as a Lua object.
		LuaScriptMgr.CheckArgsCount(L, 0);
		WorldMapManager o = WorldMapManager.GetInstance();
		LuaScriptMgr.PushObject(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int isCantOpenMapPanel(System.IntPtr L)
	{
		// The count of 1 is the receiver alone, so Lua must call this with colon syntax, as in
		// mgr:isCantOpenMapPanel().
		LuaScriptMgr.CheckArgsCount(L, 1);
		WorldMapManager obj = (WorldMapManager)LuaScriptMgr.GetNetObjectSelf(L, 1, "WorldMapManager");
		bool o = obj.isCantOpenMapPanel();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int setUnOpenMapID(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		WorldMapManager obj = (WorldMapManager)LuaScriptMgr.GetNetObjectSelf(L, 1, "WorldMapManager");
		// The second argument is fetched as a .NET object of type List<int> rather than read as a
		// number.
		System.Collections.Generic.List<int> arg0 = (System.Collections.Generic.List<int>)LuaScriptMgr.GetNetObject(L, 2, typeof(System.Collections.Generic.List<int>));
		obj.setUnOpenMapID(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int getUnOpenMapID(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		WorldMapManager obj = (WorldMapManager)LuaScriptMgr.GetNetObjectSelf(L, 1, "WorldMapManager");
		System.Collections.Generic.List<int> o = obj.getUnOpenMapID();
		LuaScriptMgr.PushObject(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int setNewOpenMapID(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		WorldMapManager obj = (WorldMapManager)LuaScriptMgr.GetNetObjectSelf(L, 1, "WorldMapManager");
		// The cast to int drops any fractional part, so a Lua value of 3.7 reaches setNewOpenMapID
		// as 3.
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		obj.setNewOpenMapID(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int getNewOpenMapID(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		WorldMapManager obj = (WorldMapManager)LuaScriptMgr.GetNetObjectSelf(L, 1, "WorldMapManager");
		int o = obj.getNewOpenMapID();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ChangeBranchMapID(System.IntPtr L)
	{
		// Three stack slots are required: the receiver and two ints, each truncated to an integer
		// the same way.
		LuaScriptMgr.CheckArgsCount(L, 3);
		WorldMapManager obj = (WorldMapManager)LuaScriptMgr.GetNetObjectSelf(L, 1, "WorldMapManager");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		int arg1 = (int)LuaScriptMgr.GetNumber(L, 3);
		int o = obj.ChangeBranchMapID(arg0, arg1);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int HangPos(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		WorldMapManager obj = (WorldMapManager)LuaScriptMgr.GetNetObjectSelf(L, 1, "WorldMapManager");
		// Collection results such as this dictionary go out through PushObject, while strings,
		// ints and bools use Push.
		System.Collections.Generic.Dictionary<string, object> o = obj.HangPos();
		LuaScriptMgr.PushObject(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetRecommendMapID(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		WorldMapManager obj = (WorldMapManager)LuaScriptMgr.GetNetObjectSelf(L, 1, "WorldMapManager");
		string o = obj.GetRecommendMapID();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetRecommendMonster(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		WorldMapManager obj = (WorldMapManager)LuaScriptMgr.GetNetObjectSelf(L, 1, "WorldMapManager");
		string o = obj.GetRecommendMonster();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int openHookPanel(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		WorldMapManager obj = (WorldMapManager)LuaScriptMgr.GetNetObjectSelf(L, 1, "WorldMapManager");
		// Nothing is pushed, so the Lua call yields no values.
		obj.openHookPanel();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int getRecommandHookMapInfo(System.IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		WorldMapManager obj = (WorldMapManager)LuaScriptMgr.GetNetObjectSelf(L, 1, "WorldMapManager");
		System.Collections.Generic.List<string> o = obj.getRecommandHookMapInfo();
		LuaScriptMgr.PushObject(L, o);
		return 1;
	}

	/// <summary>
	/// Static Type handle that GetClassType returns to Lua.
	/// </summary>
	static System.Type classType = typeof(WorldMapManager);
}
