/*
 * Exposes the CostAlertType enum to Lua as a library of five getter functions, one per named
 * value, plus IntToEnum for converting a number. The method table is built once in a static field
 * and registered without a separate field list.
 */
using System;
using LuaInterface;

public class CostAlertTypeWrap
{
    private static LuaMethod[] enums = new LuaMethod[]
    {
		new LuaMethod("TASK_AWARD", GetTASK_AWARD),
		new LuaMethod("TASK_QUICK_FINISH", GetTASK_QUICK_FINISH),
		new LuaMethod("TASK_GOD_SOUL", GetTASK_GOD_SOUL),
		new LuaMethod("PRAY_WINONE", GetPRAY_WINONE),
		new LuaMethod("PRAY_WINTWE", GetPRAY_WINTWE),
		new LuaMethod("IntToEnum", IntToEnum),
    };

    public static void Register(IntPtr L)
    {
        LuaScriptMgr.RegisterLib(L, "CostAlertType", typeof(CostAlertType), enums);
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int GetTASK_AWARD(IntPtr L)
    {
        LuaScriptMgr.Push(L, CostAlertType.TASK_AWARD);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int GetTASK_QUICK_FINISH(IntPtr L)
    {
        LuaScriptMgr.Push(L, CostAlertType.TASK_QUICK_FINISH);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int GetTASK_GOD_SOUL(IntPtr L)
    {
        LuaScriptMgr.Push(L, CostAlertType.TASK_GOD_SOUL);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int GetPRAY_WINONE(IntPtr L)
    {
        LuaScriptMgr.Push(L, CostAlertType.PRAY_WINONE);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int GetPRAY_WINTWE(IntPtr L)
    {
        LuaScriptMgr.Push(L, CostAlertType.PRAY_WINTWE);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int IntToEnum(IntPtr L)
    {
        // Position 1 is read with lua_tonumber and truncated, so 2.7 converts as 2. The cast
        // accepts any int, including values that match no named member, because C# enum casts are
        // not range-checked.
        int arg0 = (int)LuaDLL.lua_tonumber(L, 1);
        CostAlertType o = (CostAlertType)arg0;
        LuaScriptMgr.Push(L, o);
        return 1;
    }
}
