/*
 * Runs a short scripted sprint for the player. start fills a queue with three steps, and next
 * takes them off the front one at a time. Each step calls next again when it finishes: through
 * onOver for the walk steps, and through loadBodyComplete for the effect step. While the boosted
 * walk runs, check cuts it short. When the queue is empty, next removes the speed-line effect,
 * restores the saved speed and movement, and opens the NPC talk menu.
 */
using System;
using System.Collections.Generic;
using AssemblyCSharp;
using UnityEngine;



public class DramaExeQuickWalk
{
	/// <summary>
	/// Steps are consumed from index 0 by next. An empty list means the sprint is finished.
	/// </summary>
	private List<DramaExeVO> lstExe;
	/// <summary>
	/// Move speed saved before the boost so it can be restored. Example: moveSpeed 4 gives a
	/// running speed of 10 until it is set back to 4.
	/// </summary>
	private double speed;
	private DramaExeWalk exe;
	/// <summary>
	/// Counts check ticks. It is never reset, so one instance is meant for a single sprint.
	/// </summary>
	private int k;
	
	public void start()
	{
		lstExe = new List<DramaExeVO>();
		
		DramaExeVO data = new DramaExeVO();
		data.exeType = DramaExeVO.CHECK_WALK2;
		data.point = new Vector2(1784f, 3435f);
		lstExe.Add(data);
		
		data = new DramaExeVO();
		data.exeType = DramaExeVO.BUBLE_EFFECT;
		data.cid = "speedLineGrp";
		data.effectCategory = "effects";
		data.thingId = PlayerData.getInstance().data.roleId;
		lstExe.Add(data);
		
		data = new DramaExeVO();
		data.exeType = DramaExeVO.CHECK_WALK;
		data.point = new Vector2(1740f, 1980f);
		lstExe.Add(data);

		next(null);
	}
	
	private void next(GameObject g)
	{
		if(lstExe.Count == 0)
		{
			// Also unregisters check here, in case the walk ended before check removed itself.
			TimeManager.remove(check);
			
			// Finds the child that loadBodyComplete attached under this exact name.
			Transform tran = GlobalVar.player.avatar.transform.Find("speedLineGrp");
			tran.gameObject.SetActive(false);
			UnityEngine.Object.Destroy(tran.gameObject);
			
			DramaControl.instance.canMove = true;
			GlobalVar.player.updateSpeed(speed);
			
			NpcTalkConfig.selectNpcId = 801020010;
			AppFacade.getInstance().SendNotification("menuOpen", new ModuleParam("npcTalk", 1, 0, null, null));
			return;
		}
		
		DramaExeVO data = lstExe[0];
		lstExe.RemoveAt(0);
		if(data.exeType == DramaExeVO.CHECK_WALK2)
		{
			// DramaExeCheckWalk calls next when it is over, which moves on to the next step.
			new DramaExeCheckWalk(){data = data, onOver = next}.start();
		}
		if(data.exeType == DramaExeVO.CHECK_WALK)
		{
			exe = new DramaExeWalk();
			exe.data = data;
			exe.onOver = next;
			exe.start();
			// The speed is read before the boost, so the later restore uses the unboosted value.
			speed = PlayerData.getInstance().data.moveSpeed;
			GlobalVar.player.updateSpeed(speed * 2.5);
			TimeManager.add(check);
		}
		if(data.exeType == DramaExeVO.BUBLE_EFFECT)
		{
			AppFacade.getInstance().SendNotification("hideAllMainPanel", 2);
			// This branch does not call next itself. loadBodyComplete does that once the effect is
			// attached, so the queue waits for the load.
			LoadManager.getInstance().LoadSceneUnity3d(UrlManager.ModelPath(data.cid, data.effectCategory), loadBodyComplete, null, null, null, 2);
		}
	}
	
	public void loadBodyComplete(LoadParam param)
	{
		GameObject effect = GameObject.Instantiate(param.assetbundle.Load("speedLineGrp", typeof(GameObject))) as GameObject;
		effect.name = "speedLineGrp";
		effect.transform.parent = GlobalVar.player.avatar.transform;
		effect.transform.localScale = new Vector3(0.01f,0.01f,0.01f);
		effect.transform.localPosition = new Vector3(0,1.5f,0);
		effect.transform.localRotation = new Quaternion(0, 0, 0, 0);
		// After the rotation is reset, the effect is flipped 180 degrees around the z axis.
		effect.transform.Rotate(new Vector3(0,0,180));
		
		EffectUtil.resetShader(effect.transform, false, true);
		
		// The bundle is released once its prefab has been instantiated.
		LoadManager.getInstance().removeResource(param.url);
		
		next(null);
	}
	
	private void check()
	{
		// && binds tighter than ||. The walk ends after 5 ticks once the player stops, or after 8
		// ticks in any case. Example: at k=6 while still moving it continues; at k=9 it ends.
		if(k > 5 && !GlobalVar.player.isMove() || k > 8 )
		{
			exe.end();
			TimeManager.remove(check);
		}
		k++;
	}
}
