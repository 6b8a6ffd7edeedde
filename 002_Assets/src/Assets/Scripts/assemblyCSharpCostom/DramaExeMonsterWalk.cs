/*
 * Disables drama movement and sends a thing along three fixed points through ThingUtil.thingMove.
 * It polls on the "default" timer until the avatar's truncated position equals the last point,
 * then calls onOver and stops polling.
 */
using UnityEngine;
using System.Collections;
using AssemblyCSharp;

public class DramaExeMonsterWalk
{
	public UIEventListener.VoidDelegate onOver;
	public DramaExeVO data;

	public DramaExeMonsterWalk() {
	}

	System.Collections.ArrayList list;



	public void start() {

		DramaControl.getInstance().canMove=false;

		FrameTimerManager.getTimer("default").add (1,0, check);

		list = new System.Collections.ArrayList();
		list.Add (new Vector2(1759,882));
		list.Add (new Vector2(1662,889));
		list.Add (new Vector2(1785,888));

		ThingUtil.thingMove(data.thingId,list,3);

	}

	private void check() {
		ThingPlayer thing=ThingUtil.getThingById(data.thingId);
		if((int)thing.avatar.transform.localPosition.x==1785 && (int)thing.avatar.transform.localPosition.y==888) {
			onOver(null);
			FrameTimerManager.getTimer("default").remove(check);
		}
	}
}
