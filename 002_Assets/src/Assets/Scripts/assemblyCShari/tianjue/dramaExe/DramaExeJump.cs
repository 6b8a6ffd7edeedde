/*
 * Walks the player through a fixed list of waypoints, then calls onOver. start registers onCheck
 * on the frame timer and moves toward the first point. onCheck calls next when the avatar's
 * truncated position equals the target, and next removes onCheck once the list is empty.
 */
using UnityEngine;
using System.Collections.Generic;
using AssemblyCSharp;

public class DramaExeJump
{
	public UIEventListener.VoidDelegate onOver;
	public DramaExeVO data;

	public DramaExeJump() {
	}

	private Vector2 targetPoint;
	public void start() {
		FrameTimerManager.getInstance ().add (5, 0, onCheck);

		next ();
	}



	/// <summary>
	/// Consumed from the front by next, so each instance walks the route once.
	/// </summary>
	List<Vector2> pathList=new List<Vector2>{new Vector2(1925,826),new Vector2(2128,834),new Vector2(2115,705),new Vector2(2325,700),new Vector2(2295,615)};

	private void next() {
		if(pathList.Count==0) {
			FrameTimerManager.getInstance ().remove (onCheck);
			if(onOver!=null) onOver(null);
		}else {
			targetPoint=pathList[0];
			pathList.RemoveAt(0);

			GlobalVar.player.moveToObject(targetPoint,RolePlayer.SCENE);
			GlobalVar.player.animationControl.SetAction(5,1,false);
		}
	}

	private void onCheck() {
		if(((int)GlobalVar.player.avatar.transform.localPosition.x)==targetPoint.x && ((int)GlobalVar.player.avatar.transform.localPosition.y)==targetPoint.y) {
			next();
		}
	}
}
