namespace AssemblyCSharp
{
	/// <summary>
	/// 福利界面的红点 (RedPointManager 的 type, 同 RedPointType)
	/// </summary>
	public enum RedPointState
	{
		DAYSIGN = RedPointType.WelfareSigned,		//每日签到
		GRADEWARD = RedPointType.WelfareLevel,		//等级礼包
		QIYUAN = RedPointType.WelfarePray,			//祈愿
		ONLINE_BONUS = RedPointType.OnlineBonus,	//在线奖励
	}
}
