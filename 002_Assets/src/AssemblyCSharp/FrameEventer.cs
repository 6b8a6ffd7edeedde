namespace AssemblyCSharp
{
	/// <summary>A FrameTimer whose callbacks can take parameters: add(frames, repeat, callback, param) calls callback(param) after the frames.</summary>
	public class FrameEventer : FrameTimer
	{
		public delegate void OnEvent(params object[] param);

		public void add(int delay, int repeat, OnEvent callback, object[] param = null)
		{
			add(delay, repeat, () => callback(param));
		}
	}
}
