/*
 * Start loads the effect bundle and starts a frame timer. When the bundle arrives, the effect is
 * instantiated under this object and the bundle resource is released. The upgrade methods write
 * "old -> new" item names into a lazily made label. When the timer fires, close removes it and
 * destroys the object.
 */
using UnityEngine;
using AssemblyCSharp;

/// <summary>
/// 铸光成功特效: 在主界面上播一次铸光特效, 衣服/武器换了外观时再写出 旧装备 -> 新装备, 播完自毁
/// </summary>
public class CastLightEffectPanel : MonoBehaviour
{
	private const string EFFECT = "GUI_zhuGuang";
	private const int SHOW_FRAMES = 60;
	private UILabel label;

	void Start()
	{
		LoadManager.getInstance().LoadSceneUnity3d(UrlManager.ModelPath(EFFECT, "effects"), loadEffectComplete, null, null, null, 2);
		// The panel lives for SHOW_FRAMES frames, 60, whether or not the effect has finished
		// loading by then.
		FrameTimerManager.getInstance().add(SHOW_FRAMES, 0, close);
	}

	public void upgradeCloth(string newCid, string oldCid)
	{
		showChange(newCid, oldCid);
	}

	public void upgradeWeapon(string newCid, string oldCid)
	{
		showChange(newCid, oldCid);
	}

	private void showChange(string newCid, string oldCid)
	{
		// The label is made on the first call only; a later cloth or weapon change overwrites its
		// text.
		if (label == null)
			label = UICreate.createLabel(gameObject, "", -200, -120, 400, 30, 22);
		label.text = ToolUtil.getItemNameWithColorById(oldCid) + " -> " + ToolUtil.getItemNameWithColorById(newCid);
	}

	private void loadEffectComplete(LoadParam param)
	{
		// Unity's == reports a destroyed component as null. The load can finish after close has
		// destroyed the panel, and this check stops the effect from attaching to it.
		if (this == null)
			return;
		GameObject effect = Instantiate(param.assetbundle.Load(EFFECT)) as GameObject;
		effect.transform.parent = transform;
		effect.transform.localScale = Vector3.one;
		EffectUtil.resetShader(effect.transform, false, true);
		// The resource is released right after instantiating; the copy already made stays in the
		// scene.
		LoadManager.getInstance().removeResource(param.url);
	}

	private void close()
	{
		FrameTimerManager.getInstance().remove(close);
		Destroy(gameObject);
	}
}
