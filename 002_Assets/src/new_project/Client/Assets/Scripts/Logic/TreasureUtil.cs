/*
 * Static helpers for treasure draws: format one draw record as link-marked label text, cache the
 * treasure config, format a countdown, and report availability and one-draw cost for two other
 * draw types from static info fields.
 */
using System;
using System.Collections;
using System.Collections.Generic;


using AssemblyCSharp;
using msg;
using Proto;
using UnityEngine;

public class TreasureUtil
{
	public static Hashtable treasureStock;//抽出的道具变量
	private static Dictionary<string, object> config;

	/// <summary>
	/// Builds a name link with role id, name and index, plus an item link colored through
	/// ToolUtil.QuasInt. Ideographs between 0x4E00 and 0x9FBB count 2, other characters 1; under 21
	/// units adds a newline, e.g. a 3-letter name plus a 5-letter item is 8.
	/// </summary>
	public static string record(ProtoDivineRecord data, Int32 index)  //占星记录  抽奖记录 
	{
		Int32 color = Int32.Parse(JsonUtil.getString(PackConfig.getItemByID(data.item_id.ToString()), "color"));
		String item_name = JsonUtil.getString(PackConfig.getItemByID(data.item_id.ToString()), "name");
		
		String word = "[url=nameClick,{0}/{1}/{2}][u]{1}[/u][/url]" + LanUtil.getValue(110425) + " [url=getItemDetailById,{3}][{4}][u]{5}[/u][-][/url]\n";
	    word = string.Format(word, data.role_id, data.role_name, index, data.item_id, ToolUtil.QuasInt[color], item_name);
		int characterCount = 0;
		var characters = (data.role_name + item_name).ToCharArray();
		
		foreach (char character in characters)
		{
			if (character > 0x4E00 && character < 0x9FBB)
				characterCount += 2;
			else
				characterCount += 1;
		}
		if (characterCount < 21)
			word += "\n";

        return word;
	}

	/// <summary>
	/// Loads the config once and reuses it; if the cast yields null, the next call loads again.
	/// </summary>
	public static Dictionary<string, object> getConfig()
	{
		if (config == null)
		{
			config = ConfigManager.getInstance().getMiniJson("treasure") as Dictionary<string, object>;
		}
		return config;
	}

	/// <summary>
	/// Over one hour gives whole hours, minutes and seconds; otherwise minutes and seconds, or
	/// seconds only. For example, 2.5 h shows 2 and 30; no minutes or seconds left returns an empty
	/// string.
	/// </summary>
	public static string GetTimeTxt(long tick)
	{
		TimeSpan ts = TimeUtil.getLimitTime(tick);
		string timeStr = "";
		if (ts.TotalHours > 1)
		{
			timeStr = string.Format(LanUtil.getValue(231108), (int)ts.TotalHours, ts.Minutes.ToString(), ts.Seconds);
		}
		else if (ts.Minutes > 0)
		{
			timeStr = string.Format(LanUtil.getValue(231109), ts.Minutes.ToString(), ts.Seconds);;
		}
		else if (ts.Seconds > 0)
		{
			timeStr = string.Format(LanUtil.getValue(231110), ts.Seconds);
		}
		return timeStr;
	}

    public static bool GetFaYinTreasureState()
    {
        return FunctionManager.GetInstance().IsOpenedFunction("FayinTreasure") 
            && fayinCJInfo != null;
    }

    /// <summary>
    /// Returns -1 when unavailable, 0 when freeRemainTm is zero or less, otherwise onceGold.
    /// </summary>
    public static double GetFaYinTreasureCost()
    {
        if (!GetFaYinTreasureState())
        {
            return -1; ;
        }
        else
        {
            if (fayinCJInfo.freeRemainTm <= 0)
            {
                return 0;
            }
            else
            {
                return fayinCJInfo.onceGold;
            }
        }
    }

    public static bool GetEquipTreasureState()
    {
        return FunctionManager.GetInstance().IsOpenedFunction("EquipTreasure")
            && equipCJInfo != null;
    }

    /// <summary>
    /// Applies the same -1 / 0 / onceGold rule, using equipCJInfo.freeTm.
    /// </summary>
    public static double GetEquipTreasureCost()
    {
        if (!GetEquipTreasureState())
        {
            return -1; 
        }
        else
        {
            if (equipCJInfo.freeTm <= 0)
            {
                return 0;
            }
            else
            {
                return equipCJInfo.onceGold;
            }
        }
    }
    
    public static bool easyTakeOut = false;
    public static FayinCJInfo fayinCJInfo;
    public static EquipCJInfo equipCJInfo;
}
