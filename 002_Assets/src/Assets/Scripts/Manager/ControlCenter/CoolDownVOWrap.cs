/*
 * Exposes the plain C# class CoolDownVO to Lua with a constructor, GetClassType, and read/write
 * access to four fields: id as a string, and elapsedTime, totalTime and percent as integers.
 * Register pairs each field name with a getter and a setter and passes object as the base type.
 * Getters take the instance at stack position 1 and push one value. Setters take the instance at
 * position 1 and the new value at position 3, which matches Lua's (object, key, value) layout for
 * assignment. Every accessor runs the same null check before touching the instance.
 */
using System;
using LuaInterface;

public class CoolDownVOWrap
{
    /// <summary>
    /// Cached CLR type returned to scripts by GetClassType.
    /// </summary>
    private static Type classType = typeof(CoolDownVO);

    public static void Register(IntPtr L)
    {
        LuaMethod[] regs = new LuaMethod[]
        {
            new LuaMethod("New", new LuaCSFunction(_CreateCoolDownVO)),
            new LuaMethod("GetClassType", new LuaCSFunction(GetClassType)),
        };

        LuaField[] fields = new LuaField[]
        {
            new LuaField("id", new LuaCSFunction(get_id), new LuaCSFunction(set_id)),
            new LuaField("elapsedTime", new LuaCSFunction(get_elapsedTime), new LuaCSFunction(set_elapsedTime)),
            new LuaField("totalTime", new LuaCSFunction(get_totalTime), new LuaCSFunction(set_totalTime)),
            new LuaField("percent", new LuaCSFunction(get_percent), new LuaCSFunction(set_percent)),
        };

        LuaScriptMgr.RegisterLib(L, "CoolDownVO", typeof(CoolDownVO), regs, fields, typeof(object));
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int _CreateCoolDownVO(IntPtr L)
    {
        // lua_gettop gives the number of arguments, and only a dot call with none is accepted.
        // CoolDownVO.New() has count 0. CoolDownVO:New() passes the class table as an argument,
        // which makes count 1 and takes the error branch.
        int count = LuaDLL.lua_gettop(L);

        if (count == 0)
        {
            // Unlike the Unity-backed wrappers, this class is built with its parameterless
            // constructor, and PushObject hands the new instance to Lua as a single result.
            CoolDownVO obj = new CoolDownVO();
            LuaScriptMgr.PushObject(L, obj);
            return 1;
        }
        else
        {
            LuaDLL.luaL_error(L, "invalid arguments to method: CoolDownVO.New");
            return 0;
        }
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int GetClassType(IntPtr L)
    {
        LuaScriptMgr.Push(L, classType);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_id(IntPtr L)
    {
        // Position 1 is the instance being indexed. The direct cast yields null only when no C#
        // object is found there.
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        CoolDownVO obj = (CoolDownVO)o;

        // A table at position 1 means a script-side object without this member, so the message
        // names the member. Any other value is reported as indexing nil.
        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name id");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index id on a nil value");
            }
        }

        LuaScriptMgr.Push(L, obj.id);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_elapsedTime(IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        CoolDownVO obj = (CoolDownVO)o;

        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name elapsedTime");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index elapsedTime on a nil value");
            }
        }

        // Each getter pushes exactly one value and returns 1. The int fields reach Lua as numbers.
        LuaScriptMgr.Push(L, obj.elapsedTime);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_totalTime(IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        CoolDownVO obj = (CoolDownVO)o;

        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name totalTime");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index totalTime on a nil value");
            }
        }

        LuaScriptMgr.Push(L, obj.totalTime);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_percent(IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        CoolDownVO obj = (CoolDownVO)o;

        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name percent");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index percent on a nil value");
            }
        }

        LuaScriptMgr.Push(L, obj.percent);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int set_id(IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        CoolDownVO obj = (CoolDownVO)o;

        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name id");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index id on a nil value");
            }
        }

        // The assigned value is at position 3. For vo.id = name, Lua supplies vo at 1, the key
        // "id" at 2 and name at 3, so the key at 2 is never read here.
        obj.id = LuaScriptMgr.GetString(L, 3);
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int set_elapsedTime(IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        CoolDownVO obj = (CoolDownVO)o;

        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name elapsedTime");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index elapsedTime on a nil value");
            }
        }

        // Lua numbers are doubles and the cast truncates toward zero, so vo.elapsedTime = 1.8
        // stores 1 and -1.8 stores -1.
        obj.elapsedTime = (int)LuaScriptMgr.GetNumber(L, 3);
        // Setters return 0 because an assignment pushes no result.
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int set_totalTime(IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        CoolDownVO obj = (CoolDownVO)o;

        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name totalTime");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index totalTime on a nil value");
            }
        }

        obj.totalTime = (int)LuaScriptMgr.GetNumber(L, 3);
        return 0;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int set_percent(IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        CoolDownVO obj = (CoolDownVO)o;

        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
            {
                LuaDLL.luaL_error(L, "unknown member name percent");
            }
            else
            {
                LuaDLL.luaL_error(L, "attempt to index percent on a nil value");
            }
        }

        // percent is also stored as an int, so a fractional value such as 0.75 is stored as 0.
        obj.percent = (int)LuaScriptMgr.GetNumber(L, 3);
        return 0;
    }
}
