/*
 * Reports done at once, but keeps a per-tick idle counter running until dispose. After more than
 * data.step ticks with no movement or attack, and hooking off, HookControl is started.
 */
using UnityEngine;
using AssemblyCSharp;

public class DramaExeCheckHook : IExeAction
{
	public UIEventListener.VoidDelegate onOver;
	public DramaExeVO data;

	private int count;

	public void start() {
		FrameTimerManager.getInstance ().add (1, 0, check);
		if (onOver != null)
			onOver (null);
	}
	
	private void check() {
		if (GlobalVar.player.isMove ()) {
			count = 0;
			return;
		} else if (GlobalVar.player.IsAttacking ()) {
			count = 0;
			return;
		} else {
			count ++;
			if(count > data.step && !GlobalVar.hooking)
			{
				HookControl.Instance.Start();
			}
		}
	}
	
	public void dispose() {
		FrameTimerManager.getInstance ().remove (check);
	}
}
