/// <summary>
/// 装备部位 (PlayerData.getEquipPart 的 part)
/// </summary>
public enum PackKind
{
    skin = 7,   //身上的衣服 (ToolUtil.PART_CLOTH)
}
