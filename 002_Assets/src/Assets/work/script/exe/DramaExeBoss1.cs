/*
 * Plays a scripted boss scene. A black overlay fades in, then the boss model loads in its action-2
 * pose and drama dialogue 35 runs. The scene ends when the dialogue reports its end, or when a
 * 150-tick fallback timer closes a talk popup that is still open. Both routes reach onEnd, which
 * restores hooking, drama and experience-bar state and schedules playEffect to send its
 * notification and call onOver. dispose undoes the same state and cancels both timers when the
 * scene is cut short.
 */
using UnityEngine;
using AssemblyCSharp;

public class DramaExeBoss1 : IExeAction
{
	public UIEventListener.VoidDelegate onOver;
	private UISprite bg;
	private GameObject bossObj;

	public void start()
	{
		GlobalVar.isDramaing = true;
		GlobalVar.player.stopWalking ();
		DramaExeFuben0.currentExe = this;
		bg = UICreate.createUISprite (DataUtils.getMainUIGo, "black_bg", 0, 0, onMask);
		bg.depth = -1;
		// The overlay is 200 units larger than the screen on each axis so it covers every edge;
		// for example, 1280 wide at scale ratio 1 gives 1480.
		bg.SetDimensions (Screen.width / GlobalVar.scaleRatio + 200, Screen.height / GlobalVar.scaleRatio + 200, 1);
		bg.alpha = 0.01f;
		// Fades from nearly transparent to opaque over one second, and the boss load starts only
		// once the screen is black.
		TweenAlpha.Begin (bg.gameObject, 1, 1).AddOnFinished (onAlphaFinish);
		ExpProgress.getInstance().gameObject.SetActive(false);
		AppFacade.getInstance ().SendNotification ("hideAllMainPanel", 2);
		AppFacade.getInstance ().SendNotification ("hideNpcHead");
		GlobalVar.hooking = true;
		HookControl.Instance.isPause = true;
	}

	private void onAlphaFinish() {
		LoadManager.getInstance().LoadSceneUnity3d(UrlManager.ModelPath("boss_zs", "effects/newbie"), loadBodyComplete, null, null, null, 2);
	}
	
	private void loadBodyComplete(LoadParam param){
		Object.Destroy (bg.gameObject);
		bossObj = Object.Instantiate(param.assetbundle.Load("boss_zs", typeof(GameObject))) as GameObject;
		bossObj.transform.localScale = Vector3.one;
		bossObj.transform.localPosition = Vector3.zero;
		bossObj.GetComponent<Animator>().SetInteger ("action", 2);
		EffectUtil.resetShader (bossObj.transform, false, true);
		// The loaded bundle is released as soon as the boss instance exists.
		LoadManager.getInstance().RemoveResourceNow(param.url);
		// Fallback in case the dialogue end is never reported; onEnd removes this timer so the
		// close cannot run after the scene has ended.
		FrameTimerManager.getInstance().add (150, 1, close);
		DramaPopup.play ("35");
		DramaPopup.instance.onPlayEnd = onEnd;
	}
	
	private void onMask(GameObject g){
		
	}
	
	private void close(){
		if (NpcTalkPopup.instance != null) {
			NpcTalkPopup.Close ();
			onEnd (null);
		}
	}

	private void onEnd(GameObject g){
		GlobalVar.hooking = false;
		GlobalVar.isDramaing = false;
		HookControl.Instance.isPause = false;
		Object.Destroy (bossObj);
		FrameTimerManager.getInstance().remove(close);
		FrameTimerManager.getInstance().add(10, 1, playEffect);
		ExpProgress.getInstance ().gameObject.SetActive (true);
	}

	private void playEffect(){
		AppFacade.getInstance ().SendNotification ("sBossLastHit");
		onOver (null);
	}
	
	public void dispose()
	{
		if(bg != null)
			Object.Destroy (bg.gameObject);
		GlobalVar.hooking = false;
		GlobalVar.isDramaing = false;
		HookControl.Instance.isPause = false;
		Object.Destroy (bossObj);
		FrameTimerManager.getInstance().remove(close);
		FrameTimerManager.getInstance().remove(playEffect);
		ExpProgress.getInstance ().gameObject.SetActive (true);
	}
}
