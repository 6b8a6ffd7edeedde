/*
 * Polls every 5 ticks and calls onOver once the avatar reaches data.point, comparing data.point.y
 * with the avatar's z.
 */
using AssemblyCSharp;
using UnityEngine;

public class DramaExeCheckWalk : IExeAction
{
	private const float NUM_HUNDRED = 100;

	public UIEventListener.VoidDelegate onOver;
	public DramaExeVO data;

	public void start() {
		DramaExeFuben0.currentExe = this;
		FrameTimerManager.getInstance().add (5, 0, check);
	}
	
	private void check() {
		if (GlobalVar.player == null || GlobalVar.player.avatar == null)
			return;
		Vector3 pos = GlobalVar.player.avatar.transform.localPosition;
		// Arrival means being within 100 units on both x and z.
		if (DataUtils.absFloat(pos.x - data.point.x) < NUM_HUNDRED && DataUtils.absFloat(pos.z - data.point.y) < NUM_HUNDRED ) {
			FrameTimerManager.getInstance().remove(check);
			if(onOver != null)
				onOver (null);
			return;
		} else if (pos.x > data.point.x && (DataUtils.absFloat (pos.z - data.point.y) < 500) && (FuBenUtil.isZhuangBiFuBen())) {
			FrameTimerManager.getInstance().remove(check);
			if(onOver != null)
				onOver (null);
		}

	}
	
	public void dispose() {
		FrameTimerManager.getInstance ().remove (check);
	}
}
