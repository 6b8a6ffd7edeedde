/*
 * Plays a scripted descent. start queues three steps: a walk to startPoint, a fall to endPoint,
 * and an action that sets the player's facing. next runs them in order, and each step's onOver
 * calls next again. Inside an instance, start does not run them at once: it polls check until the
 * player is out of the instance and the world map's endPoint has thingId 801080024. When the queue
 * is empty, next restores movement, shows panels and sends sTransferNewBie with endPoint. In scene
 * 10700 it also schedules goNpc.
 */
using System.Collections.Generic;
using AssemblyCSharp;
using UnityEngine;



public class DramaExeQuickWalk2
{
	/// <summary>
	/// These public fields must be set before start, because start copies them into the queued
	/// steps.
	/// </summary>
	public Vector2 startPoint = new Vector2(1335, 4005);
	public Vector2 endPoint = new Vector2(2043, 3545);
	public int direction = -45;
	
	
	private List<DramaExeVO> lstExe;
	private DramaExeWalk exe;
	
	public void start()
	{
		lstExe = new List<DramaExeVO>();
		
		DramaExeVO data = new DramaExeVO();
		data.exeType = DramaExeVO.CHECK_WALK;
		data.point = startPoint;
		lstExe.Add(data);
		
		data = new DramaExeVO();
		data.exeType = DramaExeVO.FALL;
		data.point = endPoint;
		// The step value is passed on to DramaExeFall.
		data.step = 25;
		lstExe.Add(data);
		
		data = new DramaExeVO();
		data.exeType = DramaExeVO.ACTION;
		data.thingId = PlayerData.getInstance().data.roleId;
		data.dir = direction;
		lstExe.Add(data);

		// check keeps running until it removes itself, and only then does the sequence begin.
		if(FuBenUtil.isFuben())
			FrameTimerManager.getInstance().add(30,0, check);
		else
			next(null);
	}
	
	private void check()
	{
		if(!FuBenUtil.isFuben())
		{
			 if(WorldMapUtil.endPoint != null && WorldMapUtil.endPoint.thingId == 801080024)
			 {
	   			  FrameTimerManager.getInstance().remove(check);
				  next(null);
		  	 }
		}
	}
	
	private void next(GameObject g)
	{
		if(lstExe.Count == 0)
		{
			DramaControl.getInstance().canMove = true;
			
			AppFacade.getInstance().SendNotification("hideAllMainPanel", 1);
			
			BaseVo vvo = new BaseVo();
			// Coordinates are truncated to int. Example: 2043.0 becomes 2043.
			vvo.posX = (int)endPoint.x;
			vvo.posY = (int)endPoint.y;
			vvo.sceneId = MapConfig.currSceneId;
			AppFacade.getInstance().SendNotification("sTransferNewBie", vvo);

			// In scene 10700, goNpc is scheduled so the player walks to NPC 801080024 to talk.
			if(vvo.sceneId == 10700)
				FrameTimerManager.getInstance().add(30,1,goNpc);
		
			return;
		}
		
		DramaExeVO data = lstExe[0];
		lstExe.RemoveAt(0);

		if(data.exeType == DramaExeVO.ACTION)
		{
			new DramaExeAction(){data = data, onOver = next}.start();
		}

		if(data.exeType == DramaExeVO.FALL)
		{
			new DramaExeFall(){data = data, onOver = next}.start();
			// Besides starting the fall, this sets the player's facing, plays sjump at half speed
			// and sends sGetOffMount.
			GlobalVar.player.direction = direction;
			GlobalVar.player.avatar.animation["sjump"].speed = 0.5f;
			GlobalVar.player.avatar.animation.Play("sjump");
			
			AppFacade.getInstance().SendNotification("sGetOffMount");
		}
		
		if(data.exeType == DramaExeVO.CHECK_WALK)
		{
			exe = new DramaExeWalk();
			exe.data = data;
			exe.onOver = next;
			exe.start();
			AppFacade.getInstance().SendNotification("hideAllMainPanel", 2);
		}
	}
	
	private void goNpc(){
		
		RolePlayer.getInstance().moveToObject(ThingUtil.getThingById(801080024L), RolePlayer.NPC_TALK);
		
	}
	
}
