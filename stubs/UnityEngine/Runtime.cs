// Stand-in for the Unity engine: Time, Screen, Application, PlayerPrefs, Debug, Input and the player's settings.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using UnityEngineInternal;

namespace UnityEngine
{
	public static class Time
	{
		static readonly Stopwatch clock = Stopwatch.StartNew();
		internal static float levelLoadTime;
		public static float time { get; private set; }
		public static float deltaTime { get; private set; }
		public static int frameCount { get; private set; }
		public static float timeScale { get; set; } = 1;
		public static float fixedDeltaTime { get; set; } = 0.02f;
		public static float realtimeSinceStartup => (float)clock.Elapsed.TotalSeconds;
		public static float timeSinceLevelLoad => time - levelLoadTime;
		internal static void Advance(float dt) { frameCount++; deltaTime = dt * timeScale; time += deltaTime; }
	}

	public static class Screen
	{
		// 960x640 unless the host sets another size.
		public static int width { get; set; } = 960;
		public static int height { get; set; } = 640;
		public static int sleepTimeout { get; set; }
		public static bool lockCursor { get; set; }
	}

	public static class SleepTimeout
	{
		public const int NeverSleep = -1;
	}

	public enum RuntimePlatform { OSXEditor = 0, WindowsPlayer = 2, WindowsWebPlayer = 5, WindowsEditor = 7, IPhonePlayer = 8, Android = 11 }
	public enum NetworkReachability { NotReachable, ReachableViaCarrierDataNetwork, ReachableViaLocalAreaNetwork }
	public enum ThreadPriority { BelowNormal = 1, Normal = 2, High = 4 }

	public static class Application
	{
		static readonly string root = Path.Combine(Path.GetTempPath(), "UnityEngineStandIn");
		/// <summary>
		/// The platform is fixed at WindowsPlayer in this stub, whatever the host runs on, so
		/// isMobilePlatform is always false.
		/// </summary>
		public static RuntimePlatform platform { get; } = RuntimePlatform.WindowsPlayer;
		/// <summary>
		/// Both data folders are made under the system temp directory when the class is first used,
		/// unlike Unity, where they are set by the build and the device.
		/// </summary>
		public static string dataPath { get; } = Directory.CreateDirectory(Path.Combine(root, "Data")).FullName;
		public static string persistentDataPath { get; } = Directory.CreateDirectory(Path.Combine(root, "Persistent")).FullName;
		public static int targetFrameRate { get; set; } = -1;
		public static bool isPlaying => true;
		public static bool isMobilePlatform => platform == RuntimePlatform.Android || platform == RuntimePlatform.IPhonePlayer;
		public static bool runInBackground { get; set; }
		public static ThreadPriority backgroundLoadingPriority { get; set; } = ThreadPriority.BelowNormal;
		/// <summary>
		/// Reachability is fixed at the local-network value here, whatever the real connection is.
		/// </summary>
		public static NetworkReachability internetReachability => NetworkReachability.ReachableViaLocalAreaNetwork;

		/// <summary>Builds the objects of the level named; the game's start code sets it.</summary>
		public static Action<string> levelBuilder;
		// Objects not kept by DontDestroyOnLoad go; then the level's objects are built.
		public static void LoadLevel(string name)
		{
			foreach (GameObject g in GameObject.scene.ToArray())
				if (g.transform.parent == null && !g.keepOnLoad) EngineLoop.DestroyNow(g);
			Time.levelLoadTime = Time.time;
			levelBuilder?.Invoke(name);
		}
		public delegate void LogCallback(string condition, string stackTrace, LogType type);
		internal static LogCallback logCallback;
		public static void RegisterLogCallback(LogCallback handler) => logCallback = handler;
		/// <summary>
		/// Environment.Exit ends the process at once in this stub; Unity's Quit does not end the
		/// process this way.
		/// </summary>
		public static void Quit() => Environment.Exit(0);
		public static void OpenURL(string url) => Debug.Log("OpenURL " + url);
	}

	public static class PlayerPrefs
	{
		/// <summary>
		/// Values live only in memory here and Save does nothing, so nothing outlasts the process,
		/// unlike Unity, which writes PlayerPrefs to storage.
		/// </summary>
		static readonly Dictionary<string, object> prefs = new Dictionary<string, object>();
		public static bool HasKey(string key) => prefs.ContainsKey(key);
		public static void SetInt(string key, int value) => prefs[key] = value;
		public static int GetInt(string key) => prefs.TryGetValue(key, out object v) && v is int i ? i : 0;
		public static void SetFloat(string key, float value) => prefs[key] = value;
		public static float GetFloat(string key) => prefs.TryGetValue(key, out object v) && v is float f ? f : 0;
		public static void SetString(string key, string value) => prefs[key] = value;
		public static string GetString(string key) => prefs.TryGetValue(key, out object v) && v is string s ? s : "";
		public static void Save() { }
	}

	public enum LogType { Error, Warning, Log, Exception }
	// To the console, and to the handler Application.RegisterLogCallback set.
	public static class Debug
	{
		static void Write(string text, string stackTrace, LogType type)
		{
			if (type == LogType.Log) Console.WriteLine(text);
			else Console.Error.WriteLine(type + ": " + text + (type == LogType.Exception ? "\n" + stackTrace : ""));
			Application.logCallback?.Invoke(text, stackTrace, type);
		}
		public static void Log(object message) => Write(message?.ToString(), "", LogType.Log);
		public static void LogWarning(object message) => Write(message?.ToString(), "", LogType.Warning);
		public static void LogError(object message) => Write(message?.ToString(), "", LogType.Error);
		public static void LogException(Exception exception) => Write(exception.GetType().Name + ": " + exception.Message, exception.StackTrace ?? "", LogType.Exception);
	}

	public static class QualitySettings
	{
		static int level;
		public static int GetQualityLevel() => level;
		public static void SetQualityLevel(int index) => level = index;
		public static BlendWeights blendWeights { get; set; } = BlendWeights.FourBones;
		public static AnisotropicFiltering anisotropicFiltering { get; set; } = AnisotropicFiltering.Enable;
	}
	public enum BlendWeights { OneBone = 1, FourBones = 4 }
	public enum AnisotropicFiltering { Disable, Enable }

	public static class SystemInfo
	{
		public static int systemMemorySize => (int)(GC.GetGCMemoryInfo().TotalAvailableMemoryBytes >> 20);
	}
	public static class Profiler
	{
		public static uint usedHeapSize => (uint)GC.GetTotalMemory(false);
	}

	// There is no Java VM here: a Java object is made and called, and does nothing.
	public class AndroidJavaObject : IDisposable
	{
		public AndroidJavaObject(string className) { }
		public void Call(string methodName, params object[] args) { }
		/// <summary>
		/// This gives a new empty object named after the field, not the field's value, and any T
		/// other than AndroidJavaObject fails the cast.
		/// </summary>
		public T GetStatic<T>(string fieldName) => (T)(object)new AndroidJavaObject(fieldName);
		public void Dispose() { }
	}
	public class AndroidJavaClass : AndroidJavaObject
	{
		public AndroidJavaClass(string className) : base(className) { }
	}

	public enum TouchPhase { Began, Moved, Ended }
	public struct Touch
	{
		public int fingerId { get; }
		public Vector2 position { get; }
		public Vector2 deltaPosition { get; }
		public TouchPhase phase { get; }
	}
	public enum KeyCode { Escape = 27, Space = 32, A = 97, B = 98, P = 112, T = 116, U = 117, V = 118, F5 = 286, UpArrow = 273, DownArrow = 274, Home = 278, LeftShift = 304, LeftAlt = 308 }

	public static class Input
	{
		// Nothing is touched or pressed here; the mouse is where the host's last click put it.
		public static Touch[] touches { get; } = new Touch[0];
		public static Vector3 mousePosition { get; set; }

		public static int touchCount => touches.Length;
		public static Touch GetTouch(int index) => touches[index];
		public static float GetAxis(string axisName) => 0;
		public static bool GetKey(KeyCode key) => false;
		public static bool GetKeyDown(KeyCode key) => false;
		public static bool GetKeyUp(KeyCode key) => false;
		public static bool GetMouseButton(int button) => false;
		public static bool GetMouseButtonDown(int button) => false;
		public static bool GetMouseButtonUp(int button) => false;
	}
}
