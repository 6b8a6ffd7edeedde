/*
 * Plays a boss reveal inside its own UI panel. A black overlay fades in, and the boss model loads
 * into the panel, scaled by 3.3 and turned 180 degrees about y. A second black layer then fades
 * out and drama dialogue 19 runs. When the dialogue ends, onEnd removes the panel, and 50 ticks
 * later over calls onOver, resets the drama, camera, hooking and pause flags, and resyncs the
 * player's logical position from the avatar. dispose makes the same resets at once for an
 * interrupted scene.
 */
using UnityEngine;
using AssemblyCSharp;

public class DramaExeBoss2 : IExeAction
{
	public delegate void Delegate();
	public Delegate onOver;
	private GameObject container;
	
	public void start()
	{
		DramaExeFuben0.currentExe = this;
		GlobalVar.isDramaing = true;
		GlobalVar.player.stopWalking ();
		container = UICreate.createGameObject (DataUtils.getMainUIGo);
		// Everything in this scene is parented to container, so destroying it removes the overlay,
		// the boss and the reveal layer together.
		container.AddComponent<UIPanel> ().depth = 10;
		UISprite bg = UICreate.createUISprite (container, "black_bg", 0, 0, onMask);
		bg.depth = -1;
		bg.SetDimensions (Screen.width / GlobalVar.scaleRatio + 200, Screen.height / GlobalVar.scaleRatio + 200, 1);
		bg.alpha = 0.01f;
		TweenAlpha.Begin (bg.gameObject, 1, 1).AddOnFinished (onAlphaFinish);
		AppFacade.getInstance ().SendNotification ("hideAllMainPanel", 2);
		ExpProgress.getInstance().gameObject.SetActive(false);
	}

	private void onAlphaFinish() {
		LoadManager.getInstance().LoadSceneUnity3d(UrlManager.ModelPath("boss_zs", "effects/newbie"), loadBodyComplete, null, null, null, 2);
	}

	private void loadBodyComplete(LoadParam param){
		// Unity's null check is also true for a container already destroyed by dispose, so no boss
		// is spawned into a scene that was torn down before the load finished.
		if (container == null)
			return;
		GameObject bossObj = Object.Instantiate(param.assetbundle.Load("boss_zs", typeof(GameObject))) as GameObject;
		bossObj.transform.parent = container.transform;
		bossObj.transform.localScale = Vector3.one * 3.3f;
		bossObj.transform.localPosition = new Vector3(74, -833, -500);
		bossObj.transform.Rotate (new Vector3 (0, -180, 0));
		bossObj.GetComponent<Animator>().SetInteger ("action", 0);
		EffectUtil.resetShader (bossObj.transform, false, true);
		UISprite sprite = UICreate.createUISprite (container, "black_bg", 0, 0, onMask);
		sprite.SetDimensions (Screen.width / GlobalVar.scaleRatio + 200, Screen.height / GlobalVar.scaleRatio + 200, 1);
		// Placed at z -960 and faded to zero alpha over one second; the dialogue starts only when
		// this fade finishes.
		sprite.transform.localPosition = new Vector3 (0, 0, -960);
		TweenAlpha.Begin (sprite.gameObject, 1, 0).AddOnFinished (onAlphaFinish2);
	}

	private void onAlphaFinish2() {
		DramaPopup.play ("19");
		DramaPopup.instance.onPlayEnd = onEnd;
	}
	
	private void onMask(GameObject g){
		
	}
	
	private void onEnd(GameObject g){
		// Same destroyed-container guard as loadBodyComplete, so a dialogue end that arrives after
		// dispose does nothing.
		if (container == null)
			return;
		GlobalVar.isDramaing = false;
		Object.Destroy (container);
		ExpProgress.getInstance().gameObject.SetActive(true);
		FrameTimerManager.getInstance ().add (50, 1, over);
	}
	
	public void dispose()
	{
		Object.Destroy (container);
		if (NpcTalkPopup.instance != null)
			NpcTalkPopup.Close ();
		ExpProgress.getInstance().gameObject.SetActive(true);
		FrameTimerManager.getInstance().remove(over);
		GlobalVar.isDramaing = false;
		GlobalVar.isMovingCam = false;
		// The logical position takes the avatar's x and z, so movement resumes from where the
		// avatar actually stands.
		GlobalVar.player._currentPoint = new Vector2 (GlobalVar.player.avatar.transform.localPosition.x, GlobalVar.player.avatar.transform.localPosition.z);
		GlobalVar.player.updateSceneXY ();
		GlobalVar.hooking = false;
		HookControl.Instance.isPause = false;
	}

	private void over() {
		onOver ();
		GlobalVar.isDramaing = false;
		GlobalVar.isMovingCam = false;
		GlobalVar.player._currentPoint = new Vector2 (GlobalVar.player.avatar.transform.localPosition.x, GlobalVar.player.avatar.transform.localPosition.z);
		GlobalVar.player.updateSceneXY ();
		GlobalVar.hooking = false;
		HookControl.Instance.isPause = false;
	}
}
