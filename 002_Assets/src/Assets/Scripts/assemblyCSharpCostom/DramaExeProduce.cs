/*
 * Drives a scripted gathering step on thing data.thingId. It stops skill preparation, selects the
 * thing, waits until the player is not attacking, then moves the player to it with the PRODUCE
 * action. check watches for the produce run to start and hands off to check2, which waits for the
 * run to finish, plays the assist animation, calls onOver and later restores the wait animation. A
 * first dispose only arms canDispose; a later one removes every timer callback, stops preparation
 * and calls onOver.
 */
using UnityEngine;
using AssemblyCSharp;

public class DramaExeProduce:IExeAction
{
	public UIEventListener.VoidDelegate onOver;
	public DramaExeVO data;

	public DramaExeProduce() {
	}

	ThingPlayer thing;

	public void start() {
		DramaControl2.currentExe=this;
		if(SkillPrepare.instance!=null) SkillPrepare.instance.stop(false,false,true);

		thing=ThingUtil.getThingById(data.thingId);

		FightConfig.selectedId=thing.data.roleId;
		thing.selected=true;
		FrameTimerManager.getInstance().add (10,0, check);

		FrameTimerManager.getInstance().add (20,0, checkState);
	}

	private void checkState() {
		if(!GlobalVar.player.IsAttacking()) {
			GlobalVar.player.moveToObject(thing,RolePlayer.PRODUCE);
			// check5 repeats the move once after a delay if the player is no longer moving.
			FrameTimerManager.getInstance().add(50,1, check5);
			FrameTimerManager.getInstance().remove(checkState);
		}
	}

	private void check() {
		if(SkillPrepare.instance!=null && SkillPrepare.instance.ProduceIsRunning()) {
			if(canDispose) {
				dispose();
			}else {
				SkillPrepare.instance.setTip("curing");
				FrameTimerManager.getInstance().remove(check);
				FrameTimerManager.getInstance().add (10,0, check2);
			}
			// Armed after the first sighting of a running produce, so any later dispose, or check
			// seeing the run again, performs full cleanup.
			canDispose=true;
		}
	}

	private void check2() {
		if(!SkillPrepare.instance.ProduceIsRunning()) {
			FrameTimerManager.getInstance().remove(check2);
			SkillPrepare.instance.setTip("Collecting");
			GlobalVar.player.avatar.animation.Play("skill_fuzhu_near");

			onOver(null);

			FrameTimerManager.getInstance().add (40,1, check3);
		}
	}

	private void check3() {
		GlobalVar.player.avatar.animation.Play("wait");
	}

	private void check5() {
		if(!GlobalVar.player.isMove()) GlobalVar.player.moveToObject(thing,RolePlayer.PRODUCE);
	}

	bool canDispose=false;

	public void dispose() {
		if(!canDispose) {
			canDispose=true;
			return;
		}
		FrameTimerManager.getInstance().remove (checkState);
		FrameTimerManager.getInstance().remove (check);
		FrameTimerManager.getInstance().remove (check2);
		FrameTimerManager.getInstance().remove (check3);
		FrameTimerManager.getInstance().remove (check5);
		if(SkillPrepare.instance!=null) SkillPrepare.instance.stop(false,false,true);
		onOver(null);
	}
}
