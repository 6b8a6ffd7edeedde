namespace AssemblyCSharp
{
	/// <summary>
	/// 活动奖励的状态 (0 未达成, 1 可领取, 2 已领取)
	/// </summary>
	public class AwardState
	{
		public const int NoTGet = 0;
		public const int Get = 2;
	}
}
