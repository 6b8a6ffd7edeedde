/// <summary>
/// 翻牌小游戏的全局状态: 剩余次数与是否结束 (InitScript 重开时复位为 3 次)
/// </summary>
public class Globle
{
    public static int lastNum = 3;
    public static bool gameOver = false;
}
