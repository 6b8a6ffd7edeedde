/*
 * Keeps three registries of timers keyed by name: frame timers, second-counting TimerFrames and
 * parameter-passing FrameEventers. Each get method creates its timer on the first request, so a
 * name returns the same object until clear runs. frameHandle drives all three kinds once per call,
 * and clear disposes and forgets every timer.
 */
using System.Collections.Generic;

namespace AssemblyCSharp
{
	/// <summary>
	/// The game's frame timers by name ("default", "audioManager", "chat" ...).
	/// A MonoBehaviour calls frameHandle() from its Update (LoginAinmation2, LoginPanel; AutoUpdate from FixedUpdate).
	/// </summary>
	public class FrameTimerManager
	{
		private static Dictionary<string, FrameTimer> timers = new Dictionary<string, FrameTimer>();
		private static Dictionary<string, TimerFrame> secondTimers = new Dictionary<string, TimerFrame>();
		private static Dictionary<string, FrameEventer> eventers = new Dictionary<string, FrameEventer>();

		public static FrameTimer getInstance(string name = "default")
		{
			FrameTimer timer;
			if (!timers.TryGetValue(name, out timer)) timers[name] = timer = new FrameTimer();
			return timer;
		}

		/// <summary>The timers whose items count seconds (TimerFrame).</summary>
		public static TimerFrame getTimer(string name = "default")
		{
			TimerFrame timer;
			if (!secondTimers.TryGetValue(name, out timer)) secondTimers[name] = timer = new TimerFrame();
			return timer;
		}

		public static FrameEventer getEventer(string name = "default")
		{
			FrameEventer eventer;
			if (!eventers.TryGetValue(name, out eventer)) eventers[name] = eventer = new FrameEventer();
			return eventer;
		}

		public static void frameHandle()
		{
			// Iterates over copies of the values, so a callback that asks for a new named timer
			// during this pass does not break the enumeration; a timer created mid-pass is first
			// ticked on the next call.
			foreach (FrameTimer timer in new List<FrameTimer>(timers.Values)) timer.frameHandle();
			foreach (TimerFrame timer in new List<TimerFrame>(secondTimers.Values)) timer.secondHandle();
			foreach (FrameEventer eventer in new List<FrameEventer>(eventers.Values)) eventer.frameHandle();
		}

		public static void clear()
		{
			foreach (FrameTimer timer in timers.Values) timer.dispose();
			timers.Clear();
			foreach (TimerFrame timer in secondTimers.Values) timer.dispose();
			secondTimers.Clear();
			foreach (FrameEventer eventer in eventers.Values) eventer.dispose();
			eventers.Clear();
		}
	}
}
