// Stand-in for the Unity engine: MonoBehaviour, Invoke, coroutines and the frame loop (UnityEngineInternal.EngineLoop) that drives them.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngineInternal;
using Object = UnityEngine.Object;

namespace UnityEngine
{
	public class MonoBehaviour : Behaviour
	{
		internal bool awoken, started;

		public void Invoke(string methodName, float time) => EngineLoop.AddInvoke(this, methodName, time, 0);
		public void InvokeRepeating(string methodName, float time, float repeatRate) => EngineLoop.AddInvoke(this, methodName, time, repeatRate);
		public void CancelInvoke() => EngineLoop.invokes.RemoveAll(i => i.owner == (object)this);
		public void CancelInvoke(string methodName) => EngineLoop.invokes.RemoveAll(i => i.owner == (object)this && i.method == methodName);
		public bool IsInvoking(string methodName) => EngineLoop.invokes.Exists(i => i.owner == (object)this && i.method == methodName);

		public Coroutine StartCoroutine(IEnumerator routine) => EngineLoop.StartRoutine(this, routine, null);
		public Coroutine StartCoroutine(string methodName) => StartCoroutine(methodName, null);
		public Coroutine StartCoroutine(string methodName, object value)
		{
			EngineLoop.Call(this, methodName, value, value != null, out object r);
			// A name that matches no method gives back a finished Coroutine and logs nothing,
			// whereas Unity logs an error that the coroutine couldn't be started.
			return EngineLoop.StartRoutine(this, r as IEnumerator, methodName);
		}
		public void StopCoroutine(string methodName) => EngineLoop.StopRoutines(c => c.owner == (object)this && c.methodName == methodName);
		public void StopAllCoroutines() => EngineLoop.StopRoutines(c => c.owner == (object)this);

		public static void print(object message) => Debug.Log(message);
	}

	public class YieldInstruction { }
	public sealed class WaitForSeconds : YieldInstruction
	{
		internal readonly float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}
	public sealed class WaitForEndOfFrame : YieldInstruction { }
	public sealed class Coroutine : YieldInstruction
	{
		internal MonoBehaviour owner;
		internal IEnumerator routine;
		internal string methodName;
		internal bool done;
		internal object wait;
		internal float resumeAt;
		internal int frame;
	}
}

namespace UnityEngineInternal
{
	/// <summary>The engine's frame loop. The host calls <c>EngineLoop.Step(seconds)</c> once a frame: it advances
	/// <see cref="Time"/>, calls Start (once), FixedUpdate (per fixed step) and Update on live scripts, fires due Invokes, resumes coroutines,
	/// calls LateUpdate, resumes WaitForEndOfFrame coroutines and carries out Destroy calls that are due.</summary>
	public static class EngineLoop
	{
		internal sealed class Invocation { internal MonoBehaviour owner; internal string method; internal float at, rate; }

		static readonly List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
		internal static readonly List<Invocation> invokes = new List<Invocation>();
		static readonly List<Coroutine> routines = new List<Coroutine>();
		static readonly List<(Object obj, float at)> doomed = new List<(Object, float)>();
		static float fixedClock;

		public static void Step(float deltaTime)
		{
			Time.Advance(deltaTime);
			// scripts added by a Start start in the same frame too, before any Update (a tab a pane makes in its Start)
			for (bool more = true; more;)
			{
				more = false;
				foreach (MonoBehaviour b in behaviours.ToArray())
					if (!b.started && Live(b))
					{
						b.started = more = true;
						if (Call(b, "Start", null, false, out object r) && r is IEnumerator e) StartRoutine(b, e, null);
					}
			}
			// FixedUpdate as often as fixed steps fit in the time gone (a third of a second at most).
			fixedClock = Math.Max(fixedClock, Time.time - 1 / 3f);
			for (; fixedClock + Time.fixedDeltaTime <= Time.time; fixedClock += Time.fixedDeltaTime)
				foreach (MonoBehaviour b in behaviours.ToArray()) if (b.started && Live(b)) Call(b, "FixedUpdate", null, false, out _);
			foreach (MonoBehaviour b in behaviours.ToArray()) if (b.started && Live(b)) Call(b, "Update", null, false, out _);
			foreach (Invocation i in invokes.OrderBy(i => i.at).ToArray())
			{
				if (i.at > Time.time || !invokes.Contains(i)) continue;
				if (i.rate > 0) i.at += i.rate; else invokes.Remove(i);
				if (!Call(i.owner, i.method, null, false, out _)) Debug.LogError("Trying to Invoke method: " + i.owner.GetType().Name + "." + i.method + " couldn't be called.");
			}
			Resume(false);
			foreach (MonoBehaviour b in behaviours.ToArray()) if (b.started && Live(b)) Call(b, "LateUpdate", null, false, out _);
			Resume(true);
			foreach (var d in doomed.ToArray())
				if (d.at <= Time.time && doomed.Remove(d)) DestroyNow(d.obj);
		}

		static bool Live(MonoBehaviour b) => !b.destroyed && b.isActiveAndEnabled;

		// Messages are found by name, private ones too, as Unity does.
		static readonly Dictionary<(Type, string, int), MethodInfo> methods = new Dictionary<(Type, string, int), MethodInfo>();
		static MethodInfo Method(Type type, string name, int args)
		{
			if (methods.TryGetValue((type, name, args), out MethodInfo m)) return m;
			for (Type t = type; m == null && t != null && t != typeof(MonoBehaviour); t = t.BaseType)
				m = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
					.FirstOrDefault(x => x.Name == name && x.GetParameters().Length == args);
			return methods[(type, name, args)] = m;
		}

		/// <summary>Calls a script's method by name (with the value when it takes one); false when it has none.</summary>
		internal static bool Call(MonoBehaviour b, string name, object value, bool hasValue, out object result)
		{
			result = null;
			MethodInfo m = hasValue ? Method(b.GetType(), name, 1) ?? Method(b.GetType(), name, 0) : Method(b.GetType(), name, 0) ?? Method(b.GetType(), name, 1);
			if (m == null) return false;
			try
			{
				object[] args = null;
				if (m.GetParameters().Length == 1)
				{
					Type p = m.GetParameters()[0].ParameterType;   // a number reaches a parameter of another number type
					args = new[] { value is IConvertible && p.IsPrimitive && !p.IsInstanceOfType(value) ? Convert.ChangeType(value, p) : value };
				}
				result = m.Invoke(b, args);
			}
			catch (Exception e) { Debug.LogException(e is TargetInvocationException t ? t.InnerException : e); }   // logged, as Unity does
			return true;
		}
		static void Send(MonoBehaviour b, string name) => Call(b, name, null, false, out _);

		internal static void SendMessage(GameObject g, string name, object value, SendMessageOptions options)
		{
			bool found = false;
			// Every script of g that is not destroyed is called, even when g is inactive in the
			// hierarchy, whereas Unity sends no message to an inactive object.
			foreach (Component c in g.components.ToArray())
				if (c is MonoBehaviour b && !b.destroyed) found |= Call(b, name, value, value != null, out _);
			if (!found && options == SendMessageOptions.RequireReceiver) Debug.LogError("SendMessage " + name + " has no receiver!");
		}

		// The object and its descendants (with activeOnly, those active in the hierarchy).
		internal static IEnumerable<GameObject> Subtree(GameObject g, bool activeOnly) =>
			activeOnly && !g.activeInHierarchy ? Enumerable.Empty<GameObject>() : Walk(g, activeOnly);
		static IEnumerable<GameObject> Walk(GameObject g, bool activeOnly)
		{
			yield return g;
			foreach (Transform t in g.transform.children.ToArray())
				if (!activeOnly || t.gameObject.active)
					foreach (GameObject o in Walk(t.gameObject, activeOnly)) yield return o;
		}

		// Life of scripts
		static void Wake(MonoBehaviour b)
		{
			if (!b.awoken) { b.awoken = true; Send(b, "Awake"); }
			if (b.on && !b.destroyed) Send(b, "OnEnable");
		}
		internal static void Added(Component c)
		{
			if (!(c is MonoBehaviour b) || c.gameObject.isAsset) return;
			behaviours.Add(b);
			if (c.gameObject.activeInHierarchy) Wake(b);
		}
		internal static void ActiveChanged(GameObject g, bool was)
		{
			if (g.isAsset || g.activeInHierarchy == was) return;
			foreach (GameObject o in Walk(g, true).ToArray())   // the object and the descendants it switches
				foreach (Component c in o.components.ToArray())
				{
					if (!(c is MonoBehaviour b) || b.destroyed) continue;
					if (!was) Wake(b);
					else if (b.awoken) { if (b.on) Send(b, "OnDisable"); StopRoutines(r => r.owner == b); }
				}
		}
		internal static void EnabledChanged(Behaviour bh)
		{
			if (bh is MonoBehaviour b && b.awoken && !b.destroyed && b.gameObject.activeInHierarchy) Send(b, b.on ? "OnEnable" : "OnDisable");
		}

		// Invoke
		internal static void AddInvoke(MonoBehaviour b, string method, float time, float rate) =>
			invokes.Add(new Invocation { owner = b, method = method, at = Time.time + time, rate = rate });

		// Coroutines: run to the first yield at once, then resumed by the loop.
		internal static Coroutine StartRoutine(MonoBehaviour b, IEnumerator routine, string methodName)
		{
			var c = new Coroutine { owner = b, routine = routine, methodName = methodName };
			if (routine == null) { c.done = true; return c; }
			routines.Add(c);
			Advance(c);
			return c;
		}
		static void Advance(Coroutine c)
		{
			bool more = false;
			try { more = c.routine.MoveNext(); }
			catch (Exception e) { Debug.LogException(e); }
			if (!more || c.done) { c.done = true; routines.Remove(c); return; }
			c.wait = c.routine.Current;
			c.frame = Time.frameCount;
			if (c.wait is WaitForSeconds w) c.resumeAt = Time.time + w.seconds;
		}
		static bool Ready(Coroutine c, bool endOfFrame)
		{
			if (c.wait is WaitForEndOfFrame) return endOfFrame;
			if (endOfFrame || c.frame == Time.frameCount) return false;
			switch (c.wait)
			{
				case WaitForSeconds _: return Time.time >= c.resumeAt;
				case WWW w: return w.isDone;
				case Coroutine o: return o.done;
				default: return true;
			}
		}
		static void Resume(bool endOfFrame)
		{
			foreach (Coroutine c in routines.ToArray())
				if (!c.done && Ready(c, endOfFrame)) Advance(c);
		}
		internal static void StopRoutines(Predicate<Coroutine> which)
		{
			foreach (Coroutine c in routines.FindAll(which)) c.done = true;
			routines.RemoveAll(which);
		}

		// Destroy
		internal static void QueueDestroy(Object o, float t)
		{
			if (o != null) doomed.Add((o, Time.time + t));
		}
		internal static void DestroyNow(Object o)
		{
			if (o == null) return;
			// A Transform passed here is left as it is and nothing is logged, whereas Unity logs
			// an error that a Transform can't be destroyed and asks for the GameObject instead.
			if (o is GameObject g)
			{
				GameObject[] all = Subtree(g, false).ToArray();
				foreach (GameObject x in all)
					foreach (Component c in x.components) if (c is MonoBehaviour b && b.awoken && b.on && x.activeInHierarchy) Send(b, "OnDisable");
				foreach (GameObject x in all)
					foreach (Component c in x.components.ToArray()) Remove(c);
				foreach (GameObject x in all) { x.destroyed = true; GameObject.scene.Remove(x); }
				g.transform.parent?.children.Remove(g.transform);
			}
			else if (o is Component c && !(c is Transform))
			{
				if (c is MonoBehaviour b && b.awoken && b.on && c.gameObject.activeInHierarchy) Send(b, "OnDisable");
				Remove(c);
				c.gameObject.components.Remove(c);
			}
			else if (!(o is Transform)) o.destroyed = true;
		}
		static void Remove(Component c)
		{
			if (c is MonoBehaviour b)
			{
				if (b.awoken) Send(b, "OnDestroy");
				behaviours.Remove(b);
				invokes.RemoveAll(i => i.owner == (object)b);
				StopRoutines(r => r.owner == (object)b);
			}
			c.destroyed = true;
		}

		// Instantiate: a copy of the tree with new components of the same types, their serialized fields copied
		// (references into the copied tree point at the copies), then woken like added ones.
		internal static Object Clone(Object original)
		{
			if (original is GameObject || original is Component)
			{
				var map = new Dictionary<Object, Object>();
				GameObject src = original as GameObject ?? ((Component)original).gameObject;
				GameObject root = Build(src, null, map);
				root.name = src.name + "(Clone)";
				foreach (var kv in map) if (kv.Key is Component c && !(c is Transform)) CopyFields(c, (Component)kv.Value, map);
				foreach (GameObject g in Subtree(root, false).ToArray())
					foreach (Component c in g.components.ToArray()) Added(c);
				return map[original];
			}
			Object o = original.Copy();
			o.name = original.name + "(Clone)";
			return o;
		}
		static GameObject Build(GameObject s, Transform parent, Dictionary<Object, Object> map)
		{
			var d = new GameObject(s.name, false) { tag = s.tag, layer = s.layer, placeholder = s.placeholder, isActive = s.isActive };
			map[s] = d;
			map[s.transform] = d.transform;
			// The root copy gets the original's local position, rotation and scale but no parent,
			// so an original that sat under a parent lands somewhere else. Unity's Instantiate
			// keeps the original's world position and rotation.
			d.transform.localPosition = s.transform.localPosition;
			d.transform.localRotation = s.transform.localRotation;
			d.transform.localScale = s.transform.localScale;
			if (parent != null) d.transform.SetParent(parent, false);
			foreach (Component c in s.components)
				if (!(c is Transform)) map[c] = d.Attach((Component)Activator.CreateInstance(c.GetType(), true));
			foreach (Transform t in s.transform.children) Build(t.gameObject, d.transform, map);
			return d;
		}
		static void CopyFields(Component src, Component dst, Dictionary<Object, Object> map)
		{
			if (src is Behaviour b) ((Behaviour)dst).on = b.on;
			for (Type t = src.GetType(); t != typeof(MonoBehaviour) && t != typeof(Behaviour) && t != typeof(Component); t = t.BaseType)
				foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					if (Serialized(f, t.Namespace == "UnityEngine")) f.SetValue(dst, Remap(f.GetValue(src), map));
		}
		static bool Serialized(FieldInfo f, bool engine)
		{
			if (f.IsInitOnly || f.IsDefined(typeof(NonSerializedAttribute), false)) return false;
			if (!engine && !f.IsPublic && !f.IsDefined(typeof(SerializeField), true)) return false;
			Type t = f.FieldType;
			return t.IsValueType || t == typeof(string) || typeof(Object).IsAssignableFrom(t) || t.IsArray || IsList(t)
				|| t.IsDefined(typeof(SerializableAttribute), false) && !typeof(Delegate).IsAssignableFrom(t) && t.Namespace?.StartsWith("System") != true;
		}
		static bool IsList(Type t) => t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>);
		static object Remap(object v, Dictionary<Object, Object> map)
		{
			if (v is Object o) return map.TryGetValue(o, out Object n) ? n : o;
			if (v is Array a)
			{
				var c = (Array)a.Clone();
				for (int i = 0; i < c.Length; i++) c.SetValue(Remap(c.GetValue(i), map), i);
				return c;
			}
			if (v is IList l && IsList(v.GetType()))
			{
				var c = (IList)Activator.CreateInstance(v.GetType());
				foreach (object e in l) c.Add(Remap(e, map));
				return c;
			}
			// Any other reference, such as an instance of a [Serializable] class, is returned as
			// it is, so the copy and the original share that instance. Unity's Instantiate gives
			// the copy its own instance.
			return v;
		}
	}
}
