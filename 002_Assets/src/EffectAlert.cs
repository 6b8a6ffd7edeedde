/*
 * Plays a main-UI effect at (0, 100) and destroys it when FrameTimerManager calls hide, which is
 * handed over with SHOW_FRAMES. Each show makes its own instance, and only that callback holds it.
 */
using UnityEngine;
using AssemblyCSharp;

/// <summary>
/// 屏幕中间播一次的界面特效提示 (如 接受任务), 播完自毁
/// </summary>
public class EffectAlert
{
	private const int SHOW_FRAMES = 60;
	private UIEffect effect;

	public static void show(string effectName)
	{
		EffectAlert alert = new EffectAlert();
		alert.effect = UICreate.createEffect(DataUtils.getMainUIGo, UrlManager.ModelPath(effectName, "effects/mainUI"), 0f, 100f, 0f);
		FrameTimerManager.getInstance().add(SHOW_FRAMES, 1, alert.hide);
	}

	private void hide()
	{
		if (effect != null)
			Object.Destroy(effect.gameObject);
		effect = null;
	}
}
