/*
 * One shared instance, made on the first getInstance call, holds the wheel's data. The lists start
 * empty, while baseInfo and info stay null until they are filled.
 */
using System.Collections.Generic;
using msg;

/// <summary>
/// 返利奖池 (FanLiJiangChiWindow) 的数据, ActivityProxy 收到服务器消息时填
/// </summary>
public class FanLiJiangChiManager
{
	private static FanLiJiangChiManager instance;

	public static FanLiJiangChiManager getInstance()
	{
		if (instance == null)
			instance = new FanLiJiangChiManager();
		return instance;
	}

	/// <summary>活动时间</summary>
	public ActivityBase baseInfo;
	/// <summary>抽一次的元宝</summary>
	public int oneGold;
	/// <summary>转盘上的返利倍数</summary>
	public List<double> prizeList = new List<double>();
	/// <summary>中奖公告</summary>
	public List<LuckyPriceRecord> msgList = new List<LuckyPriceRecord>();
	/// <summary>剩余次数</summary>
	public LuckyPriceVale info;
}
