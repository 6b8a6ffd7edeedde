/*
 * Waits until loading has finished, scene 60400 is current and the player exists, then runs a
 * two-step queue: a talk popup followed by a blood check. Each step's completion calls next, which
 * pops the next step. An empty queue shows a speech bubble over the selected thing. fubenOver
 * starts polling for leftover drop items, then picks them up and sends sFubenExit.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using AssemblyCSharp;



public class DramaExeFuben3
{
	/// <summary>
	/// Non-null only between a passing check and fubenOver.
	/// </summary>
	public static DramaExeFuben3 instance;
	private List<DramaExeVO> lstExe;
	/// <summary>
	/// Counts checkExit polls; once it reaches 20, exit is scheduled even if drops remain.
	/// </summary>
	private int count = 0;
	private GameObject speakObj;
	
	public void start()
	{
		FrameTimerManager.getInstance ().add (10, 0, check);
	}
	
	private void check()
	{
		// check keeps polling until all three conditions hold, then removes itself so the queue is
		// built only once.
		if (LoadingScreen.isShow || MapConfig.currSceneId != 60400 || GlobalVar.player.self == null)
			return;
		FpsControl.isAutoCheckScene = false;
		FrameTimerManager.getInstance ().remove (check);
		instance = this;
		lstExe = new List<DramaExeVO> ();
		DramaExeVO vo = new DramaExeVO ();
		vo.exeType = "talk";
		vo.talkId = "11";
		vo.isShow = true;
		lstExe.Add (vo);
		
		vo = new DramaExeVO ();
		vo.exeType = "checkBlood";
		vo.cid = LanUtil.getValue(110466);
		vo.step = 50;
		lstExe.Add (vo);
		next ();
	}
	
	/// <summary>
	/// The optional GameObject parameter lets next serve directly as each step's completion
	/// callback.
	/// </summary>
	private void next(GameObject go = null)
	{
		// If the selected thing is missing, no bubble is built and over is never scheduled.
		if (lstExe.Count == 0) {
			ThingPlayer c = ThingUtil.getThingById(FightConfig.selectedId);
			if (c == null)
				return;
			speakObj = UICreate.createGameObject (c.avatar, 50, 0, 0);
			speakObj.transform.Rotate (new Vector3 (0, 90 - c.direction, 0));
			UISprite ui = UICreate.createUISprite (speakObj, "chat_roleFunc_bg", -100, 280);
			ui.transform.localScale = new Vector3 (-1, -1, 1);
			ui.SetDimensions (221, 100);
			UILabel label = UICreate.createNormalLabel (speakObj, LanUtil.getValue(110467), 0, 290, 250, 50);
			label.fontSize = 24;
			label.transform.localScale = new Vector3 (-1, 1, 1);
			FrameTimerManager.getInstance ().add (60, 1, over);
		} else {
			// Steps are consumed front-first and each one's completion re-enters next, so they run
			// strictly in order.
			DramaExeVO vo = lstExe [0];
			lstExe.RemoveAt (0);
			if (vo.exeType == "checkBlood") {
				new DramaExeCheckBlood () {
					data = vo,
					onOver = next
				}.start ();
			} else if (vo.exeType == "talk") {
				DramaPopup.play (vo.talkId);
				DramaPopup.instance.onPlayEnd = next;
			}
		}
	}
	
	public void fubenOver() {
		instance = null;
		FpsControl.isAutoCheckScene = true;
		FrameTimerManager.getInstance ().add (30, 0, checkExit);
		FrameTimerManager.getInstance ().remove (setSelect);
	}
	
	private void checkExit() {
		count++;
		bool have = false;
		Dictionary<string, ThingPlayer> dic = ThingUtil.things();
		foreach (KeyValuePair<string, ThingPlayer> pair in dic) {
			DropItemThing item = pair.Value as DropItemThing;
			if(item != null) {
				have = true;
				break;
			}
		}
		if (MapConfig.currSceneId == 60400) {
			// Exit is scheduled 150 ticks out once no drop item is present or after 20 polls;
			// leaving the scene stops polling with no exit.
			if (count >= 20 || have == false) {
				FrameTimerManager.getInstance ().add (150, 1, exit);
				FrameTimerManager.getInstance ().remove (checkExit);
			} 
		} else
			FrameTimerManager.getInstance ().remove (checkExit);
	}
	
	private void exit() {
		// The scene is re-checked because the player may have left during the 150-tick wait.
		if (MapConfig.currSceneId == 60400) {
			Dictionary<string, ThingPlayer> dic = ThingUtil.things();
			foreach (KeyValuePair<string, ThingPlayer> pair in dic) {
				DropItemThing item = pair.Value as DropItemThing;
				if(item != null) {
					item.pickup ();
				}
			}
			if (MyAlert.isWinShow)
				MyAlert.getInstance ().destroy ();
			AppFacade.getInstance ().SendNotification ("sFubenExit");
		}
	}

	private void starHook()
	{
	}
	
	private void setSelect() {
		ThingPlayer thing = ThingUtil.getThingById (FightConfig.selectedId);
		if (thing != null) {
			thing.selected = true;
			AppFacade.getInstance ().SendNotification ("showNpcHead", thing.data);
		}
	}
	
	private void over()
	{
		// Runs 60 ticks after the bubble appears.
		UnityEngine.Object.Destroy(speakObj);
	}
}
