/*
 * Plays a scene-entry sequence. The player's avatar stays hidden each tick until loading ends.
 * Then the chuansong effect loads at (943,2500) with only its chuansongDOWN child active. Twelve
 * ticks after that, onEnd makes the player jump, sends things 50001 to 50004 walking toward the
 * effect, starts loading jq_blast at the player's position and reports completion at once. Forty
 * ticks later the things play injury and stop, the camera shakes and the blast shows. Forty-five
 * ticks after that, the things are removed and both effects destroyed.
 */
using UnityEngine;
using System.Collections;
using AssemblyCSharp;



public class DramaExeIntoSceneEffect
{
	public UIEventListener.VoidDelegate onOver;
	private bool isLoad = false;
	/// <summary>
	/// The blast loads asynchronously and may arrive before or after playBlast, so this flag lets
	/// whichever comes second make it visible.
	/// </summary>
	private bool blastDue = false;
	private GameObject effect1;
	private GameObject effect2;
	
	public void start()
	{
		// check1 runs every tick until onEnd removes it.
		FrameTimerManager.getInstance().add(1, 0, check1);
	}
	
	private void onEnd()
	{
		FrameTimerManager.getInstance ().add (40, 1, playEffect);
		FrameTimerManager.getInstance().add(40, 1, playBlast);
		FrameTimerManager.getInstance().remove(check1);
		if(GlobalVar.player.avatar != null)
		{
			GlobalVar.player.direction = Direction2D.towards[4];
			GlobalVar.player.avatar.SetActive(true);
			GlobalVar.player.avatar.animation.Play("jump_zs");
			for (int i = 0; i < 4; i++) {
				// Things 50001 to 50004 must already exist as AnimalPlayer instances.
				AnimalPlayer t = ThingUtil.getThingById(50001 + i) as AnimalPlayer;
				t.data.sceneId = 60100;
				// The first thing moves at speed 1 and the other three at 0.6.
				if(i == 0)
					t.updateSpeed(1);
				else
					t.updateSpeed(0.6f);
				ArrayList lst = MoveUtil.gotoPoint(t._currentPoint, new Vector2(943, 2500));
				ThingUtil.thingMove(t.data.roleId, lst, t.data.dir);
			}
		}
		LoadManager.getInstance().LoadSceneUnity3d (UrlManager.ModelPath ("jq_blast", "effects"), loadBodyComplete2);
		// Completion is reported before the injury and blast timers fire, so the drama goes on
		// while they play.
		onOver (null);
	}
	
	private void check1() {
		if(GlobalVar.player.avatar != null)
			GlobalVar.player.avatar.SetActive(false);
		// isLoad makes sure load is scheduled only once.
		if(!isLoad && !LoadingScreen.isShow) {
			isLoad = true;
			FrameTimerManager.getInstance().add(21, 1, load);
		}
	}
	
	private void playBlast()
	{
		blastDue = true;
		if (effect1 != null)
			effect1.SetActive (true);
	}
	
	private void playEffect() {
		for (int i = 0; i < 4; i++) {
			AnimalPlayer t = ThingUtil.getThingById(50001 + i) as AnimalPlayer;
			t.avatar.animation.Play("injury");
			t.updateSpeed(0);
		}
		ShakeUtil.beginShake (2f, 3, 0);
		FrameTimerManager.getInstance ().add (45, 1, destroy);
	}
	
	private void load()
	{
		LoadManager.getInstance().LoadSceneUnity3d(UrlManager.ModelPath ("chuansong", "sceneEffect"), loadBodyComplete);
	}

	private void destroy() {
		// Reset so that a blast loading after this point is created inactive.
		blastDue = false;
		for (int i = 0; i < 4; i++) 
			ThingUtil.removeThing (50001 + i);
		UnityEngine.Object.Destroy(effect1);
		UnityEngine.Object.Destroy(effect2);
		GlobalVar.player.avatar.animation.Play("wait");
	}
	
	private void loadBodyComplete2(LoadParam param)
	{
		GameObject go = UnityEngine.Object.Instantiate (param.assetbundle.Load ("jq_blast")) as GameObject;
		go.transform.localScale = new Vector3 (1f, 1f, 1f);
		go.transform.eulerAngles = new Vector3 (45, 180, 180);
		go.transform.position = new Vector3 (PlayerData.getInstance().data.px, PlayerData.getInstance().data.py, 180);
		// Stays hidden if playBlast has not fired yet.
		go.SetActive (blastDue);
		effect1 = go;
		EffectUtil.resetShader (go.transform, false, true);
		LoadManager.getInstance ().removeResource (UrlManager.ModelPath ("jq_blast", "effects"));
	}
	
	private void loadBodyComplete(LoadParam param)
	{
		GameObject go = UnityEngine.Object.Instantiate (param.assetbundle.Load("chuansong")) as GameObject;
		go.transform.localScale = new Vector3 (1f, 1f, 1f);
		go.transform.eulerAngles = new Vector3(45,180,180);
		go.transform.position = new Vector3(943,2500,180);
		go.transform.FindChild("chuansongDOWN").gameObject.SetActive(true);
		EffectUtil.resetShader(go.transform, false, true);
		// Hides every child except chuansongDOWN.
		for(int i = 0; i < go.transform.childCount; i++)
		{
			if(go.transform.GetChild(i).name != "chuansongDOWN")
				go.transform.GetChild(i).gameObject.SetActive(false);
		}
		
		effect2 = go;
		FrameTimerManager.getInstance().add(12, 1, onEnd);
		LoadManager.getInstance().removeResource(param.url);
	}
}
