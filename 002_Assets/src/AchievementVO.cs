/*
 * Plain data holders for achievements: a list entry with its progress and reward state, point
 * totals per category, a level, and an award of silver, gold and item stacks.
 */
using UnityEngine;
using System.Collections.Generic;
public class AchievementListItemVO
{

	public string a_id;
	public int type = 0;
	public int ach_id = 0;
	public int curr_value = 0;
	public int is_done = 0;

	public int award_status = 0;

	public int achieveCount = 0;
}

public class AchievementPointVO
{
	public int totalPoint  = 0;
	public int grownPoint  = 0;
	
	public int petPoint  = 0;
	
	public int equipPoint  = 0;
	
	public int dailyPoint  = 0;
	
	public int socialPoint  = 0;
	
	public int journeyPoint  = 0;
	
	public List<string> endIdList = new List<string>();
}

public class AchievementLevelVO
{
	public int curlv;
	public List<string> endIdList = new List<string>();
}

public class AchievementgoodsVO
{
		/// <summary>
		/// Pairs an item id with a stack count inside AchievementAwardVO.goods.
		/// </summary>
		public AchievementgoodsVO(long id,int count)
		{
				this.id = id;
				this.count = count;
		}
		public long id;
		public int  count;
}
public class AchievementAwardVO
{
	public int 	silver = 0;
	public int	gold = 0;
	//物品奖励
	public List<AchievementgoodsVO> goods = new List<AchievementgoodsVO>();

}
