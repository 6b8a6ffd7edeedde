/*
 * Plays an entrance effect at the player's position. check1 hides the avatar and waits while the
 * loading screen is shown, then schedules load once, guarded by isLoad. On success the effect is
 * instantiated facing the player and a shake starts, and after a timer delay onEnd restores the
 * avatar and calls onOver. A load error goes straight to onEnd, and onEnd also schedules destroy
 * to remove the spawned effect.
 */
using UnityEngine;
using System;
using AssemblyCSharp;

public class DramaExeIntoSceneEffect0
{
	public UIEventListener.VoidDelegate onOver;

	private bool isLoad=false;

	public DramaExeIntoSceneEffect0() {
	}

	public void start() {
		FrameTimerManager.getInstance().add (1,0, check1);
	}

	private void onEnd() {
		FrameTimerManager.getInstance().add (45,1, destroy);
		FrameTimerManager.getInstance().remove(check1);
		if(GlobalVar.player.avatar!=null) {
			GlobalVar.player.direction=Direction2D.towards[2];
			GlobalVar.player.showAvatar(true);
		}

		if(onOver!=null) onOver(null);
	}

	/// <summary>
	/// Hides the avatar on every call, even after isLoad is set, so the player stays hidden until
	/// onEnd removes this callback.
	/// </summary>
	private void check1() {
		GlobalVar.player.showAvatar(false);
		if(isLoad || LoadingScreen.isShow) {
			return;
		}
		isLoad=true;

		FrameTimerManager.getInstance().add(21,1, load);
	}

	private void load() {
		LoadManager.getInstance().LoadSceneUnity3d(UrlManager.ModelPath("zbfuben_chusheng","effects/fight"),loadBodyComplete,null,loadError);
	}

	GameObject effect2;
	private void destroy() {
		GameObject.Destroy(effect2);
	}

	private void loadError(LoadRequest lr) {
		onEnd();
	}

	private void loadBodyComplete(LoadParam param) {
		param.noDestroy=true;
		// A failure while building the effect is only logged. onEnd is still scheduled below, so
		// the sequence always finishes.
		try{
			GameObject p_goModelLD=GameObject.Instantiate ( param.assetbundle.Load ("zbfuben_chusheng")) as GameObject;
			p_goModelLD.transform.localScale=new Vector3(1f,1f,1f);
			// Rotates Direction2D.RIGHT about the y axis by the negated player direction, so the
			// effect faces the same way as the player.
			Quaternion rot = Quaternion.Euler (new Vector3 (0, -GlobalVar.player.direction, 0)) * Direction2D.RIGHT;
			p_goModelLD.transform.rotation=rot;
			p_goModelLD.transform.localPosition=GlobalVar.player.avatar.transform.localPosition;
			EffectUtil.resetShader(p_goModelLD.transform,false,true);
			this.effect2=p_goModelLD;

			ShakeUtil.beginShake(1,3,0.3f,0);
		}catch(Exception e)
		{
			Debug.LogWarning(e.Message+"  "+e.StackTrace);
		}

		FrameTimerManager.getInstance().add (30,1, onEnd);

		LoadManager.getInstance().removeResource(param.url);
	}
}
