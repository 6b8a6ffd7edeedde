// Stand-in for uLua (LuaInterface / LuaScriptMgr): the LuaInterface types the wraps name, over the NuGet package KeraLua.
// Several wraps (and Struct.cs, Real2LuaIF.cs) name these types without their using line.
global using LuaInterface;
using System;
using LuaState = KeraLua.Lua;

namespace LuaInterface
{
	public delegate int LuaCSFunction(IntPtr L);

	// Marks a wrap function as called from native Lua (IL2CPP needs it; here only a marker).
	[AttributeUsage(AttributeTargets.Method)]
	public class MonoPInvokeCallbackAttribute : Attribute
	{
		public MonoPInvokeCallbackAttribute(Type t) { }
	}

	public enum LuaTypes { LUA_TTABLE = 5, LUA_TFUNCTION = 6 }

	public class LuaMethod
	{
		public string name;
		public LuaCSFunction func;
		public LuaMethod(string name, LuaCSFunction func) { this.name = name; this.func = func; }
	}

	public class LuaField
	{
		public string name;
		public LuaCSFunction getter, setter;
		public LuaField(string name, LuaCSFunction getter, LuaCSFunction setter) { this.name = name; this.getter = getter; this.setter = setter; }
	}

	// Bytes that cross to Lua as a Lua string (a binary buffer).
	public class LuaStringBuffer
	{
		public byte[] buffer;
		public LuaStringBuffer(byte[] buf) { buffer = buf; }
	}

	// A Lua error raised from C#: the bridge turns it into a Lua error when it reaches Lua.
	public class LuaException : Exception
	{
		public LuaException(string message) : base(message) { }
	}

	public static class LuaDLL
	{
		public static int lua_gettop(IntPtr L) { return LuaState.FromIntPtr(L).GetTop(); }
		public static LuaTypes lua_type(IntPtr L, int idx) { return (LuaTypes)LuaState.FromIntPtr(L).Type(idx); }
		public static double lua_tonumber(IntPtr L, int idx) { return LuaState.FromIntPtr(L).ToNumber(idx); }
		public static bool lua_toboolean(IntPtr L, int idx) { return LuaState.FromIntPtr(L).ToBoolean(idx); }
		// Does not return: the calling wrap function stops here and Lua gets the error.
		public static int luaL_error(IntPtr L, string message) { throw new LuaException(message); }
	}
}
