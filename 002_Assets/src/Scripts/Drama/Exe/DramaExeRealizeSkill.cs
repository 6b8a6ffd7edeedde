/*
 * Plays a skill-gain scene. start marks the drama as active, stops hooking and walking, and shows
 * the swordGet effect on the avatar. It then schedules step2, which replaces that effect with a
 * full-screen black mask, a growing effect and dialogue "2". A few frames later, changeName
 * renames every speaker. When the dialogue ends, onEnd clears the drama flag and destroys the
 * container.
 */
using AssemblyCSharp;
using UnityEngine;



public class DramaExeRealizeSkill
{
	private UIEffect effect1;
	private GameObject container;

	public void start()
	{
		// Returns before isDramaing is set, so there is nothing to undo.
		if(GlobalVar.player == null ||  GlobalVar.player.avatar == null) return;
		
		GlobalVar.isDramaing = true;
		
		HookControl.Instance.Stop();
		GlobalVar.player.stopWalking();
		
		effect1 = UICreate.createEffect(GlobalVar.player.avatar, UrlManager.ModelPath("swordGet","effects/newbie"), 0, 0, 0);
		effect1.transform.localRotation = new Quaternion(0, 0, 0, 0);
		
		FrameTimerManager.getInstance().add(60,1,step2);

	}

	/// <summary>
	/// Given to the mask sprite as its click handler. It does nothing.
	/// </summary>
	private void onMask(GameObject g)
	{

	}
	
	private void step2()
	{
		GameObject.Destroy(effect1.gameObject);

		container = UICreate.createGameObject(DataUtils.getMainUIGo,0,0,0);
		UIPanel panel = container.AddComponent<UIPanel>();
		panel.depth = 10;
		
		UISprite spr;
		spr = UICreate.createUISprite(container,"black_bg",0,0, onMask, null);
		spr.depth = -1;
		// The mask is 200 UI units larger than the screen in each direction. Example: width 1280
		// and scaleRatio 2 give 840.
		spr.SetDimensions(Screen.width/GlobalVar.scaleRatio + 200, Screen.height/GlobalVar.scaleRatio + 200, 1);
		
		
		UIEffect e1 = UICreate.createEffect(container, UrlManager.ModelPath("GUI_jianLing","effects/newbie"), 0, 0, -200);
		e1.transform.localRotation = new Quaternion(0, 0, 0, 0);
		e1.SetScale(0.1f,0.1f,0.1f);

		// The effect grows from 0.1 to full size over 1 second.
		TweenScale.Begin(e1.gameObject,1,Vector3.one);
		
		DramaPopup.play("2");
		DramaPopup.instance.onPlayEnd = onEnd;

		// Runs after the popup has started. changeName returns early if no NpcTalkPopup exists
		// yet.
		FrameTimerManager.getInstance().add(5,1,changeName);
	}
	
	
	private void changeName(){
		if(NpcTalkPopup.instance == null) return;
		DramaVO[] list = NpcTalkPopup.instance.getSpeakList();
		for(int i=0;i<list.Length;i++){
			// Every speaker entry gets the same localized name, key 110371.
			list[i].npcName = LanUtil.getValue(110371);
		}
	}

	
	private void onEnd(GameObject g)
	{
		GlobalVar.isDramaing = false;
		
		GameObject.Destroy(container);
	}
	
}
