/*
 * A lazily created singleton that drives an instance drama through numbered steps. start sends
 * sDramaFubenStart with 60200 unless over has already run. Each stepN method plays a dialogue. The
 * end handlers hide icons, restore movement and report sDramaFubenStep with 1, 3 or 5. After the
 * step 2 dialogue, check polls for a scene change while step3 is scheduled 315 frames ahead.
 */
using AssemblyCSharp;
using UnityEngine;



public class DramaFubenControl
{
	public static DramaFubenControl instance;
	
	
	private int sceneId;
	/// <summary>
	/// Set only by over. Once it is true, start sends nothing.
	/// </summary>
	private bool isPlay = false;
	
	public void start()
	{
		if(!isPlay) AppFacade.getInstance().SendNotification("sDramaFubenStart", 60200);
	}
	
	public void step1()
	{
		DramaPopup.play("10000");
		DramaPopup.instance.onPlayEnd = onStep1;
	}
	
	public void onStep1(GameObject g)
	{
		hideIcon();
		DramaControl.instance.canMove = true;
		AppFacade.getInstance().SendNotification("sDramaFubenStep",1);
	}
	
	public void step2()
	{
		DramaPopup.play("10001");
		DramaPopup.instance.onPlayEnd = onStep2;
	}
	
	public void onStep2(GameObject g)
	{
		hideIcon();
		DramaControl.instance.canMove = true;

		AudioManager.play("skillReinforcedSound",false);
		
		// The scene id is saved so that check can notice when the player leaves it.
		sceneId = PlayerData.getInstance().data.sceneId;
		FrameTimerManager.getInstance().add(5,0,check);
		FrameTimerManager.getInstance().add(315,1,step3);
	}
	
	public void step3()
	{
		DramaExeVO vo = new DramaExeVO();
		vo.step = 4;
		// No onOver is given, so nothing waits for the mask to finish.
		new DramaExeMask(){data = vo}.start();
		
		// Reactivates the parent object of the avatar.
		GlobalVar.player.avatar.transform.parent.gameObject.SetActive(true);
		
		AppFacade.getInstance().SendNotification("sDramaFubenStep",3);
	}
	
	public void step4()
	{
		DramaPopup.play("10002");
		DramaPopup.instance.onPlayEnd = onStep4;
	}
	
	public void onStep4(GameObject g)
	{
		AppFacade.getInstance().SendNotification("sDramaFubenStep",5);
	}
	
	private void check()
	{
		// over runs only after the scene has changed and the loading screen is hidden.
		if(sceneId != PlayerData.getInstance().data.sceneId && !LoadingScreen.isShow)
		{
			FrameTimerManager.getInstance().remove(check);
			over();
		}
	}

	public void over()
	{
		isPlay = true;
		
		DramaControl.instance.canMove = true;
			
		SettingUtil.showAnnounceIcon(true);

	}
	
	
	private void hideIcon()
	{
		FubenTypeVo vo = new FubenTypeVo();
		// An exit state of 0 is sent with the fubenButton notification.
		vo.fubenExitState = 0;
		
		AppFacade.getInstance().SendNotification("hideTopMenu",false);
		AppFacade.getInstance().SendNotification("fubenButton",vo);
		SettingUtil.showAnnounceIcon(false);
		
	}
	
	public static DramaFubenControl getInstance()
	{
		if(instance == null)
			instance = new DramaFubenControl();
		return instance;
	}
}
