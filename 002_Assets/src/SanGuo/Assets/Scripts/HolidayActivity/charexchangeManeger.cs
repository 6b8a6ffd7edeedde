/*
 * Keeps the latest cost-exchange activity message in a lazily created singleton and turns its
 * award list into cell entries.
 */
using System.Collections.Generic;

public class charexchangeManeger
{
	public static charexchangeManeger instance;
	public msg.ActivityCostExchange ActivityCostExchange;
	public static charexchangeManeger getInstance()
	{
		if(instance==null)
		{
			instance=new charexchangeManeger();
		}
		return instance;
	}
	public List<typefkjds> getitem()
	{
		// Returns an empty list while no message is set.
		List<typefkjds> listitem=new List<typefkjds>();
		if(ActivityCostExchange!=null)
		{
			for (int i = 0; i < ActivityCostExchange.awardList.Count; i++) 
			{
				typefkjds val=new typefkjds();
				val.itemid=ActivityCostExchange.awardList[i].itemId;
				val.count=ActivityCostExchange.awardList[i].count;
				val.score=ActivityCostExchange.awardList[i].score;
				val.state=ActivityCostExchange.awardList[i].state;
				val.index=i+1;
				listitem.Add(val);
			}
		}
		return listitem;
	}
	public bool checkred()
	{
		// Reports whether any award has state 1, the same value the cells treat as claimable.
		if(ActivityCostExchange!=null)
		{
			for (int i = 0; i < ActivityCostExchange.awardList.Count; i++) 
			{
				if(ActivityCostExchange.awardList[i].state==1)
				{
					return true;
				}
			}
		}
		return false;
	}
	/// <summary>
	/// Highlighted background sprite shared by all cells; the panel clears it on open.
	/// </summary>
	public UISprite select;
}

public class typefkjds{
	public double itemid;
	public int count;
	public int score;
	public double state;
	public int   index;//领奖的下标从1开始
}
