/*
 * Measures elapsed time for debug logging and formats counts of seconds as text. printRunTime
 * keeps one shared start time, while printRunTime2 keeps one start time per key. In both, a call
 * with print false records the start, and a later call with print true logs the milliseconds since
 * then through DebugManager.Log. MsToStr and ShowTime build day, hour and minute fields, plus
 * seconds in MsToStr, either with unit words from LanUtil.getValue or joined by colons.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

public class DateUtil
{
    private static DateTime preTime;

    public static void printRunTime(bool print = false)
    {
        if (!print)
        {
            preTime = DateTime.Now;
        }
        else
        {
            TimeSpan interval = DateTime.Now - preTime;
            DebugManager.Log("=====================  code run time : " + interval.TotalMilliseconds);
        }
    }

    private static Dictionary<string, DateTime> timeDic = new Dictionary<string, DateTime>();
    public static void printRunTime2(string key, bool print = false, string param1 = "")
    {
        if(!print)
        {
            // Starting again with the same key overwrites the earlier start time.
            timeDic[key] = DateTime.Now;
        }else
        {
            // The key must first have been started with print false, or this indexer throws
            // KeyNotFoundException. Logging does not remove the key, so several prints can follow
            // one start.
            DateTime time = timeDic[key];
            TimeSpan interval = DateTime.Now - time;
            DebugManager.Log("=====================  code run time : " + interval.TotalMilliseconds + "  "+ param1);
        }
    }

    /// <summary>
    /// 总秒数转化成时分
    /// </summary>
    /// <param name="second"></param>
    /// <returns></returns>
    public static string MsToStr(int second, bool op = true)
    {
        string str = "";

        if (op)
        {
            //秒
            if (second > 0)
            {
                // Each larger unit appears only once the total reaches it, and hours and minutes
                // are taken modulo 24 and 60. For example, 3725 gives 01, 02 and 05, each with its
                // unit word. Days are not capped and show more digits past 99.
                if (second >= 86400)
                    str += (second / 86400).ToString("D2") + LanUtil.getValue(103003);

                if (second >= 3600)
                    str += ((second / 3600) % 24).ToString("D2") + LanUtil.getValue(103000);

                if (second >= 60)
                    str += ((second / 60) % 60).ToString("D2") + LanUtil.getValue(103001);

                str += (second % 60).ToString("D2") + LanUtil.getValue(103002);
            }
            else
            {
                // Zero or negative input is shown as the raw number followed by the seconds unit.
                str = second.ToString() + LanUtil.getValue(103002);
            }
        }
        else
        {
            if (second > 0)
            {
                if (second >= 86400)
                    str += (second / 86400).ToString("D2") + ":";

                if (second >= 3600)
                    str += ((second / 3600) % 24).ToString("D2") + ":";

                // Below 60 seconds a "00:" minutes field is still written, so 45 gives "00:45" and
                // 3725 gives "01:02:05".
                if (second >= 60)
                    str += ((second / 60) % 60).ToString("D2") + ":";
                else
                    str += "00:";

                str += (second % 60).ToString("D2");
            }
            else
            {
                str = second.ToString();
            }
        }
        return str;
    }

    public static string ShowTime(int second, bool op = true)
    {
        string str = "";

        // This uses the same fields as MsToStr but at minute resolution, dropping leftover
        // seconds: 3725 gives "01:02" in colon form, and 119 gives 01 plus the minute unit.
        if (op)
        {
            //分钟只显示数值
            if (second >= 60)
            {
                if (second >= 86400)
                    str += (second / 86400).ToString("D2") + LanUtil.getValue(103003);

                if (second >= 3600)
                    str += ((second / 3600) % 24).ToString("D2") + LanUtil.getValue(103000);

                str += ((second / 60) % 60).ToString("D2") + LanUtil.getValue(103001);
            }
            else
            {
                // Anything under a minute, including zero and negative values, is shown as 0
                // minutes.
                str = "0" + LanUtil.getValue(103001);
            }
        }
        else
        {
            if (second >= 60)
            {
                if (second >= 86400)
                    str += (second / 86400).ToString("D2") + ":";

                if (second >= 3600)
                    str += ((second / 3600) % 24).ToString("D2") + ":";

                str += ((second / 60) % 60).ToString("D2");
            }
            else
            {
                str = "0";
            }
        }
        return str;
    }

}
