/*
 * Shows the current scene's name from its config and a counter that starts at 0 and goes up by one
 * each second while the panel exists.
 */
using UnityEngine;
using AssemblyCSharp;

/// <summary>
/// 帮派攻城(太虚密室)场景的信息面板: 场景名和在场景里的时间
/// </summary>
public class FactionSiegeActionScenePanel : MonoBehaviour
{
	private UILabel timeLabel;
	private int seconds;

	void Start()
	{
		UISprite bg = UICreate.createUISprite(gameObject, "black_bg", 0, 0, null, null);
		bg.alpha = 0.2f;
		bg.depth = -1;
		bg.SetDimensions(220, 80);
		UICreate.createLabel(gameObject, JsonUtil.getString(MapUtil.getSceneConfig(MapConfig.currSceneId), "name"), -90, 15, 180, 30, 20);
		timeLabel = UICreate.createLabel(gameObject, "", -90, -15, 180, 30, 20);
		InvokeRepeating("tick", 0, 1);
	}

	private void tick()
	{
		// The value is shown before it is incremented, so the first tick shows 0.
		timeLabel.text = TimeTransform.getInstance().transSeconds5(seconds++);
	}
}
