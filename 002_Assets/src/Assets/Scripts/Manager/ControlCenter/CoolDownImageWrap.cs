/*
 * Exposes CoolDownImage components to Lua scripts. Register builds a table of method entries and
 * one read-only field, then hands them to LuaScriptMgr.RegisterLib under the script name
 * CoolDownImage, with DragAbleImage given as the base type. Each callback follows the Lua
 * C-function convention: it reads its arguments from the stack and returns how many results it
 * pushed. Method wrappers expect colon calls, so the receiver sits at stack position 1 and the
 * real arguments start at position 2. Scripts cannot create instances here, so they must work with
 * existing Unity objects.
 */
using System;
using LuaInterface;

public class CoolDownImageWrap
{
    /// <summary>
    /// Cached CLR type that GetClassType pushes back to scripts.
    /// </summary>
    private static Type classType = typeof(CoolDownImage);

    public static void Register(IntPtr L)
    {
        LuaMethod[] regs = new LuaMethod[]
        {
            new LuaMethod("setPackImageDepth", new LuaCSFunction(setPackImageDepth)),
            new LuaMethod("showCool", new LuaCSFunction(showCool)),
            new LuaMethod("showUnuseEffect", new LuaCSFunction(showUnuseEffect)),
            new LuaMethod("showEffect", new LuaCSFunction(showEffect)),
            new LuaMethod("destoryUnuseEffect", new LuaCSFunction(destoryUnuseEffect)),
            new LuaMethod("hideUnuseEffect", new LuaCSFunction(hideUnuseEffect)),
            new LuaMethod("reset", new LuaCSFunction(reset)),
            new LuaMethod("Clean", new LuaCSFunction(Clean)),
            new LuaMethod("New", new LuaCSFunction(_CreateCoolDownImage)),
            new LuaMethod("GetClassType", new LuaCSFunction(GetClassType)),
            new LuaMethod("__eq", new LuaCSFunction(Lua_Eq)),
        };

        LuaField[] fields = new LuaField[]
        {
            new LuaField("isCooling", new LuaCSFunction(get_isCooling), null),
        };

        LuaScriptMgr.RegisterLib(L, "CoolDownImage", typeof(CoolDownImage), regs, fields, typeof(DragAbleImage));
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int _CreateCoolDownImage(IntPtr L)
    {
        // New raises a Lua error in every case, so no CoolDownImage can be constructed from
        // script.
        LuaDLL.luaL_error(L, "CoolDownImage class does not have a constructor function");
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int GetClassType(IntPtr L)
    {
        LuaScriptMgr.Push(L, classType);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_isCooling(IntPtr L)
    {
        // The object being indexed is at position 1. The direct cast yields null only when no C#
        // object is found there; any other type would fail the cast itself.
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        CoolDownImage obj = (CoolDownImage)o;

        // A Lua table at position 1 means a script-side object that lacks this member, so it is
        // reported as an unknown member. Any other value is reported as indexing nil.
        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name isCooling");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index isCooling on a nil value");
            }
        }

        LuaScriptMgr.Push(L, obj.isCooling);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int setPackImageDepth(IntPtr L)
    {
        // The count includes the receiver, so img:setPackImageDepth(3) puts two values on the
        // stack.
        LuaScriptMgr.CheckArgsCount(L, 2);
        CoolDownImage obj = (CoolDownImage)LuaScriptMgr.GetUnityObjectSelf(L, 1, "CoolDownImage");
        // Lua numbers arrive as doubles and the cast truncates toward zero, so 3.9 becomes depth
        // 3.
        int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
        obj.setPackImageDepth(arg0);
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int showCool(IntPtr L)
    {
        // The four stack values are the receiver plus three numbers, each truncated to int. For
        // example, img:showCool(1, 2.5, 10) calls showCool(1, 2, 10).
        LuaScriptMgr.CheckArgsCount(L, 4);
        CoolDownImage obj = (CoolDownImage)LuaScriptMgr.GetUnityObjectSelf(L, 1, "CoolDownImage");
        int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
        int arg1 = (int)LuaScriptMgr.GetNumber(L, 3);
        int arg2 = (int)LuaScriptMgr.GetNumber(L, 4);
        obj.showCool(arg0, arg1, arg2);
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int showUnuseEffect(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 2);
        CoolDownImage obj = (CoolDownImage)LuaScriptMgr.GetUnityObjectSelf(L, 1, "CoolDownImage");
        bool arg0 = LuaScriptMgr.GetBoolean(L, 2);
        obj.showUnuseEffect(arg0);
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int showEffect(IntPtr L)
    {
        // A count of 1 means the method takes only the receiver. These wrappers return 0 because
        // they push nothing back to Lua.
        LuaScriptMgr.CheckArgsCount(L, 1);
        CoolDownImage obj = (CoolDownImage)LuaScriptMgr.GetUnityObjectSelf(L, 1, "CoolDownImage");
        obj.showEffect();
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int destoryUnuseEffect(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 1);
        CoolDownImage obj = (CoolDownImage)LuaScriptMgr.GetUnityObjectSelf(L, 1, "CoolDownImage");
        obj.destoryUnuseEffect();
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int hideUnuseEffect(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 1);
        CoolDownImage obj = (CoolDownImage)LuaScriptMgr.GetUnityObjectSelf(L, 1, "CoolDownImage");
        obj.hideUnuseEffect();
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int reset(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 1);
        CoolDownImage obj = (CoolDownImage)LuaScriptMgr.GetUnityObjectSelf(L, 1, "CoolDownImage");
        obj.reset();
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int Clean(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 1);
        CoolDownImage obj = (CoolDownImage)LuaScriptMgr.GetUnityObjectSelf(L, 1, "CoolDownImage");
        obj.Clean();
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int Lua_Eq(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 2);
        // __eq compares through UnityEngine.Object's == operator, which Unity overloads so that a
        // destroyed object equals null. A value that is not a UnityEngine.Object becomes null
        // through the as cast, so two such values compare equal.
        UnityEngine.Object obj1 = LuaScriptMgr.GetLuaObject(L, 1) as UnityEngine.Object;
        UnityEngine.Object obj2 = LuaScriptMgr.GetLuaObject(L, 2) as UnityEngine.Object;
        bool o = obj1 == obj2;
        LuaScriptMgr.Push(L, o);
        return 1;
    }
}
