/*
 * Blinks an image near the bottom middle of the main panel. Each onAlpha call raises the alpha by
 * 0.05. On reaching full it resets to transparent and swaps the image between two x positions.
 * When the timer completes, destroy releases the image and calls onOver, and dispose takes the
 * same path.
 */
using UnityEngine;
using AssemblyCSharp;

public class DramaExePop:IExeAction
{
	public UIEventListener.VoidDelegate onOver;
	public DramaExeVO data;

	public DramaExePop() {
	}

	private float alpha=1.0f;

	Image img;
	public void start() {
		DramaControl2.currentExe=this;
		
		img=UICreate.create<Image>(MainPanel.bottomMiddle,0,0,0);
		img.setLocation(1,100,0);
		img.Url=UrlManager.GetImagesPath("newbie/hou.png");
		FrameTimerManager.getInstance().add (2,60, onAlpha,destroy);
	}

	private void onAlpha() {
		UITexture t=img.transform.GetChild(0).transform.GetComponent<UITexture>();
		t.color=new Color(1,1,1,alpha);
		alpha+=0.05f;
		// alpha starts at 1, so the first call already resets it to 0 and moves the image.
		if(alpha>=1.0f) {
			alpha=0;
			if(img.transform.localPosition.x>0)	
				img.setLocation(-50,100,0);
			else 
				img.setLocation(1,100,0);
		}
	}

	private void destroy() {
		FrameTimerManager.getInstance().remove (onAlpha);
		GameObject.DestroyObject(img.MainTexture);
		if(img!=null) {
			img.dispose();
			GameObject.Destroy(img);
			img=null;
		}
		
		onOver(null);
	}

	public void dispose() {
		destroy();
	}
}
