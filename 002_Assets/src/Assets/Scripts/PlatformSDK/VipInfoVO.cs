/*
 * Keeps the player's VIP numbers, recharge entries and window flags in one lazily created
 * instance. getVipLv reports level 0 once remainTime is no longer positive. RemoveData drops the
 * instance, so the next getInstance builds one with field defaults.
 */
using System.Collections.Generic;
using Proto;
using UnityEngine;
using msg;

public class VipInfoVO
{
    private static VipInfoVO instance;
    //vip等级
    public int vipLevel;
    //vip天数
    public int VipDay;
    //剩余时间
    public long remainTime;
    //当前经验
    public int vipExp;
    //最大经验
    public int maxExp;
    public double chargeGoldTotal;
    public double RMB;
    public double startTm;
    public double endTm;
    public int type;
    public int freeTransferCounts;
    public int freeReliveTimes;
    public int need_gold;
    public int gold;
    //是否打开vip界面
    public bool showWindow = false;
    public List<RechMember> RechMemberList = new List<RechMember>();
    public int minGold = 0;
    //是否首次充值
    public bool isFrist = true;

    private VipInfoVO()
    {

    }
    public static VipInfoVO getInstance()
    {
        if (instance == null)
        {
            instance = new VipInfoVO();
        }
        return instance;
    }

    public int getVipLv()
    {
        // The stored vipLevel is kept after expiry; only this accessor hides it, for example
        // remainTime 0 with vipLevel 5 returns 0.
        if (remainTime > 0)
        {
            return vipLevel;
        }
        else
        {
            return 0;
        }
    }

    //是否累计充值达到指定金额
    public bool IsChargeTen(int Id)
    {
        // The threshold comes from FirstChargeUtil for the given Id and is compared with the
        // singleton's cumulative RMB, not this object's, e.g. RMB 6 against a threshold of 10
        // gives false.
        int temp = FirstChargeUtil.GetRecharheMoney(Id);
        return getInstance().RMB >= temp;
    }

    /// <summary>
    /// 提供给外部重置数据
    /// </summary>
    public void RemoveData()
    {
        // Only the static reference is cleared, so any caller still holding the old object keeps
        // seeing its old values.
        instance = null;
    }
}
