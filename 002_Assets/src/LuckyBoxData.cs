/*
 * Holds the lucky box activity state in a lazily created singleton, with one payOrComsumeInfo each
 * for the paying and the consuming track. UpdateItemCount refreshes the item count of whichever
 * track matches an item id and then recomputes every holiday red point. CheckRedPoint reports
 * whether any draw, big box or box-open flag is set.
 */
using System.Collections.Generic;
using UnityEngine;

using msg;

public class LuckyBoxData
{
    private static LuckyBoxData instance;
    public ActivityBase baseInfo;
    public List<ToolVO> bonusList; // 奖励展示
    // 精致宝箱是否开启
    public bool bigBox_Open;
    public int openCount;
    public int mostCount; // 最大开启次数
    public string maxCount_playerName="";

    public string payItemId;
    public string comsumItemId;
    public payOrComsumeInfo comsumInfo;
    public payOrComsumeInfo payInfo;
    
    public LuckyBoxData()
    {
    }
    public static LuckyBoxData getInstance()
    {
        if (instance == null)
        {
            instance = new LuckyBoxData();
        }
        return instance;
    }


    internal void UpdateItemCount(string p)
    {
        // payItemId is checked first, so if both ids equal p only payInfo is updated. An id that
        // matches neither still triggers the red point refresh.
        if (payItemId == p)
        {
            payInfo.itemCount = PackListUtil.getInstance().getDragInfoVO(p, true).counts;
        }
        else if (comsumItemId == p)
        {
            comsumInfo.itemCount = PackListUtil.getInstance().getDragInfoVO(p, true).counts;

       }
        HoliDayActivityManager.getInstance().UpdateAllRedPoint();
    }

    // 获取红点信息
    internal bool CheckRedPoint()
    {
        // Both info objects must be set before this runs, because every flag except bigBox_Open is
        // read from them. Returns true at the first set flag.
        bool b = false;
        b = comsumInfo.isGet;
        if (b) return true;
        b = comsumInfo.isGetBigBox;
        if (b) return true;
        b = payInfo.isGet;
        if (b) return true;
        b = payInfo.isGetBigBox;
        if (b) return true;
        b = bigBox_Open;
        if (b) return true;
        return false;
    }
}

public class payOrComsumeInfo // 充值和消费有一样的状态，属于其各自的数据.
{
    public long totleNumber; // 总数量
    public long itemCount; // 通过物品数量计算的

    public int remainNumber; // 记录如果是领取过大宝箱后，小宝箱里剩余的数量

    public bool isGet; // 是否可以抽奖（小宝箱）
    public bool isGetBigBox; // 是否可以领取大宝箱
    public int conditionMoney; // 购买一件物品的条件钱（充值和消费都是一件属性配置处理）
}
