/// <summary>
/// 龙舟之路: 当前的游戏状态
/// </summary>
public class DragonRoadUtil
{
	public static GameState gameState = GameState.NONE;
}
