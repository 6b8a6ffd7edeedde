using UnityEngine;

namespace AssemblyCSharp
{
	/// <summary>The game's log: passes to the engine's Debug while EnableLog is on.</summary>
	public class DebugManager
	{
		public static bool EnableLog = true;

		public static void Log(object message)
		{
			if (EnableLog) Debug.Log(message);
		}

		public static void LogWarning(object message)
		{
			if (EnableLog) Debug.LogWarning(message);
		}

		public static void LogError(object message)
		{
			if (EnableLog) Debug.LogError(message);
		}
	}
}
