/*
 * Holds the fund data shared by the fund views in static fields, and maps a FundCardType to its
 * title sprite, price text and fund name, with only Week and Month mapped.
 */
using System.Collections.Generic;

public class FundUtil
{
    public static List<FundInfoVO> voList = new List<FundInfoVO>();

    public static int getAwardTimes = 0;
    public static int ActiveAwardNum = 0;

    /// <summary>
    /// Counts voList entries whose buttonState is 1 and caches that count in getAwardTimes; for
    /// states 1, 0, 1 it stores and returns 2.
    /// </summary>
    public static int UpdateGetAwardTimes()
    {
        int getAwardTimesInArray = 0;
        foreach (var vo in voList)
        {
            if (vo.buttonState == 1)
            {
                ++getAwardTimesInArray;
            }
        }

        getAwardTimes = getAwardTimesInArray;
        return getAwardTimesInArray;
    }

	/// <summary>
	/// Any other type keeps the bg_week default, while the price and name lookups below fall back
	/// to an empty string instead.
	/// </summary>
	public static string GetTitleSpriteNameWithType (FundCardType type)
	{
		string titleSpriteName = "bg_week";
		switch (type) {
		case FundCardType.Week:
			titleSpriteName = "bg_week";
			break;
		case FundCardType.Month:
			titleSpriteName = "bg_month";
			break;
		}

		return titleSpriteName;
	}

	public static string GetPriceStringWithType (FundCardType type)
	{
		string priceStr = "";
		switch (type) {
		case FundCardType.Week:
			priceStr = LanUtil.getValue(102504);
			break;
		case FundCardType.Month:
			priceStr = LanUtil.getValue(102505);
			break;
		}

		return priceStr;
	}

	public static string GetFundNameWithType (FundCardType type)
	{
		string fundName = "";
		switch (type) {
		case FundCardType.Week:
			fundName = LanUtil.getValue(102512);
			break;
		case FundCardType.Month:
			fundName = LanUtil.getValue(102513);
			break;
		}

		return fundName;
	}
}
