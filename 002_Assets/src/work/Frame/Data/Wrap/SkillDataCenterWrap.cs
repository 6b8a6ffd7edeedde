/*
 * Exposes skill data and operations on SkillDataCenter to Lua scripts. Register builds tables of
 * method and field callbacks and passes them to LuaScriptMgr.RegisterLib under the Lua name
 * "SkillDataCenter". Each callback reads its arguments from the Lua stack by position, converts
 * them to C# types, calls the matching static member of SkillDataCenter, pushes any result, and
 * returns how many values it pushed. Every field accessor and method here works on static state,
 * so all objects made through New see the same values. Overloaded C# methods are chosen by
 * counting the Lua arguments.
 */
using System;
using System.Collections.Generic;
using LuaInterface;

public class SkillDataCenterWrap
{
	/// <summary>
	/// Must run against a live Lua state before any script uses the SkillDataCenter table. The
	/// names in the arrays below are the names Lua code calls, so renaming an entry breaks the
	/// scripts that use it even if the C# callback is unchanged.
	/// </summary>
	public static void Register(IntPtr L)
	{
		// Lua names such as "parseSkillInfo" and "dispose" keep the casing of the C# members they
		// call. "New" is mapped to the constructor wrapper rather than to a member of the same
		// name.
		LuaMethod[] methods = new LuaMethod[]
		{
			new LuaMethod("Reset", Reset),
			new LuaMethod("HasData", HasData),
			new LuaMethod("UpdateSchemeSkill", UpdateSchemeSkill),
			new LuaMethod("InterchangeSkill", InterchangeSkill),
			new LuaMethod("UpdateSkillData", UpdateSkillData),
			new LuaMethod("UpdateSkillCDList", UpdateSkillCDList),
			new LuaMethod("UpdateMp", UpdateMp),
			new LuaMethod("UpdatePlayerMp", UpdatePlayerMp),
			new LuaMethod("UpgradeSkill", UpgradeSkill),
			new LuaMethod("SkillCool", SkillCool),
			new LuaMethod("HasEquipped", HasEquipped),
			new LuaMethod("GetIndexIDList", GetIndexIDList),
			new LuaMethod("CanEquiped", CanEquiped),
			new LuaMethod("GetSkillDataByID", GetSkillDataByID),
			new LuaMethod("GetSkillIdByIndex", GetSkillIdByIndex),
			new LuaMethod("IsCanUseSkill", IsCanUseSkill),
			new LuaMethod("parseSkillInfo", parseSkillInfo),
			new LuaMethod("IsActive", IsActive),
			new LuaMethod("getActiveSkills", getActiveSkills),
			new LuaMethod("IsAngerSkill", IsAngerSkill),
			new LuaMethod("getAutoSkills", getAutoSkills),
			new LuaMethod("UpdateHellRedPoint", UpdateHellRedPoint),
			new LuaMethod("dispose", dispose),
			new LuaMethod("New", _CreateSkillDataCenter),
			new LuaMethod("GetClassType", GetClassType),
		};

		// Each field pairs a getter and a setter, so Lua can both read and assign all seven
		// values. Assignments go straight to SkillDataCenter's static members.
		LuaField[] fields = new LuaField[]
		{
			new LuaField("maxMp", get_maxMp, set_maxMp),
			new LuaField("skillIDList", get_skillIDList, set_skillIDList),
			new LuaField("skillCDList", get_skillCDList, set_skillCDList),
			new LuaField("skillData", get_skillData, set_skillData),
			new LuaField("isSilence", get_isSilence, set_isSilence),
			new LuaField("autoSkillList", get_autoSkillList, set_autoSkillList),
			new LuaField("sp", get_sp, set_sp),
		};

		// The last argument registers System.Object as the base type of SkillDataCenter for Lua.
		LuaScriptMgr.RegisterLib(L, "SkillDataCenter", typeof(SkillDataCenter), methods, fields, typeof(System.Object));
	}

	/// <summary>
	/// Builds a SkillDataCenter only when the call has no arguments, so SkillDataCenter.New()
	/// succeeds and SkillDataCenter.New(1) raises a Lua error.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateSkillDataCenter(IntPtr L)
	{
		int count = LuaDLL.lua_gettop(L);

		if (count == 0)
		{
			SkillDataCenter obj = new SkillDataCenter();
			LuaScriptMgr.PushObject(L, obj);
			return 1;
		}
		else
		{
			LuaDLL.luaL_error(L, "invalid arguments to method: SkillDataCenter.New");
		}

		// Reached only after the error path, and reports zero results to Lua.
		return 0;
	}

	/// <summary>
	/// Cached so GetClassType pushes the same Type object on every call without evaluating typeof
	/// again.
	/// </summary>
	static Type classType = typeof(SkillDataCenter);

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	/// <summary>
	/// Ignores every stack argument and reads the static value, so the result is the same whichever
	/// object Lua reads it through. The return value 1 tells Lua that one result was pushed.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_maxMp(IntPtr L)
	{
		LuaScriptMgr.Push(L, SkillDataCenter.maxMp);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_skillIDList(IntPtr L)
	{
		// Uses PushObject rather than Push because the list is a reference type and Lua receives
		// it as a C# object, not as a number or boolean.
		LuaScriptMgr.PushObject(L, SkillDataCenter.skillIDList);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_skillCDList(IntPtr L)
	{
		LuaScriptMgr.PushObject(L, SkillDataCenter.skillCDList);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_skillData(IntPtr L)
	{
		LuaScriptMgr.PushObject(L, SkillDataCenter.skillData);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_isSilence(IntPtr L)
	{
		LuaScriptMgr.Push(L, SkillDataCenter.isSilence);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_autoSkillList(IntPtr L)
	{
		LuaScriptMgr.PushObject(L, SkillDataCenter.autoSkillList);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_sp(IntPtr L)
	{
		LuaScriptMgr.Push(L, SkillDataCenter.sp);
		return 1;
	}

	/// <summary>
	/// Setters read the new value from stack slot 3, the third argument, and leave slots 1 and 2
	/// unread. They return 0 because nothing is pushed back.
	/// </summary>
	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_maxMp(IntPtr L)
	{
		// The cast truncates toward zero, so assigning 12.9 from Lua stores 12 and assigning -1.5
		// stores -1.
		SkillDataCenter.maxMp = (int)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_skillIDList(IntPtr L)
	{
		// GetNetObject is given the exact generic type, so the value passed from Lua must be a C#
		// List<int> object and not a plain Lua table of numbers.
		SkillDataCenter.skillIDList = (System.Collections.Generic.List<System.Int32>)LuaScriptMgr.GetNetObject(L, 3, typeof(System.Collections.Generic.List<System.Int32>));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_skillCDList(IntPtr L)
	{
		SkillDataCenter.skillCDList = (System.Collections.Generic.Dictionary<System.Int32,System.Double>)LuaScriptMgr.GetNetObject(L, 3, typeof(System.Collections.Generic.Dictionary<System.Int32,System.Double>));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_skillData(IntPtr L)
	{
		SkillDataCenter.skillData = (System.Collections.Generic.Dictionary<System.Int32,SkillListVO>)LuaScriptMgr.GetNetObject(L, 3, typeof(System.Collections.Generic.Dictionary<System.Int32,SkillListVO>));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_isSilence(IntPtr L)
	{
		SkillDataCenter.isSilence = LuaScriptMgr.GetBoolean(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_autoSkillList(IntPtr L)
	{
		SkillDataCenter.autoSkillList = (System.Collections.Generic.List<System.Int32>)LuaScriptMgr.GetNetObject(L, 3, typeof(System.Collections.Generic.List<System.Int32>));
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int set_sp(IntPtr L)
	{
		// No integer cast is applied here, so fractional values such as 0.25 reach sp unchanged.
		SkillDataCenter.sp = (double)LuaScriptMgr.GetNumber(L, 3);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int Reset(IntPtr L)
	{
		// Rejects any call that passes arguments before the static method runs.
		LuaScriptMgr.CheckArgsCount(L, 0);
		SkillDataCenter.Reset();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int HasData(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 0);
		System.Boolean o = SkillDataCenter.HasData();
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int UpdateSchemeSkill(IntPtr L)
	{
		// The argument count selects the C# overload. One argument is read as a List<int>, and two
		// arguments are read as two integers, for example (3, 1001).
		int count = LuaDLL.lua_gettop(L);

		if (count == 1)
		{
			System.Collections.Generic.List<System.Int32> arg0 = (System.Collections.Generic.List<System.Int32>)LuaScriptMgr.GetNetObject(L, 1, typeof(System.Collections.Generic.List<System.Int32>));
			SkillDataCenter.UpdateSchemeSkill(arg0);
			return 0;
		}
		else if (count == 2)
		{
			System.Int32 arg0 = (int)LuaScriptMgr.GetNumber(L, 1);
			System.Int32 arg1 = (int)LuaScriptMgr.GetNumber(L, 2);
			SkillDataCenter.UpdateSchemeSkill(arg0, arg1);
			return 0;
		}
		else
		{
			// Any other count, including zero, raises a Lua error instead of guessing which
			// overload was meant.
			LuaDLL.luaL_error(L, "invalid arguments to method: SkillDataCenter.UpdateSchemeSkill");
		}

		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int InterchangeSkill(IntPtr L)
	{
		// Both values are read as numbers and truncated to int before being passed in the same
		// order Lua gave them.
		LuaScriptMgr.CheckArgsCount(L, 2);
		System.Int32 arg0 = (int)LuaScriptMgr.GetNumber(L, 1);
		System.Int32 arg1 = (int)LuaScriptMgr.GetNumber(L, 2);
		SkillDataCenter.InterchangeSkill(arg0, arg1);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int UpdateSkillData(IntPtr L)
	{
		// Dispatches the same way as UpdateSchemeSkill. One argument is a whole Dictionary<int,
		// SkillListVO>; two arguments are an integer key followed by a single SkillListVO.
		int count = LuaDLL.lua_gettop(L);

		if (count == 1)
		{
			System.Collections.Generic.Dictionary<System.Int32,SkillListVO> arg0 = (System.Collections.Generic.Dictionary<System.Int32,SkillListVO>)LuaScriptMgr.GetNetObject(L, 1, typeof(System.Collections.Generic.Dictionary<System.Int32,SkillListVO>));
			SkillDataCenter.UpdateSkillData(arg0);
			return 0;
		}
		else if (count == 2)
		{
			System.Int32 arg0 = (int)LuaScriptMgr.GetNumber(L, 1);
			SkillListVO arg1 = (SkillListVO)LuaScriptMgr.GetNetObject(L, 2, typeof(SkillListVO));
			SkillDataCenter.UpdateSkillData(arg0, arg1);
			return 0;
		}
		else
		{
			LuaDLL.luaL_error(L, "invalid arguments to method: SkillDataCenter.UpdateSkillData");
		}

		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int UpdateSkillCDList(IntPtr L)
	{
		// The second argument keeps its full double precision, matching the double values held in
		// skillCDList.
		LuaScriptMgr.CheckArgsCount(L, 2);
		System.Int32 arg0 = (int)LuaScriptMgr.GetNumber(L, 1);
		System.Double arg1 = (double)LuaScriptMgr.GetNumber(L, 2);
		SkillDataCenter.UpdateSkillCDList(arg0, arg1);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int UpdateMp(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		System.Int32 arg0 = (int)LuaScriptMgr.GetNumber(L, 1);
		SkillDataCenter.UpdateMp(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int UpdatePlayerMp(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		// Unlike UpdateMp, the value is cast to uint to match the UInt32 parameter of
		// UpdatePlayerMp.
		System.UInt32 arg0 = (uint)LuaScriptMgr.GetNumber(L, 1);
		SkillDataCenter.UpdatePlayerMp(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int UpgradeSkill(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		System.Int32 arg0 = (int)LuaScriptMgr.GetNumber(L, 1);
		System.Int32 arg1 = (int)LuaScriptMgr.GetNumber(L, 2);
		SkillDataCenter.UpgradeSkill(arg0, arg1);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int SkillCool(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 2);
		System.Int32 arg0 = (int)LuaScriptMgr.GetNumber(L, 1);
		// The second Lua argument is converted with GetBoolean, so it should be a Lua boolean
		// rather than a number.
		System.Boolean arg1 = LuaScriptMgr.GetBoolean(L, 2);
		SkillDataCenter.SkillCool(arg0, arg1);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int HasEquipped(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		System.Int32 arg0 = (int)LuaScriptMgr.GetNumber(L, 1);
		// The C# bool is pushed with Push as a Lua boolean, and 1 is returned so the caller
		// receives it as a single result.
		System.Boolean o = SkillDataCenter.HasEquipped(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetIndexIDList(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		System.Int32 arg0 = (int)LuaScriptMgr.GetNumber(L, 1);
		System.Int32 o = SkillDataCenter.GetIndexIDList(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int CanEquiped(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		System.Int32 arg0 = (int)LuaScriptMgr.GetNumber(L, 1);
		System.Boolean o = SkillDataCenter.CanEquiped(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetSkillDataByID(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		System.Int32 arg0 = (int)LuaScriptMgr.GetNumber(L, 1);
		SkillListVO o = SkillDataCenter.GetSkillDataByID(arg0);
		// The SkillListVO result is pushed as a C# object with PushObject, and it is pushed
		// whatever GetSkillDataByID returns for the given key.
		LuaScriptMgr.PushObject(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetSkillIdByIndex(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		System.Int32 arg0 = (int)LuaScriptMgr.GetNumber(L, 1);
		System.Int32 o = SkillDataCenter.GetSkillIdByIndex(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int IsCanUseSkill(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		System.Int32 arg0 = (int)LuaScriptMgr.GetNumber(L, 1);
		System.Boolean o = SkillDataCenter.IsCanUseSkill(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int parseSkillInfo(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		// The argument must already be a C# msg.SkillInfo object, which GetNetObject checks
		// against that type before the cast.
		msg.SkillInfo arg0 = (msg.SkillInfo)LuaScriptMgr.GetNetObject(L, 1, typeof(msg.SkillInfo));
		SkillDataCenter.parseSkillInfo(arg0);
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int IsActive(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		System.Int32 arg0 = (int)LuaScriptMgr.GetNumber(L, 1);
		System.Boolean o = SkillDataCenter.IsActive(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int getActiveSkills(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 0);
		// The returned List<int> goes to Lua through PushObject, so scripts index it as a C# list
		// object.
		System.Collections.Generic.List<System.Int32> o = SkillDataCenter.getActiveSkills();
		LuaScriptMgr.PushObject(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int IsAngerSkill(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 1);
		System.Int32 arg0 = (int)LuaScriptMgr.GetNumber(L, 1);
		System.Boolean o = SkillDataCenter.IsAngerSkill(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int getAutoSkills(IntPtr L)
	{
		LuaScriptMgr.CheckArgsCount(L, 0);
		System.Collections.Generic.List<System.Int32> o = SkillDataCenter.getAutoSkills();
		LuaScriptMgr.PushObject(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int UpdateHellRedPoint(IntPtr L)
	{
		// Takes no arguments and pushes nothing, so Lua callers get no return value.
		LuaScriptMgr.CheckArgsCount(L, 0);
		SkillDataCenter.UpdateHellRedPoint();
		return 0;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int dispose(IntPtr L)
	{
		// dispose is exposed like any other static method and is called with no arguments and no
		// result.
		LuaScriptMgr.CheckArgsCount(L, 0);
		SkillDataCenter.dispose();
		return 0;
	}
}
