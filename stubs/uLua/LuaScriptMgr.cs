// Stand-in for uLua (LuaInterface / LuaScriptMgr): the Lua state (a KeraLua state), wrap registration and the Push/Get helpers of the wraps.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using KeraLua;
using LuaInterface;
using UnityEngine;
using LuaState = KeraLua.Lua;
using LuaFunction = LuaInterface.LuaFunction;

public class LuaScriptMgr
{
	public IntPtr L;
	LuaState lua;

	// A registered wrap: its functions, its fields' getters and setters, the wrap of its base class.
	class LuaClass
	{
		public string name;
		public Type baseType;
		public Dictionary<string, LuaCSFunction> methods = new Dictionary<string, LuaCSFunction>();
		public Dictionary<string, LuaCSFunction> getters = new Dictionary<string, LuaCSFunction>();
		public Dictionary<string, LuaCSFunction> setters = new Dictionary<string, LuaCSFunction>();
	}
	static Dictionary<Type, LuaClass> classes = new Dictionary<Type, LuaClass>();
	// the native callbacks handed to Lua, kept alive here against the GC
	static Dictionary<LuaCSFunction, KeraLua.LuaFunction> natives = new Dictionary<LuaCSFunction, KeraLua.LuaFunction>();
	// C# objects held by Lua userdata (the userdata holds the slot)
	static List<object> objects = new List<object>();
	static Stack<int> freeSlots = new Stack<int>();

	// A C# function reaches Lua inside this wrapper: an exception in it (luaL_error) comes back as (err, message) and is raised in Lua.
	const string bridge = @"local err = {}
local function check(...) if ... == err then error(select(2, ...), 0) end return ... end
return function(f) return function(...) return check(f(...)) end end, err";

	// the states Lua code runs in: kept from the GC, whose finalizer would close a state that still calls back
	static List<LuaState> states = new List<LuaState>();

	// the files DoFile ran (each runs once)
	HashSet<string> fileList = new HashSet<string>();

	// A state with the standard libraries, the bridge between C# and Lua, and the global import('X') that binds X's wrap (LuaBinder.Bind).
	public LuaScriptMgr()
	{
		lua = new LuaState();
		states.Add(lua);
		L = lua.Handle;
		lua.LoadString(bridge, "uLua");
		lua.Call(0, 2);
		lua.SetField((int)LuaRegistry.Index, "uLua.err");
		lua.SetField((int)LuaRegistry.Index, "uLua.wrap");
		pushFunction(lua, s => { LuaBinder.Bind(s, LuaState.FromIntPtr(s).ToString(1, false).Replace('.', '_')); return 0; });
		lua.SetGlobal("import");
	}

	// uLua opens its libraries here; this state has them from the constructor.
	public void Start() { }

	public object[] DoString(string chunk)
	{
		int top = lua.GetTop();
		LuaStatus s = lua.LoadString(chunk, "chunk");
		check(lua, top, s == LuaStatus.OK ? lua.PCall(0, -1, 0) : s);
		return results(lua, top);
	}

	// Runs a Lua file once: the one that came in lua.data (LuaManager.getLuaBytes), else the one on disk; null when it ran before.
	public object[] DoFile(string fileName)
	{
		if (!fileList.Add(fileName)) return null;
		int top = lua.GetTop();
		byte[] chunk = LuaManager.instance.getLuaBytes(fileName);
		LuaStatus s = chunk != null ? lua.LoadBuffer(chunk, "@" + fileName) : lua.LoadFile(fileName);
		check(lua, top, s == LuaStatus.OK ? lua.PCall(0, -1, 0) : s);
		return results(lua, top);
	}

	// The function at a dotted path of globals ("operator.handleCall"), or null.
	public LuaFunction GetLuaFunction(string name)
	{
		lua.PushGlobalTable();
		foreach (string k in name.Split('.'))
		{
			if (lua.Type(-1) != LuaType.Table) break;
			lua.PushString(k);
			lua.RawGet(-2);
			lua.Remove(-2);
		}
		LuaFunction f = lua.Type(-1) == LuaType.Function ? new LuaFunction(L, -1) : null;
		lua.Pop(1);
		return f;
	}

	// A failed load or call: drops what it left and throws its message.
	internal static void check(LuaState l, int top, LuaStatus status)
	{
		if (status == LuaStatus.OK) return;
		string e = l.ToString(-1, false);
		l.SetTop(top);
		throw new LuaException(e);
	}

	// What a call left above top, as C# values, taken off the stack.
	internal static object[] results(LuaState l, int top)
	{
		object[] r = new object[l.GetTop() - top];
		for (int i = 0; i < r.Length; i++) r[i] = GetVarObject(l.Handle, top + 1 + i);
		l.SetTop(top);
		return r;
	}

	static void pushFunction(LuaState l, LuaCSFunction f)
	{
		if (!natives.TryGetValue(f, out KeraLua.LuaFunction native))
			natives[f] = native = s =>
			{
				try { return f(s); }
				catch (Exception e)
				{
					LuaState ls = LuaState.FromIntPtr(s);
					ls.GetField(LuaRegistry.Index, "uLua.err");
					ls.PushString(e.Message);
					return 2;
				}
			};
		l.GetField(LuaRegistry.Index, "uLua.wrap");
		l.PushCFunction(native);
		l.Call(1, 1);
	}

	// Makes the global table libName (dotted: nested tables) whose functions are regs and whose fields call the getters and setters;
	// objects of type t pushed later get the same lookups, then those of baseType's wrap.
	public static void RegisterLib(IntPtr L, string libName, Type t, LuaMethod[] regs, LuaField[] fields, Type baseType)
	{
		LuaClass c = new LuaClass { name = libName, baseType = baseType };
		foreach (LuaMethod m in regs) c.methods[m.name] = m.func;
		foreach (LuaField f in fields) { c.getters[f.name] = f.getter; c.setters[f.name] = f.setter; }
		if (t != null) classes[t] = c;
		LuaState l = LuaState.FromIntPtr(L);
		string[] path = libName.Split('.');
		l.PushGlobalTable();
		for (int i = 0; i < path.Length - 1; i++)
		{
			if (l.GetField(-1, path[i]) != LuaType.Table)
			{
				l.Pop(1);
				l.NewTable();
				l.PushCopy(-1);
				l.SetField(-3, path[i]);
			}
			l.Remove(-2);
		}
		l.NewTable();
		l.NewMetaTable(libName);
		pushFunction(l, s => index(s, c));
		l.SetField(-2, "__index");
		pushFunction(l, s => newIndex(s, c));
		l.SetField(-2, "__newindex");
		pushFunction(l, gc);
		l.SetField(-2, "__gc");
		l.SetMetaTable(-2);
		l.SetField(-2, path[path.Length - 1]);
		l.Pop(1);
	}

	// An enum's wrap: a table of its functions.
	public static void RegisterLib(IntPtr L, string libName, Type t, LuaMethod[] regs)
	{
		RegisterLib(L, libName, t, regs, new LuaField[0], null);
	}

	// uLua's generated wrap of t, by reflection: its public methods by name (the overload that the arguments fit, self first
	// for an instance method), "New" (its constructors), its fields and properties (an enum's values are numbers); the
	// wrap of a type that is not here (t null) is its table only.
	public static void RegisterType(IntPtr L, Type t, string libName = null)
	{
		if (t == null) { RegisterLib(L, libName, null, new LuaMethod[0], new LuaField[0], null); return; }
		BindingFlags all = BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static | BindingFlags.FlattenHierarchy;
		List<LuaMethod> regs = t.GetMethods(all).Where(m => !m.IsSpecialName && !m.IsGenericMethodDefinition).GroupBy(m => m.Name)
			.Select(g => new LuaMethod(g.Key, s => invoke(s, g.ToArray<MethodBase>()))).ToList();
		ConstructorInfo[] news = t.GetConstructors();
		regs.Add(new LuaMethod("New", s => news.Length == 0 && LuaState.FromIntPtr(s).GetTop() == 0 ? push(s, Activator.CreateInstance(t)) : invoke(s, news)));
		regs.Add(new LuaMethod("GetClassType", s => push(s, t)));
		List<LuaField> fields = new List<LuaField>();
		foreach (FieldInfo f in t.GetFields(all).Where(f => !f.IsSpecialName))
			fields.Add(new LuaField(f.Name, s => push(s, f.GetValue(f.IsStatic ? null : GetVarObject(s, 1))),
				f.IsInitOnly || f.IsLiteral ? null : s => { f.SetValue(f.IsStatic ? null : GetVarObject(s, 1), toType(s, 3, f.FieldType)); return 0; }));
		foreach (PropertyInfo p in t.GetProperties(all).Where(p => p.GetIndexParameters().Length == 0))
		{
			bool isStatic = (p.GetMethod ?? p.SetMethod).IsStatic;
			fields.Add(new LuaField(p.Name, p.CanRead ? s => push(s, p.GetValue(isStatic ? null : GetVarObject(s, 1))) : null,
				p.CanWrite ? s => { p.SetValue(isStatic ? null : GetVarObject(s, 1), toType(s, 3, p.PropertyType)); return 0; } : null));
		}
		RegisterLib(L, libName ?? t.FullName.Replace('+', '.'), t, regs.ToArray(), fields.ToArray(), t.BaseType);
	}

	static int push(IntPtr L, object o)
	{
		Push(L, o);
		return 1;
	}

	// Calls the first of the overloads that the arguments on the stack fit; an exception in it is the Lua error.
	static int invoke(IntPtr L, MethodBase[] overloads)
	{
		int n = LuaState.FromIntPtr(L).GetTop();
		foreach (MethodBase m in overloads)
		{
			int first = m.IsStatic || m.IsConstructor ? 1 : 2, count = n - first + 1;
			ParameterInfo[] ps = m.GetParameters();
			if (count < ps.Count(p => !p.IsOptional) || count > ps.Length) continue;
			object self = first == 2 ? GetVarObject(L, 1) : null;
			if (first == 2 && !m.DeclaringType.IsInstanceOfType(self)) continue;
			if (!ps.Take(count).Select((p, i) => fits(L, first + i, p.ParameterType)).All(b => b)) continue;
			object[] args = ps.Select((p, i) => i < count ? toType(L, first + i, p.ParameterType) : p.DefaultValue).ToArray();
			object r = null;
			try { r = m.IsConstructor ? ((ConstructorInfo)m).Invoke(args) : m.Invoke(self, args); }
			catch (TargetInvocationException e) { ExceptionDispatchInfo.Capture(e.InnerException).Throw(); }
			return m is MethodInfo mi && mi.ReturnType == typeof(void) ? 0 : push(L, r);
		}
		throw new LuaException("no overload of " + overloads.FirstOrDefault()?.DeclaringType + "." + overloads.FirstOrDefault()?.Name + " takes these " + n + " arguments");
	}

	static bool fits(IntPtr L, int idx, Type t)
	{
		LuaType lt = LuaState.FromIntPtr(L).Type(idx);
		if (lt == LuaType.Function && typeof(Delegate).IsAssignableFrom(t)) return true;
		if (lt == LuaType.Table && (t == typeof(Vector2) || t == typeof(Vector3) || t == typeof(Quaternion))) return true;
		return isType(L, idx, t);
	}

	// The argument at idx as t: a Lua function as a delegate of t, an {x,y,z} table as a vector, else as GetNetObject takes it.
	static object toType(IntPtr L, int idx, Type t)
	{
		LuaType lt = LuaState.FromIntPtr(L).Type(idx);
		if (lt == LuaType.Function && typeof(Delegate).IsAssignableFrom(t)) return toDelegate(GetLuaFunction(L, idx), t);
		if (lt == LuaType.Table && t == typeof(Vector2)) return GetVector2(L, idx);
		if (lt == LuaType.Table && t == typeof(Vector3)) return GetVector3(L, idx);
		if (lt == LuaType.Table && t == typeof(Quaternion)) return GetQuaternion(L, idx);
		return GetNetObject(L, idx, t);
	}

	// A delegate of type d that calls f with its arguments and gives back f's first result.
	static Delegate toDelegate(LuaFunction f, Type d)
	{
		MethodInfo sig = d.GetMethod("Invoke");
		ParameterExpression[] ps = sig.GetParameters().Select(p => Expression.Parameter(p.ParameterType)).ToArray();
		Expression call = Expression.Call(Expression.Constant(f), typeof(LuaFunction).GetMethod("Call"),
			Expression.NewArrayInit(typeof(object), ps.Select(p => Expression.Convert(p, typeof(object)))));
		if (sig.ReturnType != typeof(void))
			call = Expression.Convert(Expression.Call(typeof(LuaScriptMgr).GetMethod(nameof(firstAs), BindingFlags.NonPublic | BindingFlags.Static), call, Expression.Constant(sig.ReturnType)), sig.ReturnType);
		return Expression.Lambda(d, call, ps).Compile();
	}

	static object firstAs(object[] r, Type t)
	{
		object o = r.Length > 0 ? r[0] : null;
		if (o == null) return t.IsValueType ? Activator.CreateInstance(t) : null;
		if (t.IsEnum) return Enum.ToObject(t, Convert.ToInt64(o));
		return !t.IsInstanceOfType(o) && o is IConvertible ? Convert.ChangeType(o, t) : o;
	}

	static LuaClass baseOf(LuaClass c)
	{
		return c.baseType != null && classes.TryGetValue(c.baseType, out LuaClass b) ? b : null;
	}

	// __index(self, key): a function of the wrap, else the field's getter (it reads self at 1).
	static int index(IntPtr L, LuaClass c)
	{
		LuaState l = LuaState.FromIntPtr(L);
		string key = l.ToString(2, false);
		for (; c != null && key != null; c = baseOf(c))
		{
			if (c.methods.TryGetValue(key, out LuaCSFunction f)) { pushFunction(l, f); return 1; }
			if (c.getters.TryGetValue(key, out f) && f != null) return f(L);
		}
		return 0;
	}

	// __newindex(self, key, value): the field's setter (it reads the value at 3); a new key of a wrap's table is kept there.
	static int newIndex(IntPtr L, LuaClass c)
	{
		LuaState l = LuaState.FromIntPtr(L);
		string key = l.ToString(2, false);
		for (; c != null && key != null; c = baseOf(c))
			if (c.setters.TryGetValue(key, out LuaCSFunction f) && f != null) return f(L);
		if (l.Type(1) != LuaType.Table) throw new LuaException("field or property " + key + " does not exist");
		l.RawSet(1);
		return 0;
	}

	static int gc(IntPtr L)
	{
		LuaState l = LuaState.FromIntPtr(L);
		if (l.Type(1) != LuaType.UserData) return 0;
		int slot = Marshal.ReadInt32(l.ToUserData(1));
		objects[slot] = null;
		freeSlots.Push(slot);
		return 0;
	}

	// A C# object as userdata with its type's wrap; a type that no wrap registered gets its members by reflection
	// (as uLua's LuaInterface reaches any object), under uLua.<its full name>.
	public static void PushObject(IntPtr L, object o)
	{
		LuaState l = LuaState.FromIntPtr(L);
		if (o == null) { l.PushNil(); return; }
		if (!classes.ContainsKey(o.GetType())) RegisterType(L, o.GetType(), "uLua." + (o.GetType().FullName ?? o.GetType().Name).Replace('.', '_'));
		int slot = freeSlots.Count > 0 ? freeSlots.Pop() : objects.Count;
		if (slot == objects.Count) objects.Add(o); else objects[slot] = o;
		Marshal.WriteInt32(l.NewUserData(4), slot);
		string meta = "uLua.object";
		for (Type t = o.GetType(); t != null; t = t.BaseType)
			if (classes.TryGetValue(t, out LuaClass c)) { meta = c.name; break; }
		if (l.NewMetaTable(meta)) { pushFunction(l, gc); l.SetField(-2, "__gc"); }
		l.SetMetaTable(-2);
	}

	public static void PushValue(IntPtr L, object o) { PushObject(L, o); }

	public static void PushVarObject(IntPtr L, object o) { Push(L, o); }

	// Numbers (and enums) as numbers, strings, booleans, LuaTable/LuaFunction as themselves, vectors as {x,y,z} tables, arrays as tables, the rest as userdata.
	public static void Push(IntPtr L, object o)
	{
		LuaState l = LuaState.FromIntPtr(L);
		switch (o)
		{
			case null: l.PushNil(); break;
			case string s: l.PushString(s); break;
			case bool b: l.PushBoolean(b); break;
			case IConvertible n when n.GetTypeCode() >= TypeCode.SByte && n.GetTypeCode() <= TypeCode.Decimal: l.PushNumber(Convert.ToDouble(n)); break;
			case LuaBase r: r.push(l); break;
			case LuaStringBuffer sb: l.PushBuffer(sb.buffer); break;
			case Vector2 v: pushXYZW(l, "xy", v.x, v.y); break;
			case Vector3 v: pushXYZW(l, "xyz", v.x, v.y, v.z); break;
			case Quaternion q: pushXYZW(l, "xyzw", q.x, q.y, q.z, q.w); break;
			case Array a: PushArray(L, a); break;
			default: PushObject(L, o); break;
		}
	}

	static void pushXYZW(LuaState l, string keys, params float[] v)
	{
		l.NewTable();
		for (int i = 0; i < v.Length; i++) { l.PushNumber(v[i]); l.SetField(-2, keys[i].ToString()); }
	}

	public static void PushArray(IntPtr L, Array a)
	{
		LuaState l = LuaState.FromIntPtr(L);
		l.NewTable();
		for (int i = 0; i < a.Length; i++) { Push(L, a.GetValue(i)); l.RawSetInteger(-2, i + 1); }
	}

	// The Lua value at idx as C#: number (double), string, boolean, LuaTable, LuaFunction, the object of a userdata, or null.
	public static object GetVarObject(IntPtr L, int idx)
	{
		LuaState l = LuaState.FromIntPtr(L);
		switch (l.Type(idx))
		{
			case LuaType.Number: return l.ToNumber(idx);
			case LuaType.String: return l.ToString(idx, false);
			case LuaType.Boolean: return l.ToBoolean(idx);
			case LuaType.Table: return new LuaTable(L, idx);
			case LuaType.Function: return new LuaFunction(L, idx);
			case LuaType.UserData: return objects[Marshal.ReadInt32(l.ToUserData(idx))];
			default: return null;
		}
	}

	public static object GetLuaObject(IntPtr L, int idx) { return GetVarObject(L, idx); }

	// The value at idx converted to t (numbers to t's number type or enum).
	public static object GetNetObject(IntPtr L, int idx, Type t)
	{
		object o = GetVarObject(L, idx);
		if (o == null || t.IsInstanceOfType(o)) return o;
		if (t.IsEnum) return Enum.ToObject(t, Convert.ToInt64(o));
		return o is IConvertible && typeof(IConvertible).IsAssignableFrom(t) ? Convert.ChangeType(o, t) : o;
	}

	public static object GetNetObjectSelf(IntPtr L, int idx, string typeName) { return GetVarObject(L, idx); }
	public static object GetUnityObject(IntPtr L, int idx, Type t) { return GetNetObject(L, idx, t); }
	public static object GetUnityObjectSelf(IntPtr L, int idx, string typeName) { return GetVarObject(L, idx); }

	public static double GetNumber(IntPtr L, int idx) { return LuaState.FromIntPtr(L).ToNumber(idx); }
	public static bool GetBoolean(IntPtr L, int idx) { return LuaState.FromIntPtr(L).ToBoolean(idx); }

	public static string GetLuaString(IntPtr L, int idx)
	{
		object o = GetVarObject(L, idx);
		return o == null ? null : o.ToString();
	}

	public static string GetString(IntPtr L, int idx) { return GetLuaString(L, idx); }

	public static LuaFunction GetLuaFunction(IntPtr L, int idx) { return GetVarObject(L, idx) as LuaFunction; }
	public static LuaFunction ToLuaFunction(IntPtr L, int idx) { return GetLuaFunction(L, idx); }
	public static LuaTable GetLuaTable(IntPtr L, int idx) { return GetVarObject(L, idx) as LuaTable; }

	static float xyzw(LuaState l, int idx, string k)
	{
		l.PushString(k);
		l.RawGet(idx);
		float v = (float)l.ToNumber(-1);
		l.Pop(1);
		return v;
	}

	public static Vector2 GetVector2(IntPtr L, int idx)
	{
		LuaState l = LuaState.FromIntPtr(L);
		idx = l.AbsIndex(idx);
		return new Vector2(xyzw(l, idx, "x"), xyzw(l, idx, "y"));
	}

	public static Vector3 GetVector3(IntPtr L, int idx)
	{
		LuaState l = LuaState.FromIntPtr(L);
		idx = l.AbsIndex(idx);
		return new Vector3(xyzw(l, idx, "x"), xyzw(l, idx, "y"), xyzw(l, idx, "z"));
	}

	public static Quaternion GetQuaternion(IntPtr L, int idx)
	{
		LuaState l = LuaState.FromIntPtr(L);
		idx = l.AbsIndex(idx);
		return new Quaternion(xyzw(l, idx, "x"), xyzw(l, idx, "y"), xyzw(l, idx, "z"), xyzw(l, idx, "w"));
	}

	// A Lua array (table 1..n) as T[].
	static T[] getArray<T>(IntPtr L, int idx)
	{
		LuaState l = LuaState.FromIntPtr(L);
		idx = l.AbsIndex(idx);
		T[] a = new T[l.RawLen(idx)];
		for (int i = 0; i < a.Length; i++)
		{
			l.RawGetInteger(idx, i + 1);
			a[i] = (T)GetNetObject(L, -1, typeof(T));
			l.Pop(1);
		}
		return a;
	}

	public static string[] GetArrayString(IntPtr L, int idx) { return getArray<string>(L, idx); }
	public static T[] GetArrayNumber<T>(IntPtr L, int idx) { return getArray<T>(L, idx); }
	public static T[] GetArrayObject<T>(IntPtr L, int idx) { return getArray<T>(L, idx); }

	public static string[] GetParamsString(IntPtr L, int begin, int count)
	{
		string[] a = new string[Math.Max(count, 0)];
		for (int i = 0; i < a.Length; i++) a[i] = GetString(L, begin + i);
		return a;
	}

	public static void CheckArgsCount(IntPtr L, int count)
	{
		int n = LuaState.FromIntPtr(L).GetTop();
		if (n != count) throw new LuaException("no overload for method takes '" + n + "' arguments");
	}

	// Whether the value at idx can be taken as t (what the wraps' overload choice asks).
	static bool isType(IntPtr L, int idx, Type t)
	{
		LuaType lt = LuaState.FromIntPtr(L).Type(idx);
		if (lt == LuaType.Table) return t.IsAssignableFrom(typeof(LuaTable));
		if (lt == LuaType.Function) return t.IsAssignableFrom(typeof(LuaFunction));
		object o = GetVarObject(L, idx);
		if (o == null) return !t.IsValueType;
		return t.IsInstanceOfType(o) || o is double && (t.IsEnum || t.IsPrimitive && t != typeof(bool));
	}

	public static bool CheckTypes(IntPtr L, int begin, params Type[] types)
	{
		for (int i = 0; i < types.Length; i++)
			if (!isType(L, begin + i, types[i])) return false;
		return true;
	}

	public static bool CheckParamsType(IntPtr L, Type t, int begin, int count)
	{
		for (int i = 0; i < count; i++)
			if (!isType(L, begin + i, t)) return false;
		return true;
	}
}
