/// <summary>
/// 幸运大抽奖的中奖公告: 谁抽到了几个什么
/// </summary>
public class LuckyBonusMsg
{
    public string name;
    public string itemId;
    public int count;
}
