/*
 * Exposes GainWayUtil, a MonoBehaviour, to Lua as "GainWayUtil", together with its static isBack
 * flag. Each method callback takes the component from slot 1 and converts the remaining stack
 * slots to the C# parameter types. It then forwards the call and reports how many results it
 * pushed. Of the forwarded methods, only SetData hands a value back: the IEnumerator that the
 * component produces.
 */
using System;
using UnityEngine;
using System.Collections.Generic;
using LuaInterface;

public class GainWayUtilWrap
{
    public static void Register(IntPtr L)
    {
        LuaMethod[] methods = new LuaMethod[] {
            new LuaMethod("DelayData", DelayData),
            new LuaMethod("SetData", SetData),
            new LuaMethod("SetOpenData", SetOpenData),
            new LuaMethod("EnterTypeClick", EnterTypeClick),
            new LuaMethod("New", _CreateGainWayUtil),
            new LuaMethod("GetClassType", GetClassType),
            new LuaMethod("__eq", Lua_Eq),
        };

        LuaField[] fields = new LuaField[] {
            new LuaField("isBack", get_isBack, set_isBack),
        };

        LuaScriptMgr.RegisterLib(L, "GainWayUtil", typeof(GainWayUtil), methods, fields, typeof(MonoBehaviour));
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int _CreateGainWayUtil(IntPtr L)
    {
        // Lua cannot construct this component, because New raises an error unconditionally.
        LuaDLL.luaL_error(L, "GainWayUtil class does not have a constructor function");
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int GetClassType(IntPtr L)
    {
        LuaScriptMgr.Push(L, classType);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_isBack(IntPtr L)
    {
        LuaScriptMgr.Push(L, GainWayUtil.isBack);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int set_isBack(IntPtr L)
    {
        // The value sits in slot 3, after the class table and the field name of the assignment.
        GainWayUtil.isBack = LuaScriptMgr.GetBoolean(L, 3);
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int DelayData(IntPtr L)
    {
        // The five slots are the component, then a sprite, an arbitrary value, a string array and
        // a string.
        LuaScriptMgr.CheckArgsCount(L, 5);
        GainWayUtil obj = (GainWayUtil)LuaScriptMgr.GetUnityObjectSelf(L, 1, "GainWayUtil");
        UISprite arg0 = (UISprite)LuaScriptMgr.GetUnityObject(L, 2, typeof(UISprite));
        // Whatever Lua value is in slot 3 is passed on as a plain object, so DelayData receives it
        // untyped.
        object arg1 = LuaScriptMgr.GetVarObject(L, 3);
        // Slot 4 is converted to a string[] before being forwarded.
        string[] arg2 = LuaScriptMgr.GetArrayString(L, 4);
        string arg3 = LuaScriptMgr.GetLuaString(L, 5);
        obj.DelayData(arg0, arg1, arg2, arg3);
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int SetData(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 1);
        GainWayUtil obj = (GainWayUtil)LuaScriptMgr.GetUnityObjectSelf(L, 1, "GainWayUtil");
        // The enumerator is only returned to Lua; nothing here starts or steps it, so the caller
        // decides how to run it.
        System.Collections.IEnumerator arg0 = obj.SetData();
        LuaScriptMgr.Push(L, arg0);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int SetOpenData(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 2);
        GainWayUtil obj = (GainWayUtil)LuaScriptMgr.GetUnityObjectSelf(L, 1, "GainWayUtil");
        string arg0 = LuaScriptMgr.GetLuaString(L, 2);
        obj.SetOpenData(arg0);
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int EnterTypeClick(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 2);
        // The count of 2 covers the component in slot 1 and the GameObject in slot 2.
        GainWayUtil obj = (GainWayUtil)LuaScriptMgr.GetUnityObjectSelf(L, 1, "GainWayUtil");
        GameObject arg0 = (GameObject)LuaScriptMgr.GetUnityObject(L, 2, typeof(GameObject));
        obj.EnterTypeClick(arg0);
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int Lua_Eq(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 2);
        UnityEngine.Object obj1 = LuaScriptMgr.GetLuaObject(L, 1) as UnityEngine.Object;
        UnityEngine.Object obj2 = LuaScriptMgr.GetLuaObject(L, 2) as UnityEngine.Object;
        // Unity's overloaded equality applies here, so a destroyed component compares equal to
        // null.
        bool o = obj1 == obj2;
        LuaScriptMgr.Push(L, o);
        return 1;
    }

    private static Type classType = typeof(GainWayUtil);
}
