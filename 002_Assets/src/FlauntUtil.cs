/// <summary>
/// Type codes stored in FlauntVO.type that FlauntWindow.setData switches on to choose a panel.
/// </summary>
public class FlauntUtil
{
	public const int FLAUNT_EQUIP = 10001;//炫耀装备
	public const int FLAUNT_ITEM = 10002;//炫耀道具
	public const int FLAUNT_FASHION = 10003;//炫耀时装
	public const int FLAUNT_GIFT = 10004;//炫耀礼包
	public const int FLAUNT_PETEGG = 10005;//炫耀宠物蛋
	public const int PET_SKILLINTRO = 70001;


}
