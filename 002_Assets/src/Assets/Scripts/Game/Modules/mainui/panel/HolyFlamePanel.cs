/*
 * Shows the current scene's name over a faint background. The static Destroy removes the latest
 * panel's GameObject and clears instance, and does nothing else when no panel exists.
 */
using UnityEngine;
using AssemblyCSharp;

/// <summary>
/// 帮派护送(圣火)场景的信息面板, 换场景时去掉
/// </summary>
public class HolyFlamePanel : MonoBehaviour
{
	public static HolyFlamePanel instance;

	public HolyFlamePanel()
	{
		instance = this;
	}

	void Start()
	{
		UISprite bg = UICreate.createUISprite(gameObject, "black_bg", 0, 0, null, null);
		bg.alpha = 0.2f;
		bg.depth = -1;
		bg.SetDimensions(220, 60);
		UICreate.createLabel(gameObject, JsonUtil.getString(MapUtil.getSceneConfig(MapConfig.currSceneId), "name"), -90, 0, 180, 30, 20);
	}

	/// <summary>去掉面板 (换场景)</summary>
	public static void Destroy()
	{
		if (instance != null)
			Object.Destroy(instance.gameObject);
		instance = null;
	}
}
