/*
 * Exposes System.TimeSpan to Lua scripts as the library "System.TimeSpan", with a constructor,
 * static factories, instance methods, read-only properties and operator metamethods. Register
 * builds the method and field tables, which must be handed to LuaScriptMgr.RegisterLib before any
 * script uses these names. Every callback follows the same path: read its arguments from the Lua
 * stack by 1-based index, call the matching TimeSpan member, push the result back and return the
 * count of values pushed. The only shared state is the static classType field, which is set once
 * and only read.
 */
using System;
using LuaInterface;

/// <summary>
/// Static bridge class with no instances; every member is either Register or a callback that Lua
/// invokes with the state pointer.
/// </summary>
public class TimeSpanWrap
{
    /// <summary>
    /// Builds the two tables for the state L and registers them together, so Lua sees methods and
    /// fields under one name; calling it again for the same state registers the same tables again.
    /// </summary>
    public static void Register(IntPtr L)
    {
        // Ordinary names map to TimeSpan members, "New" maps to the constructor, and the entries
        // starting with two underscores are standard Lua metamethod keys, so tostring, +, -, ==
        // and unary minus on a TimeSpan value route to the Lua_ callbacks below.
        LuaMethod[] regs =
        {
            new LuaMethod("Add", Add),
            new LuaMethod("Compare", Compare),
            new LuaMethod("CompareTo", CompareTo),
            new LuaMethod("Equals", Equals),
            new LuaMethod("Duration", Duration),
            new LuaMethod("FromDays", FromDays),
            new LuaMethod("FromHours", FromHours),
            new LuaMethod("FromMinutes", FromMinutes),
            new LuaMethod("FromSeconds", FromSeconds),
            new LuaMethod("FromMilliseconds", FromMilliseconds),
            new LuaMethod("FromTicks", FromTicks),
            new LuaMethod("GetHashCode", GetHashCode),
            new LuaMethod("Negate", Negate),
            new LuaMethod("Parse", Parse),
            new LuaMethod("TryParse", TryParse),
            new LuaMethod("Subtract", Subtract),
            new LuaMethod("ToString", ToString),
        
		    new LuaMethod("New", _CreateTimeSpan),
		    new LuaMethod("GetClassType", GetClassType),			
            new LuaMethod("__tostring", Lua_ToString),
            new LuaMethod("__add", Lua_Add),
            new LuaMethod("__sub", Lua_Sub),
            new LuaMethod("__eq", Lua_Eq),
            new LuaMethod("__unm", Lua_Neg),
        };

        // Every field has a getter and a null setter, so all of them are read-only from Lua; the
        // first eight are type-level constants, and from Days onward each getter reads the
        // TimeSpan at stack slot 1.
        LuaField[] fields =
        {
            new LuaField("TicksPerDay", get_TicksPerDay, null),
            new LuaField("TicksPerHour", get_TicksPerHour, null),
            new LuaField("TicksPerMillisecond", get_TicksPerMillisecond, null),
            new LuaField("TicksPerMinute", get_TicksPerMinute, null),
            new LuaField("TicksPerSecond", get_TicksPerSecond, null),
            new LuaField("MaxValue", get_MaxValue, null),
            new LuaField("MinValue", get_MinValue, null),
            new LuaField("Zero", get_Zero, null),
            new LuaField("Days", get_Days, null),
            new LuaField("Hours", get_Hours, null),
            new LuaField("Milliseconds", get_Milliseconds, null),
            new LuaField("Minutes", get_Minutes, null),
            new LuaField("Seconds", get_Seconds, null),
            new LuaField("Ticks", get_Ticks, null),
            new LuaField("TotalDays", get_TotalDays, null),
            new LuaField("TotalHours", get_TotalHours, null),
            new LuaField("TotalMilliseconds", get_TotalMilliseconds, null),
            new LuaField("TotalMinutes", get_TotalMinutes, null),
            new LuaField("TotalSeconds", get_TotalSeconds, null),
        };

        // The final null argument is passed for the remaining registration option of RegisterLib;
        // typeof(TimeSpan) ties the library to the .NET type.
        LuaScriptMgr.RegisterLib(L, "System.TimeSpan", typeof(TimeSpan), regs, fields, null);
    }

    /// <summary>
    /// Kept in a static field so GetClassType can push the same Type object on every call without
    /// evaluating typeof again.
    /// </summary>
    static Type classType = typeof(TimeSpan);

    /// <summary>
    /// Picks a TimeSpan constructor overload purely by argument count: 0 gives zero, 1 is ticks, 3
    /// is hours/minutes/seconds, 4 adds days in front, and 5 adds milliseconds at the end; any
    /// other count, including 2, raises a Lua error.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int _CreateTimeSpan(IntPtr L)
    {
        int count = LuaDLL.lua_gettop(L);

        if (count == 1)
        {
            // A single number is read as raw ticks, for example New(10000000) is one second,
            // because a second is 10,000,000 ticks.
            long ticks = (long)LuaScriptMgr.GetNumber(L, 1);
            TimeSpan ts1 = new TimeSpan(ticks);
            LuaScriptMgr.PushValue(L, ts1);
            return 1;
        }
        else if (count == 3)
        {
            // Each number is cast to int, which truncates toward zero, so New(1.9, 30, 0) builds 1
            // hour 30 minutes, not 1.9 hours; components may exceed their usual range, as in
            // New(0, 90, 0), which is 1 hour 30 minutes.
            int hours = (int)LuaScriptMgr.GetNumber(L, 1);
            int minutes = (int)LuaScriptMgr.GetNumber(L, 2);
            int seconds = (int)LuaScriptMgr.GetNumber(L, 3);
            TimeSpan ts1 = new TimeSpan(hours, minutes, seconds);                
            LuaScriptMgr.PushValue(L, ts1);
            return 1;
        }
        else if (count == 4)
        {
            // With four arguments the first becomes days, so New(1, 2, 0, 0) is 26 hours; a value
            // whose total leaves TimeSpan's range makes the constructor throw.
            int days = (int)LuaScriptMgr.GetNumber(L, 1);
            int hours = (int)LuaScriptMgr.GetNumber(L, 2);
            int minutes = (int)LuaScriptMgr.GetNumber(L, 3);
            int seconds = (int)LuaScriptMgr.GetNumber(L, 4);
            TimeSpan ts1 = new TimeSpan(days, hours, minutes,seconds);
            LuaScriptMgr.PushValue(L, ts1);
            return 1;
        }
        else if (count == 5)
        {
            // Milliseconds come last, so New(0, 0, 0, 1, 500) is 1.5 seconds.
            int days = (int)LuaScriptMgr.GetNumber(L, 1);
            int hours = (int)LuaScriptMgr.GetNumber(L, 2);
            int minutes = (int)LuaScriptMgr.GetNumber(L, 3);
            int seconds = (int)LuaScriptMgr.GetNumber(L, 4);
            int milliseconds = (int)LuaScriptMgr.GetNumber(L, 5);
            TimeSpan ts1 = new TimeSpan(days, hours, minutes, seconds, milliseconds);
            LuaScriptMgr.PushValue(L, ts1);
            return 1;
        }
        else if (count == 0)
        {
            // The parameterless constructor yields a zero-length span, equal to TimeSpan.Zero.
            TimeSpan ts1 = new TimeSpan();
            LuaScriptMgr.PushValue(L, ts1);
            return 1;
        }
        else
        {
            // The zero return never hands a value back to Lua; the error message names
            // TimeSpan.New so a script author can find the bad call.
            LuaDLL.luaL_error(L, "invalid arguments to method: TimeSpan.New");
            return 0;
        }            
    }

    /// <summary>
    /// Pushes the System.Type for TimeSpan itself, not a TimeSpan value, so scripts can pass it
    /// where a Type is expected.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int GetClassType(IntPtr L)
    {
        LuaScriptMgr.Push(L, classType);
        return 1;
    }

    /// <summary>
    /// These five getters push fixed conversion constants and read no arguments, for example
    /// TicksPerSecond is 10,000,000 and TicksPerMillisecond is 10,000.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_TicksPerDay(IntPtr L)
    {
        LuaScriptMgr.Push(L, TimeSpan.TicksPerDay);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_TicksPerHour(IntPtr L)
    {
        LuaScriptMgr.Push(L, TimeSpan.TicksPerHour);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_TicksPerMillisecond(IntPtr L)
    {
        LuaScriptMgr.Push(L, TimeSpan.TicksPerMillisecond);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_TicksPerMinute(IntPtr L)
    {
        LuaScriptMgr.Push(L, TimeSpan.TicksPerMinute);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_TicksPerSecond(IntPtr L)
    {
        LuaScriptMgr.Push(L, TimeSpan.TicksPerSecond);
        return 1;
    }

    /// <summary>
    /// MaxValue, MinValue and Zero are pushed with PushValue, the same call the rest of the file
    /// uses for TimeSpan values, while the numeric constants above use Push.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_MaxValue(IntPtr L)
    {
        LuaScriptMgr.PushValue(L, TimeSpan.MaxValue);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_MinValue(IntPtr L)
    {
        LuaScriptMgr.PushValue(L, TimeSpan.MinValue);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_Zero(IntPtr L)
    {
        LuaScriptMgr.PushValue(L, TimeSpan.Zero);
        return 1;
    }

    /// <summary>
    /// Property getter for a TimeSpan at slot 1; the same null check and error text pattern repeats
    /// in every instance property getter below, differing only in the member name.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_Days(IntPtr L)
    {
        object obj = LuaScriptMgr.GetLuaObject(L, 1);

        // A null object means slot 1 held no TimeSpan: a table, such as the library table itself,
        // is reported as an unknown member, and any other value is reported as indexing nil.
        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
                LuaDLL.luaL_error(L, "unknown member name Days");
            else
                LuaDLL.luaL_error(L, "attempt to index Days on a nil value");
        }
        // Days is only the whole-day component, an int; for a span of 36 hours it is 1, while
        // Hours is 12.
        TimeSpan ts = (TimeSpan)obj;
        LuaScriptMgr.Push(L, ts.Days);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_Hours(IntPtr L)
    {
        object obj = LuaScriptMgr.GetLuaObject(L, 1);

        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
                LuaDLL.luaL_error(L, "unknown member name Hours");
            else
                LuaDLL.luaL_error(L, "attempt to index Hours on a nil value");
        }
        TimeSpan ts = (TimeSpan)obj;
        LuaScriptMgr.Push(L, ts.Hours);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_Milliseconds(IntPtr L)
    {
        object obj = LuaScriptMgr.GetLuaObject(L, 1);

        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
                LuaDLL.luaL_error(L, "unknown member name Milliseconds");
            else
                LuaDLL.luaL_error(L, "attempt to index Milliseconds on a nil value");
        }
        TimeSpan ts = (TimeSpan)obj;
        LuaScriptMgr.Push(L, ts.Milliseconds);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_Minutes(IntPtr L)
    {
        object obj = LuaScriptMgr.GetLuaObject(L, 1);

        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
                LuaDLL.luaL_error(L, "unknown member name Minutes");
            else
                LuaDLL.luaL_error(L, "attempt to index Minutes on a nil value");
        }
        TimeSpan ts = (TimeSpan)obj;
        LuaScriptMgr.Push(L, ts.Minutes);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_Seconds(IntPtr L)
    {
        object obj = LuaScriptMgr.GetLuaObject(L, 1);

        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
                LuaDLL.luaL_error(L, "unknown member name Seconds");
            else
                LuaDLL.luaL_error(L, "attempt to index Seconds on a nil value");
        }
        TimeSpan ts = (TimeSpan)obj;
        LuaScriptMgr.Push(L, ts.Seconds);
        return 1;
    }

    /// <summary>
    /// Ticks is the full length in 100-nanosecond units, not a component, so 1.5 seconds gives
    /// 15,000,000.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_Ticks(IntPtr L)
    {
        object obj = LuaScriptMgr.GetLuaObject(L, 1);

        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
                LuaDLL.luaL_error(L, "unknown member name Ticks");
            else
                LuaDLL.luaL_error(L, "attempt to index Ticks on a nil value");
        }
        TimeSpan ts = (TimeSpan)obj;
        LuaScriptMgr.Push(L, ts.Ticks);
        return 1;
    }

    /// <summary>
    /// The Total getters return a double covering the whole span, unlike the component getters
    /// above; 36 hours gives TotalDays 1.5 while Days gives 1.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_TotalDays(IntPtr L)
    {
        object obj = LuaScriptMgr.GetLuaObject(L, 1);

        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
                LuaDLL.luaL_error(L, "unknown member name TotalDays");
            else
                LuaDLL.luaL_error(L, "attempt to index TotalDays on a nil value");
        }
        TimeSpan ts = (TimeSpan)obj;
        LuaScriptMgr.Push(L, ts.TotalDays);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_TotalHours(IntPtr L)
    {
        object obj = LuaScriptMgr.GetLuaObject(L, 1);

        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
                LuaDLL.luaL_error(L, "unknown member name TotalHours");
            else
                LuaDLL.luaL_error(L, "attempt to index TotalHours on a nil value");
        }
        TimeSpan ts = (TimeSpan)obj;
        LuaScriptMgr.Push(L, ts.TotalHours);
        return 1;
    }

    /// <summary>
    /// For 1 minute 2.5 seconds TotalMilliseconds is 62,500, while Milliseconds gives only 500.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_TotalMilliseconds(IntPtr L)
    {
        object obj = LuaScriptMgr.GetLuaObject(L, 1);

        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
                LuaDLL.luaL_error(L, "unknown member name TotalMilliseconds");
            else
                LuaDLL.luaL_error(L, "attempt to index TotalMilliseconds on a nil value");
        }
        TimeSpan ts = (TimeSpan)obj;
        LuaScriptMgr.Push(L, ts.TotalMilliseconds);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_TotalMinutes(IntPtr L)
    {
        object obj = LuaScriptMgr.GetLuaObject(L, 1);

        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
                LuaDLL.luaL_error(L, "unknown member name TotalMinutes");
            else
                LuaDLL.luaL_error(L, "attempt to index TotalMinutes on a nil value");
        }
        TimeSpan ts = (TimeSpan)obj;
        LuaScriptMgr.Push(L, ts.TotalMinutes);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int get_TotalSeconds(IntPtr L)
    {
        object obj = LuaScriptMgr.GetLuaObject(L, 1);

        if (obj == null)
        {
            LuaTypes types = LuaDLL.lua_type(L, 1);

            if (types == LuaTypes.LUA_TTABLE)
                LuaDLL.luaL_error(L, "unknown member name TotalSeconds");
            else
                LuaDLL.luaL_error(L, "attempt to index TotalSeconds on a nil value");
        }
        TimeSpan ts = (TimeSpan)obj;
        LuaScriptMgr.Push(L, ts.TotalSeconds);
        return 1;
    }

    /// <summary>
    /// Backs the __tostring metamethod; a TimeSpan is formatted by its own ToString, for example 1
    /// hour 30 minutes prints as 01:30:00.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int Lua_ToString(IntPtr L)
    {
        object obj = LuaScriptMgr.GetLuaObject(L, 1);

        if (obj != null)
            LuaScriptMgr.Push(L, obj.ToString());
        else
            LuaScriptMgr.Push(L, "Table: System.TimeSpan");
        return 1;
    }

    /// <summary>
    /// Instance-style call: slot 1 is the receiver and slot 2 the span to add; the sum overflowing
    /// TimeSpan's range makes Add throw.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int Add(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 2);
        TimeSpan obj = (TimeSpan)LuaScriptMgr.GetNetObjectSelf(L, 1, "TimeSpan");
        TimeSpan arg0 = (TimeSpan)LuaScriptMgr.GetNetObject(L, 2, typeof(TimeSpan));
        TimeSpan o = obj.Add(arg0);
        LuaScriptMgr.PushValue(L, o);
        return 1;
    }

    /// <summary>
    /// Static-style comparison of two spans, pushing -1, 0 or 1, for example Compare(1 second, 2
    /// seconds) is -1.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int Compare(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 2);
        TimeSpan arg0 = (TimeSpan)LuaScriptMgr.GetNetObject(L, 1, typeof(TimeSpan));
        TimeSpan arg1 = (TimeSpan)LuaScriptMgr.GetNetObject(L, 2, typeof(TimeSpan));
        int o = TimeSpan.Compare(arg0, arg1);
        LuaScriptMgr.Push(L, o);
        return 1;
    }

    /// <summary>
    /// Overload choice is by the runtime type of slot 2: a TimeSpan uses the typed overload,
    /// anything else falls to the object overload.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int CompareTo(IntPtr L)
    {
        int count = LuaDLL.lua_gettop(L);

        if (count == 2 && LuaScriptMgr.CheckTypes(L, 1, typeof(TimeSpan), typeof(TimeSpan)))
        {
            TimeSpan obj = (TimeSpan)LuaScriptMgr.GetNetObjectSelf(L, 1, "TimeSpan");
            TimeSpan arg0 = (TimeSpan)LuaScriptMgr.GetLuaObject(L, 2);
            int o = obj.CompareTo(arg0);
            LuaScriptMgr.Push(L, o);
            return 1;
        }
        else if (count == 2 && LuaScriptMgr.CheckTypes(L, 1, typeof(TimeSpan), typeof(object)))
        {
            // CompareTo(object) returns 1 for a null argument and throws for a value that is not a
            // TimeSpan.
            TimeSpan obj = (TimeSpan)LuaScriptMgr.GetNetObjectSelf(L, 1, "TimeSpan");
            object arg0 = LuaScriptMgr.GetVarObject(L, 2);
            int o = obj.CompareTo(arg0);
            LuaScriptMgr.Push(L, o);
            return 1;
        }
        else
        {
            LuaDLL.luaL_error(L, "invalid arguments to method: TimeSpan.CompareTo");
            return 0;
        }
    }

    /// <summary>
    /// Mirrors CompareTo's overload choice; the receiver is read with GetVarObject and then cast,
    /// so slot 1 must hold a TimeSpan.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int Equals(IntPtr L)
    {
        int count = LuaDLL.lua_gettop(L);

        if (count == 2 && LuaScriptMgr.CheckTypes(L, 1, typeof(TimeSpan), typeof(TimeSpan)))
        {
            TimeSpan obj = (TimeSpan)LuaScriptMgr.GetVarObject(L, 1);
            TimeSpan arg0 = (TimeSpan)LuaScriptMgr.GetLuaObject(L, 2);
            bool o = obj.Equals(arg0);
            LuaScriptMgr.Push(L, o);
            return 1;
        }
        else if (count == 2 && LuaScriptMgr.CheckTypes(L, 1, typeof(TimeSpan), typeof(object)))
        {
            // Equals(object) returns false rather than failing when slot 2 is not a TimeSpan, so
            // mixed-type checks yield false.
            TimeSpan obj = (TimeSpan)LuaScriptMgr.GetVarObject(L, 1);
            object arg0 = LuaScriptMgr.GetVarObject(L, 2);
            bool o = obj.Equals(arg0);
            LuaScriptMgr.Push(L, o);
            return 1;
        }
        else
        {
            LuaDLL.luaL_error(L, "invalid arguments to method: TimeSpan.Equals");
            return 0;
        }
    }

    /// <summary>
    /// Pushes the absolute length, so a span of -5 seconds gives 5 seconds; MinValue has no
    /// positive counterpart and makes Duration throw.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int Duration(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 1);
        TimeSpan obj = (TimeSpan)LuaScriptMgr.GetNetObjectSelf(L, 1, "TimeSpan");
        TimeSpan o = obj.Duration();
        LuaScriptMgr.PushValue(L, o);
        return 1;
    }

    /// <summary>
    /// The factories below take a Lua number as double, so fractions are kept: FromDays(1.5) is 36
    /// hours.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int FromDays(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 1);
        double arg0 = (double)LuaScriptMgr.GetNumber(L, 1);
        TimeSpan o = TimeSpan.FromDays(arg0);
        LuaScriptMgr.PushValue(L, o);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int FromHours(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 1);
        double arg0 = (double)LuaScriptMgr.GetNumber(L, 1);
        TimeSpan o = TimeSpan.FromHours(arg0);
        LuaScriptMgr.PushValue(L, o);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int FromMinutes(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 1);
        double arg0 = (double)LuaScriptMgr.GetNumber(L, 1);
        TimeSpan o = TimeSpan.FromMinutes(arg0);
        LuaScriptMgr.PushValue(L, o);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int FromSeconds(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 1);
        double arg0 = (double)LuaScriptMgr.GetNumber(L, 1);
        TimeSpan o = TimeSpan.FromSeconds(arg0);
        LuaScriptMgr.PushValue(L, o);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int FromMilliseconds(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 1);
        double arg0 = (double)LuaScriptMgr.GetNumber(L, 1);
        TimeSpan o = TimeSpan.FromMilliseconds(arg0);
        LuaScriptMgr.PushValue(L, o);
        return 1;
    }

    /// <summary>
    /// FromTicks casts to long, dropping any fractional part, so FromTicks(2.9) gives 2 ticks.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int FromTicks(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 1);
        long arg0 = (long)LuaScriptMgr.GetNumber(L, 1);
        TimeSpan o = TimeSpan.FromTicks(arg0);
        LuaScriptMgr.PushValue(L, o);
        return 1;
    }

    /// <summary>
    /// Pushes the int hash of the receiver; equal spans give equal hashes.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int GetHashCode(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 1);
        TimeSpan obj = (TimeSpan)LuaScriptMgr.GetNetObjectSelf(L, 1, "TimeSpan");
        int o = obj.GetHashCode();
        LuaScriptMgr.Push(L, o);
        return 1;
    }

    /// <summary>
    /// Returns a new span with the sign flipped; the receiver is unchanged. MinValue cannot be
    /// negated and throws.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int Negate(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 1);
        TimeSpan obj = (TimeSpan)LuaScriptMgr.GetNetObjectSelf(L, 1, "TimeSpan");
        TimeSpan o = obj.Negate();
        LuaScriptMgr.PushValue(L, o);
        return 1;
    }

    /// <summary>
    /// Reads slot 1 as a string and parses it with TimeSpan.Parse, for example "1.02:03:04" gives 1
    /// day 2 hours 3 minutes 4 seconds; text that does not parse throws instead of returning a
    /// value.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int Parse(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 1);
        string arg0 = LuaScriptMgr.GetLuaString(L, 1);
        TimeSpan o = TimeSpan.Parse(arg0);
        LuaScriptMgr.PushValue(L, o);
        return 1;
    }

    /// <summary>
    /// Returns two values to Lua, a success flag and the parsed span, so a script writes ok, ts =
    /// TimeSpan.TryParse(text, x).
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int TryParse(IntPtr L)
    {
        // Two arguments are required, but only slot 1 is read; the second only satisfies the count
        // check, because the result comes back as the second return value.
        LuaScriptMgr.CheckArgsCount(L, 2);
        string arg0 = LuaScriptMgr.GetLuaString(L, 1);
        TimeSpan arg1;
        bool o = TimeSpan.TryParse(arg0, out arg1);
        LuaScriptMgr.Push(L, o);
        // On failure TryParse leaves arg1 as zero, so the second return value is a zero span
        // whenever the flag is false.
        LuaScriptMgr.PushValue(L, arg1);
        return 2;
    }

    /// <summary>
    /// Receiver minus slot 2, so Subtract(5 seconds, 2 seconds) gives 3 seconds; as with Add,
    /// leaving TimeSpan's range throws.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int Subtract(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 2);
        TimeSpan obj = (TimeSpan)LuaScriptMgr.GetNetObjectSelf(L, 1, "TimeSpan");
        TimeSpan arg0 = (TimeSpan)LuaScriptMgr.GetNetObject(L, 2, typeof(TimeSpan));
        TimeSpan o = obj.Subtract(arg0);
        LuaScriptMgr.PushValue(L, o);
        return 1;
    }

    /// <summary>
    /// Explicit method form of the string conversion; unlike Lua_ToString it requires exactly one
    /// argument and a TimeSpan receiver.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int ToString(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 1);
        TimeSpan obj = (TimeSpan)LuaScriptMgr.GetNetObjectSelf(L, 1, "TimeSpan");
        string o = obj.ToString();
        LuaScriptMgr.Push(L, o);
        return 1;
    }

    /// <summary>
    /// Backs the + operator: both operands must be TimeSpan values, so adding a plain number to a
    /// TimeSpan fails in GetNetObject rather than being treated as ticks.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int Lua_Add(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 2);
        TimeSpan arg0 = (TimeSpan)LuaScriptMgr.GetNetObject(L, 1, typeof(TimeSpan));
        TimeSpan arg1 = (TimeSpan)LuaScriptMgr.GetNetObject(L, 2, typeof(TimeSpan));
        TimeSpan o = arg0 + arg1;
        LuaScriptMgr.PushValue(L, o);
        return 1;
    }

    /// <summary>
    /// Backs ==; both operands are cast straight to TimeSpan, and the comparison is by tick count,
    /// so New(0, 60, 0) == New(1, 0, 0) is true.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int Lua_Eq(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 2);
        TimeSpan arg0 = (TimeSpan)LuaScriptMgr.GetVarObject(L, 1);
        TimeSpan arg1 = (TimeSpan)LuaScriptMgr.GetVarObject(L, 2);
        bool o = arg0 == arg1;
        LuaScriptMgr.Push(L, o);
        return 1;
    }

    /// <summary>
    /// Backs binary minus; operand order is kept, so a - b with a shorter than b yields a negative
    /// span.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int Lua_Sub(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 2);
        TimeSpan arg0 = (TimeSpan)LuaScriptMgr.GetNetObject(L, 1, typeof(TimeSpan));
        TimeSpan arg1 = (TimeSpan)LuaScriptMgr.GetNetObject(L, 2, typeof(TimeSpan));
        TimeSpan o = arg0 - arg1;
        LuaScriptMgr.PushValue(L, o);
        return 1;
    }

    /// <summary>
    /// Backs unary minus; two arguments are checked but only slot 1 is read and negated.
    /// </summary>
    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int Lua_Neg(IntPtr L)
    {
        LuaScriptMgr.CheckArgsCount(L, 2);
        TimeSpan arg0 = (TimeSpan)LuaScriptMgr.GetNetObject(L, 1, typeof(TimeSpan));
        TimeSpan o = -arg0;
        LuaScriptMgr.PushValue(L, o);
        return 1;
    }
}
