namespace AssemblyCSharp
{
	/// <summary>FrameTimerManager.getTimer's timers: a FrameTimer whose items count seconds of game time, not frames.</summary>
	public class TimerFrame : FrameTimer
	{
		private float last = UnityEngine.Time.time;

		/// <summary>Each frame (FrameTimerManager.frameHandle): ticks the items once for each second passed.</summary>
		public void secondHandle()
		{
			for (; UnityEngine.Time.time - last >= 1; last++) frameHandle();
		}
	}
}
