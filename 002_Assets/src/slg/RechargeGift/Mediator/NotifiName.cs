/// <summary>
/// 充值礼包的通知名 (同 NotiConst)
/// </summary>
public class NotifiName
{
    public const string rGetWuXianHaoLi = "rGetWuXianHaoLi";    //无限豪礼
    public const string rGet_CostReward = "rGet_CostReward";
    public const string rGetFreeReward = "rGetFreeReward";
    public const string updateWorldLevel = "updateWorldLevel";  //世界等级
}
