// Stand-in for uLua (LuaInterface / LuaScriptMgr): LuaTable and LuaFunction, C# handles on Lua values (registry references in KeraLua).
using System;
using System.Collections;
using KeraLua;
using LuaState = KeraLua.Lua;

namespace LuaInterface
{
	public class LuaBase : IDisposable
	{
		internal LuaState lua;
		internal int reference;

		// Takes the value at idx of L's stack.
		internal LuaBase(IntPtr L, int idx)
		{
			LuaState l = LuaState.FromIntPtr(L);
			lua = l.MainThread;
			l.PushCopy(idx);
			reference = l.Ref(LuaRegistry.Index);
		}

		internal void push(LuaState l) { l.RawGetInteger(LuaRegistry.Index, reference); }

		public void Dispose()
		{
			if (reference != 0) lua.Unref(LuaRegistry.Index, reference);
			reference = 0;
		}
	}

	public class LuaTable : LuaBase
	{
		internal LuaTable(IntPtr L, int idx) : base(L, idx) { }

		public object this[object key]
		{
			get
			{
				push(lua);
				LuaScriptMgr.PushVarObject(lua.Handle, key);
				lua.RawGet(-2);
				object o = LuaScriptMgr.GetVarObject(lua.Handle, -1);
				lua.Pop(2);
				return o;
			}
			set
			{
				push(lua);
				LuaScriptMgr.PushVarObject(lua.Handle, key);
				LuaScriptMgr.PushVarObject(lua.Handle, value);
				lua.RawSet(-3);
				lua.Pop(1);
			}
		}

		public int Count
		{
			get
			{
				push(lua);
				int n = lua.RawLen(-1);
				lua.Pop(1);
				return n;
			}
		}

		public IDictionaryEnumerator GetEnumerator()
		{
			Hashtable h = new Hashtable();
			push(lua);
			lua.PushNil();
			while (lua.Next(-2))
			{
				h[LuaScriptMgr.GetVarObject(lua.Handle, -2)] = LuaScriptMgr.GetVarObject(lua.Handle, -1);
				lua.Pop(1);
			}
			lua.Pop(1);
			return h.GetEnumerator();
		}
	}

	public class LuaFunction : LuaBase
	{
		internal LuaFunction(IntPtr L, int idx) : base(L, idx) { }

		// Calls the function with args; returns what it returns (a Lua error becomes a LuaException).
		public object[] Call(params object[] args)
		{
			int top = BeginPCall();
			foreach (object a in args) LuaScriptMgr.Push(lua.Handle, a);
			PCall(top, args.Length);
			return LuaScriptMgr.results(lua, top);
		}

		// The wraps' delegates call in three steps: push the function, push the arguments on L and call, drop the results.
		public int BeginPCall()
		{
			int top = lua.GetTop();
			push(lua);
			return top;
		}

		public void PCall(int top, int args) { LuaScriptMgr.check(lua, top, lua.PCall(args, -1, 0)); }

		public void EndPCall(int top) { lua.SetTop(top); }
	}
}
