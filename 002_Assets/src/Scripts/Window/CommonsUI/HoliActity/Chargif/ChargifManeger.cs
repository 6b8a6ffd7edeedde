/*
 * A lazily created singleton that holds the gift-bag definition and the player's progress value,
 * which ChargifPanel reads. getitem returns null while no definition is set. checkred is true only
 * when a value exists and its state is 1.
 */
using System.Collections.Generic;
using msg;


public class ChargifManeger 
{
	public static ChargifManeger instance;
	public ActivityCostGiftBag ActivityCostGiftBag;
	public ActivityCostGiftBagValue ActivityCostGiftBagValue ;

	public static ChargifManeger getInstance()
	{
		if(instance == null)
		{
			instance = new ChargifManeger();
		}
		return instance;
	}

	public List<msg.ActivityAward> getitem()
	{
		if(ActivityCostGiftBag != null)
		{
			return ActivityCostGiftBag.awardList.awardList;
		}
		return null;
	}

	public bool checkred()
	{
		if(ActivityCostGiftBagValue!=null)
		{
			return ActivityCostGiftBagValue.state==1;
		}
		return false;
	}
}
