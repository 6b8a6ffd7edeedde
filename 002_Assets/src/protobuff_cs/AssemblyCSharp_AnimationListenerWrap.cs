/*
 * Exposes a MonoBehaviour-derived AnimationListener to Lua scripts through LuaInterface,
 * registering a library table whose fields read and write the listener's player and
 * onExitAnimation members. Register must run against a Lua state before scripts can use the name.
 * Each getter and setter then finds the listener in stack slot 1, and setters take the new value
 * from slot 3. A Lua function assigned to onExitAnimation is wrapped so C# can invoke it as a
 * parameterless callback.
 */
using System;
using LuaInterface;

public class AssemblyCSharp_AnimationListenerWrap {
    /// <summary>
    /// Cached Type handed back to Lua by GetClassType.
    /// </summary>
    private static Type classType = typeof(AssemblyCSharp.AnimationListener);

    public static void Register(IntPtr L) {
        LuaMethod[] methods = new LuaMethod[]{
            new LuaMethod("New", _CreateAssemblyCSharp_AnimationListener),
            new LuaMethod("GetClassType", GetClassType),
            new LuaMethod("__eq", Lua_Eq),
        };

        LuaField[] fields = new LuaField[]{
            new LuaField("player",get_player, set_player),
            new LuaField("onExitAnimation",get_onExitAnimation, set_onExitAnimation),
        };

        LuaScriptMgr.RegisterLib(L, "AssemblyCSharp.AnimationListener", typeof(AssemblyCSharp.AnimationListener), methods, fields, typeof(UnityEngine.MonoBehaviour));
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int _CreateAssemblyCSharp_AnimationListener(IntPtr L) {
        // Scripts cannot construct the listener through New, because this entry always raises a
        // Lua error.
        LuaDLL.luaL_error(L, "AssemblyCSharp.AnimationListener class does not have a constructor function");
        return 0;
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int GetClassType(IntPtr L)
    {
        LuaScriptMgr.Push(L, classType);
        return 1;
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int get_player(IntPtr L) {
        // When slot 1 does not resolve to a listener, the error text depends on the Lua type found
        // there: a table gives "unknown member name", any other value gives "attempt to index ...
        // on a nil value". The same check opens every accessor below.
        object obj = LuaScriptMgr.GetLuaObject(L, 1);
        AssemblyCSharp.AnimationListener obj1 = (AssemblyCSharp.AnimationListener)obj;
        if (obj1 == null) {
            LuaTypes lt = LuaDLL.lua_type(L, 1);
            if (lt == LuaTypes.LUA_TTABLE) {
				LuaDLL.luaL_error(L, "unknown member name player");
			}
			else {
				LuaDLL.luaL_error(L, "attempt to index player on a nil value");
			}
        }
        // Returns 1 because exactly one value, the player object, is left on the Lua stack as the
        // result.
        LuaScriptMgr.PushObject(L, obj1.player);
        return 1;
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int get_onExitAnimation(IntPtr L) {
        object obj = LuaScriptMgr.GetLuaObject(L, 1);
        AssemblyCSharp.AnimationListener obj1 = (AssemblyCSharp.AnimationListener)obj;
        if (obj1 == null) {
            LuaTypes lt = LuaDLL.lua_type(L, 1);
            if (lt == LuaTypes.LUA_TTABLE) {
				LuaDLL.luaL_error(L, "unknown member name onExitAnimation");
			}
			else {
				LuaDLL.luaL_error(L, "attempt to index onExitAnimation on a nil value");
			}
        }
        // The cast to Delegate selects the Delegate overload of Push for the stored callback.
        LuaScriptMgr.Push(L, (Delegate)obj1.onExitAnimation);
        return 1;
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int set_player(IntPtr L) {
        object obj = LuaScriptMgr.GetLuaObject(L, 1);
        AssemblyCSharp.AnimationListener obj1 = (AssemblyCSharp.AnimationListener)obj;
        if (obj1 == null) {
            LuaTypes lt = LuaDLL.lua_type(L, 1);
            if (lt == LuaTypes.LUA_TTABLE) {
				LuaDLL.luaL_error(L, "unknown member name player");
			}
			else {
				LuaDLL.luaL_error(L, "attempt to index player on a nil value");
			}
        }
        
         // The value in slot 3 is converted to AnimalPlayer, and returning 0 tells Lua that the
         // setter pushes no results.
         obj1.player = (AssemblyCSharp.AnimalPlayer)LuaScriptMgr.GetNetObject(L, 3, typeof(AssemblyCSharp.AnimalPlayer));
        return 0;
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int set_onExitAnimation(IntPtr L) {
        object obj = LuaScriptMgr.GetLuaObject(L, 1);
        AssemblyCSharp.AnimationListener obj1 = (AssemblyCSharp.AnimationListener)obj;
        if (obj1 == null) {
            LuaTypes lt = LuaDLL.lua_type(L, 1);
            if (lt == LuaTypes.LUA_TTABLE) {
				LuaDLL.luaL_error(L, "unknown member name onExitAnimation");
			}
			else {
				LuaDLL.luaL_error(L, "attempt to index onExitAnimation on a nil value");
			}
        }
        
        // The setter takes one of two paths. A value that is not a Lua function is converted as an
        // existing VoidCallback object, while a Lua function is wrapped in a new delegate.
        LuaTypes funcType2 = LuaDLL.lua_type(L, 3);
        
        if (funcType2 != LuaTypes.LUA_TFUNCTION)
        {
             obj1.onExitAnimation = (VoidCallback)LuaScriptMgr.GetNetObject(L, 3, typeof(VoidCallback));
        }
        else
        {
            LuaFunction func = LuaScriptMgr.ToLuaFunction(L, 3);
            // The lambda captures func, so every later invocation of onExitAnimation calls that
            // Lua function with no arguments and ignores whatever it returns.
            obj1.onExitAnimation = () =>
            {
                func.Call();
            };
        }
        
        return 0;
    }

    [MonoPInvokeCallbackAttribute(typeof(LuaCSFunction))]
    static int Lua_Eq(IntPtr L)
    {
		LuaScriptMgr.CheckArgsCount(L, 2);
		// Both operands are cast with as, so any value that is not a UnityEngine.Object becomes
		// null, and two such values compare as null == null and push true. Because the static type
		// is UnityEngine.Object, Unity's overloaded == operator decides the result.
		UnityEngine.Object obj1 = LuaScriptMgr.GetLuaObject(L, 1) as UnityEngine.Object;
		UnityEngine.Object obj2 = LuaScriptMgr.GetLuaObject(L, 2) as UnityEngine.Object;	
		bool o = obj1 == obj2;
		LuaScriptMgr.Push(L, o);
		return 1;
    }
}
