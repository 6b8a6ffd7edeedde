namespace AssemblyCSharp
{
	/// <summary>One entry of a FrameTimer: calls back every delay frames, repeat times (0 or less: until removed).</summary>
	public class FrameTimeItem
	{
		public delegate void OnTick0();

		public int key;
		public int delay;
		public int repeat;
		public int left;
		public int times;
		public OnTick0 callback;
		public OnTick0 complete;

		/// <summary>Counts one frame; true when the item is used up.</summary>
		public bool tick()
		{
			if (--left > 0) return false;
			left = delay;
			times++;
			if (callback != null) callback();
			if (repeat <= 0 || times < repeat) return false;
			if (complete != null) complete();
			return true;
		}
	}
}
