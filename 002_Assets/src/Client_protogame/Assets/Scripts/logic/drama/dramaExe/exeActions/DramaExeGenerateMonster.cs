/*
 * Spawns one NPC-kind thing from a step's id, cid, point and direction, with its nickname looked
 * up under the robot config. It reports completion two ticks later. For cid 806010001 it also
 * polls every tick until the avatar exists, then moves it to a fixed tile, shows the gun child and
 * plays jump.
 */
using UnityEngine;
using AssemblyCSharp;



public class DramaExeGenerateMonster
{
	public UIEventListener.VoidDelegate onOver;
	private AnimalPlayer thing;
	public DramaExeVO data;
	
	public void start()
	{
		AnData _animalData = new AnData ();
		_animalData.roleId = data.thingId;
		_animalData.kind = AnKind.NPC;
		_animalData.cid = data.cid;
		_animalData.nickname = JsonUtil.getString(ConfigManager.getInstance().getMiniJson("robot"),data.cid + ".name");
		_animalData.px = (int)data.point.x;
		_animalData.py = (int)data.point.y;
		_animalData.dir = data.dir;
		
		thing = ThingUtil.addAnimal(_animalData);
		thing.updateInView ();
		// Completion does not wait for the avatar to load; onOver must be set before start.
		FrameTimerManager.getInstance().add(2, 1, onEnd);
		if(data.cid == "806010001")
		{
			FrameTimerManager.getInstance().add(1, 0, check);
		}
	}
	
	private void check()
	{
		if(thing.avatar != null)
		{
			thing.setTilePoint(4395, 1035);
			thing.avatar.transform.FindChild("506010001@gun").gameObject.SetActive(true);
			thing.avatar.animation.Play("jump");
			FrameTimerManager.getInstance().remove(check);
			// Sound plays 50 ticks after the jump, and only if one is set.
			if(data.sound != null)
				FrameTimerManager.getInstance().add(50, 1, delayPlay);
		}
	}
	private void delayPlay()
	{
		AudioManager.playBeginMusic (data.sound, AudioUtil.LEVEL_WINDOW);
	}
	
	private void onEnd()
	{
		onOver (null);
	}
}
