/*
 * Keeps the snowman activity's configuration (ActivityYetidata) and the player's progress
 * (ActivityYetiValue) in a singleton that is created on first use, and derives panel data from
 * them: reward lists, the combined personal count, whether any listed item is in the pack, claim
 * states and a red-point flag. Both fields start null and are filled by outside code, and most
 * readers return null, 0, 1 or false until then. UpdataallstateList swaps in one new claim state
 * and then calls checkred, which pushes the result to BaseHoliDayWindow.
 */
using System.Collections.Generic;
using msg;
public class SnowManManager {
	public ActivityYeti ActivityYetidata;
	public ActivityYetiValue ActivityYetiValue;
	private static SnowManManager instance;
	
	SnowManManager()
	{
		
	}
	
	/// <summary>
	/// The private constructor makes this the only way to get an instance, and the instance is
	/// built on the first call.
	/// </summary>
	public static SnowManManager GetInstance()
	{
		if (instance == null)
			instance = new SnowManManager();
		return instance;
	}

	/// <summary>
	/// Wraps each item id of awardItemList in an ActivityAward with count 1, boxed into a
	/// List&lt;object&gt; for generic list widgets.
	/// </summary>
	public List<object> GetPersonalAward()
	{
		if(ActivityYetidata == null)
		{
			return null;
		}
		List<object> tempdata = new List<object>();

		for (int i = 0; i < ActivityYetidata.awardItemList.Count; i++) {
			tempdata.Add(new ActivityAward(){itemId = ActivityYetidata.awardItemList[i], count = 1});
		}

		return tempdata;
	}
	
	/// <summary>
	/// Flattens the career-specific prize list of every accumulated-award tier into one list and
	/// stamps each award's index with that tier's personalCount. For example, tiers at 10 and 50
	/// with two awards each give four entries indexed 10, 10, 50, 50. The award objects inside
	/// ActivityYetidata are modified in place.
	/// </summary>
	public List<object> GetPersonalAwardwithindex()
	{
		if(ActivityYetidata == null)
		{
			return null;
		}
		List<object> tempdata = new List<object>();

		for (int i = 0; i < ActivityYetidata.accAward.Count; i++) {
			
			ActivityAwardList templist = GetListbyocc(ActivityYetidata.accAward[i].prizeList, PlayerData.getInstance().data.career);
			for(int j = 0;j < templist.awardList.Count;j++)
			{
				templist.awardList[j].index = ActivityYetidata.accAward[i].personalCount;
				tempdata.Add(templist.awardList[j]);
			}

		}
		
		return tempdata;
	}

	public int GetGetPersonalCount()
	{
		if(ActivityYetiValue == null)
		{
			return 0;
		}
		
		// The personal count is the sum of draws paid with items and draws paid with gold.
		return ActivityYetiValue.personalCount.itemTimes + ActivityYetiValue.personalCount.goldTimes;
	}


	/// <summary>
	/// Career 1, 2 or 3 selects award_1, award_2 or award_3, and any other value falls back to
	/// award_1.
	/// </summary>
	public ActivityAwardList GetListbyocc(PrizeItem data,int occ)
	{
		switch (occ)
		{
		case 1:
			return data.award_1;
		case 2:
			return data.award_2;
		case 3:
			return data.award_3;
		default:
			return data.award_1 ;
		}
	}

	/// <summary>
	/// Returns true at the first listed item with a positive pack count. It returns false when none
	/// has one or when the configuration is unset.
	/// </summary>
	public bool isenoughItem()
	{
		if (GetInstance().ActivityYetidata == null) 
		{
			return false;
		}
		
		for(int i = 0; i < GetInstance().ActivityYetidata.itemList.itemList.Count;i++)
		{
			
			PackInfoVO item = PackListUtil.getInstance().getDragInfoVO(GetInstance().ActivityYetidata.itemList.itemList[i].itemId.ToString(),true);
			if(item.counts > 0)
			{
				return true;
			}
		}
		
		return false;
	}

	public void UpdataallstateList(ActivityYetiAllAccAwardState data)
	{
		if(ActivityYetiValue == null)
		{
			return;
		}
		// Only the first entry whose index matches is replaced. If none matches, the list is
		// unchanged but the red point is still recomputed.
		for(int i = 0;i < ActivityYetiValue.stateList.Count;i++)
		{
			if(ActivityYetiValue.stateList[i].index == data.index)
			{
				ActivityYetiValue.stateList[i] = data;
				break;
			}
		}
        checkred();
	}

    /// <summary>
    /// The red point is on when any state equals 1 and off otherwise. Tocheckred runs the same test
    /// but only returns the result.
    /// </summary>
    public void checkred()
    {
        for (int i = 0; i < ActivityYetiValue.stateList.Count; i++)
        {
            if (ActivityYetiValue.stateList[i].state == 1)
            {
                BaseHoliDayWindow.instance.UpdateRedPoint(HoliDayActivity_Enum.Snowman, true);
                return;
            }

        }
        BaseHoliDayWindow.instance.UpdateRedPoint(HoliDayActivity_Enum.Snowman, false);
    }

    public bool Tocheckred()
    {
        if (ActivityYetiValue == null)
        {
            return false;
        }
        for (int i = 0; i < ActivityYetiValue.stateList.Count; i++)
        {
            if (ActivityYetiValue.stateList[i].state == 1)
            {
                return true;
            }

        }
        return false;

    }

	public ActivityYetiAllAccAwardState GetallstateByindex (int index)
	{
		if(GetInstance().ActivityYetiValue == null)
		{
			return null;;
		}
		
		for(int i = 0;i < GetInstance().ActivityYetiValue.stateList.Count;i++)
		{
			if(GetInstance().ActivityYetiValue.stateList[i].index == index)
			{
				return GetInstance().ActivityYetiValue.stateList[i];
			}
		}
		
		return null;
	}

	/// <summary>
	/// Counts the leading run of non-zero states and stops at the first 0, so states 2, 1, 0, 1
	/// give 2. The result is at least 1, including when the data is unset or the first state is 0.
	/// </summary>
	public int Getcountallindex()
	{
		if(GetInstance().ActivityYetiValue == null)
		{
			return 1;
		}
		int count = 0;
		for(int i = 0;i < GetInstance().ActivityYetiValue.stateList.Count;i++)
		{
			if(GetInstance().ActivityYetiValue.stateList[i].state != 0)
			{
				count ++;
			}
            else
            {
                break;
            }
		}

        return count == 0 ? 1 : count;
	}

	/// <summary>
	/// Types 0 to 3 map to their own sprite names, and any other type falls back to the type-0
	/// sprite.
	/// </summary>
	public string Getallawardspritebytype(int type)
	{
		switch (type) {
		case 0:
			return "qmdxr_qfjl";
		case 1:
			return "qmdxr_sbjy";
		case 2:
			return "qmdxr_fbsb";
		case 3:
			return "qmdxr_bosscz";
		default:
			return "qmdxr_qfjl";
		}
	}

}
