/*
 * Dims the screen and plays an effect on one skill icon during a boss fight, then tears everything
 * down. start publishes the static instance, starts an asynchronous load of the effect bundle,
 * schedules over through FrameTimerManager and creates a full-screen black mask at panel depth 5.
 * When the load completes, the effect is parented under the skill icon, which gets its own UIPanel
 * at depth 20 to draw above the mask. over checks each object for null before destroying it, so it
 * can run before the load finishes or after an early teardown.
 */
using UnityEngine;
using AssemblyCSharp;

public class BossSkillMask {
	private GameObject tipEffect;
	private Transform skillObj;
	private Image img;
	/// <summary>
	/// Points to the active mask from start until over clears it.
	/// </summary>
	public static BossSkillMask instance;
	private GameObject maskGo;

	public BossSkillMask () {}

	public void start() {
		instance = this;
		LoadManager.getInstance().LoadSceneUnity3d(
			UrlManager.ModelPath("Skil_effects", "effects"),
			loadTipsIconBodyComplete, null, null, null,
			2);
		// Teardown is scheduled whether or not the load succeeds.
		FrameTimerManager.getInstance().add(300, 1, over);
		createBg ();
	}

	private void createBg() {
		maskGo = UICreate.createGameObject(DataUtils.getAnchorUIGo, 0, 0, 0);
		maskGo.name = "mask";
		UIPanel panel = maskGo.AddComponent<UIPanel>();
		panel.depth = 5;
		maskGo.transform.localPosition = new Vector3(0, 0, 100);
		UISprite growBg = UICreate.createUISprite(maskGo, "black_bg", 0, 0, onClick, null);
		growBg.alpha = 0.3f;
		// Sized to the full screen at 0.3 alpha.
		growBg.SetDimensions((int)(MainWinUtil.fullScreenWidth), (int)(MainWinUtil.fullScreenHeight));
	}

	private void onClick(GameObject g) {}

	public void over() {
		if (maskGo != null) {
			GameObject.Destroy(maskGo);
			maskGo = null;
		}
		if (tipEffect != null) GameObject.Destroy(tipEffect);
		// Removes only the UIPanel added in the load callback and leaves the skill icon itself in
		// place.
		if (skillObj != null) GameObject.Destroy (skillObj.GetComponent<UIPanel>());
		if (img != null) {
			img.gameObject.SetActive(false);
			GameObject.DestroyObject(img.MainTexture);
			GameObject.Destroy(img);
		}
		instance = null;
	}

	public void loadTipsIconBodyComplete(LoadParam param) {
		tipEffect = Object.Instantiate(param.assetbundle.Load("Skil_effects", typeof(GameObject))) as GameObject;
		skillObj = DataUtils.getSkillGo.transform.Find("smallIconPanel/411001004");
		// If the icon path is missing, the bundle is released and everything is torn down at once.
		// The instantiated effect is destroyed too.
		if (skillObj == null) {
			LoadManager.getInstance().removeResource(param.url);
			over();
			return;
		}
		skillObj.gameObject.AddComponent<UIPanel>().depth = 20;
		// The deactivate/activate pair runs right after adding the UIPanel, so the icon's widgets
		// re-run their enable step with that panel present.
		skillObj.gameObject.SetActive(false);
		skillObj.gameObject.SetActive(true);
		tipEffect.transform.parent = skillObj;
		tipEffect.transform.localPosition = new Vector3 (40, -84, 0);
		tipEffect.transform.localScale = new Vector3(1, 1, 1);
		EffectUtil.resetShader(tipEffect.transform, false, true);
		// Only direct children are checked, so particle systems deeper in the effect keep their
		// start size.
		for (int i = 0; i < tipEffect.transform.childCount; i++) {
			GameObject goes = tipEffect.transform.GetChild(i).gameObject;
			if (goes != null) {
				ParticleSystem particle = goes.GetComponent<ParticleSystem>();
				if (particle != null) {
					particle.startSize = 0.4f;
				}
			}
		}
		LoadManager.getInstance().removeResource(param.url);
		// over later hides this image and destroys both it and its MainTexture.
		img = UICreate.create<Image>(GameObject.Find("bottomMiddle"), 0, 150, 0);
		img.gameObject.AddComponent<UIPanel>().depth = 20;
	}
}
