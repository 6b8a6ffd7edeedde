/*
 * Shrinks the player avatar one step per frame. Each tick subtracts data.step from every scale
 * axis and shifts the avatar left 1 and up 2, with z fixed at 200. This continues until the x
 * scale is at or below 10; then onOver is called and the callback is removed. start turns movement
 * off, and this class does not turn it back on.
 */
using System;
using AssemblyCSharp;
using UnityEngine;



public class DramaExeScale
{
	public UIEventListener.VoidDelegate onOver;
	public DramaExeVO data;
	private Transform transform;
	
	public void start()
	{
		DramaControl.getInstance().canMove = false;
		GlobalVar.player.stopWalking();
		
		transform = GlobalVar.player.avatar.transform;
		
		FrameTimerManager.getInstance().add(1,0,onScale);
	}
	
	/// <summary>
	/// Resets the scale to 100 on each axis.
	/// </summary>
	private void onReset()
	{
		transform.localScale = new Vector3(100,100,100);
	}
	
	private void onScale()
	{
		if(transform == null)
		{
			FrameTimerManager.getInstance().remove(onScale);
		}
		else
		{
			// Any exception is discarded, and the callback stays registered.
			try{
			transform.localScale = new Vector3(transform.localScale.x - data.step,transform.localScale.y - data.step,transform.localScale.z - data.step);
			transform.localPosition = new Vector3(transform.localPosition.x - 1,transform.localPosition.y+2,200);
			// Example: scale 100 with step 30 gives 70, then 40, then 10, so it stops on the third
			// tick.
			if(transform.localScale.x <= 10)
			{
				if(onOver != null) onOver(null);

				FrameTimerManager.getInstance().remove(onScale);
			}
			}catch(Exception){}
		}
	}
}
