/*
 * Static helpers around the current activity: the activity's effective type, whether an item id
 * gets a light effect, and a countdown label. tickTimeLabel stores the label, texts and times in
 * static fields and registers setleftTick with FrameTimerManager. Because these fields are shared,
 * a later call overwrites the label and times that the timer uses.
 */
using System;
using AssemblyCSharp;
using Proto;
using UnityEngine;

public class ServingActivityUtil
{
    public const int SACount = 5;

    /// <summary>
    /// 当前活动数据
    /// </summary>
    public static PActTypeItem currActvityData;
    private static UILabel label;
    private static long stopTick;
    private static long serverTick;
    private static String content;
    private static String endStr;
    private static String followStr;

    public static int getType()
    {
        // first_type 1007 defers to second_type, so first 1007 with second 1022 gives 1022, while
        // first 1014 gives 1014.
        return currActvityData.first_type == 1007 ? currActvityData.second_type : currActvityData.first_type;
    }

    /// <summary>
    /// 根据tick时间显示label
    /// </summary>
    /// <param name="_label"></param>
    /// <param name="data"></param>
    public static void tickTimeLabel(UILabel _label, String _content, PActTypeItem data, String _followStr, String _endStr = "")
    {
        label = _label;
        content = _content;
        stopTick = data.stop_tick;
        endStr = _endStr;
        followStr = _followStr;
        // The countdown uses stop_tick minus times in seconds, and setleftTick advances serverTick
        // by one per call instead of reading a clock.
        serverTick = Convert.ToInt64(data.times);
        setleftTick();
        // The text is written once immediately, and FrameTimerManager then keeps calling
        // setleftTick.
        FrameTimerManager.getInstance().add(30, int.MaxValue, setleftTick, null, 1);
    }

    /// <summary>
    /// 是否显示特效
    /// </summary>
    /// <param name="_id"></param>
    /// <returns></returns>
    public static Boolean showLighEffect(string _id)
    {
        Int32 id = Convert.ToInt32(_id);
        // Each step compares the id numerically with one light-list entry and calls
        // getLightItemIdList again.
        for (Int32 i = 0; i < ServingActivityConfig.getLightItemIdList().Count; i++)
        {
            if (id == Convert.ToInt32(ServingActivityConfig.getLightItemIdList()[i])) return true;
        }
        return false;
    }

    private static void setleftTick()
    {
        String str = "[00ff00]";

        // For example, 90061 seconds gives 01 days, 01 hours, 01 minutes and 01 seconds. A unit is
        // left out unless the total is strictly above its size, so exactly 3600 shows only 00
        // minutes and 00 seconds.
        Int32 totalSecond = Convert.ToInt32(stopTick - serverTick);
        if (totalSecond > 0)
        {
            if (totalSecond > 60 * 60 * 24) str += (totalSecond / (60 * 60 * 24)).ToString("D2") + LanUtil.getValue(110365);
            if (totalSecond > 60 * 60) str += ((totalSecond / (60 * 60)) % 24).ToString("D2") + LanUtil.getValue(110366);
            if (totalSecond > 60) str += ((totalSecond / (60)) % 60).ToString("D2") + LanUtil.getValue(110367);
            str += (totalSecond % 60).ToString("D2") + LanUtil.getValue(110368) + "[-]";
            label.text = content + str;
            serverTick++;
        }
        else
        {
            // At zero or below, the end text replaces the countdown and the timer is removed.
            label.text = endStr;
            FrameTimerManager.getInstance().remove(setleftTick);
        }

        // followStr is added on a new line in both cases.
        label.text += "\n" + followStr;

    }
}
