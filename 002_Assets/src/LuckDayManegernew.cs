/*
 * Keeps the client-side state of the daily login sign-in activity in a lazily created singleton
 * that the sign-in panel and its cells share. Callers first push the full day list with
 * SetActivityLoginDailyList. They then replace single entries by id through
 * SetactivityUpdataLoginDailyList, which also stores that entry's awards for the reward popup.
 * SetactivityBase caches the activity and its remaining time, and HaveRedPot scans the list for a
 * claimable entry.
 */
using System;
using System.Collections.Generic;
using AssemblyCSharp;
using msg;

public class LuckDayManegernew
{
    public static LuckDayManegernew instance;

    private Dictionary<String, object> WelfareManagerconfig;

    public ActivityBase activityBase;

    private ActivityLoginCommon activityUpdataLoginDailyList;

    private Dictionary<string, object> Langconfig;

    public int remainTimerInt;

    public string remainTimer; 

    public static LuckDayManegernew getInstance()
    {
        if (instance == null)
        {
            instance = new LuckDayManegernew();
        }
        return instance;
    }

    public void SetactivityBase(ActivityBase Data)
    {
        this.activityBase = Data;

        // The tick is divided by 1000 and truncated to int. remainTimerInt is closeTm minus this
        // value: closeTm 1000500 with a tick of 1000000000 gives 500, and the result goes negative
        // once closeTm has passed.
        int nowTimeStamp = (int)(TimeUtil.getNowTick()/1000);
            
        remainTimerInt = Data.closeTm - nowTimeStamp;

        remainTimer = TimeTransform.getInstance().transSeconds1(Data.closeTm - nowTimeStamp, true);

    }

    private List<ActivityLoginCommon> activityLoginDailyList = new List<ActivityLoginCommon>();

    public void SetActivityLoginDailyList(List<ActivityLoginCommon> Data)
    {
        if (Data != null)
        {
            activityLoginDailyList = Data;
        }
    }

    public void SetactivityUpdataLoginDailyList(ActivityLoginCommon Data)
    {
        if (Data != null)
        {
            // Replaces every entry whose id matches Data.id at the same index, so list order is
            // kept. If no id matches, the list is unchanged but ActivityAward is still overwritten
            // below.
            for (int i = 0; i < activityLoginDailyList.Count; i++)
            {
                if (activityLoginDailyList[i].id == Data.id)
                {
                    activityLoginDailyList.Remove(activityLoginDailyList[i]);       
                    activityLoginDailyList.Insert(i, Data);
                }
            }
            this.ActivityAward = Data.awardList;
        }
    }

    public List<ActivityAward> ActivityAward = new List<ActivityAward>();

    public bool haveRedPot = false;

    public List<ActivityLoginCommon> GetDateList()
    {
        if (activityLoginDailyList == null) {
            return null;
        }
        return this.activityLoginDailyList;
    }

    public Dictionary<String, object> GetLuckManagerconfig()
    {
        if (WelfareManagerconfig == null)
        {
            // Loaded from the "welfare" config on the first call and cached after that; if the
            // cast yields null, the next call tries again.
            WelfareManagerconfig = ConfigManager.getInstance().getMiniJson("welfare") as Dictionary<String, object>;
        }

        return WelfareManagerconfig;
    }

    public string ChangeTimeLab(string timer)
    {
        DateTime a = TimeTransform.GetNoralTimeDateTime(timer);
        int Month = 0;
        int day = 0;
        if (a.Month > 0)
        {
            Month = a.Month;
        }

        if (a.Day > 0)
        {
            day = a.Day;
        }

        // The month and day are passed as the first and second format arguments of language string
        // 296103.
        return string.Format(LanUtil.getValue(296103), Month,day);
    }

    public bool HaveRedPot()
    {
        if (activityLoginDailyList == null)
        {
            return false;
        }
        for (int i = 0; i < activityLoginDailyList.Count; i++)
        {
            // State 1 marks a claimable day. The first one found sets haveRedPot, which this
            // method never sets back to false.
            if (activityLoginDailyList[i].state == 1)
            {
                haveRedPot = true;
                return true;
            }
        }

        return false;
    }

}
