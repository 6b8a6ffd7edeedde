namespace AssemblyCSharp
{
	/// <summary>
	/// 开服冲榜活动的状态 (KaifuKHList.state: 0 未开, 1 进行中, 2 领奖中, 3 结束)
	/// </summary>
	public enum KaifuKH_check
	{
		Over = 3,
	}
}
