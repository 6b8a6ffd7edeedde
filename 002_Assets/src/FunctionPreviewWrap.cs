/*
 * Exposes FunctionPreview to Lua as "FunctionPreview", registered with BasePanel as its base type.
 * Besides the shared New, GetClassType and __eq entries, it offers a single callable method,
 * UpdateData, and it registers no fields.
 */
using System;
using UnityEngine;
using LuaInterface;

public class FunctionPreviewWrap
{
    public static void Register(IntPtr L)
    {
        LuaMethod[] methods = new LuaMethod[] {
            new LuaMethod("UpdateData", UpdateData),
            new LuaMethod("New", _CreateFunctionPreview),
            new LuaMethod("GetClassType", GetClassType),
            new LuaMethod("__eq", Lua_Eq),
        };

        // No fields are exposed, so an empty array is passed rather than omitting the argument.
        LuaField[] fields = new LuaField[0];

        LuaScriptMgr.RegisterLib(L, "FunctionPreview", typeof(FunctionPreview), methods, fields, typeof(BasePanel));
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int _CreateFunctionPreview(IntPtr L)
    {
        // New raises a Lua error unconditionally, so Lua can only work with instances obtained
        // some other way.
        LuaDLL.luaL_error(L, "FunctionPreview class does not have a constructor function");
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int GetClassType(IntPtr L)
    {
        LuaScriptMgr.Push(L, classType);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int UpdateData(IntPtr L)
    {
        // The only argument is the panel itself, so Lua calls this as preview:UpdateData().
        LuaScriptMgr.CheckArgsCount(L, 1);
        FunctionPreview obj = (FunctionPreview)LuaScriptMgr.GetUnityObjectSelf(L, 1, "FunctionPreview");
        obj.UpdateData();
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int Lua_Eq(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 2);
        UnityEngine.Object obj1 = LuaScriptMgr.GetLuaObject(L, 1) as UnityEngine.Object;
        UnityEngine.Object obj2 = LuaScriptMgr.GetLuaObject(L, 2) as UnityEngine.Object;
        // Unity's overloaded equality makes a destroyed object compare equal to null.
        bool o = obj1 == obj2;
        LuaScriptMgr.Push(L, o);
        return 1;
    }

	private static Type classType = typeof(FunctionPreview);
}
