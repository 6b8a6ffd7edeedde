/*
 * Exposes AssemblyCSharp.SkillIconPanel to Lua scripts through LuaScriptMgr. Register gathers
 * static callbacks into a method table and a field table and registers them under the panel's full
 * name with EventDispatcher as the base type, so Lua reaches these members only after Register has
 * run on that state. Each callback reads its arguments from the Lua stack, converts them to C#
 * types, calls the matching panel member and pushes any result. The int each callback returns is
 * the number of values left for Lua, so 1 means one result and 0 means none.
 */
using System;
using LuaInterface;

public class AssemblyCSharp_SkillIconPanelWrap {
	/// <summary>
	/// Cached Type object that GetClassType hands back to Lua, so that call does no typeof work
	/// each time.
	/// </summary>
	static Type classType = typeof(AssemblyCSharp.SkillIconPanel);

	public static void Register(IntPtr L) {
		// Lua-visible names match the C# member names one to one, except "New", which maps to the
		// constructor wrapper.
		LuaMethod[] regs = new LuaMethod[]{
			new LuaMethod("SkillCool", SkillCool),
			new LuaMethod("UpdateSkillCD", UpdateSkillCD),
			new LuaMethod("SetSkillIsAttacking", SetSkillIsAttacking),
			new LuaMethod("UpdateMp", UpdateMp),
			new LuaMethod("setSkillData", setSkillData),
			new LuaMethod("UpdateBaseSkill", UpdateBaseSkill),
			new LuaMethod("getInstance", getInstance),
			new LuaMethod("setLocation", setLocation),
			new LuaMethod("setVisible", setVisible),
			new LuaMethod("showEverything", showEverything),
			new LuaMethod("showEverythingNow", showEverythingNow),
			new LuaMethod("GetSkillIcon", GetSkillIcon),
			new LuaMethod("ShowNewbie", ShowNewbie),
			new LuaMethod("ShowSkillEffect", ShowSkillEffect),
			new LuaMethod("NewbieOver", NewbieOver),
			new LuaMethod("EnableSkill", EnableSkill),
			new LuaMethod("ShowNewSkillEffectState", ShowNewSkillEffectState),
			new LuaMethod("ShowAngerIcon", ShowAngerIcon),
			new LuaMethod("New", _CreateAssemblyCSharp_SkillIconPanel),
			new LuaMethod("GetClassType", GetClassType),
		};

		// Each field pairs a getter with a setter, so Lua code can both read and assign content,
		// callBack and isSilence.
		LuaField[] fields = new LuaField[]{
			new LuaField("content", get_content, set_content),
			new LuaField("callBack", get_callBack, set_callBack),
			new LuaField("isSilence", get_isSilence, set_isSilence),
		};

		// Passing EventDispatcher as the base type lets Lua look up members that this table does
		// not list on the registered base.
		LuaScriptMgr.RegisterLib(L, "AssemblyCSharp.SkillIconPanel", typeof(AssemblyCSharp.SkillIconPanel), regs, fields, typeof(EventDispatcher));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateAssemblyCSharp_SkillIconPanel(IntPtr L) {
		// The constructor accepts exactly one stack value, the GameObject. For example,
		// SkillIconPanel.New(go) gives a count of 1, and any other count goes to the error branch.
		int count = LuaDLL.lua_gettop(L);

		if (count == 1) {
			UnityEngine.GameObject arg0 = (UnityEngine.GameObject)LuaScriptMgr.GetUnityObject(L, 1, typeof(UnityEngine.GameObject));
			AssemblyCSharp.SkillIconPanel obj = new AssemblyCSharp.SkillIconPanel(arg0);
			LuaScriptMgr.PushObject(L, obj);
			return 1;
		}
		else {
			LuaDLL.luaL_error(L, "invalid arguments to method: AssemblyCSharp.SkillIconPanel.New");
		}
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L) {
		// Pushes the System.Type of SkillIconPanel rather than an instance.
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_content(IntPtr L) {
		// Index 1 holds the object being indexed. The cast yields null when Lua passed nil or a
		// table with no C# object behind it.
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		AssemblyCSharp.SkillIconPanel obj = (AssemblyCSharp.SkillIconPanel)o;

		if (obj == null) {
			// The error text depends on the Lua type. A table at index 1 is reported as an unknown
			// member, and anything else as indexing a nil value.
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name content");
			else
				LuaDLL.luaL_error(L, "attempt to index content on a nil value");
		}

		LuaScriptMgr.Push(L, obj.content);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_callBack(IntPtr L) {
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		AssemblyCSharp.SkillIconPanel obj = (AssemblyCSharp.SkillIconPanel)o;

		if (obj == null) {
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name callBack");
			else
				LuaDLL.luaL_error(L, "attempt to index callBack on a nil value");
		}

		LuaScriptMgr.Push(L, obj.callBack);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_isSilence(IntPtr L) {
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		AssemblyCSharp.SkillIconPanel obj = (AssemblyCSharp.SkillIconPanel)o;

		if (obj == null) {
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name isSilence");
			else
				LuaDLL.luaL_error(L, "attempt to index isSilence on a nil value");
		}

		LuaScriptMgr.Push(L, obj.isSilence);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_content(IntPtr L) {
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		AssemblyCSharp.SkillIconPanel obj = (AssemblyCSharp.SkillIconPanel)o;

		if (obj == null) {
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name content");
			else
				LuaDLL.luaL_error(L, "attempt to index content on a nil value");
		}

		// Setters take the new value from index 3, because in an assignment the stack holds
		// object, key and value in that order.
		obj.content = (UnityEngine.GameObject)LuaScriptMgr.GetUnityObject(L, 3, typeof(UnityEngine.GameObject));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_callBack(IntPtr L) {
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		AssemblyCSharp.SkillIconPanel obj = (AssemblyCSharp.SkillIconPanel)o;

		if (obj == null) {
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name callBack");
			else
				LuaDLL.luaL_error(L, "attempt to index callBack on a nil value");
		}

		// Two kinds of value are accepted. A plain Lua function is wrapped in a C# closure, and
		// anything else goes through GetNetObject as a VoidCallback, such as a delegate that C#
		// had already pushed to Lua.
		LuaTypes funcType = LuaDLL.lua_type(L, 3);

		if (funcType != LuaTypes.LUA_TFUNCTION)  {
			 obj.callBack = (VoidCallback)LuaScriptMgr.GetNetObject(L, 3, typeof(VoidCallback));
		}	
		else {
			LuaFunction func = LuaScriptMgr.ToLuaFunction(L, 3);
			// The closure keeps the LuaFunction reference, so the Lua function runs each time the
			// panel invokes callBack, with no arguments.
			obj.callBack = () => {
				func.Call();
			};
		}

		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_isSilence(IntPtr L) {
		object o = LuaScriptMgr.GetLuaObject(L, 1);
		AssemblyCSharp.SkillIconPanel obj = (AssemblyCSharp.SkillIconPanel)o;

		if (obj == null) {
			LuaTypes types = LuaDLL.lua_type(L, 1);

			if (types == LuaTypes.LUA_TTABLE)
				LuaDLL.luaL_error(L, "unknown member name isSilence");
			else
				LuaDLL.luaL_error(L, "attempt to index isSilence on a nil value");
		}

		// The boolean comes from index 3, the assigned value, like the other setters.
		obj.isSilence = LuaScriptMgr.GetBoolean(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SkillCool(IntPtr L) {
		// The count includes the panel itself. panel:SkillCool(3) puts the panel at index 1 and 3
		// at index 2, giving 2.
		LuaScriptMgr.CheckArgsCount(L, 2);
		AssemblyCSharp.SkillIconPanel obj = (AssemblyCSharp.SkillIconPanel)LuaScriptMgr.GetNetObjectSelf(L, 1, "AssemblyCSharp.SkillIconPanel");
		// Lua numbers arrive as doubles, and the int cast drops the fraction toward zero, so 2.7
		// becomes 2 and -1.5 becomes -1.
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		obj.SkillCool(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int UpdateSkillCD(IntPtr L) {
		LuaScriptMgr.CheckArgsCount(L, 2);
		AssemblyCSharp.SkillIconPanel obj = (AssemblyCSharp.SkillIconPanel)LuaScriptMgr.GetNetObjectSelf(L, 1, "AssemblyCSharp.SkillIconPanel");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		obj.UpdateSkillCD(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SetSkillIsAttacking(IntPtr L) {
		// Three stack slots are expected: the panel, an int at index 2 and a bool at index 3,
		// passed in that order.
		LuaScriptMgr.CheckArgsCount(L, 3);
		AssemblyCSharp.SkillIconPanel obj = (AssemblyCSharp.SkillIconPanel)LuaScriptMgr.GetNetObjectSelf(L, 1, "AssemblyCSharp.SkillIconPanel");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		bool arg1 = LuaScriptMgr.GetBoolean(L, 3);
		obj.SetSkillIsAttacking(arg0,arg1);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int UpdateMp(IntPtr L) {
		LuaScriptMgr.CheckArgsCount(L, 3);
		AssemblyCSharp.SkillIconPanel obj = (AssemblyCSharp.SkillIconPanel)LuaScriptMgr.GetNetObjectSelf(L, 1, "AssemblyCSharp.SkillIconPanel");
		bool arg0 = LuaScriptMgr.GetBoolean(L, 2);
		// The second argument is cast to uint, so a fractional value such as 3.9 becomes 3.
		uint arg1 = (uint)LuaScriptMgr.GetNumber(L, 3);
		obj.UpdateMp(arg0,arg1);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int setSkillData(IntPtr L) {
		LuaScriptMgr.CheckArgsCount(L, 2);
		AssemblyCSharp.SkillIconPanel obj = (AssemblyCSharp.SkillIconPanel)LuaScriptMgr.GetNetObjectSelf(L, 1, "AssemblyCSharp.SkillIconPanel");
		// Index 2 must already hold a C# List<int> object, which is handed to setSkillData as
		// read.
		System.Collections.Generic.List<int> arg0 = (System.Collections.Generic.List<int>)LuaScriptMgr.GetNetObject(L, 2, typeof(System.Collections.Generic.List<int>));
		obj.setSkillData(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int UpdateBaseSkill(IntPtr L) {
		LuaScriptMgr.CheckArgsCount(L, 1);
		AssemblyCSharp.SkillIconPanel obj = (AssemblyCSharp.SkillIconPanel)LuaScriptMgr.GetNetObjectSelf(L, 1, "AssemblyCSharp.SkillIconPanel");
		obj.UpdateBaseSkill();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int getInstance(IntPtr L) {
		// No stack values are expected, so Lua calls this as a static function with dot syntax,
		// not colon syntax. The panel that getInstance returns is pushed as the single result.
		LuaScriptMgr.CheckArgsCount(L, 0);
		AssemblyCSharp.SkillIconPanel o = AssemblyCSharp.SkillIconPanel.getInstance();
		LuaScriptMgr.PushObject(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int setLocation(IntPtr L) {
		// setLocation takes three ints after the panel, each truncated toward zero from its Lua
		// number.
		LuaScriptMgr.CheckArgsCount(L, 4);
		AssemblyCSharp.SkillIconPanel obj = (AssemblyCSharp.SkillIconPanel)LuaScriptMgr.GetNetObjectSelf(L, 1, "AssemblyCSharp.SkillIconPanel");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		int arg1 = (int)LuaScriptMgr.GetNumber(L, 3);
		int arg2 = (int)LuaScriptMgr.GetNumber(L, 4);
		obj.setLocation(arg0,arg1,arg2);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int setVisible(IntPtr L) {
		LuaScriptMgr.CheckArgsCount(L, 2);
		AssemblyCSharp.SkillIconPanel obj = (AssemblyCSharp.SkillIconPanel)LuaScriptMgr.GetNetObjectSelf(L, 1, "AssemblyCSharp.SkillIconPanel");
		bool arg0 = LuaScriptMgr.GetBoolean(L, 2);
		obj.setVisible(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int showEverything(IntPtr L) {
		LuaScriptMgr.CheckArgsCount(L, 2);
		AssemblyCSharp.SkillIconPanel obj = (AssemblyCSharp.SkillIconPanel)LuaScriptMgr.GetNetObjectSelf(L, 1, "AssemblyCSharp.SkillIconPanel");
		bool arg0 = LuaScriptMgr.GetBoolean(L, 2);
		obj.showEverything(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int showEverythingNow(IntPtr L) {
		LuaScriptMgr.CheckArgsCount(L, 2);
		AssemblyCSharp.SkillIconPanel obj = (AssemblyCSharp.SkillIconPanel)LuaScriptMgr.GetNetObjectSelf(L, 1, "AssemblyCSharp.SkillIconPanel");
		bool arg0 = LuaScriptMgr.GetBoolean(L, 2);
		obj.showEverythingNow(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetSkillIcon(IntPtr L) {
		LuaScriptMgr.CheckArgsCount(L, 2);
		AssemblyCSharp.SkillIconPanel obj = (AssemblyCSharp.SkillIconPanel)LuaScriptMgr.GetNetObjectSelf(L, 1, "AssemblyCSharp.SkillIconPanel");
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		// The SkillItem that GetSkillIcon returns for the given int is pushed back as the only
		// result.
		SkillItem o = obj.GetSkillIcon(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ShowNewbie(IntPtr L) {
		// Overloads are chosen by stack count. A count of 1 is the panel alone and calls the
		// parameterless ShowNewbie, while panel:ShowNewbie(2, fn) gives 3 and calls the (int,
		// VoidCallback) form.
		int count = LuaDLL.lua_gettop(L);

		if (count == 1) {
			AssemblyCSharp.SkillIconPanel obj = (AssemblyCSharp.SkillIconPanel)LuaScriptMgr.GetNetObjectSelf(L, 1, "AssemblyCSharp.SkillIconPanel");
			obj.ShowNewbie();
			return 0;
		}
		else if (count == 3) {
			AssemblyCSharp.SkillIconPanel obj = (AssemblyCSharp.SkillIconPanel)LuaScriptMgr.GetNetObjectSelf(L, 1, "AssemblyCSharp.SkillIconPanel");
			int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
			// Starts as null and is then set by exactly one of the two branches below, depending
			// on the Lua type at index 3.
			VoidCallback arg1 = null; 
			LuaTypes funcType = LuaDLL.lua_type(L, 3);

			if (funcType != LuaTypes.LUA_TFUNCTION)  {
				arg1 = (VoidCallback)LuaScriptMgr.GetNetObject(L, 3, typeof(VoidCallback));
			}
			else {
				// This path fetches the function with GetLuaFunction, while the callBack setter
				// uses ToLuaFunction. In both, the stored reference is what the closure later
				// calls.
				LuaFunction func = LuaScriptMgr.GetLuaFunction(L, 3);
				arg1 = () =>
				{
					func.Call();
				};	
			}

			// The int and the wrapped callback are passed together to the two-argument overload.
			obj.ShowNewbie(arg0,arg1);
			return 0;
		}
		else {
			// Any count other than 1 or 3 raises a Lua error naming ShowNewbie.
			LuaDLL.luaL_error(L, "invalid arguments to method: AssemblyCSharp.SkillIconPanel.ShowNewbie");
		}
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ShowSkillEffect(IntPtr L) {
		LuaScriptMgr.CheckArgsCount(L, 3);
		AssemblyCSharp.SkillIconPanel obj = (AssemblyCSharp.SkillIconPanel)LuaScriptMgr.GetNetObjectSelf(L, 1, "AssemblyCSharp.SkillIconPanel");
		// The SkillItem argument is read with GetUnityObject, the same path the constructor uses
		// for its GameObject.
		SkillItem arg0 = (SkillItem)LuaScriptMgr.GetUnityObject(L, 2, typeof(SkillItem));
		// The effect name is taken as a Lua string from index 3.
		string arg1 = LuaScriptMgr.GetLuaString(L, 3);
		obj.ShowSkillEffect(arg0,arg1);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int NewbieOver(IntPtr L) {
		LuaScriptMgr.CheckArgsCount(L, 1);
		AssemblyCSharp.SkillIconPanel obj = (AssemblyCSharp.SkillIconPanel)LuaScriptMgr.GetNetObjectSelf(L, 1, "AssemblyCSharp.SkillIconPanel");
		obj.NewbieOver();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int EnableSkill(IntPtr L) {
		LuaScriptMgr.CheckArgsCount(L, 3);
		AssemblyCSharp.SkillIconPanel obj = (AssemblyCSharp.SkillIconPanel)LuaScriptMgr.GetNetObjectSelf(L, 1, "AssemblyCSharp.SkillIconPanel");
		// Both flags are read in stack order, index 2 and then index 3, and passed to EnableSkill
		// in that order.
		bool arg0 = LuaScriptMgr.GetBoolean(L, 2);
		bool arg1 = LuaScriptMgr.GetBoolean(L, 3);
		obj.EnableSkill(arg0,arg1);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ShowNewSkillEffectState(IntPtr L) {
		LuaScriptMgr.CheckArgsCount(L, 3);
		AssemblyCSharp.SkillIconPanel obj = (AssemblyCSharp.SkillIconPanel)LuaScriptMgr.GetNetObjectSelf(L, 1, "AssemblyCSharp.SkillIconPanel");
		// ShowNewSkillEffectState gets an int truncated from index 2 and a bool from index 3.
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		bool arg1 = LuaScriptMgr.GetBoolean(L, 3);
		obj.ShowNewSkillEffectState(arg0,arg1);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int ShowAngerIcon(IntPtr L) {
		LuaScriptMgr.CheckArgsCount(L, 2);
		AssemblyCSharp.SkillIconPanel obj = (AssemblyCSharp.SkillIconPanel)LuaScriptMgr.GetNetObjectSelf(L, 1, "AssemblyCSharp.SkillIconPanel");
		// A single bool after the panel decides the call to ShowAngerIcon, and nothing is returned
		// to Lua.
		bool arg0 = LuaScriptMgr.GetBoolean(L, 2);
		obj.ShowAngerIcon(arg0);
		return 0;
	}
}
