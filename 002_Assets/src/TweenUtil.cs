/*
 * Runs a static queue of per-GameObject tweens on a frame timer. addTween keeps one TweenStruct
 * per object, appends a state to it, and registers onEnterFrame the first time work appears. Each
 * frame, states past their delay are interpolated linearly; finished ones snap to their target and
 * are removed, and objects with no states left are dropped. The callback unregisters itself when
 * the queue empties. Each delay is measured from when the object's struct was created, not from
 * when the state was added.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// GameObject动画辅助类
/// </summary>
public class TweenUtil
{
	private static List<TweenStruct> list = new List<TweenStruct>();
	/// <summary>
	/// Guards against registering onEnterFrame with the frame timer more than once.
	/// </summary>
	private static bool isRunning = false;

	/// <summary>
	/// 添加单个动画
	/// </summary>
	/// <param name='go'>
	/// 要进行动作的GameObject.
	/// </param>
	/// <param name='time'>
	/// 动作进行时间.
	/// </param>
	/// <param name='delay'>
	/// 延迟时间.
	/// </param>
	/// <param name='targetPos'>
	/// 位移目标.
	/// </param>
	/// <param name='targetRot'>
	/// 角度目标.
	/// </param>
	/// <param name='targetScale'>
	/// 缩放目标.
	/// </param>
	public static void addTween(GameObject go, float time, float delay, Vector3? targetPos = null, Quaternion? targetRot = null, Vector3? targetScale = null)
	{
		// A call with no position, rotation or scale target queues nothing.
		if (targetPos == null && targetRot == null && targetScale == null) {
						return;		
		}
		int index = getTweenStruct (go);
		TweenStruct up;
		if (index == -1) {
				up = new TweenStruct ();
				up.go = go;
				// The start time is set only when the struct is created. A state added 2 seconds
				// later with a delay of 1 begins at once, partway through.
				up.startTime = Time.time;
				up.states = new List<TweenStateStruct> ();
				list.Add (up);

		} else {
				up = list [index];
		}
		TweenStateStruct upState = new TweenStateStruct ();
		upState.time = time;
		upState.delay = delay;
		upState.targetPos = targetPos;
		upState.targetRot = targetRot;
		upState.targetScale = targetScale;
		up.states.Add (upState);
		if (!isRunning) {
				isRunning = true;
			FrameTimerManager.getInstance().add(1,0, onEnterFrame);
		}
	}

	/// <summary>
	/// 添加一个位移动画.
	/// </summary>
	/// <param name='go'>
	/// 要进行动画的GameObject
	/// </param>
	/// <param name='time'>
	/// 动画进行时间.
	/// </param>
	/// <param name='delay'>
	/// 延迟时间.
	/// </param>
	/// <param name='targetPos'>
	/// 目标位置.
	/// </param>
	public static void addTransTween(GameObject go, float time, float delay, Vector3 targetPos)
	{
		addTween (go, time, delay, targetPos);
	}

	
	private static void onEnterFrame()
	{
		// Removals inside the loops are offset by decrementing the index, so no entry is skipped.
		for (int i=0; i<list.Count; i++) {
			TweenStruct up = list[i];
			float tweenTime = Time.time - up.startTime;
			for (int j=0; j<up.states.Count; j++) {
				TweenStateStruct state = up.states[j];
				
				// A finished state snaps exactly to its target, so a last frame that lands past
				// the end does not leave the object short of it.
				if (tweenTime > state.delay + state.time) {
					if (state.targetPos != null)
						up.go.transform.localPosition = (Vector3)state.targetPos;
					if (state.targetRot != null)
						up.go.transform.localRotation = (Quaternion)state.targetRot;
					if (state.targetScale != null)
						up.go.transform.localScale = (Vector3)state.targetScale;
					up.states.RemoveAt(j);
					j--;

				} else if (tweenTime > state.delay) {
					// Start values are captured on the first active frame, so any transform change
					// made during the delay becomes the start.
					if (!state.setStart) {
						state.setStart = true;
						state.startPos = up.go.transform.localPosition;
						state.startRot = up.go.transform.localRotation;
						state.startScale = up.go.transform.localScale;
					}
					// This is the fraction of the run done. With delay 0.5, time 2 and 1.5 seconds
					// elapsed, f is 0.5 and the object is halfway.
					float f = (tweenTime - state.delay) / state.time;
					if (state.targetPos != null)
						up.go.transform.localPosition = (Vector3)state.startPos + ((Vector3)state.targetPos - (Vector3)state.startPos) * f;
					if (state.targetRot != null)
						up.go.transform.localRotation = Quaternion.Slerp((Quaternion)state.startRot, (Quaternion)state.targetRot, f);
					if (state.targetScale != null)
						up.go.transform.localScale = (Vector3)state.startScale + ((Vector3)state.targetScale - (Vector3)state.startScale) * f;
				}
			}
			if (up.states.Count == 0) {
				list.RemoveAt(i);
				i--;
			}
		}
		if (list.Count == 0) {
			// When no objects remain, the callback unregisters, and the next addTween registers it
			// again.
			stopEnterFrame();
		}
	}

	/// <summary>
	/// 停止GameObject上所有动画
	/// </summary>
	/// <param name='go'>
	/// 目标GameObject
	/// </param>
	public static void stop(GameObject go)
	{
		// The object stays where it is; on the next frame, if the queue is empty, the callback
		// stops itself.
		int index = getTweenStruct(go);
		if (index == -1) {
			return;
		}
		list.RemoveAt(index);
	}
	
	private static void stopEnterFrame()
	{
		if (isRunning) {
			isRunning = false;
			FrameTimerManager.getInstance().remove(onEnterFrame);
		}
	}
	
	/// <summary>
	/// 停止并清除所有动画
	/// </summary>
	public static void dispose()
	{
		// Unregistering first stops any further frames from touching the entries being cleared.
		stopEnterFrame();
		list.Clear();
	}
	
	private static int getTweenStruct(GameObject go)
	{
		// Matching uses Unity object equality, and the result is -1 when the object has no entry.
		for (int i=0; i<list.Count; i++) {
			if (list[i].go == go) {
				return i;
			}
		}
		return -1;
	}
}
