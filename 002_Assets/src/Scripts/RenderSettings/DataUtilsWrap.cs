/*
 * Exposes the static members of DataUtils to Lua scripts as a library table named DataUtils.
 * Register builds two tables and passes both to LuaScriptMgr.RegisterLib: method entries that map
 * Lua names to callbacks, and field entries that pair a getter with an optional setter. Each
 * callback reads its arguments from the Lua stack, calls the matching DataUtils member, pushes any
 * result and returns the number of values it pushed, as the Lua C API requires. Apart from the
 * cached Type, no state is kept here, and every field access reads or writes DataUtils' static
 * data directly.
 */
using System;
using UnityEngine;
using LuaInterface;

/// <summary>
/// 把 DataUtils 注册给 Lua 使用
/// </summary>
public class DataUtilsWrap
{
    /// <summary>
    /// Cached once, so GetClassType can hand Lua the Type object without evaluating typeof on each
    /// call.
    /// </summary>
    private static Type classType = typeof(DataUtils);

    public static void Register(IntPtr L)
    {
        // The strings on the left are the names Lua code calls. Renaming one breaks existing
        // scripts even if the C# method is unchanged, and "New" maps to the constructor wrapper.
        LuaMethod[] regs = new LuaMethod[]
        {
            new LuaMethod("absFloat", absFloat),
            new LuaMethod("absDouble", absDouble),
            new LuaMethod("absInt", absInt),
            new LuaMethod("ToMoneyForm", ToMoneyForm),
            new LuaMethod("GetSkillPanelPos", GetSkillPanelPos),
            new LuaMethod("New", _CreateDataUtils),
            new LuaMethod("GetClassType", GetClassType),
        };

        // A null setter makes the field read-only from Lua. Only preClickTime, getMainPanelGo and
        // getTaskTraceArrawGo can be assigned from scripts.
        LuaField[] fields = new LuaField[]
        {
            new LuaField("preClickTime", get_preClickTime, set_preClickTime),
            new LuaField("getNpcTalkGo", get_getNpcTalkGo, null),
            new LuaField("getMainUIGo", get_getMainUIGo, null),
            new LuaField("getBottomMiddleGo", get_getBottomMiddleGo, null),
            new LuaField("getTopLeftGo", get_getTopLeftGo, null),
            new LuaField("getMapGo", get_getMapGo, null),
            new LuaField("getWindowUIGo", get_getWindowUIGo, null),
            new LuaField("getAnchorUIGo", get_getAnchorUIGo, null),
            new LuaField("getUIRootCamera", get_getUIRootCamera, null),
            new LuaField("getUIRootGo", get_getUIRootGo, null),
            new LuaField("getMainCamera", get_getMainCamera, null),
            new LuaField("getThingGo", get_getThingGo, null),
            new LuaField("getSkillGo", get_getSkillGo, null),
            new LuaField("getJoyStickGo", get_getJoyStickGo, null),
            new LuaField("getTaskTrackGo", get_getTaskTrackGo, null),
            new LuaField("getTopRightGo", get_getTopRightGo, null),
            new LuaField("getChatGo", get_getChatGo, null),
            new LuaField("getFubenAndTeamGo", get_getFubenAndTeamGo, null),
            new LuaField("getTextEffectGo", get_getTextEffectGo, null),
            new LuaField("TopCamera", get_TopCamera, null),
            new LuaField("getMainPanelGo", get_getMainPanelGo, set_getMainPanelGo),
            new LuaField("getbottomRightGo", get_getbottomRightGo, null),
            new LuaField("getTaskTraceArrawGo", get_getTaskTraceArrawGo, set_getTaskTraceArrawGo),
        };

        // Registers the library under the global name DataUtils with object as its base type.
        // Register must run on a Lua state before any script there touches DataUtils.
        LuaScriptMgr.RegisterLib(L, "DataUtils", typeof(DataUtils), regs, fields, typeof(object));
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int _CreateDataUtils(IntPtr L)
    {
        // lua_gettop gives the number of arguments passed. DataUtils.New() gives 0 and builds an
        // instance, while DataUtils.New(5) gives 1 and falls through to the error.
        int count = LuaDLL.lua_gettop(L);

        if (count == 0)
        {
            DataUtils obj = new DataUtils();
            LuaScriptMgr.PushObject(L, obj);
            return 1;
        }

        // Any argument count other than zero is reported back to the calling script as a Lua error
        // naming DataUtils.New.
        LuaDLL.luaL_error(L, "invalid arguments to method: DataUtils.New");
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int GetClassType(IntPtr L)
    {
        // Pushes the Type object itself, not an instance, so Lua gets one value describing
        // DataUtils.
        LuaScriptMgr.Push(L, classType);
        return 1;
    }

    /// <summary>
    /// Each getter pushes the static value as it is at the moment of the read, so Lua sees later C#
    /// changes. None of them inspect the stack for arguments.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int get_preClickTime(IntPtr L)
    {
        LuaScriptMgr.Push(L, DataUtils.preClickTime);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int get_getNpcTalkGo(IntPtr L)
    {
        LuaScriptMgr.Push(L, DataUtils.getNpcTalkGo);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int get_getMainUIGo(IntPtr L)
    {
        LuaScriptMgr.Push(L, DataUtils.getMainUIGo);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int get_getBottomMiddleGo(IntPtr L)
    {
        LuaScriptMgr.Push(L, DataUtils.getBottomMiddleGo);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int get_getTopLeftGo(IntPtr L)
    {
        LuaScriptMgr.Push(L, DataUtils.getTopLeftGo);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int get_getMapGo(IntPtr L)
    {
        LuaScriptMgr.Push(L, DataUtils.getMapGo);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int get_getWindowUIGo(IntPtr L)
    {
        LuaScriptMgr.Push(L, DataUtils.getWindowUIGo);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int get_getAnchorUIGo(IntPtr L)
    {
        LuaScriptMgr.Push(L, DataUtils.getAnchorUIGo);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int get_getUIRootCamera(IntPtr L)
    {
        LuaScriptMgr.Push(L, DataUtils.getUIRootCamera);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int get_getUIRootGo(IntPtr L)
    {
        LuaScriptMgr.Push(L, DataUtils.getUIRootGo);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int get_getMainCamera(IntPtr L)
    {
        LuaScriptMgr.Push(L, DataUtils.getMainCamera);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int get_getThingGo(IntPtr L)
    {
        LuaScriptMgr.Push(L, DataUtils.getThingGo);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int get_getSkillGo(IntPtr L)
    {
        LuaScriptMgr.Push(L, DataUtils.getSkillGo);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int get_getJoyStickGo(IntPtr L)
    {
        LuaScriptMgr.Push(L, DataUtils.getJoyStickGo);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int get_getTaskTrackGo(IntPtr L)
    {
        LuaScriptMgr.Push(L, DataUtils.getTaskTrackGo);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int get_getTopRightGo(IntPtr L)
    {
        LuaScriptMgr.Push(L, DataUtils.getTopRightGo);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int get_getChatGo(IntPtr L)
    {
        LuaScriptMgr.Push(L, DataUtils.getChatGo);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int get_getFubenAndTeamGo(IntPtr L)
    {
        LuaScriptMgr.Push(L, DataUtils.getFubenAndTeamGo);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int get_getTextEffectGo(IntPtr L)
    {
        LuaScriptMgr.Push(L, DataUtils.getTextEffectGo);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int get_TopCamera(IntPtr L)
    {
        LuaScriptMgr.Push(L, DataUtils.TopCamera);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int get_getMainPanelGo(IntPtr L)
    {
        LuaScriptMgr.Push(L, DataUtils.getMainPanelGo);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int get_getbottomRightGo(IntPtr L)
    {
        LuaScriptMgr.Push(L, DataUtils.getbottomRightGo);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int get_getTaskTraceArrawGo(IntPtr L)
    {
        LuaScriptMgr.Push(L, DataUtils.getTaskTraceArrawGo);
        return 1;
    }

    /// <summary>
    /// Setters run for an assignment such as DataUtils.preClickTime = 2.5. Lua passes the table,
    /// the key and the new value, which is why the value is read from stack slot 3, and the method
    /// returns 0 because an assignment yields no result.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int set_preClickTime(IntPtr L)
    {
        // The Lua number is a double and is narrowed to float here, so very precise values lose
        // digits.
        DataUtils.preClickTime = (float)LuaScriptMgr.GetNumber(L, 3);
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int set_getMainPanelGo(IntPtr L)
    {
        // Reads slot 3 as a GameObject and casts it, so the static field keeps its GameObject
        // type.
        DataUtils.getMainPanelGo = (GameObject)LuaScriptMgr.GetUnityObject(L, 3, typeof(GameObject));
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int set_getTaskTraceArrawGo(IntPtr L)
    {
        // Same pattern as set_getMainPanelGo: the new value is the third stack slot, after the
        // table and key.
        DataUtils.getTaskTraceArrawGo = (GameObject)LuaScriptMgr.GetUnityObject(L, 3, typeof(GameObject));
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int absFloat(IntPtr L)
    {
        // CheckArgsCount rejects any call without exactly one argument, such as
        // DataUtils.absFloat(1, 2).
        LuaScriptMgr.CheckArgsCount(L, 1);
        // The double from Lua is narrowed to float before DataUtils.absFloat sees it.
        float value = (float)LuaScriptMgr.GetNumber(L, 1);
        float result = DataUtils.absFloat(value);
        LuaScriptMgr.Push(L, result);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int absDouble(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 1);
        // No narrowing here, so the full Lua number reaches DataUtils.absDouble.
        double value = LuaScriptMgr.GetNumber(L, 1);
        double result = DataUtils.absDouble(value);
        LuaScriptMgr.Push(L, result);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int absInt(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 1);
        // The cast truncates toward zero before the absolute value is taken. absInt(-3.9) becomes
        // -3 and returns 3.
        int value = (int)LuaScriptMgr.GetNumber(L, 1);
        int result = DataUtils.absInt(value);
        LuaScriptMgr.Push(L, result);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int ToMoneyForm(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 1);
        // Fractional amounts are truncated the same way, so ToMoneyForm(1999.99) formats 1999.
        int moneyCount = (int)LuaScriptMgr.GetNumber(L, 1);
        string result = DataUtils.ToMoneyForm(moneyCount);
        // The formatted string goes back to Lua as one return value.
        LuaScriptMgr.Push(L, result);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    private static int GetSkillPanelPos(IntPtr L)
    {
        // Takes no arguments. The Vector3 is pushed as a single value, so Lua receives one result.
        LuaScriptMgr.CheckArgsCount(L, 0);
        Vector3 position = DataUtils.GetSkillPanelPos();
        LuaScriptMgr.Push(L, position);
        return 1;
    }
}
