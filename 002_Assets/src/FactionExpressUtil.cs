/*
 * Static helpers and shared state for faction express. Four lookups map a car type to its atlas
 * sprite path or to LanUtil texts, page counters are clamped by CalcPageNum, and lastRankList
 * holds the ranking rows that FERankProxy fills and FERankRooView shows.
 */
using System.Collections.Generic;

public class FactionExpressUtil 
{
	//青铜（绿色）、白银（蓝色）、黄金（金色）
	//绿色：Atlas/FactionExpress/greenCar
	//蓝色：Atlas/FactionExpress/blueCar
	//金色：Atlas/FactionExpress/goldCar

	public static string SpriteNameWithCarType(FactionExpressCarType type)
	{
		// Any type other than the three cases returns an empty string, and the other lookups below
		// follow the same rule.
		string spriteName = "";

		switch (type) 
		{
		case FactionExpressCarType.Bronze:
		{
			spriteName = UrlManager.ModuleAtlasPath("factionExpress", "greenCar");
		}
			break;
		case FactionExpressCarType.Silver:
		{
			spriteName = UrlManager.ModuleAtlasPath("factionExpress", "blueCar");
		}
			break;
		case FactionExpressCarType.Gold:
		{
			spriteName = UrlManager.ModuleAtlasPath("factionExpress", "goldCar");
		}
			break;
		default:
			break;
		}
		return spriteName;
	}

	//护送青铜/白银/黄金货车
	public static string TitleNameWithCarType(FactionExpressCarType type)
	{
		string titleName = "";
		
		switch (type) 
		{
		case FactionExpressCarType.Bronze:
		{
			titleName = LanUtil.getValue(102406);
		}
			break;
		case FactionExpressCarType.Silver:
		{
			titleName = LanUtil.getValue(102407);
		}
			break;
		case FactionExpressCarType.Gold:
		{
			titleName = LanUtil.getValue(102408);
		}
			break;
		default:
			break;
		}
		return titleName;
	}
	
	public static string LevelStringWithCarType(FactionExpressCarType type)
	{
		string level = "";
		
		switch (type) 
		{
		case FactionExpressCarType.Bronze:
		{
			level = LanUtil.getValue(102403);
		}
			break;
		case FactionExpressCarType.Silver:
		{
			level = LanUtil.getValue(102404);
		}
			break;
		case FactionExpressCarType.Gold:
		{
			level = LanUtil.getValue(102405);
		}
			break;
		default:
			break;
		}
		return level;
	}

	public static string CostStringWithCarType(FactionExpressCarType type)
	{
		string gold = "";
		
		switch (type) 
		{
		case FactionExpressCarType.Bronze:
		{
			gold = LanUtil.getValue(102400);
		}
			break;
		case FactionExpressCarType.Silver:
		{
			gold = LanUtil.getValue(102401);
		}
			break;
		case FactionExpressCarType.Gold:
		{
			gold = LanUtil.getValue(102402);
		}
			break;
		default:
			break;
		}
		return gold;
	}

	/// <summary>
	/// currPage stays between 1 and allPage through CalcPageNum as long as allPage is at least 1.
	/// </summary>
	public static int currPage = 1;
	public static int allPage = 1;
	public static List<FECarInfoVO> positionList = new List<FECarInfoVO>();

	/// <summary>
	/// Type 1 steps forward, -1 steps back, and anything else resets to 1. With allPage 3: from 3,
	/// type 1 gives 4, which clamps to 3; from 1, type -1 gives 0, which clamps to 1.
	/// </summary>
	public static int CalcPageNum(int type)
	{
		if (type == 1) 
		{
			currPage++;
			currPage = currPage > allPage ? allPage : currPage ;
		} 
		else if (type == -1)
		{
			currPage--;
			currPage = currPage < 1 ? 1 : currPage ;
		} else {
			currPage = 1;
		}
		return currPage;
	}
	public static bool ClickRankRoad = false;
	public static string factionName = "";
	/// <summary>
	/// Items are FubenRankVo stored as objects, and FERankRooView hands the list directly to
	/// DragList.setListData.
	/// </summary>
	public static List<object> lastRankList = new List<object>();
}
