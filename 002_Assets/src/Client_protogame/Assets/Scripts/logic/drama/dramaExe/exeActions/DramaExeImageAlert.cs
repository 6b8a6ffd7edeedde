/*
 * Shows the juqing_1 image 150 up inside bottomMiddle and pulses its alpha each tick for 130
 * ticks, then destroys it.
 */
using UnityEngine;
using AssemblyCSharp;



public class DramaExeImageAlert
{
	public UIEventListener.VoidDelegate onOver;
	public DramaExeVO data;
	private Image img;
	private float alpha = 1f;
	private int flag = 1;
	
	public void start()
	{
		img = UICreate.create<Image> (GameObject.Find ("bottomMiddle"), 0, 150, 0);
		img.Url = UrlManager.GetImagesPath ("effect/juqing_1.png");
		FrameTimerManager.getInstance().add (1, 130, onAlpha, destroy);
	}
	
	private void onAlpha()
	{
		UITexture texture = img.transform.GetChild (0).transform.GetComponent<UITexture> ();
		texture.color = new Color (1f, 1f, 1f, alpha);
		// Alpha falls by 0.05 per tick until it reaches about 0.05 (roughly 19 ticks), then rises
		// back to 1, giving a repeating fade.
		alpha -= 0.05f * flag;
		if (alpha <= 0.05f)
			flag = -1;
		else if (alpha >= 1f)
			flag = 1;
	}
	
	private void destroy()
	{
		FrameTimerManager.getInstance ().remove (onAlpha);
		UnityEngine.Object.DestroyObject (img.MainTexture);
		if(img != null)
		{
			img.dispose ();
			UnityEngine.Object.Destroy (img);
			img = null;
		}
	}
}
