/*
 * A lazily created singleton that caches a login activity: its base info and remaining time, a
 * list of ActivityLoginCommon entries, and the awards of the last updated entry.
 * SetActivityLoginDailyList replaces the whole list. SetactivityUpdataLoginDailyList swaps in one
 * entry by id. HaveRedPot scans for an entry in state 1. The welfare config is read from
 * ConfigManager on the first request and then reused.
 */
using System.Collections.Generic;
using AssemblyCSharp;
using msg;
using UnityEngine;
public class LuckDayManger
{
	
	public static LuckDayManger instance;


	public List<ActivityAward> ActivityAward=new List<ActivityAward>();
	public ActivityBase activityBase;

	
	public bool haveRedPot = false;

   
    private List<ActivityLoginCommon> activityLoginDailyList=new List<ActivityLoginCommon>();
	private ActivityLoginCommon activityUpdataLoginDailyList;

	private Dictionary<string,object> WelfareManagerconfig;
	
	private Dictionary<string,object> Langconfig;
	public int remainTimerInt;
	
	public string remainTimer;
	public static LuckDayManger getInstance()
	{
		if(instance == null)
		{
			instance = new LuckDayManger();
		}
		return instance;
	}
	public void SetactivityBase(ActivityBase Data)
	{
		this.activityBase = Data;
		// getNowTick is divided by 1000 to get seconds before being subtracted from closeTm. For
		// example, closeTm 10000 and a current time of 9400 seconds give 600. A passed close time
		// gives a negative value.
		int   nowtime = (int)(TimeUtil.getNowTick() / 1000);
		remainTimerInt=Data.closeTm - nowtime;
		remainTimer=TimeTransform.getInstance().transSeconds1(Data.closeTm - nowtime,true);
	}

	public void SetActivityLoginDailyList(List<ActivityLoginCommon> Data)
	{
		if(Data!=null)
		{
			activityLoginDailyList=Data;
		}
	}
	/// <summary>
	/// A null argument is ignored. Otherwise each entry with the same id is replaced in place,
	/// keeping list order. ActivityAward takes the new entry's awards even when no id matches.
	/// </summary>
	public void SetactivityUpdataLoginDailyList(ActivityLoginCommon Data)
	{
		if(Data!=null)
		{
            for (int i = 0; i < activityLoginDailyList.Count;i++ )
		    {
                if (activityLoginDailyList[i].id == Data.id)
                {
                    activityLoginDailyList.Remove(activityLoginDailyList[i]);
                    activityLoginDailyList.Insert(i, Data);
                }
            }
			ActivityAward=Data.awardList;
		}
	}


   

	public List<ActivityLoginCommon> GetDateList()
	{
		if(this.activityLoginDailyList==null)
		{
			return null;
		}
		return this.activityLoginDailyList;
	}


	/// <summary>
	/// The config is loaded once and the cached dictionary is returned after that.
	/// </summary>
	public Dictionary<string,object> GetLuckManagerconfig()
	{
		if(WelfareManagerconfig == null)
		{
			WelfareManagerconfig = ConfigManager.getInstance().getMiniJson("welfare") as Dictionary<string,object>;
		}
		return WelfareManagerconfig;

	}

    /// <summary>
    /// Parses the time string and formats its month and day with language entry 296103.
    /// </summary>
    public string ChangeTimeLab(string timer)
    {

        System.DateTime nowTime = TimeTransform.GetNoralTimeDateTime(timer);
        int month = 0;
        int day = 0;

        if (nowTime.Month > 0)
        {
            month = nowTime.Month;
        }

        if (nowTime.Day > 0)
        {
            day = nowTime.Day;
        }

        return string.Format(LanUtil.getValue(296103), month, day);

    }


    /// <summary>
    /// Returns true at the first entry in state 1 and sets haveRedPot. An empty list returns false.
    /// </summary>
    public bool HaveRedPot()
    {
       
        if (this.activityLoginDailyList == null)
        {
            return false;
        }
        for (int i = 0; i < this.activityLoginDailyList.Count;i++ )
        {
            if (this.activityLoginDailyList[i].state == 1)
            {
                haveRedPot = true;
                return true;
            }
        }

		return false;
    }

}
