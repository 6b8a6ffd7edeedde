/*
 * Exposes FunctionOpenPanel to Lua under the name "FunctionOpenPanel". Register builds tables of
 * method and field callbacks and hands them to LuaScriptMgr.RegisterLib, with BasePanel as the
 * base type. Each callback reads its arguments from the Lua stack, calls the matching member on
 * the panel, and returns how many values it pushed. The instance methods take the panel itself in
 * stack slot 1, so Lua calls them with colon syntax. The static instance field is read and written
 * through get_instance and set_instance.
 */
using System;
using UnityEngine;
using LuaInterface;
using msg;

public class FunctionOpenPanelWrap
{
    public static void Register(IntPtr L)
    {
        // The string in each entry is the name Lua uses, and it need not match the C# method, as
        // with "New" mapped to _CreateFunctionOpenPanel.
        LuaMethod[] methods = new LuaMethod[] {
            new LuaMethod("Play", Play),
            new LuaMethod("BtnSwithOutEnd", BtnSwithOutEnd),
            new LuaMethod("FinishEffectNow", FinishEffectNow),
            new LuaMethod("New", _CreateFunctionOpenPanel),
            new LuaMethod("GetClassType", GetClassType),
            new LuaMethod("__eq", Lua_Eq),
        };

        LuaField[] fields = new LuaField[] {
            new LuaField("instance", get_instance, set_instance),
        };

        LuaScriptMgr.RegisterLib(L, "FunctionOpenPanel", typeof(FunctionOpenPanel), methods, fields, typeof(BasePanel));
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int _CreateFunctionOpenPanel(IntPtr L)
    {
        // Lua cannot construct panels, because calling New raises a Lua error unconditionally.
        LuaDLL.luaL_error(L, "FunctionOpenPanel class does not have a constructor function");
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int GetClassType(IntPtr L)
    {
        LuaScriptMgr.Push(L, classType);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_instance(IntPtr L)
    {
        LuaScriptMgr.Push(L, FunctionOpenPanel.instance);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int set_instance(IntPtr L)
    {
        // A field assignment from Lua passes the table, the key and then the value, so the new
        // panel is read from slot 3.
        FunctionOpenPanel.instance = (FunctionOpenPanel)LuaScriptMgr.GetUnityObject(L, 3, typeof(FunctionOpenPanel));
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int Play(IntPtr L)
    {
        // The count includes the panel in slot 1, so Lua calls this as panel:Play(vo) with one
        // PlayFunctionVO.
        LuaScriptMgr.CheckArgsCount(L, 2);
        FunctionOpenPanel obj = (FunctionOpenPanel)LuaScriptMgr.GetUnityObjectSelf(L, 1, "FunctionOpenPanel");
        PlayFunctionVO data = (PlayFunctionVO)LuaScriptMgr.GetNetObject(L, 2, typeof(PlayFunctionVO));
        obj.Play(data);
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int BtnSwithOutEnd(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 3);
        FunctionOpenPanel obj = (FunctionOpenPanel)LuaScriptMgr.GetUnityObjectSelf(L, 1, "FunctionOpenPanel");
        bool open = LuaScriptMgr.GetBoolean(L, 2);
        // Lua numbers arrive as doubles and are narrowed to float here.
        float delay = (float)LuaScriptMgr.GetNumber(L, 3);
        obj.BtnSwithOutEnd(open, delay);
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int FinishEffectNow(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 1);
        FunctionOpenPanel obj = (FunctionOpenPanel)LuaScriptMgr.GetUnityObjectSelf(L, 1, "FunctionOpenPanel");
        obj.FinishEffectNow();
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int Lua_Eq(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 2);
        UnityEngine.Object obj1 = LuaScriptMgr.GetLuaObject(L, 1) as UnityEngine.Object;
        UnityEngine.Object obj2 = LuaScriptMgr.GetLuaObject(L, 2) as UnityEngine.Object;
        // This uses Unity's overloaded equality, under which a destroyed object compares equal to
        // null.
        bool o = obj1 == obj2;
        LuaScriptMgr.Push(L, o);
        return 1;
    }

	private static Type classType = typeof(FunctionOpenPanel);
}
