using System.Collections.Generic;

namespace AssemblyCSharp
{
	/// <summary>A named list of frame timers; FrameTimerManager.frameHandle drives it once a frame.</summary>
	public class FrameTimer
	{
		public const int DEFAULT_FRAME_RATE = 30;
		public const int STAGE_FRAME_RATE = 30;

		private List<FrameTimeItem> items = new List<FrameTimeItem>();
		private int lastKey = 0;

		public void add(int delay, int repeat, FrameTimeItem.OnTick0 callback, FrameTimeItem.OnTick0 complete = null, int firstDelay = -1)
		{
			addItem(delay, repeat, callback, complete, firstDelay);
		}

		public int addLuaTimer(string name, int delay, int repeat, FrameTimeItem.OnTick0 callback)
		{
			return addItem(delay, repeat, callback, null, -1).key;
		}

		private FrameTimeItem addItem(int delay, int repeat, FrameTimeItem.OnTick0 callback, FrameTimeItem.OnTick0 complete, int firstDelay)
		{
			FrameTimeItem item = new FrameTimeItem();
			item.key = ++lastKey;
			item.delay = delay < 1 ? 1 : delay;
			item.left = firstDelay >= 0 ? firstDelay : item.delay;
			item.repeat = repeat;
			item.callback = callback;
			item.complete = complete;
			items.Add(item);
			return item;
		}

		public void remove(FrameTimeItem.OnTick0 callback)
		{
			items.RemoveAll(i => i.callback == callback);
		}

		public void remove(int key)
		{
			items.RemoveAll(i => i.key == key);
		}

		public bool hasFunction(FrameTimeItem.OnTick0 callback)
		{
			return items.Exists(i => i.callback == callback);
		}

		public void dispose()
		{
			items.Clear();
		}

		/// <summary>One frame: ticks every item that is still in the list when its turn comes; one that throws is logged, the others go on.</summary>
		public void frameHandle()
		{
			foreach (FrameTimeItem item in items.ToArray())
			{
				if (!items.Contains(item)) continue;
				try
				{
					if (item.tick()) items.Remove(item);
				}
				catch (System.Exception e)
				{
					UnityEngine.Debug.LogException(e);
				}
			}
		}
	}
}
