/*
 * Exposes the class AssemblyCSharp.AnKind to Lua scripts through LuaInterface. Register builds a
 * table of methods and a table of fields, then hands both to LuaScriptMgr.RegisterLib. Every other
 * method is a callback that Lua calls with its state pointer L. Getters push one value, setters
 * read the new value from the stack and store it in a static member of AnKind, and the two method
 * wrappers check their arguments, forward them and push the result. Each callback returns how many
 * values it left on the Lua stack.
 */
using System;
using LuaInterface;

public class AssemblyCSharp_AnKindWrap
{
	/// <summary>
	/// Cached once and handed back by GetClassType, so Lua gets the same Type object on every call.
	/// </summary>
	static Type classType = typeof(AssemblyCSharp.AnKind);

	public static void Register(IntPtr L)
	{
		// The strings are the names Lua code uses, so AnKind.New in Lua reaches
		// _CreateAssemblyCSharp_AnKind.
		LuaMethod[] regs = new LuaMethod[]
		{
			new LuaMethod("getType", getType),
			new LuaMethod("getId", getId),
			new LuaMethod("New", _CreateAssemblyCSharp_AnKind),
			new LuaMethod("GetClassType", GetClassType),
		};
		
		// T_THING, T_EFFECT and T_EXIT have a null setter, so Lua can only read them; every other
		// entry has both a getter and a setter over a static member of AnKind.
		LuaField[] fields = new LuaField[]
		{
			new LuaField("T_THING", get_T_THING, null),
			new LuaField("T_EFFECT", get_T_EFFECT, null),
			new LuaField("T_EXIT", get_T_EXIT, null),
			new LuaField("NPC", get_NPC, set_NPC),
			new LuaField("EFFECT", get_EFFECT, set_EFFECT),
			new LuaField("EXIT", get_EXIT, set_EXIT),
			new LuaField("USER", get_USER, set_USER),
			new LuaField("MOUNTS", get_MOUNTS, set_MOUNTS),
			new LuaField("MONSTER", get_MONSTER, set_MONSTER),
			new LuaField("PLAYER", get_PLAYER, set_PLAYER),
			new LuaField("PET", get_PET, set_PET),
			new LuaField("ACTIVITY_THING", get_ACTIVITY_THING, set_ACTIVITY_THING),
			new LuaField("DROP_ITEM", get_DROP_ITEM, set_DROP_ITEM),
			new LuaField("SHOUHU", get_SHOUHU, set_SHOUHU),
			new LuaField("BiaoChe", get_BiaoChe, set_BiaoChe),
			new LuaField("GirlGodId", get_GirlGodId, set_GirlGodId),
		};

		// Registers everything under the dotted name with System.Object as the base type, so it
		// must run before any Lua script uses AssemblyCSharp.AnKind.
		LuaScriptMgr.RegisterLib(L, "AssemblyCSharp.AnKind", typeof(AssemblyCSharp.AnKind), regs, fields, typeof(System.Object));
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int _CreateAssemblyCSharp_AnKind(IntPtr L)
	{
		// The number of values on the Lua stack, which here is the number of arguments passed to
		// New.
		int count = LuaDLL.lua_gettop(L);

		// Only a call with no arguments is accepted: AnKind.New() pushes a new instance, while
		// AnKind.New(1) takes the error branch.
		if (count == 0)
		{
			AssemblyCSharp.AnKind obj = new AssemblyCSharp.AnKind();
			LuaScriptMgr.PushObject(L, obj);
			return 1;
		}
		else 
		{
			// Raises a Lua error carrying this message, and nothing is pushed.
			LuaDLL.luaL_error(L, "invalid arguments to method: AssemblyCSharp.AnKind.New");
			return 0;
		}
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int GetClassType(IntPtr L)
	{
		// Returning 1 tells Lua that one value, the cached Type, is on the stack.
		LuaScriptMgr.Push(L, classType);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_T_THING(IntPtr L)
	{
		// A literal is pushed rather than a member of AnKind, so a change to AnKind does not
		// change what Lua sees for T_THING; the same holds for T_EFFECT (8) and T_EXIT (9).
		LuaScriptMgr.Push(L, 1);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_T_EFFECT(IntPtr L)
	{
		LuaScriptMgr.Push(L, 8);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_T_EXIT(IntPtr L)
	{
		LuaScriptMgr.Push(L, 9);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_NPC(IntPtr L)
	{
		// Reads the static member at call time, so a value written earlier through set_NPC is what
		// Lua gets back.
		LuaScriptMgr.Push(L, AssemblyCSharp.AnKind.NPC);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_EFFECT(IntPtr L)
	{
		LuaScriptMgr.Push(L, AssemblyCSharp.AnKind.EFFECT);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_EXIT(IntPtr L)
	{
		LuaScriptMgr.Push(L, AssemblyCSharp.AnKind.EXIT);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_USER(IntPtr L)
	{
		LuaScriptMgr.Push(L, AssemblyCSharp.AnKind.USER);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_MOUNTS(IntPtr L)
	{
		LuaScriptMgr.Push(L, AssemblyCSharp.AnKind.MOUNTS);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_MONSTER(IntPtr L)
	{
		LuaScriptMgr.Push(L, AssemblyCSharp.AnKind.MONSTER);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_PLAYER(IntPtr L)
	{
		LuaScriptMgr.Push(L, AssemblyCSharp.AnKind.PLAYER);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_PET(IntPtr L)
	{
		LuaScriptMgr.Push(L, AssemblyCSharp.AnKind.PET);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_ACTIVITY_THING(IntPtr L)
	{
		LuaScriptMgr.Push(L, AssemblyCSharp.AnKind.ACTIVITY_THING);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_DROP_ITEM(IntPtr L)
	{
		LuaScriptMgr.Push(L, AssemblyCSharp.AnKind.DROP_ITEM);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_SHOUHU(IntPtr L)
	{
		LuaScriptMgr.Push(L, AssemblyCSharp.AnKind.SHOUHU);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_BiaoChe(IntPtr L)
	{
		LuaScriptMgr.Push(L, AssemblyCSharp.AnKind.BiaoChe);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int get_GirlGodId(IntPtr L)
	{
		// Like the other writable getters, this reflects any earlier write made through
		// set_GirlGodId.
		LuaScriptMgr.Push(L, AssemblyCSharp.AnKind.GirlGodId);
		return 1;
	}

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int set_NPC(IntPtr L)
    {
        // The assigned value is taken from stack slot 3 and cast to int, which drops any fraction:
        // 2.7 becomes 2 and -2.7 becomes -2. Returning 0 means nothing is pushed back.
        AssemblyCSharp.AnKind.NPC = (int)LuaScriptMgr.GetNumber(L, 3);
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int set_EFFECT(IntPtr L)
    {
        AssemblyCSharp.AnKind.EFFECT = (int)LuaScriptMgr.GetNumber(L, 3);
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int set_EXIT(IntPtr L)
    {
        AssemblyCSharp.AnKind.EXIT = (int)LuaScriptMgr.GetNumber(L, 3);
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int set_USER(IntPtr L)
    {
        AssemblyCSharp.AnKind.USER = (int)LuaScriptMgr.GetNumber(L, 3);
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int set_MOUNTS(IntPtr L)
    {
        AssemblyCSharp.AnKind.MOUNTS = (int)LuaScriptMgr.GetNumber(L, 3);
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int set_MONSTER(IntPtr L)
    {
        AssemblyCSharp.AnKind.MONSTER = (int)LuaScriptMgr.GetNumber(L, 3);
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int set_PLAYER(IntPtr L)
    {
        AssemblyCSharp.AnKind.PLAYER = (int)LuaScriptMgr.GetNumber(L, 3);
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int set_PET(IntPtr L)
    {
        AssemblyCSharp.AnKind.PET = (int)LuaScriptMgr.GetNumber(L, 3);
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int set_ACTIVITY_THING(IntPtr L)
    {
        AssemblyCSharp.AnKind.ACTIVITY_THING = (int)LuaScriptMgr.GetNumber(L, 3);
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int set_DROP_ITEM(IntPtr L)
    {
        AssemblyCSharp.AnKind.DROP_ITEM = (int)LuaScriptMgr.GetNumber(L, 3);
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int set_SHOUHU(IntPtr L)
    {
        AssemblyCSharp.AnKind.SHOUHU = (int)LuaScriptMgr.GetNumber(L, 3);
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int set_BiaoChe(IntPtr L)
    {
        AssemblyCSharp.AnKind.BiaoChe = (int)LuaScriptMgr.GetNumber(L, 3);
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int set_GirlGodId(IntPtr L)
    {
        // Same pattern as set_NPC: slot 3 is truncated to int and stored in the static member.
        AssemblyCSharp.AnKind.GirlGodId = (int)LuaScriptMgr.GetNumber(L, 3);
        return 0;
    }

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int getType(IntPtr L)
	{
		// The argument count is checked against 1 before slot 1 is read.
		LuaScriptMgr.CheckArgsCount(L, 1);
		// The Lua number is truncated to int before the call, so getType(5.9) receives 5.
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 1);
		int o = AssemblyCSharp.AnKind.getType(arg0);
		LuaScriptMgr.Push(L, o);
		return 1;
	}

	[MonoPInvokeCallback(typeof(LuaCSFunction))]
	static int getId(IntPtr L)
	{
		// Both values are read in order, slot 1 as the first parameter and slot 2 as the second,
		// each truncated to int.
		LuaScriptMgr.CheckArgsCount(L, 2);
		int arg0 = (int)LuaScriptMgr.GetNumber(L, 1);
		int arg1 = (int)LuaScriptMgr.GetNumber(L, 2);
		int o = AssemblyCSharp.AnKind.getId(arg0, arg1);
		// One int result is pushed, matching the returned count of 1.
		LuaScriptMgr.Push(L, o);
		return 1;
	}
}
