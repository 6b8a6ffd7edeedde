/*
 * Lets Lua scripts create a BuffPanel from a GameObject, show it, hide it, place it, and read or
 * write its isShow flag. Register binds these entries under the name AssemblyCSharp.BuffPanel,
 * with plain object as the base type. The instance methods resolve the panel from stack slot 1.
 * They forward the remaining arguments, converting numbers to int where needed.
 */
using System;
using LuaInterface;

public class AssemblyCSharp_BuffPanelWrap {
    private static Type classType = typeof(AssemblyCSharp.BuffPanel);

    public static void Register(IntPtr L) {
        LuaMethod[] methods = new LuaMethod[]{
            new LuaMethod("show", show),
            new LuaMethod("hide", hide),
            new LuaMethod("setLocation", setLocation),
            new LuaMethod("New", _CreateAssemblyCSharp_BuffPanel),
            new LuaMethod("GetClassType", GetClassType),
        };

        LuaField[] fields = new LuaField[]{
            new LuaField("isShow",get_isShow, set_isShow),
        };

        LuaScriptMgr.RegisterLib(L, "AssemblyCSharp.BuffPanel", typeof(AssemblyCSharp.BuffPanel), methods, fields, typeof(object));
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int _CreateAssemblyCSharp_BuffPanel(IntPtr L) {
        // lua_gettop gives the number of arguments passed to New. Exactly one, a GameObject, is
        // accepted, and any other count raises an error naming BuffPanel.New.
        int count = LuaDLL.lua_gettop(L);

        if (count == 1)
        {
			UnityEngine.GameObject arg0 = (UnityEngine.GameObject)LuaScriptMgr.GetUnityObject(L, 1, typeof(UnityEngine.GameObject));
			AssemblyCSharp.BuffPanel obj = new AssemblyCSharp.BuffPanel(arg0);
			// The new panel is pushed as the single result, hence the return of 1.
			LuaScriptMgr.PushObject(L, obj);
			return 1;
        }
        else
		{
			LuaDLL.luaL_error(L, "invalid arguments to method: AssemblyCSharp.BuffPanel.New");
		}
        return 0;
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int GetClassType(IntPtr L)
    {
        LuaScriptMgr.Push(L, classType);
        return 1;
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int get_isShow(IntPtr L) {
        // If slot 1 is not a panel, a table yields "unknown member name isShow" and anything else
        // yields the nil-index message. The setter below repeats this check.
        object obj = LuaScriptMgr.GetLuaObject(L, 1);
        AssemblyCSharp.BuffPanel obj1 = (AssemblyCSharp.BuffPanel)obj;
        if (obj1 == null) {
            LuaTypes lt = LuaDLL.lua_type(L, 1);
            if (lt == LuaTypes.LUA_TTABLE) {
				LuaDLL.luaL_error(L, "unknown member name isShow");
			}
			else {
				LuaDLL.luaL_error(L, "attempt to index isShow on a nil value");
			}
        }
        LuaScriptMgr.Push(L, obj1.isShow);
        return 1;
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int set_isShow(IntPtr L) {
        object obj = LuaScriptMgr.GetLuaObject(L, 1);
        AssemblyCSharp.BuffPanel obj1 = (AssemblyCSharp.BuffPanel)obj;
        if (obj1 == null) {
            LuaTypes lt = LuaDLL.lua_type(L, 1);
            if (lt == LuaTypes.LUA_TTABLE) {
				LuaDLL.luaL_error(L, "unknown member name isShow");
			}
			else {
				LuaDLL.luaL_error(L, "attempt to index isShow on a nil value");
			}
        }
         // The flag is read from stack slot 3 as a boolean. Nothing is pushed back, so the setter
         // returns 0.
         obj1.isShow = LuaScriptMgr.GetBoolean(L, 3);
        return 0;
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int show(IntPtr L) {
        // The only argument expected is the panel itself, fetched by GetNetObjectSelf using the
        // registered type name.
        LuaScriptMgr.CheckArgsCount(L, 1);
        AssemblyCSharp.BuffPanel obj = (AssemblyCSharp.BuffPanel)LuaScriptMgr.GetNetObjectSelf(L, 1, "AssemblyCSharp.BuffPanel");
        obj.show();
        return 0;
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int hide(IntPtr L) {
        LuaScriptMgr.CheckArgsCount(L, 1);
        AssemblyCSharp.BuffPanel obj = (AssemblyCSharp.BuffPanel)LuaScriptMgr.GetNetObjectSelf(L, 1, "AssemblyCSharp.BuffPanel");
        obj.hide();
        return 0;
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int setLocation(IntPtr L) {
        // Expects four arguments: the panel in slot 1 and three numbers in slots 2 to 4. Each
        // number is cast to int before the call, so a Lua value of 2.7 arrives as 2.
        LuaScriptMgr.CheckArgsCount(L, 4);
        AssemblyCSharp.BuffPanel obj = (AssemblyCSharp.BuffPanel)LuaScriptMgr.GetNetObjectSelf(L, 1, "AssemblyCSharp.BuffPanel");
        int arg0 = (int)LuaScriptMgr.GetNumber(L, 2);
		int arg1 = (int)LuaScriptMgr.GetNumber(L, 3);
		int arg2 = (int)LuaScriptMgr.GetNumber(L, 4);
        obj.setLocation(arg0,arg1,arg2);
        return 0;
    }
}
