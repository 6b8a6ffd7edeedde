using AssemblyCSharp;

/// <summary>
/// 帮派战: 战场里双方的数据 (AreaProxy 收到服务器推送时填)
/// </summary>
public class FactionFightingUtil
{
	public static FactionFightingVO fightingData;

	/// <summary>是否在帮派战的场景 (准备区或战场), 不在时清掉上一场的数据</summary>
	public static bool isInFightingScene()
	{
		int sceneId = MapConfig.currSceneId;
		bool isIn = sceneId == FuBenUtil.FIGHTING_SCENE || sceneId == FuBenUtil.FIGHTING_READY_SCENE;
		if (!isIn)
			fightingData = null;
		return isIn;
	}
}
