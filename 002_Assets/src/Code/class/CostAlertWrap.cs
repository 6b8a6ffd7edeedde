/*
 * Binds the CostAlert window, registered with SubWindow as its base type, to Lua. selectStates and
 * instance are static on CostAlert, so their accessors ignore the receiver, while depth belongs to
 * an instance and goes through the usual receiver check. Show, ShowCust and the button setters
 * turn Lua arguments into C# values. When a Lua function is passed as a button callback, it is
 * wrapped in a UIEventListener.VoidDelegate. Scripts cannot construct CostAlert; they reach it
 * through GetInstance or the instance field.
 */
using System;
using LuaInterface;

public class CostAlertWrap
{
    /// <summary>
    /// Cached CLR type returned by GetClassType.
    /// </summary>
    private static Type classType = typeof(CostAlert);

    public static void Register(IntPtr L)
    {
        LuaMethod[] regs = new LuaMethod[]
        {
            new LuaMethod("OnDestroy", new LuaCSFunction(OnDestroy)),
            new LuaMethod("Show", new LuaCSFunction(Show)),
            new LuaMethod("ShowCust", new LuaCSFunction(ShowCust)),
            new LuaMethod("SetBtn1", new LuaCSFunction(SetBtn1)),
            new LuaMethod("SetBtn2", new LuaCSFunction(SetBtn2)),
            new LuaMethod("SetBtnClose", new LuaCSFunction(SetBtnClose)),
            new LuaMethod("GetInstance", new LuaCSFunction(GetInstance)),
            new LuaMethod("New", new LuaCSFunction(_CreateCostAlert)),
            new LuaMethod("GetClassType", new LuaCSFunction(GetClassType)),
            new LuaMethod("__eq", new LuaCSFunction(Lua_Eq)),
        };

        LuaField[] fields = new LuaField[]
        {
            new LuaField("selectStates", new LuaCSFunction(get_selectStates), new LuaCSFunction(set_selectStates)),
            new LuaField("instance", new LuaCSFunction(get_instance), new LuaCSFunction(set_instance)),
            new LuaField("depth", new LuaCSFunction(get_depth), new LuaCSFunction(set_depth)),
        };

        LuaScriptMgr.RegisterLib(L, "CostAlert", typeof(CostAlert), regs, fields, typeof(SubWindow));
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int _CreateCostAlert(IntPtr L)
    {
        // New raises a Lua error in every case, so scripts cannot construct a CostAlert.
        LuaDLL.luaL_error(L, "CostAlert class does not have a constructor function");
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int GetClassType(IntPtr L)
    {
        LuaScriptMgr.Push(L, classType);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_selectStates(IntPtr L)
    {
        // This is a static field, so the getter reads no receiver from the stack. The dictionary
        // is pushed with PushObject rather than Push.
        LuaScriptMgr.PushObject(L, CostAlert.selectStates);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_instance(IntPtr L)
    {
        LuaScriptMgr.Push(L, CostAlert.instance);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_depth(IntPtr L)
    {
        // depth is per-instance, so unlike the two static fields it needs the receiver at position
        // 1.
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        CostAlert obj = (CostAlert)o;

        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name depth");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index depth on a nil value");
            }
        }

        LuaScriptMgr.Push(L, obj.depth);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int set_selectStates(IntPtr L)
    {
        // The value at position 3, the assigned value in Lua's (object, key, value) order,
        // replaces the static dictionary shared by every CostAlert.
        CostAlert.selectStates = (System.Collections.Generic.Dictionary<CostAlertType,bool>)LuaScriptMgr.GetNetObject(L, 3, typeof(System.Collections.Generic.Dictionary<CostAlertType,bool>));
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int set_instance(IntPtr L)
    {
        // Assigning instance from script replaces the static reference that get_instance pushes.
        CostAlert.instance = (CostAlert)LuaScriptMgr.GetUnityObject(L, 3, typeof(CostAlert));
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int set_depth(IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        CostAlert obj = (CostAlert)o;

        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name depth");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index depth on a nil value");
            }
        }

        // The value is truncated to int, so depth = 10.6 stores 10.
        obj.depth = (int)LuaScriptMgr.GetNumber(L, 3);
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int OnDestroy(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 1);
        CostAlert obj = (CostAlert)LuaScriptMgr.GetUnityObjectSelf(L, 1, "CostAlert");
        obj.OnDestroy();
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int Show(IntPtr L)
    {
        // The six stack values are the receiver, then the type, a text, a flag and two numbers.
        // The type at position 2 is read as a CostAlertType object, as pushed by the getters and
        // IntToEnum in the CostAlertType binding.
        LuaScriptMgr.CheckArgsCount(L, 6);
        CostAlert obj = (CostAlert)LuaScriptMgr.GetUnityObjectSelf(L, 1, "CostAlert");
        CostAlertType arg0 = (CostAlertType)LuaScriptMgr.GetNetObject(L, 2, typeof(CostAlertType));
        string arg1 = LuaScriptMgr.GetLuaString(L, 3);
        bool arg2 = LuaScriptMgr.GetBoolean(L, 4);
        int arg3 = (int)LuaScriptMgr.GetNumber(L, 5);
        int arg4 = (int)LuaScriptMgr.GetNumber(L, 6);
        obj.Show(arg0, arg1, arg2, arg3, arg4);
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int ShowCust(IntPtr L)
    {
        // ShowCust uses the same count as Show but a different order: two strings, then a number,
        // with the flag last. Using Show's order here would misread positions 4 to 6.
        LuaScriptMgr.CheckArgsCount(L, 6);
        CostAlert obj = (CostAlert)LuaScriptMgr.GetUnityObjectSelf(L, 1, "CostAlert");
        CostAlertType arg0 = (CostAlertType)LuaScriptMgr.GetNetObject(L, 2, typeof(CostAlertType));
        string arg1 = LuaScriptMgr.GetLuaString(L, 3);
        string arg2 = LuaScriptMgr.GetLuaString(L, 4);
        int arg3 = (int)LuaScriptMgr.GetNumber(L, 5);
        bool arg4 = LuaScriptMgr.GetBoolean(L, 6);
        obj.ShowCust(arg0, arg1, arg2, arg3, arg4);
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int SetBtn1(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 4);
        CostAlert obj = (CostAlert)LuaScriptMgr.GetUnityObjectSelf(L, 1, "CostAlert");
        UIEventListener.VoidDelegate arg0 = null;
        // A button callback may be a Lua function or an existing C# VoidDelegate, and lua_type at
        // position 2 decides which path reads it.
        LuaTypes funcType2 = LuaDLL.lua_type(L, 2);

        if (funcType2 != LuaTypes.LUA_TFUNCTION)
        {
            arg0 = (UIEventListener.VoidDelegate)LuaScriptMgr.GetNetObject(L, 2, typeof(UIEventListener.VoidDelegate));
        }
        else
        {
            LuaFunction func = LuaScriptMgr.GetLuaFunction(L, 2);

            // The closure captures L and func. When the listener fires, it pushes the listener's
            // argument, calls the Lua function with that one argument, and then EndPCall returns
            // the stack to top1.
            arg0 = (param0) =>
            {
                int top1 = func.BeginPCall();
                LuaScriptMgr.Push(L, param0);
                func.PCall(top1, 1);
                func.EndPCall(top1);
            };
        }

        // The label text and flag follow the callback at positions 3 and 4.
        string arg1 = LuaScriptMgr.GetLuaString(L, 3);
        bool arg2 = LuaScriptMgr.GetBoolean(L, 4);
        obj.SetBtn1(arg0, arg1, arg2);
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int SetBtn2(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 4);
        CostAlert obj = (CostAlert)LuaScriptMgr.GetUnityObjectSelf(L, 1, "CostAlert");
        UIEventListener.VoidDelegate arg0 = null;
        LuaTypes funcType2 = LuaDLL.lua_type(L, 2);

        if (funcType2 != LuaTypes.LUA_TFUNCTION)
        {
            arg0 = (UIEventListener.VoidDelegate)LuaScriptMgr.GetNetObject(L, 2, typeof(UIEventListener.VoidDelegate));
        }
        else
        {
            LuaFunction func = LuaScriptMgr.GetLuaFunction(L, 2);

            // Wraps the callback the same way as SetBtn1, so the Lua function receives the
            // listener's object as its only argument.
            arg0 = (param0) =>
            {
                int top1 = func.BeginPCall();
                LuaScriptMgr.Push(L, param0);
                func.PCall(top1, 1);
                func.EndPCall(top1);
            };
        }

        string arg1 = LuaScriptMgr.GetLuaString(L, 3);
        bool arg2 = LuaScriptMgr.GetBoolean(L, 4);
        obj.SetBtn2(arg0, arg1, arg2);
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int SetBtnClose(IntPtr L)
    {
        // Takes only the receiver and a callback; unlike SetBtn1 and SetBtn2, no label or flag
        // follows.
        LuaScriptMgr.CheckArgsCount(L, 2);
        CostAlert obj = (CostAlert)LuaScriptMgr.GetUnityObjectSelf(L, 1, "CostAlert");
        UIEventListener.VoidDelegate arg0 = null;
        LuaTypes funcType2 = LuaDLL.lua_type(L, 2);

        if (funcType2 != LuaTypes.LUA_TFUNCTION)
        {
            arg0 = (UIEventListener.VoidDelegate)LuaScriptMgr.GetNetObject(L, 2, typeof(UIEventListener.VoidDelegate));
        }
        else
        {
            LuaFunction func = LuaScriptMgr.GetLuaFunction(L, 2);

            arg0 = (param0) =>
            {
                int top1 = func.BeginPCall();
                LuaScriptMgr.Push(L, param0);
                func.PCall(top1, 1);
                func.EndPCall(top1);
            };
        }

        obj.SetBtnClose(arg0);
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int GetInstance(IntPtr L)
    {
        // Static call with no arguments. CostAlert.GetInstance() passes the check, but a colon
        // call adds the class table and fails the count of 0.
        LuaScriptMgr.CheckArgsCount(L, 0);
        CostAlert o = CostAlert.GetInstance();
        LuaScriptMgr.Push(L, o);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int Lua_Eq(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 2);
        // Equality goes through UnityEngine.Object's overloaded ==, so a destroyed window compares
        // equal to null. Values that are not Unity objects become null through the as cast and
        // compare equal to each other.
        UnityEngine.Object obj1 = LuaScriptMgr.GetLuaObject(L, 1) as UnityEngine.Object;
        UnityEngine.Object obj2 = LuaScriptMgr.GetLuaObject(L, 2) as UnityEngine.Object;
        bool o = obj1 == obj2;
        LuaScriptMgr.Push(L, o);
        return 1;
    }
}
