/*
 * Runs registered callbacks at most once per wall-clock second: update compares the current tick's
 * second with lastSecond and fires them only when it has changed.
 */
using System.Collections.Generic;

namespace AssemblyCSharp
{
	/// <summary>Calls its callbacks once a second; GameWorld drives update() from the frame timer.</summary>
	public class TimeManager
	{
		private static List<FrameTimeItem.OnTick0> callbacks = new List<FrameTimeItem.OnTick0>();
		private static long lastSecond = TimeUtil.getNowTick() / 1000;

		public static void add(FrameTimeItem.OnTick0 callback)
		{
			// Duplicates are ignored, so each callback runs once per second.
			if (!callbacks.Contains(callback)) callbacks.Add(callback);
		}

		public static void remove(FrameTimeItem.OnTick0 callback)
		{
			callbacks.Remove(callback);
		}

		public static void dispose()
		{
			callbacks.Clear();
		}

		public static void update()
		{
			long second = TimeUtil.getNowTick() / 1000;
			if (second == lastSecond) return;
			lastSecond = second;
			// Iterating a copy lets a callback add or remove others; the Contains check skips one
			// removed earlier in the same pass.
			foreach (FrameTimeItem.OnTick0 callback in callbacks.ToArray())
			{
				if (callbacks.Contains(callback)) callback();
			}
		}
	}
}
