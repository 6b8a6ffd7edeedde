/*
 * Carries the player, together with the scene object named 100, toward data.point over a fixed
 * number of ticks. The object is shifted by the same offset the player has moved. At the end, the
 * final position is written to player data and onOver is called, and movement input stays disabled
 * for the whole glide.
 */
using UnityEngine;
using AssemblyCSharp;

public class DramaExeCheckCloud
{
	public UIEventListener.VoidDelegate onOver;
	private Vector2 path;
	/// <summary>
	/// Fixed start position; the object's offset on each tick is path minus path2.
	/// </summary>
	private Vector2 path2;
	private Vector3 cloudPath;
	private Vector2 sourcePath;
	private GameObject cloud;
	private float count;
	public DramaExeVO data;
	
	public void start()
	{
		DramaControl.getInstance ().canMove = false;
		GlobalVar.player.stopWalking ();
		path = new Vector2 (GlobalVar.player.avatar.transform.localPosition.x, GlobalVar.player.avatar.transform.localPosition.y);
		path2 = new Vector2 (GlobalVar.player.avatar.transform.localPosition.x, GlobalVar.player.avatar.transform.localPosition.y);
		cloud = GameObject.Find("100");
		cloudPath = cloud.transform.localPosition;
		sourcePath = new Vector2 (path.x, path.y);
		// Ticks equal the larger axis distance divided by step, with a minimum of 1; for example,
		// 200 units on x with step 20 gives 10 ticks of 20.
		count = DataUtils.absFloat ((data.point.y - path.y) / data.step);
		if (DataUtils.absFloat (data.point.x - path.x) > DataUtils.absFloat (data.point.y - path.y))
			count = DataUtils.absFloat ((data.point.x - path.x) / data.step);
		if ((int)count < 1)
			count = 1;
		FrameTimerManager.getInstance().add(1, (int)count, onMove, onEnd);
	}

	private void onEnd() {
		// Stored as ints, so a fractional end position is truncated.
		PlayerData.getInstance ().data.px = (int)path.x;
		PlayerData.getInstance ().data.py = (int)path.y;
		GlobalVar.player.targetTilePoint = path;
		GlobalVar.player._currentPoint = path;
		// The avatar's z is pinned at 200 both here and on every tick.
		GlobalVar.player.avatar.transform.localPosition = new Vector3 (path.x, path.y, 200);
		onOver (null);
	}
	
	private void onMove(){
		path.x += (data.point.x - sourcePath.x) / count;
		path.y += (data.point.y - sourcePath.y) / count;
		GlobalVar.player.avatar.transform.localPosition = new Vector3 (path.x, path.y, 200);
		GlobalVar.player._currentPoint = path;
		cloud.transform.localPosition = new Vector3 (cloudPath.x + path.x - path2.x, cloudPath.y + path.y - path2.y, cloudPath.z);
		if (data.moveCamera)
			GlobalVar.player.updateSceneXY ();
	}
}
