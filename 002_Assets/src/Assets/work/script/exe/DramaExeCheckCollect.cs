/*
 * Waits in two phases on the default timer: first for a SkillPrepare production to start, then for
 * it to stop, at which point onOver runs. Movement stays enabled throughout.
 */
using AssemblyCSharp;
using UnityEngine;

public class DramaExeCheckCollect
{
	public UIEventListener.VoidDelegate onOver;
	public DramaExeVO data;
	
	public void start() {
		DramaControl.getInstance().canMove = true;
		FrameTimerManager.getTimer("default").add (1, 0, check);
	}
	
	private void check() {
		if (SkillPrepare.instance != null && SkillPrepare.instance.ProduceIsRunning()) {
			FrameTimerManager.getTimer("default").remove(check);
			FrameTimerManager.getTimer("default").add (1, 0, checkCollect);
		}
	}
	
	private void checkCollect() {
		if (!SkillPrepare.instance.ProduceIsRunning()) {
			FrameTimerManager.getTimer("default").remove(checkCollect);
			onOver (null);
		}
	}
}
