/*
 * Publishes UnityEngine.FontStyle to Lua as a library. Each of its four members is a function that
 * returns the matching enum value, and IntToEnum turns a number into a FontStyle.
 */
using System;
using LuaInterface;

public class FontStyleWrap
{
	static LuaMethod[] enums = new LuaMethod[]
	{
		new LuaMethod("Normal", GetNormal),
        new LuaMethod("Bold", GetBold),
        new LuaMethod("Italic", GetItalic),
        new LuaMethod("BoldAndItalic", GetBoldAndItalic),
        new LuaMethod("IntToEnum", IntToEnum),
	};

	public static void Register(IntPtr L)
	{
		LuaScriptMgr.RegisterLib(L, "UnityEngine.FontStyle", typeof(UnityEngine.FontStyle), enums);
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int GetNormal(IntPtr L)
    {
		LuaScriptMgr.Push(L, UnityEngine.FontStyle.Normal);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int GetBold(IntPtr L)
    {
		LuaScriptMgr.Push(L, UnityEngine.FontStyle.Bold);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int GetItalic(IntPtr L)
    {
		LuaScriptMgr.Push(L, UnityEngine.FontStyle.Italic);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int GetBoldAndItalic(IntPtr L)
    {
		LuaScriptMgr.Push(L, UnityEngine.FontStyle.BoldAndItalic);
        return 1;
    }

    [MonoPInvokeCallback(typeof(LuaCSFunction))]
    static int IntToEnum(IntPtr L)
    {
        // The Lua number is truncated toward zero with no range check, so 1.9 gives 1 (Bold), and
        // a number outside 0 to 3 yields an unnamed FontStyle value.
        int arg0 = (int)LuaDLL.lua_tonumber(L, 1);
        UnityEngine.FontStyle o = (UnityEngine.FontStyle)arg0;
		LuaScriptMgr.Push(L, o);
        return 1;
    }
}
