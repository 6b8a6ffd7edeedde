/*
 * Exposes GameCopyUtil to Lua as "GameCopyUtil", registered with object as its base type, along
 * with the static buyGuwuBuff flag. Every forwarded method is static, so Lua arguments start at
 * slot 1 and no self is read from the stack. New is the only entry that builds an instance, and it
 * does so only when called with no arguments. Results are pushed back as .NET objects: lists and
 * dictionaries through PushObject, and the config through PushVarObject. initDragPanel adapts a
 * Lua callback into the UIScrollView delegate that it needs.
 */
using System;
using System.Collections.Generic;
using LuaInterface;
using UnityEngine;
using msg;

public class GameCopyUtilWrap {
    public static void Register(IntPtr L) {
        LuaMethod[] methods = new LuaMethod[] {
            new LuaMethod("setStatementsID", setStatementsID),
            new LuaMethod("getStatementsID", getStatementsID),
            new LuaMethod("ClearStatements", ClearStatements),
            new LuaMethod("setIsGc", setIsGc),
            new LuaMethod("getTeamGC", getTeamGC),
            new LuaMethod("getGCInfo", getGCInfo),
            new LuaMethod("GetGameCopyConfig", GetGameCopyConfig),
            new LuaMethod("getIsGc", getIsGc),
            new LuaMethod("GoodsSort", GoodsSort),
            new LuaMethod("initDragPanel", initDragPanel),
            new LuaMethod("New", _CreateGameCopyUtil),
            new LuaMethod("GetClassType", GetClassType),
        };

        LuaField[] fields = new LuaField[] {
            new LuaField("buyGuwuBuff", get_buyGuwuBuff, set_buyGuwuBuff),
        };

        LuaScriptMgr.RegisterLib(L, "GameCopyUtil", typeof(GameCopyUtil), methods, fields, typeof(object));
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int _CreateGameCopyUtil(IntPtr L) {
        // lua_gettop returns the number of arguments on the stack, which is 0 for a call to
        // GameCopyUtil.New().
        int count = LuaDLL.lua_gettop(L);

        if (count == 0) {
            GameCopyUtil obj = new GameCopyUtil();
            LuaScriptMgr.PushObject(L, obj);
            return 1;
        } else {
            // Passing any argument, for example GameCopyUtil.New(1), makes the count 1 and raises
            // this error instead of creating an instance.
            LuaDLL.luaL_error(L, "invalid arguments to method: GameCopyUtil.New");
        }

        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int GetClassType(IntPtr L) {
        LuaScriptMgr.Push(L, classType);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_buyGuwuBuff(IntPtr L) {
        LuaScriptMgr.Push(L, GameCopyUtil.buyGuwuBuff);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int set_buyGuwuBuff(IntPtr L) {
        // The assignment puts the new value in slot 3, after the class table and the field name.
        GameCopyUtil.buyGuwuBuff = LuaScriptMgr.GetBoolean(L, 3);
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int setStatementsID(IntPtr L) {
        LuaScriptMgr.CheckArgsCount(L, 1);
        // Slot 1 is fetched as a .NET object of type SingleItem and passed straight to the static
        // setter.
        SingleItem arg0 = (SingleItem)LuaScriptMgr.GetNetObject(L, 1, typeof(SingleItem));
        GameCopyUtil.setStatementsID(arg0);
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int getStatementsID(IntPtr L) {
        // The method takes zero arguments, so a call such as GameCopyUtil.getStatementsID(1) fails
        // the count check.
        LuaScriptMgr.CheckArgsCount(L, 0);
        List<SingleItem> o = GameCopyUtil.getStatementsID();
        LuaScriptMgr.PushObject(L, o);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int ClearStatements(IntPtr L) {
        LuaScriptMgr.CheckArgsCount(L, 0);
        GameCopyUtil.ClearStatements();
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int setIsGc(IntPtr L) {
        LuaScriptMgr.CheckArgsCount(L, 1);
        bool arg0 = LuaScriptMgr.GetBoolean(L, 1);
        GameCopyUtil.setIsGc(arg0);
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int getTeamGC(IntPtr L) {
        LuaScriptMgr.CheckArgsCount(L, 0);
        List<string> o = GameCopyUtil.getTeamGC();
        LuaScriptMgr.PushObject(L, o);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int getGCInfo(IntPtr L) {
        LuaScriptMgr.CheckArgsCount(L, 1);
        string arg0 = LuaScriptMgr.GetLuaString(L, 1);
        Dictionary<string, object> o = GameCopyUtil.getGCInfo(arg0);
        LuaScriptMgr.PushObject(L, o);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int GetGameCopyConfig(IntPtr L) {
        LuaScriptMgr.CheckArgsCount(L, 0);
        object o = GameCopyUtil.GetGameCopyConfig();
        // The config's declared type is only object, so it is pushed with PushVarObject, which
        // accepts any value.
        LuaScriptMgr.PushVarObject(L, o);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int getIsGc(IntPtr L) {
        LuaScriptMgr.CheckArgsCount(L, 0);
        bool o = GameCopyUtil.getIsGc();
        LuaScriptMgr.Push(L, o);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int GoodsSort(IntPtr L) {
        LuaScriptMgr.CheckArgsCount(L, 1);
        // The list is taken as a .NET List<SingleItem> from slot 1, and the list that GoodsSort
        // returns is what goes back to Lua.
        List<SingleItem> arg0 = (List<SingleItem>)LuaScriptMgr.GetNetObject(L, 1, typeof(List<SingleItem>));
        List<SingleItem> o = GameCopyUtil.GoodsSort(arg0);
        LuaScriptMgr.PushObject(L, o);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int initDragPanel(IntPtr L) {
        // The seven arguments are a Transform, a string, two floats, an int, a bool and a
        // drag-finished callback.
        LuaScriptMgr.CheckArgsCount(L, 7);
        Transform arg0 = (Transform)LuaScriptMgr.GetUnityObject(L, 1, typeof(Transform));
        string arg1 = LuaScriptMgr.GetLuaString(L, 2);
        float arg2 = (float)LuaScriptMgr.GetNumber(L, 3);
        float arg3 = (float)LuaScriptMgr.GetNumber(L, 4);
        // The Lua number is truncated toward zero, so 3.7 becomes 3 and -3.7 becomes -3.
        int arg4 = (int)LuaScriptMgr.GetNumber(L, 5);
        bool arg5 = LuaScriptMgr.GetBoolean(L, 6);
        UIScrollView.OnDragFinished arg6 = null;
        // Slot 7 may hold either a Lua function or an already built OnDragFinished delegate, and
        // its Lua type decides which conversion runs.
        LuaTypes funcType7 = LuaDLL.lua_type(L, 7);

        if (funcType7 != LuaTypes.LUA_TFUNCTION) {
            arg6 = (UIScrollView.OnDragFinished)LuaScriptMgr.GetNetObject(L, 7, typeof(UIScrollView.OnDragFinished));
        } else {
            LuaFunction func = LuaScriptMgr.GetLuaFunction(L, 7);
            // The Lua function is wrapped in a parameterless closure, so each time the delegate
            // fires, the Lua function is called with no arguments.
            arg6 = () => { func.Call(); };
        }

        GameObject o = GameCopyUtil.initDragPanel(arg0, arg1, arg2, arg3, arg4, arg5, arg6);
        // The GameObject returned by initDragPanel is the single result handed back to Lua.
        LuaScriptMgr.Push(L, o);
        return 1;
    }

    static Type classType = typeof(GameCopyUtil);
}
