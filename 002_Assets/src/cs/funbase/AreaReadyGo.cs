/*
 * Shows a two-step countdown popup before an arena fight: the ready image for one second, then the
 * go image for one second, after which the popup removes itself. getInstance builds the component
 * once on a new GameObject, and Start builds the images. Invoke timers drive each step.
 */
using UnityEngine;

using AssemblyCSharp;

public class AreaReadyGo:Popup
{
	private static AreaReadyGo instance;
	

	private SimpleBg myBg;

	private SimpleBg ready;
	private SimpleBg go;
	public AreaReadyGo()
	{
		
	}
	void Start()
	{
		w = 251;
		h = 219;
		initUI();
		OnLaterStart();
	}

	void initUI()
	{
		this.gameObject.name = "AreaReadyGo";
		this.gameObject.transform.localScale = Vector3.one;
		myBg = UICreate.createSimpleBg(gameObject, UrlManager.GetImagesPath("area/readyGoBg.png"), 397, -255, 394, 343, 0);
		myBg.setLocation(102, -105, 0);
		myBg.depth = 1;
		
		ready = UICreate.createSimpleBg(gameObject, UrlManager.GetImagesPath("area/ready.png"), 397, -255, 359, 182, 0);
		ready.setLocation(63, -114, 0);
		ready.depth = 2;
		
		go = UICreate.createSimpleBg(gameObject, UrlManager.GetImagesPath("area/go.png"), 397, -255, 294, 207, 0);
		go.setLocation(83, -114, 0);
		go.depth = 2;
		go.gameObject.SetActive(false);

		updateUI();
		
	}
	
	
	
	protected override void OnLaterStart()
	{
		base.OnLaterStart();
		this.gameObject.transform.localPosition = new Vector3(-w/2,h/2,0);
	}
	
	public void showWindow()
	{
		this.show();
	}
	
	void updateUI()
	{
		// The timer starts as soon as the UI is built, so the 1 s count begins at Start rather
		// than at showWindow.
		this.Invoke("goNext",1);
			
	}
	
	void goNext()
	{
		go.gameObject.SetActive(true);
		ready.gameObject.SetActive(false);
		this.Invoke("clean",1);
	}
	
	void clean()
	{
		destroy();
	}
	public override void destroy()
	{
		// Timers are cancelled first so a queued goNext cannot run on images that are unloaded.
		this.CancelInvoke("goNext");
		this.CancelInvoke("clean");
		if(myBg != null)
		{
			myBg.Unload();
			myBg = null;
		}
		
		if(ready != null)
		{
			ready.Unload();
			ready = null;
		}
		if(go != null)
		{
			go.Unload();
			go = null;
		}
		// The camera is reset once the countdown is gone, before the base popup teardown.
		AreaUtil.resetCam();
		base.destroy();
	}
	public static AreaReadyGo getInstance()
	{
		if(instance == null)
		{
			GameObject go = new GameObject();
			instance = go.AddComponent<AreaReadyGo>();
			go.name = "AreaReadyGo";
			go.transform.localScale = Vector3.one;
			go.transform.localPosition = Vector3.zero;
		}
		return instance;
	}
}
