/*
 * Defines the tip kinds; two of them take their values from ToolVO.ItemType, so they follow those
 * item types.
 */
namespace AssemblyCSharp
{
    /// <summary>物品提示的类型</summary>
    public class ItemTipControl
    {
        public enum TipType
        {
            EQUIP = 0,                                          //BeastItemIcon 类型0: 妖灵身上的装备格
            SHENSHOU_EQUIP = ToolVO.ItemType.BEAST,        //妖灵装备 (id以1开头)
            SHENSHOU_ZHUANG = ToolVO.ItemType.BeastStone   //妖灵升级材料
        }
    }
}
