// Stand-in for the Unity engine: built-in components (cameras, renderers, colliders, animators, particles) and physics.
// Nothing is drawn and nothing collides: these keep the settings the game gives them.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Camera : Behaviour
	{
		public static Camera[] allCameras
		{
			get
			{
				var list = new List<Camera>();
				foreach (GameObject g in GameObject.scene)
					if (g.activeInHierarchy && g.GetComponent<Camera>() is Camera c && c.enabled) list.Add(c);
				return list.ToArray();
			}
		}
		public static Camera main
		{
			get
			{
				foreach (GameObject g in GameObject.scene)
					if (g.tag == "MainCamera" && g.activeInHierarchy && g.GetComponent<Camera>() is Camera c && c.enabled) return c;
				return null;
			}
		}
		public float orthographicSize { get; set; } = 5;
		public bool orthographic { get; set; }
		public float nearClipPlane { get; set; } = 0.3f;
		public float farClipPlane { get; set; } = 1000;
		public float depth { get; set; }
		/// <summary>
		/// The culling mask stays -1 (every layer) and can't be set here, whereas Unity lets it be
		/// set.
		/// </summary>
		public int cullingMask { get; } = -1;
		public Color backgroundColor { get; set; }
		public CameraClearFlags clearFlags { get; set; } = CameraClearFlags.Skybox;
		public RenderTexture targetTexture { get; set; }
		const float fieldOfView = 60;

		// Screen points are pixels with z the distance ahead of the camera; the view is the whole screen.
		float aspect => Screen.height == 0 ? 1 : (float)Screen.width / Screen.height;
		/// <summary>
		/// The size comes from Screen even when targetTexture is set, whereas Unity measures
		/// against the render texture in that case.
		/// </summary>
		Vector2 HalfView(float z)
		{
			float h = orthographic ? orthographicSize : z * (float)Math.Tan(fieldOfView * Mathf.Deg2Rad / 2);
			return new Vector2(h * aspect, h);
		}
		public Vector3 ScreenToWorldPoint(Vector3 p)
		{
			Vector2 h = HalfView(p.z);
			return transform.position + transform.rotation * new Vector3((p.x / Screen.width * 2 - 1) * h.x, (p.y / Screen.height * 2 - 1) * h.y, p.z);
		}
		public Vector3 WorldToViewportPoint(Vector3 p)
		{
			Vector3 l = Quaternion.Inverse(transform.rotation) * (p - transform.position);
			Vector2 h = HalfView(l.z);
			return new Vector3((l.x / h.x + 1) / 2, (l.y / h.y + 1) / 2, l.z);
		}
		public Vector3 WorldToScreenPoint(Vector3 p)
		{
			Vector3 v = WorldToViewportPoint(p);
			return new Vector3(v.x * Screen.width, v.y * Screen.height, v.z);
		}
		public Ray ScreenPointToRay(Vector3 p)
		{
			Vector3 o = ScreenToWorldPoint(new Vector3(p.x, p.y, nearClipPlane));
			return new Ray(o, orthographic ? transform.rotation * Vector3.forward : o - transform.position);
		}
	}
	public enum CameraClearFlags { Skybox = 1, SolidColor = 2, Depth = 3 }

	public class Renderer : Component
	{
		public bool enabled { get; set; } = true;
		public Material material { get; set; }
		/// <summary>
		/// Here material and sharedMaterial are one value, whereas in Unity reading material gives
		/// the renderer its own copy of the shared material.
		/// </summary>
		public Material sharedMaterial { get => material; set => material = value; }
		public Material[] materials { get; set; } = new Material[0];
		public bool receiveShadows { get; set; } = true;
		public bool castShadows { get; set; } = true;
		public int sortingOrder { get; set; }
	}
	public class MeshRenderer : Renderer { }
	public class SkinnedMeshRenderer : Renderer
	{
		public Mesh sharedMesh { get; set; }
		public Transform[] bones { get; set; } = new Transform[0];
	}
	public class LineRenderer : Renderer { }
	public class TrailRenderer : Renderer { }
	public class MeshFilter : Component
	{
		public Mesh sharedMesh { get; set; }
	}

	public class ParticleSystem : Component
	{
		public float startSize { get; set; } = 1;
		public float playbackSpeed { get; set; } = 1;
		public float emissionRate { get; set; } = 10;
		public void Clear() { }
	}

	public class Animator : Behaviour
	{
		public float speed { get; set; } = 1;
		public AnimatorUpdateMode updateMode { get; set; }
		public bool applyRootMotion { get; set; }
		readonly Dictionary<string, int> ints = new Dictionary<string, int>();
		public void SetInteger(string name, int value) => ints[name] = value;
		// There are no clips: a state played is over at once.
		AnimatorStateInfo state;
		public void Play(int stateNameHash, int layer = -1, float normalizedTime = 0) => state = new AnimatorStateInfo { hash = stateNameHash };
		public AnimatorStateInfo GetCurrentAnimatorStateInfo(int layerIndex) => state;
	}
	public enum AnimatorUpdateMode { UnscaledTime }
	public struct AnimatorStateInfo
	{
		internal int hash;
		public float normalizedTime => 1;
		public int nameHash => hash;
		/// <summary>
		/// IsName and IsTag are false even for the state just played, whereas Unity matches the
		/// current state's name and tag.
		/// </summary>
		public bool IsName(string name) => false;
		public bool IsTag(string tag) => false;
	}

	public class Animation : Behaviour
	{
		readonly Dictionary<string, AnimationState> states = new Dictionary<string, AnimationState>();
		public AnimationCullingType cullingType { get; set; }
		public AnimationState this[string name] => states.TryGetValue(name, out AnimationState s) ? s : states[name] = new AnimationState();
		// The art has no clips: nothing plays.
		public bool Play(string animation) => false;
		public bool isPlaying => false;
		public bool IsPlaying(string name) => false;
	}
	public class AnimationState
	{
		public float speed { get; set; } = 1;
	}
	public enum AnimationCullingType { AlwaysAnimate }

	public struct Keyframe
	{
		public float time, value;
		internal float inTangent, outTangent;
		public Keyframe(float time, float value) { this.time = time; this.value = value; inTangent = outTangent = 0; }
	}
	public class AnimationCurve
	{
		readonly Keyframe[] keys;
		public AnimationCurve(params Keyframe[] keys) { this.keys = keys; Array.Sort(this.keys, (a, b) => a.time.CompareTo(b.time)); }
		public static AnimationCurve EaseInOut(float timeStart, float valueStart, float timeEnd, float valueEnd) =>
			new AnimationCurve(new Keyframe(timeStart, valueStart), new Keyframe(timeEnd, valueEnd));
		// Hermite between the keys around t; flat outside them.
		public float Evaluate(float t)
		{
			if (keys.Length == 0) return 0;
			if (t <= keys[0].time) return keys[0].value;
			for (int i = 1; i < keys.Length; i++)
			{
				Keyframe a = keys[i - 1], b = keys[i];
				if (t > b.time) continue;
				float d = b.time - a.time, s = (t - a.time) / d, s2 = s * s, s3 = s2 * s;
				return (2 * s3 - 3 * s2 + 1) * a.value + (s3 - 2 * s2 + s) * d * a.outTangent + (-2 * s3 + 3 * s2) * b.value + (s3 - s2) * d * b.inTangent;
			}
			return keys[keys.Length - 1].value;
		}
	}

	public class CanvasGroup : Component { }
	public class AudioListener : Behaviour { }

	public struct CombineInstance
	{
		public Mesh mesh;
		public int subMeshIndex;
	}

	// Immediate-mode GUI: nothing is drawn and nothing is clicked; the clipboard is kept in memory.
	public static class GUI
	{
		public static void Label(Rect position, string text) { }
		public static bool Button(Rect position, string text) => false;
		public static string TextField(Rect position, string text, int maxLength) => text;
	}
	public static class GUILayout
	{
		public static string TextField(string text) => text;
	}
	public class GUIUtility
	{
		internal static string systemCopyBuffer { get; set; } = "";
	}

	public class Collider : Component
	{
		public bool enabled { get; set; } = true;
		public bool isTrigger { get; set; }
	}
	public class BoxCollider : Collider
	{
		public Vector3 center { get; set; }
		public Vector3 size { get; set; } = Vector3.one;
	}
	public class SphereCollider : Collider
	{
		public Vector3 center { get; set; }
		public float radius { get; set; } = 0.5f;
	}
	public class MeshCollider : Collider { }
	public class Rigidbody : Component
	{
		public bool useGravity { get; set; } = true;
		public bool isKinematic { get; set; }
	}

	public struct RaycastHit
	{
		public Collider collider => null;
		public Transform transform => null;
		public Vector3 point => default;
	}

	// Nothing collides here: rays hit nothing.
	public static class Physics
	{
		public static bool Raycast(Ray ray, out RaycastHit hitInfo, float maxDistance = float.PositiveInfinity) { hitInfo = default; return false; }
		public static RaycastHit[] RaycastAll(Ray ray, float maxDistance, int layerMask = -1) => new RaycastHit[0];
	}

	[AttributeUsage(AttributeTargets.Field)] public sealed class SerializeField : Attribute { }
	[AttributeUsage(AttributeTargets.Field)] public sealed class HideInInspector : Attribute { }
	[AttributeUsage(AttributeTargets.Class)] public sealed class ExecuteInEditMode : Attribute { }
	[AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
	public sealed class RequireComponent : Attribute
	{
		internal readonly Type[] types;
		public RequireComponent(params Type[] types) { this.types = types; }
	}
}
