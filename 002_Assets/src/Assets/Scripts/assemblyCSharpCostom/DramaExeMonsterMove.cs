/*
 * Slides a thing from its current avatar position to data.point in equal increments, one per timer
 * call. It then writes the final position into its data and current point and calls onOver. start
 * derives the number of increments from the larger axis distance divided by data.step, with a
 * minimum of 1.
 */
using UnityEngine;
using AssemblyCSharp;

public class DramaExeMonsterMove
{
	public UIEventListener.VoidDelegate onOver;
	private Vector2 path;
	private Vector2 sourcePath;
	private float count;
	public DramaExeVO data;
	
	public DramaExeMonsterMove() {
	}

	ThingPlayer target;


	public void start() {
		target=ThingUtil.getThingById(data.thingId);
		path=new Vector2(target.avatar.transform.localPosition.x,target.avatar.transform.localPosition.y);
		sourcePath=new Vector2(path.x,path.y);

		// For example, moving from (100,50) to (400,80) with step 10: y gives 3, but the x
		// distance of 300 is larger, so count becomes 30. Each call then adds 10 to x and 1 to y.
		count=DataUtils.absFloat((data.point.y-path.y)/data.step);
		if(DataUtils.absFloat(data.point.x-path.x)>DataUtils.absFloat(data.point.y-path.y))  count=DataUtils.absFloat((data.point.x-path.x)/data.step);
		if((int)count<1)  count=1;

		FrameTimerManager.getInstance().add (1,(int)count, onMove,onEnd);
	}

	private void onEnd() {
		target.data.px=(int)path.x;
		target.data.py=(int)path.y;

		target._currentPoint=path;

		if(target==GlobalVar.player) {
			GlobalVar.player.updateSceneXY();
		}

		if(onOver!=null) onOver(null);
	}

	private void onMove() {
		path.x+=(data.point.x-sourcePath.x)/count;
		path.y+=(data.point.y-sourcePath.y)/count;

		target._currentPoint=path;

		target.avatar.transform.localPosition=new Vector3(path.x,path.y,200);

		if(target==GlobalVar.player && data.moveCamera)  GlobalVar.player.updateSceneXY();
	}
}
