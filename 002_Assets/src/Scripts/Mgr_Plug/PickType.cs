/// <summary>
/// 挂机自动拾取的种类 (HookUtil.autoPick 的下标)
/// </summary>
public enum PickType
{
    WHITE_EQUIP = 0,    //白色装备
    BLUE_EQUIP = 1,     //蓝色装备
    INGOTS = 2,         //金锭
    DRUG = 3,           //药品
    NECKLACE = 4,       //项链坠子
    MONEY = 5,          //金币
    OTHER = 6,          //其他道具
}
