/// <summary>
/// 背包物品变化的操作 (UpdateItemByUuid.optFlag)
/// </summary>
public enum EquipUpdatePackType
{
    add = 1,                //加入
    remove = 2,             //移除
    update = 3,             //属性更新
    chagenTotalCount = 4,   //数量增加
    destroy = 5,            //销毁
}
