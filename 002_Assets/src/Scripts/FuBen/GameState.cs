/// <summary>
/// 龙舟之路的游戏状态 (DragonRoadUtil.gameState)
/// </summary>
public enum GameState
{
	NONE,
	MOVIE,	//播放动画中 (不响应链接)
}
