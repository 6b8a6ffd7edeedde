/*
 * Glides the player's logical position toward data.point in equal per-tick increments, refreshing
 * the scene view each tick. At the end it sets the position from the avatar and calls onOver.
 */
using UnityEngine;
using AssemblyCSharp;

public class DramaExeCamera
{
	public UIEventListener.VoidDelegate onOver;
	public DramaExeVO data;
	private Vector2 path;
	private Vector2 sourcePath;
	private float count;
	
	public void start()
	{
		path = new Vector2 (GlobalVar.player.avatar.transform.localPosition.x, GlobalVar.player.avatar.transform.localPosition.y);
		sourcePath = new Vector2 (path.x, path.y);
		// The tick count is the larger axis distance divided by step. For example, moving from
		// (0,0) to (300,100) with step 10 gives 30 ticks of (10, 3.33). A count of 1 or less ends
		// at once.
		count = DataUtils.absFloat ((data.point.y - path.y) / data.step);

		if (DataUtils.absFloat (data.point.x - path.x) > DataUtils.absFloat (data.point.y - path.y))
			count = DataUtils.absFloat ((data.point.x - path.x) / data.step);
		if (count > 1) {
			FrameTimerManager.getInstance().add(1, (int)count, onMove, onEnd);
			DramaControl.getInstance ().canMove = false;
		} else {
			onEnd();
		}
		
	}
	
	
	private void onEnd(){
		GlobalVar.player._currentPoint = new Vector2(GlobalVar.player.avatar.transform.localPosition.x, GlobalVar.player.avatar.transform.localPosition.y);
		onOver (null);
	}
	
	private void onMove(){
		path.x += (data.point.x - sourcePath.x) / count;
		path.y += (data.point.y - sourcePath.y) / count;
		GlobalVar.player._currentPoint = path;
		GlobalVar.player.updateSceneXY ();
	}
}
