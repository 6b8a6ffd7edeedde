/*
 * Holds login gift and daily sign-in state in static fields shared by all readers. The two helpers
 * derive from those fields whether a next-day gift exists and which five items it holds.
 */
using UnityEngine;
using System.Collections.Generic;
using Proto;

public class LoginGiftDataCenter
{
    //是否显示图标
    public static bool showIcon;
    //是否弹出每日签到面板
    public static bool showWin;
    //已经签到过多少天
    public static int loginDays;
    //已经签到了哪几天
    public static List<int> drawDays;
    //收到的每天的奖励列表，需要7X5项
    public static List<TipsItem> giftList;
    //vip日俸可领取的vip等级
    public static List<int> drawVips;

    //是否有次日礼包可领取
    public static bool HasNextDayGifts()
    {
        // True only when the icon is shown and fewer than 7 days have been signed.
        if (showIcon && loginDays < 7)
            return true;
        else
            return false;
    }

    //获取下一次签到可以领取的物品列表
    public static List<TipsItem> GetNextDayGifts()
    {
        int signTimes = loginDays;
        List<TipsItem> nextDayList = new List<TipsItem>();
        // Each day takes five entries in giftList, so the next day's block starts at loginDays ×
        // 5. For example, 2 days gives indices 10 to 14. giftList must hold at least (loginDays +
        // 1) × 5 items, or the index throws.
        int giftNum = 5;
        int nextIndex = signTimes * giftNum;
        for (int i = nextIndex; i < nextIndex + giftNum; i++)
        {
            nextDayList.Add(giftList[i]);
        }
        return nextDayList;
    }
}
