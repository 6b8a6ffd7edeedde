using System.Collections.Generic;
using AssemblyCSharp;

/// <summary>
/// 调试面板的测试功能
/// </summary>
public class Test
{
	private static long testId = 9000000;	// 小于一千万的 id 是怪物和 npc

	/// <summary>
	/// 在主角脚下加一只测试怪 (robot 配置的第一只)
	/// </summary>
	public static void addMonster()
	{
		Dictionary<string, object> robot = ConfigManager.getInstance().getMiniJson("robot") as Dictionary<string, object>;
		if (robot == null || robot.Count == 0)
			return;
		AnData data = new AnData();
		// Each call takes the next id counting up from 9000000, so test monsters never share an
		// id.
		data.roleId = testId++;
		// Only the first key of the robot config is used; dictionary order decides which one.
		foreach (string cid in robot.Keys) {
			data.cid = cid;
			break;
		}
		data.nickname = JsonUtil.getString(robot[data.cid], "name");
		data.kind = AnKind.MONSTER;
		data.sceneId = MapConfig.currSceneId;
		data.px = (int)RolePlayer.getInstance().currentPoint.x;
		data.py = (int)RolePlayer.getInstance().currentPoint.y;
		data.hp = data.maxHp = 100;
		// Spawned at the player's current point in the current scene.
		ThingUtil.addAnimal(data).updateInView();
	}
}
