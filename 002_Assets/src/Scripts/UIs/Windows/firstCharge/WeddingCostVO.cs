/// <summary>
/// 仙缘姻缘的一种仪式: 图 (wedding 图集里的名字), 花费的说明, 送的道具
/// </summary>
public class WeddingCostVO
{
    public string weddingType;
    public string weddingCost;
    public string propId;
}
