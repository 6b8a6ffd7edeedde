/// <summary>
/// String keys naming button styles; each value equals its constant's name, and the inline comments
/// note where the style is used.
/// </summary>
public class BtnStyle 
{
	public const string ButtonOrange = "ButtonOrange";	//橘黄色的按钮， 合成背包的，成长按钮
	public const string ButtonGray = "ButtonGray";		//河绿色的按钮，站立坐骑行走和骑乘坐骑【着两个按钮是继承关系】
	public const string ButtonAutono = "ButtonAutono";	//自动行走啥的，比较微小的那种
	public const string ButtonQuit = "ButtonQuit";		//退出
	public const string ButtonDirection = "ButtonDirection";	//方向控制
	public const string ButtonMiddle = "ButtonMiddle";		//精品充值橙色和绿色两个按钮
	public const string ButtonSure = "ButtonSure";		//精品合成拆分以及坐骑升阶的手绿色按钮
}
