namespace AssemblyCSharp
{
	/// <summary>
	/// FrameTimerManager 的计时器名
	/// </summary>
	public class TimerKey
	{
		/// <summary>
		/// Timer name passed to FrameTimerManager.getTimer. SetStone registers DelayModel on the
		/// timer with this key.
		/// </summary>
		public const string DEFAULT = "default";
	}
}
