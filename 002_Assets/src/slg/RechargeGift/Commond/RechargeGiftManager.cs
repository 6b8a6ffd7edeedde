using System.Collections.Generic;
public class RechargeGiftManager
{
    private static RechargeGiftManager instance;
    //返回错误提示 错误代码1，已经领取
    public int code;
    //当前是第几天
    public int day;
    //当前元宝数(临时用)
    public int gold;
    //无线豪礼状态表
    public List<HaoLiStateLsit> haoliList;

    private RechargeGiftManager() { }
    /// <summary>
    /// Created on first call. The private constructor keeps this instance the only one, so every
    /// caller shares its fields.
    /// </summary>
    public static RechargeGiftManager getInstance()
    {
        if (instance == null)
        {
            instance = new RechargeGiftManager();
        }
        return instance;
    }
}
/// <summary>
/// 无线豪礼单元状态数据
/// </summary>
public class HaoLiStateLsit
{
    /// <summary>
    /// A new entry defaults to day 1, not claimable, with no flag.
    /// </summary>
    public int day = 1;
    public int state = 2;//0以领取 1可领取  2不可领取
    public int extraState = 3; //3无标志 4已购买 5未购买
}
