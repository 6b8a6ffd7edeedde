/// <summary>
/// Exposes the FightingInfoPanel MonoBehaviour to Lua by registering static callbacks with
/// LuaScriptMgr. Register builds one table of method callbacks and one table of field getter/setter
/// pairs, then registers both under the Lua name "AssemblyCSharp.FightingInfoPanel". Each callback
/// finds the panel instance at Lua stack slot 1, reads any further arguments from the following
/// slots, calls the matching C# member, and returns how many values it pushed back onto the stack.
/// The field accessors all use the same null check, which raises a Lua error worded by whether slot
/// 1 holds a table or some other value. Register must run before any Lua script uses these names.
/// </summary>
public class AssemblyCSharp_FightingInfoPanelWrap
{
    public static void Register(System.IntPtr L)
    {
        // Names Lua scripts call on a panel. "New" is bound to a function that only raises an
        // error, so Lua cannot construct panels. "__eq" sends Lua's == on two panels to Lua_Eq.
        LuaInterface.LuaMethod[] regs = new LuaInterface.LuaMethod[]
        {
			new LuaInterface.LuaMethod("setCountDown", setCountDown),
			new LuaInterface.LuaMethod("setText", setText),
			new LuaInterface.LuaMethod("setData", setData),
			new LuaInterface.LuaMethod("ChangeLevel", ChangeLevel),
			new LuaInterface.LuaMethod("updateData", updateData),
			new LuaInterface.LuaMethod("ShowPersent", ShowPersent),
			new LuaInterface.LuaMethod("setLocation", setLocation),
			new LuaInterface.LuaMethod("setVisible", setVisible),
			new LuaInterface.LuaMethod("dispose", dispose),
			new LuaInterface.LuaMethod("New", _CreateAssemblyCSharp_FightingInfoPanel),
			new LuaInterface.LuaMethod("GetClassType", GetClassType),
			new LuaInterface.LuaMethod("__eq", Lua_Eq),
		};

        // Fields exposed as getter/setter pairs. Getters push one value. Setters take the instance
        // from slot 1 and the new value from slot 3, and push nothing.
        LuaInterface.LuaField[] fields = new LuaInterface.LuaField[]
        {
			new LuaInterface.LuaField("WIDTH", get_WIDTH, set_WIDTH),
			new LuaInterface.LuaField("fightingX", get_fightingX, set_fightingX),
			new LuaInterface.LuaField("fightingY", get_fightingY, set_fightingY),
			new LuaInterface.LuaField("_show", get__show, set__show),
		};

        // Registers the method and field tables under the dotted Lua name and also passes
        // MonoBehaviour as the base type.
        LuaScriptMgr.RegisterLib(L, "AssemblyCSharp.FightingInfoPanel", typeof(AssemblyCSharp.FightingInfoPanel), regs, fields, typeof(UnityEngine.MonoBehaviour));
    }

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static int _CreateAssemblyCSharp_FightingInfoPanel(System.IntPtr L)
    {
        // luaL_error raises a Lua error, so any call to New from Lua fails. The return value only
        // satisfies the LuaCSFunction signature.
        LuaInterface.LuaDLL.luaL_error(L, "AssemblyCSharp.FightingInfoPanel class does not have a constructor function");
        return 0;
    }

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static int GetClassType(System.IntPtr L)
    {
        // Pushes the cached Type from classType and returns 1 because one value is left on the
        // stack.
        LuaScriptMgr.Push(L, classType);
        return 1;
    }

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static int get_WIDTH(System.IntPtr L)
    {
        // Looks up the C# object behind stack slot 1. This is a direct cast, so a non-null object
        // of another type throws InvalidCastException instead of becoming null. Only a slot with
        // no mapped object reaches the null branch.
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        AssemblyCSharp.FightingInfoPanel obj = (AssemblyCSharp.FightingInfoPanel)o;

        if (obj == null)
        {
            // Chooses the error text. A table at slot 1 is reported as an unknown member name, and
            // any other value, such as nil, as indexing a nil value.
            LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type(L, 1);

            if (types == LuaInterface.LuaTypes.LUA_TTABLE)
            {
                LuaInterface.LuaDLL.luaL_error(L, "unknown member name WIDTH");
            }
            else
            {
                LuaInterface.LuaDLL.luaL_error(L, "attempt to index WIDTH on a nil value");
            }
        }

        // Pushes the field's current value and reports one return value to Lua.
        LuaScriptMgr.Push(L, obj.WIDTH);
        return 1;
    }

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static int get_fightingX(System.IntPtr L)
    {
        // Same lookup and error handling as get_WIDTH, for fightingX.
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        AssemblyCSharp.FightingInfoPanel obj = (AssemblyCSharp.FightingInfoPanel)o;

        if (obj == null)
        {
            LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type(L, 1);

            if (types == LuaInterface.LuaTypes.LUA_TTABLE)
            {
                LuaInterface.LuaDLL.luaL_error(L, "unknown member name fightingX");
            }
            else
            {
                LuaInterface.LuaDLL.luaL_error(L, "attempt to index fightingX on a nil value");
            }
        }

        LuaScriptMgr.Push(L, obj.fightingX);
        return 1;
    }

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static int get_fightingY(System.IntPtr L)
    {
        // Same lookup and error handling as get_WIDTH, for fightingY.
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        AssemblyCSharp.FightingInfoPanel obj = (AssemblyCSharp.FightingInfoPanel)o;

        if (obj == null)
        {
            LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type(L, 1);

            if (types == LuaInterface.LuaTypes.LUA_TTABLE)
            {
                LuaInterface.LuaDLL.luaL_error(L, "unknown member name fightingY");
            }
            else
            {
                LuaInterface.LuaDLL.luaL_error(L, "attempt to index fightingY on a nil value");
            }
        }

        LuaScriptMgr.Push(L, obj.fightingY);
        return 1;
    }

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static int get__show(System.IntPtr L)
    {
        // Same lookup and error handling as get_WIDTH, for the _show flag.
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        AssemblyCSharp.FightingInfoPanel obj = (AssemblyCSharp.FightingInfoPanel)o;

        if (obj == null)
        {
            LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type(L, 1);

            if (types == LuaInterface.LuaTypes.LUA_TTABLE)
            {
                LuaInterface.LuaDLL.luaL_error(L, "unknown member name _show");
            }
            else
            {
                LuaInterface.LuaDLL.luaL_error(L, "attempt to index _show on a nil value");
            }
        }

        LuaScriptMgr.Push(L, obj._show);
        return 1;
    }

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static int set_WIDTH(System.IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        AssemblyCSharp.FightingInfoPanel obj = (AssemblyCSharp.FightingInfoPanel)o;

        if (obj == null)
        {
            LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type(L, 1);

            if (types == LuaInterface.LuaTypes.LUA_TTABLE)
            {
                LuaInterface.LuaDLL.luaL_error(L, "unknown member name WIDTH");
            }
            else
            {
                LuaInterface.LuaDLL.luaL_error(L, "attempt to index WIDTH on a nil value");
            }
        }

        // Lua numbers arrive as doubles, and the int cast truncates toward zero, so 3.7 stores 3
        // and -3.7 stores -3. The setter returns 0 because it pushes nothing.
        obj.WIDTH = (int)LuaScriptMgr.GetNumber(L, 3);
        return 0;
    }

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static int set_fightingX(System.IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        AssemblyCSharp.FightingInfoPanel obj = (AssemblyCSharp.FightingInfoPanel)o;

        if (obj == null)
        {
            LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type(L, 1);

            if (types == LuaInterface.LuaTypes.LUA_TTABLE)
            {
                LuaInterface.LuaDLL.luaL_error(L, "unknown member name fightingX");
            }
            else
            {
                LuaInterface.LuaDLL.luaL_error(L, "attempt to index fightingX on a nil value");
            }
        }

        // Same truncating conversion as set_WIDTH: a Lua value of 12.9 stores 12 in fightingX.
        obj.fightingX = (int)LuaScriptMgr.GetNumber(L, 3);
        return 0;
    }

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static int set_fightingY(System.IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        AssemblyCSharp.FightingInfoPanel obj = (AssemblyCSharp.FightingInfoPanel)o;

        if (obj == null)
        {
            LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type(L, 1);

            if (types == LuaInterface.LuaTypes.LUA_TTABLE)
            {
                LuaInterface.LuaDLL.luaL_error(L, "unknown member name fightingY");
            }
            else
            {
                LuaInterface.LuaDLL.luaL_error(L, "attempt to index fightingY on a nil value");
            }
        }

        // Same truncating conversion as set_WIDTH, here for fightingY.
        obj.fightingY = (int)LuaScriptMgr.GetNumber(L, 3);
        return 0;
    }

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static int set__show(System.IntPtr L)
    {
        object o = LuaScriptMgr.GetLuaObject(L, 1);
        AssemblyCSharp.FightingInfoPanel obj = (AssemblyCSharp.FightingInfoPanel)o;

        if (obj == null)
        {
            LuaInterface.LuaTypes types = LuaInterface.LuaDLL.lua_type(L, 1);

            if (types == LuaInterface.LuaTypes.LUA_TTABLE)
            {
                LuaInterface.LuaDLL.luaL_error(L, "unknown member name _show");
            }
            else
            {
                LuaInterface.LuaDLL.luaL_error(L, "attempt to index _show on a nil value");
            }
        }

        // Reads slot 3 as a boolean and stores it directly in _show.
        obj._show = LuaScriptMgr.GetBoolean(L, 3);
        return 0;
    }

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static int setCountDown(System.IntPtr L)
    {
        // Expects two stack values: the panel (slot 1, as in panel:setCountDown(n)) and one
        // number. GetUnityObjectSelf checks that slot 1 is a FightingInfoPanel and uses the type
        // name in its error text.
        LuaScriptMgr.CheckArgsCount(L, 2);
        AssemblyCSharp.FightingInfoPanel obj = (AssemblyCSharp.FightingInfoPanel)LuaScriptMgr.GetUnityObjectSelf(L, 1, "AssemblyCSharp.FightingInfoPanel");
        System.Int32 arg0 = (System.Int32)LuaScriptMgr.GetNumber(L, 2);
        obj.setCountDown(arg0);
        return 0;
    }

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static int setText(System.IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 2);
        AssemblyCSharp.FightingInfoPanel obj = (AssemblyCSharp.FightingInfoPanel)LuaScriptMgr.GetUnityObjectSelf(L, 1, "AssemblyCSharp.FightingInfoPanel");
        // The Lua number is truncated to Int32 before setText receives it.
        System.Int32 arg0 = (System.Int32)LuaScriptMgr.GetNumber(L, 2);
        obj.setText(arg0);
        return 0;
    }

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static int setData(System.IntPtr L)
    {
        // setData takes no arguments, so only the instance is on the stack.
        LuaScriptMgr.CheckArgsCount(L, 1);
        AssemblyCSharp.FightingInfoPanel obj = (AssemblyCSharp.FightingInfoPanel)LuaScriptMgr.GetUnityObjectSelf(L, 1, "AssemblyCSharp.FightingInfoPanel");
        obj.setData();
        return 0;
    }

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static int ChangeLevel(System.IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 2);
        AssemblyCSharp.FightingInfoPanel obj = (AssemblyCSharp.FightingInfoPanel)LuaScriptMgr.GetUnityObjectSelf(L, 1, "AssemblyCSharp.FightingInfoPanel");
        System.Int32 arg0 = (System.Int32)LuaScriptMgr.GetNumber(L, 2);
        // ChangeLevel returns a string, which is pushed back so the Lua caller receives it as its
        // single result.
        System.String o = obj.ChangeLevel(arg0);
        LuaScriptMgr.Push(L, o);
        return 1;
    }

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static int updateData(System.IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 1);
        // Like setData, only the instance is on the stack.
        AssemblyCSharp.FightingInfoPanel obj = (AssemblyCSharp.FightingInfoPanel)LuaScriptMgr.GetUnityObjectSelf(L, 1, "AssemblyCSharp.FightingInfoPanel");
        obj.updateData();
        return 0;
    }

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static int ShowPersent(System.IntPtr L)
    {
        // Expects three stack values: the instance and two numbers, each narrowed from double to
        // float. The string result is pushed as one return value.
        LuaScriptMgr.CheckArgsCount(L, 3);
        AssemblyCSharp.FightingInfoPanel obj = (AssemblyCSharp.FightingInfoPanel)LuaScriptMgr.GetUnityObjectSelf(L, 1, "AssemblyCSharp.FightingInfoPanel");
        System.Single arg0 = (float)LuaScriptMgr.GetNumber(L, 2);
        System.Single arg1 = (float)LuaScriptMgr.GetNumber(L, 3);
        System.String o = obj.ShowPersent(arg0, arg1);
        LuaScriptMgr.Push(L, o);
        return 1;
    }

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static int setLocation(System.IntPtr L)
    {
        // Expects four stack values: the instance and three numbers, each truncated to Int32 (for
        // example 10.5 becomes 10) before setLocation is called.
        LuaScriptMgr.CheckArgsCount(L, 4);
        AssemblyCSharp.FightingInfoPanel obj = (AssemblyCSharp.FightingInfoPanel)LuaScriptMgr.GetUnityObjectSelf(L, 1, "AssemblyCSharp.FightingInfoPanel");
        System.Int32 arg0 = (System.Int32)LuaScriptMgr.GetNumber(L, 2);
        System.Int32 arg1 = (System.Int32)LuaScriptMgr.GetNumber(L, 3);
        System.Int32 arg2 = (System.Int32)LuaScriptMgr.GetNumber(L, 4);
        obj.setLocation(arg0, arg1, arg2);
        return 0;
    }

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static int setVisible(System.IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 2);
        AssemblyCSharp.FightingInfoPanel obj = (AssemblyCSharp.FightingInfoPanel)LuaScriptMgr.GetUnityObjectSelf(L, 1, "AssemblyCSharp.FightingInfoPanel");
        // Reads the visibility flag from slot 2 and passes it to setVisible.
        System.Boolean arg0 = LuaScriptMgr.GetBoolean(L, 2);
        obj.setVisible(arg0);
        return 0;
    }

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static int dispose(System.IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 1);
        AssemblyCSharp.FightingInfoPanel obj = (AssemblyCSharp.FightingInfoPanel)LuaScriptMgr.GetUnityObjectSelf(L, 1, "AssemblyCSharp.FightingInfoPanel");
        // Calls the panel's dispose with no arguments and pushes nothing back.
        obj.dispose();
        return 0;
    }

    [LuaInterface.MonoPInvokeCallback(typeof(LuaInterface.LuaCSFunction))]
    static int Lua_Eq(System.IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 2);
        // The as casts give null for values that are not Unity objects. The comparison then uses
        // UnityEngine.Object's == operator, which also treats a destroyed object as equal to null.
        // So two such non-Unity values, or one destroyed panel and one such value, compare true.
        UnityEngine.Object obj1 = LuaScriptMgr.GetLuaObject(L, 1) as UnityEngine.Object;
        UnityEngine.Object obj2 = LuaScriptMgr.GetLuaObject(L, 2) as UnityEngine.Object;
        bool o = obj1 == obj2;
        LuaScriptMgr.Push(L, o);
        return 1;
    }
	
	/// <summary>
	/// Holds the panel's Type once at class initialization. GetClassType pushes this cached value
	/// instead of calling typeof on each call.
	/// </summary>
	static System.Type classType = typeof(AssemblyCSharp.FightingInfoPanel);
}
