/*
 * After data.delay ticks, stops particle emission on the first child of the object named 100, then
 * destroys that object 5 ticks later.
 */
using UnityEngine;
using AssemblyCSharp;

public class DramaExeCloud
{
	public UIEventListener.VoidDelegate onOver;
	public DramaExeVO data;
	private GameObject cloud;
	public void start()
	{
		FrameTimerManager.getTimer ("default").add ((int)data.delay, 1, stop);
		FrameTimerManager.getTimer ("default").add ((int)(data.delay + 5), 1, destroy);
	}

	private void stop() {
		cloud = GameObject.Find ("100");
		cloud.transform.GetChild (0).particleSystem.emissionRate = 0;
	}

	private void destroy() {
		Object.Destroy (cloud);
	}
}
