/*
 * Binds the ChangeoccManager class to Lua, so that scripts can read and write eight of its members
 * and call fourteen of its methods. Register must run first: it hands a name-to-callback table and
 * a field getter/setter table to LuaScriptMgr. Each callback reads its inputs from fixed Lua stack
 * slots, with slot 1 holding the managed object where one is needed. It then calls into
 * ChangeoccManager, pushes any result, and returns how many values it left for Lua. Lua cannot
 * construct the type: instances come only through GetInstance.
 */
using System;
using LuaInterface;

public class ChangeoccManagerWrap
{
	/// <summary>
	/// Builds both tables and registers them under the Lua name "ChangeoccManager". It must be
	/// called once per Lua state before any script touches that name.
	/// </summary>
	public static void Register(IntPtr L)
	{
		// Each string is the name Lua calls, and it need not match the C# callback's name: "New"
		// maps to _CreateChangeoccManager. Renaming a string breaks every script that uses the old
		// name.
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("GetInstance", GetInstance),
			new LuaMethod("GetChangeoccconfig", GetChangeoccconfig),
			new LuaMethod("GetSkillAttrConfig", GetSkillAttrConfig),
			new LuaMethod("FillSkillAttrCellVO", FillSkillAttrCellVO),
			new LuaMethod("GetSkillAttrCleanCost", GetSkillAttrCleanCost),
			new LuaMethod("GetSkillAttrCleanItem", GetSkillAttrCleanItem),
			new LuaMethod("IsCanSkillAttrClean", IsCanSkillAttrClean),
			new LuaMethod("GetChangeocccTaskbyindex", GetChangeocccTaskbyindex),
			new LuaMethod("Get0ccName", Get0ccName),
			new LuaMethod("Checkstarredpoint", Checkstarredpoint),
			new LuaMethod("GetOccType", GetOccType),
			new LuaMethod("GetnewOcc", GetnewOcc),
			new LuaMethod("GetLevellabbylv", GetLevellabbylv),
			new LuaMethod("GetLevellabbylvocc", GetLevellabbylvocc),
			new LuaMethod("New", _CreateChangeoccManager),
			new LuaMethod("GetClassType", GetClassType),
		};

		// Reads and writes of these names from Lua go to the paired get_ and set_ callbacks below.
		// A member missing here is invisible to Lua even if ChangeoccManager has it.
		LuaField[] fields = new LuaField[]
		{
			new LuaField("ChangeOccInfo", get_ChangeOccInfo, set_ChangeOccInfo),
			new LuaField("nowindex", get_nowindex, set_nowindex),
			new LuaField("_ChangeoccprocessCell", get__ChangeoccprocessCell, set__ChangeoccprocessCell),
			new LuaField("totalattack", get_totalattack, set_totalattack),
			new LuaField("totaldef", get_totaldef, set_totaldef),
			new LuaField("totalhp", get_totalhp, set_totalhp),
			new LuaField("ChangeOccCell", get_ChangeOccCell, set_ChangeOccCell),
			new LuaField("skillAttrVO", get_skillAttrVO, set_skillAttrVO),
		};

		// Passes System.Object as the base type, so the registered class is given no other
		// registered parent.
		LuaScriptMgr.RegisterLib(L, "ChangeoccManager", typeof(ChangeoccManager), regs, fields, typeof(System.Object));
	}

	/// <summary>
	/// Bound to "New". It always raises a Lua error, so scripts cannot create instances and must
	/// use GetInstance instead.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateChangeoccManager(IntPtr L)
	{
		// luaL_error raises a Lua error and does not return normally, so the return below only
		// satisfies the delegate signature.
		LuaDLL.luaL_error(L, "ChangeoccManager class does not have a constructor function");
		return 0;
	}

	/// <summary>
	/// Cached Type object that GetClassType hands to Lua.
	/// </summary>
	static Type classType = typeof(ChangeoccManager);

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		// Returning 1 tells Lua that one value, the Type, was pushed as the result.
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	/// <summary>
	/// Every getter follows the same pattern: slot 1 must hold a ChangeoccManager. If it resolves
	/// to null, the error text tells a plain Lua table, where the member simply does not exist,
	/// apart from a nil or other value.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_ChangeOccInfo(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		ChangeoccManager obj = (ChangeoccManager)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			// A table in slot 1 means the script indexed a Lua table rather than a bound object,
			// so the member name is reported as unknown.
			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name ChangeOccInfo");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index ChangeOccInfo on a nil value");
			}
		}

		// The message-type field goes to Lua through PushObject as a general object. The numeric
		// and cell fields below use Push.
		LuaScriptMgr.PushObject(L, obj.ChangeOccInfo);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_nowindex(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		ChangeoccManager obj = (ChangeoccManager)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name nowindex");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index nowindex on a nil value");
			}
		}

		// The Push overload is chosen by the field's compile-time type, so the int goes to Lua as
		// a number.
		LuaScriptMgr.Push(L, obj.nowindex);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get__ChangeoccprocessCell(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		ChangeoccManager obj = (ChangeoccManager)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name _ChangeoccprocessCell");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index _ChangeoccprocessCell on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj._ChangeoccprocessCell);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_totalattack(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		ChangeoccManager obj = (ChangeoccManager)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name totalattack");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index totalattack on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.totalattack);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_totaldef(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		ChangeoccManager obj = (ChangeoccManager)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name totaldef");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index totaldef on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.totaldef);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_totalhp(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		ChangeoccManager obj = (ChangeoccManager)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name totalhp");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index totalhp on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.totalhp);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_ChangeOccCell(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		ChangeoccManager obj = (ChangeoccManager)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name ChangeOccCell");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index ChangeOccCell on a nil value");
			}
		}

		LuaScriptMgr.Push(L, obj.ChangeOccCell);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_skillAttrVO(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		ChangeoccManager obj = (ChangeoccManager)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name skillAttrVO");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index skillAttrVO on a nil value");
			}
		}

		// skillAttrVO, like ChangeOccInfo, is pushed through PushObject.
		LuaScriptMgr.PushObject(L, obj.skillAttrVO);
		return 1;
	}

	/// <summary>
	/// Setters run for a Lua assignment such as mgr.ChangeOccInfo = v. The stack then holds the
	/// object at slot 1, the key at slot 2 and the new value at slot 3. The key is never read,
	/// because each setter serves exactly one member.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_ChangeOccInfo(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		ChangeoccManager obj = (ChangeoccManager)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name ChangeOccInfo");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index ChangeOccInfo on a nil value");
			}
		}

		// GetNetObject converts slot 3 to msg.ChangeOccInfo before the assignment. The value
		// always comes from slot 3, never slot 2.
		obj.ChangeOccInfo = (msg.ChangeOccInfo)LuaScriptMgr.GetNetObject(L, 3, typeof(msg.ChangeOccInfo));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_nowindex(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		ChangeoccManager obj = (ChangeoccManager)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name nowindex");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index nowindex on a nil value");
			}
		}

		// The int cast drops the fraction toward zero, so assigning 2.7 from Lua stores 2 and
		// assigning -2.7 stores -2.
		obj.nowindex = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set__ChangeoccprocessCell(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		ChangeoccManager obj = (ChangeoccManager)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name _ChangeoccprocessCell");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index _ChangeoccprocessCell on a nil value");
			}
		}

		// The cell members are read with GetUnityObject. The message and VO members use
		// GetNetObject instead, so the two kinds are not interchangeable when adding a field.
		obj._ChangeoccprocessCell = (ChangeoccprocessCell)LuaScriptMgr.GetUnityObject(L, 3, typeof(ChangeoccprocessCell));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_totalattack(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		ChangeoccManager obj = (ChangeoccManager)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name totalattack");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index totalattack on a nil value");
			}
		}

		// Truncated to int like nowindex: 10.9 from Lua stores 10.
		obj.totalattack = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_totaldef(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		ChangeoccManager obj = (ChangeoccManager)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name totaldef");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index totaldef on a nil value");
			}
		}

		obj.totaldef = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_totalhp(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		ChangeoccManager obj = (ChangeoccManager)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name totalhp");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index totalhp on a nil value");
			}
		}

		obj.totalhp = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_ChangeOccCell(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		ChangeoccManager obj = (ChangeoccManager)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name ChangeOccCell");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index ChangeOccCell on a nil value");
			}
		}

		// ChangeOccCell is read from slot 3 with GetUnityObject, the same way as
		// _ChangeoccprocessCell.
		obj.ChangeOccCell = (ChangeOccCell)LuaScriptMgr.GetUnityObject(L, 3, typeof(ChangeOccCell));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_skillAttrVO(IntPtr L)
	{
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		ChangeoccManager obj = (ChangeoccManager)o;

		if (obj == null)
		{
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
			{
				LuaDLL.luaL_error(L, "unknown member name skillAttrVO");
			}
			else
			{
				LuaDLL.luaL_error(L, "attempt to index skillAttrVO on a nil value");
			}
		}

		// A value in slot 3 that is not a ChangeoccSkillAttrVO is converted or rejected by
		// GetNetObject before the field is touched.
		obj.skillAttrVO = (ChangeoccSkillAttrVO)LuaScriptMgr.GetNetObject(L, 3, typeof(ChangeoccSkillAttrVO));
		return 0;
	}

	/// <summary>
	/// GetInstance is static, so the expected argument count is 0. It must be called as
	/// ChangeoccManager.GetInstance(). The colon form passes an extra self argument and fails the
	/// count check.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetInstance(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 0);
		ChangeoccManager o = ChangeoccManager.GetInstance();
		LuaScriptMgr.PushObject(L, o);
		return 1;
	}

	/// <summary>
	/// The instance-method callbacks count self as an argument, so a count of 1 means no further
	/// arguments. Scripts must call with colon syntax so that slot 1 holds the manager.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetChangeoccconfig(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		// GetNetObjectSelf resolves slot 1 as the receiver. The class name is passed so that a
		// wrong receiver can be reported against "ChangeoccManager".
		ChangeoccManager obj = (ChangeoccManager)LuaScriptMgr.GetNetObjectSelf(L, 1, "ChangeoccManager");
		// The whole Dictionary is handed to Lua as a single object, not converted into a Lua
		// table.
		System.Collections.Generic.Dictionary<string, System.Object> o = obj.GetChangeoccconfig();
		LuaScriptMgr.PushObject(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetSkillAttrConfig(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		ChangeoccManager obj = (ChangeoccManager)LuaScriptMgr.GetNetObjectSelf(L, 1, "ChangeoccManager");
		System.Collections.Generic.Dictionary<string, System.Object> o = obj.GetSkillAttrConfig();
		LuaScriptMgr.PushObject(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int FillSkillAttrCellVO(IntPtr L)
	{
		// Two slots: the manager, then a ChangeoccSkillAttrCellVO.
		LuaScriptMgr.CheckArgsCount(L, 2);
		ChangeoccManager obj = (ChangeoccManager)LuaScriptMgr.GetNetObjectSelf(L, 1, "ChangeoccManager");
		ChangeoccSkillAttrCellVO arg0 = (ChangeoccSkillAttrCellVO)LuaScriptMgr.GetNetObject(L, 2, typeof(ChangeoccSkillAttrCellVO));
		// FillSkillAttrCellVO returns void, so this callback returns 0 values. Lua sees its
		// outcome only through side effects of the call.
		obj.FillSkillAttrCellVO(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetSkillAttrCleanCost(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		ChangeoccManager obj = (ChangeoccManager)LuaScriptMgr.GetNetObjectSelf(L, 1, "ChangeoccManager");
		// The int result is pushed to Lua as a number.
		int o = obj.GetSkillAttrCleanCost();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetSkillAttrCleanItem(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		ChangeoccManager obj = (ChangeoccManager)LuaScriptMgr.GetNetObjectSelf(L, 1, "ChangeoccManager");
		string o = obj.GetSkillAttrCleanItem();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int IsCanSkillAttrClean(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		ChangeoccManager obj = (ChangeoccManager)LuaScriptMgr.GetNetObjectSelf(L, 1, "ChangeoccManager");
		// Pushed as a Lua boolean, so scripts can test it directly in an if.
		bool o = obj.IsCanSkillAttrClean();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetChangeocccTaskbyindex(IntPtr L)
	{
		// Count 2 means self plus one index argument.
		LuaScriptMgr.CheckArgsCount(L, 2);
		ChangeoccManager obj = (ChangeoccManager)LuaScriptMgr.GetNetObjectSelf(L, 1, "ChangeoccManager");
		// The index arrives as a Lua number and is truncated to int by the cast, so 1.9 becomes 1.
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		// The List is pushed as one object, not as a Lua table.
		System.Collections.Generic.List<System.Object> o = obj.GetChangeocccTaskbyindex(arg0);
		LuaScriptMgr.PushObject(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Get0ccName(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		ChangeoccManager obj = (ChangeoccManager)LuaScriptMgr.GetNetObjectSelf(L, 1, "ChangeoccManager");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		// The argument comes from slot 2 after the int cast; the returned string is pushed as a
		// Lua string.
		string o = obj.Get0ccName(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Checkstarredpoint(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		ChangeoccManager obj = (ChangeoccManager)LuaScriptMgr.GetNetObjectSelf(L, 1, "ChangeoccManager");
		// Void call: the callback pushes nothing and returns 0 values.
		obj.Checkstarredpoint();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetOccType(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		ChangeoccManager obj = (ChangeoccManager)LuaScriptMgr.GetNetObjectSelf(L, 1, "ChangeoccManager");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		// Takes one truncated int from slot 2 and pushes the int result as a number.
		int o = obj.GetOccType(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetnewOcc(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		ChangeoccManager obj = (ChangeoccManager)LuaScriptMgr.GetNetObjectSelf(L, 1, "ChangeoccManager");
		// Takes no argument beyond self and pushes the int result.
		int o = obj.GetnewOcc();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetLevellabbylv(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		ChangeoccManager obj = (ChangeoccManager)LuaScriptMgr.GetNetObjectSelf(L, 1, "ChangeoccManager");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		// The int argument from slot 2 is passed on, and the string result goes back to Lua.
		string o = obj.GetLevellabbylv(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetLevellabbylvocc(IntPtr L)
	{
		// Three slots: self, then the two numeric arguments in order. Slot 2 becomes arg0 and slot
		// 3 becomes arg1, so swapping them in the Lua call swaps the C# parameters.
		LuaScriptMgr.CheckArgsCount(L, 3);
		ChangeoccManager obj = (ChangeoccManager)LuaScriptMgr.GetNetObjectSelf(L, 1, "ChangeoccManager");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		// Truncated to int the same way as arg0.
		int arg1 = (int)LuaScriptMgr.GetNumber(L, 3);
		string o = obj.GetLevellabbylvocc(arg0, arg1);
		LuaScriptMgr.Push(L, o);
		return 1;
	}
}
