/*
 * Runs a sword pickup scene. It places a sword image in the world and waits, through
 * DramaExeCheckWalk, until the player walks near (2290, 5230). Timed steps then play a vanish
 * effect, a pickup effect on the avatar with a task-finish notification, and a dark overlay with a
 * growing effect, dialogue 1 and a welfare menu notification. When the dialogue ends, the overlay
 * and the world objects are destroyed and drama state is cleared.
 */
using UnityEngine;
using AssemblyCSharp;

public class DramaExeCollect
{
	private UIEffect effect1;
	private UIEffect effect2;
	private UIEffect effect3;
	private SimpleBg bg;
	private GameObject container;

	public void start() {
		// Returns early when the thing layer already has a child named bg, so the scene is not set
		// up a second time.
		if (DataUtils.getThingGo.transform.Find ("bg") != null)
			return;
		bg = UICreate.createSimpleBg(DataUtils.getThingGo, UrlManager.GetImagesPath("newbie/sword.png"), 0, 0, 0, 0, 0);
		bg.transform.Rotate (new Vector3 (-40, 180, 180));
		bg.transform.position = new Vector3 (2290, -45, 4985);
		DramaExeVO vo = new DramaExeVO ();
		vo.point = new Vector2 (2290, 5230);
		new DramaExeCheckWalk () { data = vo, onOver = step1 }.start ();
	}

	private void onMask(GameObject g){
		
	}

	private void step1(GameObject g) {
		// Hooking is stopped and walking halted so the scene plays while the player stands still.
		HookControl.Instance.Stop();
		GlobalVar.player.stopWalking ();
		GlobalVar.isDramaing = true;
		effect2 = UICreate.createEffect (DataUtils.getThingGo, UrlManager.ModelPath ("swordVanish", "effects/newbie"), 2200, -100, 5200);
		effect2.transform.Rotate (new Vector3 (0, 0, 180));
		// The steps are chained by one-shot timers: 40 ticks to step2, then 60 more to step3.
		FrameTimerManager.getInstance().add(40, 1, step2);
	}

	private void step2() {
		effect3 = UICreate.createEffect (GlobalVar.player.avatar, UrlManager.ModelPath ("swordGet", "effects/newbie"));
		effect3.transform.localRotation = new Quaternion (0, 0, 0, 0);
		AppFacade.getInstance ().SendNotification ("dramaTaskFinish", 100100003);
		FrameTimerManager.getInstance().add(60, 1, step3);
	}

	private void step3() {
		container = UICreate.createGameObject (DataUtils.getMainUIGo);
		container.AddComponent<UIPanel> ().depth = 10;
		UISprite sprite = UICreate.createUISprite (container, "black_bg", 0, 0, onMask);
		sprite.depth = -1;
		sprite.SetDimensions (Screen.width / GlobalVar.scaleRatio + 200, Screen.height / GlobalVar.scaleRatio + 200, 1);
		effect1 = UICreate.createEffect (container, UrlManager.ModelPath ("GUI_jianLing", "effects/newbie"), 0, 0, -200);
		effect1.transform.localRotation = new Quaternion (0, 0, 0, 0);
		// Starts at one tenth size and grows to full scale over one second.
		effect1.SetScale (0.1f, 0.1f, 0.1f);
		TweenScale.Begin (effect1.gameObject, 1, Vector3.one);
		DramaPopup.play ("1");
		DramaPopup.instance.onPlayEnd = onEnd;
		FrameTimerManager.getInstance().add(5, 1, changeName);
		AppFacade.getInstance().SendNotification("menuOpen", new ModuleParam("welfare", -1, 2));
	}
	
	/// <summary>
	/// Runs 5 ticks after the dialogue opens and replaces every speaker name in the popup's list
	/// with localized text 110371; if the popup is already gone it does nothing.
	/// </summary>
	private void changeName(){
		if (NpcTalkPopup.instance == null)
			return;
		DramaVO[] list = NpcTalkPopup.instance.getSpeakList ();
		for (int i = 0; i < list.Length; i++) {
			list [i].npcName = LanUtil.getValue (110371);
		}
	}
	
	private void onEnd(GameObject g){
		// effect1 lives under container and is destroyed with it; dispose removes the remaining
		// world objects.
		Object.Destroy (container);
		dispose ();
	}

	private void dispose() {
		GlobalVar.isDramaing = false;
		Object.Destroy (bg.gameObject);
		Object.Destroy (effect2.gameObject);
		Object.Destroy (effect3.gameObject);
	}
}
