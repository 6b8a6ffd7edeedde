// Stand-in for the Unity engine: Object, GameObject, Component, Behaviour and Transform (the scene's object tree).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngineInternal;

namespace UnityEngine
{
	public class Object
	{
		static int lastId;
		int id = ++lastId;
		internal bool destroyed;
		string objName = "";

		// A component's name is its GameObject's.
		internal virtual Object Owner => this;
		public string name { get => Owner.objName; set => Owner.objName = value; }
		public int GetInstanceID() => id;

		// A destroyed object equals null, as in Unity.
		static bool Same(Object a, Object b)
		{
			bool an = (object)a == null, bn = (object)b == null;
			if (an || bn) return (an || a.destroyed) && (bn || b.destroyed);
			return ReferenceEquals(a, b);
		}
		public static bool operator ==(Object a, Object b) => Same(a, b);
		public static bool operator !=(Object a, Object b) => !Same(a, b);
		public static implicit operator bool(Object o) => !Same(o, null);
		public override bool Equals(object o) => (o == null || o is Object) && Same(this, o as Object);
		public override int GetHashCode() => id;
		public override string ToString() => name + " (" + GetType().FullName + ")";

		internal Object Copy() { var o = (Object)MemberwiseClone(); o.id = ++lastId; o.destroyed = false; return o; }

		public static Object Instantiate(Object original) => EngineLoop.Clone(original);
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			Object o = Instantiate(original);
			Transform t = (o as GameObject)?.transform ?? (o as Component)?.transform;
			if (t != null) { t.position = position; t.rotation = rotation; }
			return o;
		}
		public static T Instantiate<T>(T original) where T : Object => (T)Instantiate((Object)original);
		public static void Destroy(Object obj) => EngineLoop.QueueDestroy(obj, 0);
		public static void Destroy(Object obj, float t) => EngineLoop.QueueDestroy(obj, t);
		public static void DestroyImmediate(Object obj) => EngineLoop.DestroyNow(obj);
		public static void DestroyObject(Object obj) => Destroy(obj);
		public static void DontDestroyOnLoad(Object target)
		{
			GameObject g = target as GameObject ?? (target as Component)?.gameObject;
			if (g != null) g.transform.root.gameObject.keepOnLoad = true;
		}
		public static Object FindObjectOfType(Type type)
		{
			foreach (GameObject g in GameObject.scene)
				if (g.activeInHierarchy) foreach (Component c in g.components) if (type.IsInstanceOfType(c)) return c;
			return null;
		}
		public static T FindObjectOfType<T>() where T : Object => (T)FindObjectOfType(typeof(T));
	}

	public sealed class GameObject : Object
	{
		internal static readonly List<GameObject> scene = new List<GameObject>();
		internal readonly List<Component> components = new List<Component>();
		internal readonly bool isAsset;   // a loaded prefab: not in the scene, its scripts get no messages
		internal bool placeholder;        // art the project doesn't have: GetComponent adds what is asked
		internal bool keepOnLoad, isActive = true;

		/// <summary>
		/// Any string is accepted as a tag in this stub, unlike Unity, whose tag setter throws for
		/// a tag that is not defined in the project's tag list.
		/// </summary>
		public string tag { get; set; } = "Untagged";
		public int layer { get; set; }
		public Transform transform { get; }
		public GameObject gameObject => this;
		public Renderer renderer => GetComponent<Renderer>();
		public Animation animation => GetComponent<Animation>();
		public Collider collider => GetComponent<Collider>();

		public GameObject() : this("New Game Object") { }
		public GameObject(string name) : this(name, false) { }
		public GameObject(string name, params Type[] components) : this(name, false) { foreach (Type t in components) AddComponent(t); }
		internal GameObject(string name, bool asset)
		{
			this.name = name;
			isAsset = asset;
			transform = (Transform)Attach(new Transform());
			if (!asset) scene.Add(this);
		}

		public bool active => isActive;
		public bool activeSelf => isActive;
		public bool activeInHierarchy => isActive && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);
		public void SetActive(bool value)
		{
			if (isActive == value) return;
			bool was = activeInHierarchy;
			isActive = value;
			EngineLoop.ActiveChanged(this, was);
		}
		public void SetActiveRecursively(bool state)
		{
			foreach (GameObject g in EngineLoop.Subtree(this, false).Reverse()) g.SetActive(state);
		}

		// A mesh with its renderer and collider; nothing is drawn.
		public static GameObject CreatePrimitive(PrimitiveType type)
		{
			var g = new GameObject(type.ToString());
			// The mesh is a fresh Mesh with no geometry in this stub, where Unity gives the
			// built-in shape of the primitive type.
			g.AddComponent<MeshFilter>().sharedMesh = new Mesh();
			g.AddComponent<MeshRenderer>();
			g.AddComponent(type == PrimitiveType.Cube ? typeof(BoxCollider) : type == PrimitiveType.Sphere ? typeof(SphereCollider) : typeof(MeshCollider));
			return g;
		}

		internal Component Attach(Component c) { c.go = this; components.Add(c); return c; }
		public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));
		public Component AddComponent(Type type)
		{
			foreach (RequireComponent r in type.GetCustomAttributes(typeof(RequireComponent), true))
				foreach (Type t in r.types) if (GetComponent(t) == null) AddComponent(t);
			Component c = Attach((Component)Activator.CreateInstance(type, true));
			EngineLoop.Added(c);
			return c;
		}

		public T GetComponent<T>() => (T)(object)GetComponent(typeof(T));
		public Component GetComponent(Type type)
		{
			foreach (Component c in components) if (type.IsInstanceOfType(c)) return c;
			// An object flagged as placeholder gets the asked-for component added and returned
			// here, while Unity's GetComponent never adds a component and gives null when none is
			// attached.
			return placeholder && typeof(Component).IsAssignableFrom(type) && !type.IsAbstract ? AddComponent(type) : null;
		}
		public Component GetComponent(string type) => components.Find(c => c.GetType().Name == type);
		public T[] GetComponents<T>() => components.FindAll(c => c is T).ConvertAll(c => (T)(object)c).ToArray();
		public T GetComponentInChildren<T>()
		{
			foreach (GameObject g in EngineLoop.Subtree(this, true))
				foreach (Component c in g.components) if (c is T t) return t;
			return default;
		}
		public T[] GetComponentsInChildren<T>() => GetComponentsInChildren<T>(false);
		public T[] GetComponentsInChildren<T>(bool includeInactive)
		{
			var list = new List<T>();
			foreach (GameObject g in EngineLoop.Subtree(this, !includeInactive))
				foreach (Component c in g.components) if (c is T t) list.Add(t);
			return list.ToArray();
		}
		public T GetComponentInParent<T>()
		{
			for (Transform t = transform; t != null; t = t.parent)
				foreach (Component c in t.gameObject.components) if (c is T r) return r;
			return default;
		}
		public T[] GetComponentsInParent<T>()
		{
			var list = new List<T>();
			for (Transform t = transform; t != null; t = t.parent)
				foreach (Component c in t.gameObject.components) if (c is T r) list.Add(r);
			return list.ToArray();
		}

		public void SendMessage(string methodName, object value = null, SendMessageOptions options = SendMessageOptions.RequireReceiver) => EngineLoop.SendMessage(this, methodName, value, options);

		// Only active objects are found; "a/b" is a path below any "a", "/a/b" below a root "a".
		public static GameObject Find(string name)
		{
			bool rooted = name.StartsWith("/");
			string[] path = name.TrimStart('/').Split(new[] { '/' }, 2);
			foreach (GameObject g in scene)
			{
				if (!g.activeInHierarchy || g.name != path[0] || rooted && g.transform.parent != null) continue;
				Transform t = path.Length == 1 ? g.transform : g.transform.Find(path[1]);
				if (t != null && t.gameObject.activeInHierarchy) return t.gameObject;
			}
			return null;
		}
	}

	public class Component : Object
	{
		internal GameObject go;
		internal override Object Owner => go ?? (Object)this;
		public GameObject gameObject => go;
		public Transform transform => go?.transform;
		public bool active { set => go.SetActive(value); }
		public Renderer renderer => go.GetComponent<Renderer>();
		public Animation animation => go.GetComponent<Animation>();
		public ParticleSystem particleSystem => go.GetComponent<ParticleSystem>();
		public T GetComponent<T>() => go.GetComponent<T>();
		public Component GetComponent(Type type) => go.GetComponent(type);
		public T[] GetComponents<T>() => go.GetComponents<T>();
		public T GetComponentInChildren<T>() => go.GetComponentInChildren<T>();
		public T[] GetComponentsInChildren<T>() => go.GetComponentsInChildren<T>();
		public T[] GetComponentsInChildren<T>(bool includeInactive) => go.GetComponentsInChildren<T>(includeInactive);
		public T GetComponentInParent<T>() => go.GetComponentInParent<T>();
		public void SendMessage(string methodName, object value = null, SendMessageOptions options = SendMessageOptions.RequireReceiver) => go.SendMessage(methodName, value, options);
	}

	public class Behaviour : Component
	{
		internal bool on = true;
		public bool enabled
		{
			get => on;
			set { if (on == value) return; on = value; EngineLoop.EnabledChanged(this); }
		}
		internal bool isActiveAndEnabled => on && go != null && go.activeInHierarchy;
	}

	public class Transform : Component, IEnumerable
	{
		Transform parentT;
		internal readonly List<Transform> children = new List<Transform>();
		internal Transform() { }

		public Vector3 localPosition { get; set; }
		public Quaternion localRotation { get; set; } = Quaternion.identity;
		public Vector3 localScale { get; set; } = Vector3.one;

		public Transform parent { get => parentT; set => SetParent(value, true); }
		public void SetParent(Transform p, bool worldPositionStays)
		{
			if (ReferenceEquals(p, parentT)) return;
			Vector3 pos = position, scale = lossyScale; Quaternion rot = rotation;
			bool was = gameObject.activeInHierarchy;
			parentT?.children.Remove(this);
			parentT = p;
			p?.children.Add(this);
			if (worldPositionStays) { position = pos; rotation = rot; localScale = p == null ? scale : Div(scale, p.lossyScale); }
			EngineLoop.ActiveChanged(gameObject, was);
		}
		public Transform root => parentT == null ? this : parentT.root;

		public Vector3 position
		{
			get => parentT == null ? localPosition : parentT.TransformPoint(localPosition);
			set => localPosition = parentT == null ? value : parentT.InverseTransformPoint(value);
		}
		public Quaternion rotation
		{
			get => parentT == null ? localRotation : parentT.rotation * localRotation;
			set => localRotation = parentT == null ? value : Quaternion.Inverse(parentT.rotation) * value;
		}
		public Vector3 lossyScale => parentT == null ? localScale : Vector3.Scale(parentT.lossyScale, localScale);
		public Vector3 eulerAngles { get => rotation.eulerAngles; set => rotation = Quaternion.Euler(value); }
		public Vector3 localEulerAngles { get => localRotation.eulerAngles; set => localRotation = Quaternion.Euler(value); }
		public Vector3 up => rotation * Vector3.up;
		public Vector3 TransformPoint(Vector3 p) => position + rotation * Vector3.Scale(lossyScale, p);
		public Vector3 TransformPoint(float x, float y, float z) => TransformPoint(new Vector3(x, y, z));
		public Vector3 InverseTransformPoint(Vector3 p) => Div(Quaternion.Inverse(rotation) * (p - position), lossyScale);
		static Vector3 Div(Vector3 a, Vector3 b) => new Vector3(b.x == 0 ? 0 : a.x / b.x, b.y == 0 ? 0 : a.y / b.y, b.z == 0 ? 0 : a.z / b.z);

		public void Rotate(Vector3 eulers) => localRotation = localRotation * Quaternion.Euler(eulers);
		public void Rotate(Vector3 axis, float angle, Space relativeTo = Space.Self)
		{
			Quaternion q = Quaternion.AngleAxis(angle, axis);
			if (relativeTo == Space.Self) localRotation = localRotation * q; else rotation = q * rotation;
		}
		public void Translate(Vector3 translation) => position += rotation * translation;
		public void Rotate(float x, float y, float z) => Rotate(new Vector3(x, y, z));

		public int childCount => children.Count;
		public Transform GetChild(int index) => children[index];
		/// <summary>
		/// A root transform has no parent list here, so this call leaves it where it is; Unity
		/// moves a root object to the front of the scene's root objects.
		/// </summary>
		public void SetAsFirstSibling() { parentT?.children.Remove(this); parentT?.children.Insert(0, this); }
		// Each part of "a/b" names a direct child, inactive ones included.
		public Transform Find(string name)
		{
			Transform t = this;
			foreach (string part in name.Split('/'))
				if ((t = t.children.Find(c => c.name == part)) == null) return null;
			return t;
		}
		public Transform FindChild(string name) => Find(name);
		public IEnumerator GetEnumerator() => children.ToArray().GetEnumerator();
	}

	public enum Space { World, Self }
	public enum PrimitiveType { Sphere, Cube = 3, Quad = 5 }
	public enum SendMessageOptions { RequireReceiver, DontRequireReceiver }
}
