/*
 * Shows or hides the scene thing with id 100 according to data.isShow, and always reports
 * completion through the one-shot onEnd timer. When hidden, check runs repeatedly and keeps the
 * avatar and its second child inactive. When shown, the thing is brought into view and rotated,
 * then check removes it from the registry and leaves its avatar active.
 */
using UnityEngine;
using AssemblyCSharp;

public class DramaExeLoadCloud
{
	public UIEventListener.VoidDelegate onOver;
	public DramaExeVO data;

	public DramaExeLoadCloud() {
	}

	public void start() {
		isShow=data.isShow;
		if(!data.isShow) {//不显示
			FrameTimerManager.getInstance().add (120,0, check);
		}else {

			ThingPlayer p=ThingUtil.getThingById(100);
			p.updateInView();
			p.avatar.transform.localRotation=new Quaternion();
			p.avatar.transform.Rotate(new Vector3(0,0,225));
			check();
		}

		FrameTimerManager.getInstance().add (20,1, onEnd);
	}

	private void onEnd() {
		onOver(null);
	}

	/// <summary>
	/// Static, so whichever instance started last decides what every pending check does.
	/// </summary>
	public static bool isShow=false;

	private void check() {

		if(isShow && ThingUtil.getThingById(100)==null) {
			FrameTimerManager.getInstance().remove(check);
			return ;
		}

		GameObject p=ThingUtil.getThingById(100).avatar;
		if(p!=null) {
			if(isShow) {
				ThingUtil.remove(ThingUtil.getThingById(100));
				FrameTimerManager.getInstance().remove(check);
				p.gameObject.SetActive(true);
			}else {
				p.gameObject.SetActive(false);
				p.transform.GetChild(1).gameObject.SetActive(false);
			}
		}
	}
}
