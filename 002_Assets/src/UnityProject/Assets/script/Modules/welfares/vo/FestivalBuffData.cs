/*
 * Plain data records for festival buff entries: FestivalBuffData describes one festival item with
 * its open and close times, texts, an exchange reward list and a buff, while ExchangeData and
 * BuffInfo are its nested records.
 */
using System;
using System.Collections.Generic;

public class FestivalBuffData
{
    /// <summary>
    /// Starts false; FestivalBuffCell shows its red dot from this flag and clears it on a button
    /// click.
    /// </summary>
    public bool isShowRed = false;
    public string m_id;
    public string m_name;
    public string m_iconId;
    public string m_oneDes;
    /// <summary>
    /// FestivalBuffCell shows the get button for 1 and hides it for 2.
    /// </summary>
    public int m_type;
    public DateTime m_openTime;
    public DateTime m_closeTime;
    public string m_openHours;
    public string m_closeHours;
    public int m_timeType;
    public bool isOpen;
    public int m_activityType;
    public int m_level;
    public string m_activiteDes;
    public List<ExchangeData> m_rewardList;
    public BuffInfo m_buffInfo;

    public FestivalBuffData() { }
}

public class ExchangeData
{
    public string m_Aid;
    public string m_getIcon;
    public int m_haveItemCount;
    public string m_itemId;
    public int m_canGetCount;
    public int m_needCount;
    public int m_leftCount;
    public int m_canExchange;
    public int m_hadExchange;
}

public class BuffInfo
{
    public int m_buffType;
    public string m_buffId;
}
