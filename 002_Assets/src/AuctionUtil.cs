using UnityEngine;

/// <summary>
/// 拍卖行工具类 
/// 2014年4月19日18:07:32 
/// </summary>
public class AuctionUtil
{
	//左下角等级限制
	public static int sellBox = 8;
	//物品上架到页面数据
	public static ToolVO sellVo;  					
}
