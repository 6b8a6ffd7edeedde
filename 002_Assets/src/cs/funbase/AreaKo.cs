/*
 * Plays the end-of-fight banner for an arena match and then hands off to the result window.
 * getInstance builds the component on a new GameObject, and showWindow stores the outcome. Unity's
 * Start then builds the images and runs updateUI, so the outcome must be set before the first
 * frame. A win shrinks a K and then an O down from four times their size, and a loss shows one
 * image and then a second. Both paths end in destroy, which unloads the images and opens
 * AreaResult with the values AreaProxy stored in AreaUtil.
 */
using UnityEngine;

using AssemblyCSharp;

public class AreaKo:Popup
{
	private static AreaKo instance;
	private bool isWin;

	private SimpleBg myBg;

	private SimpleBg kImage;
	private SimpleBg oImage;

	private SimpleBg youImage;
	private SimpleBg lostImage;
	/// <summary>
	/// Starting scale for the win letters. iTween shrinks them from 4x to normal size.
	/// </summary>
	private Vector3 scaleMax = new Vector3(4,4,4);
	public AreaKo()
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
		this.gameObject.name = "AreaKo";
		this.gameObject.transform.localScale = Vector3.one;
		myBg = UICreate.createSimpleBg(gameObject, UrlManager.GetImagesPath("area/readyGoBg.png"), 397, -255, 394, 343, 0);
		myBg.setLocation(102, -105, 0);
		myBg.depth = 1;

		kImage = UICreate.createSimpleBg(gameObject, UrlManager.GetImagesPath("area/k.png"), 397, -255, 227, 274, 0);
		kImage.setLocation(63, -114, 0);
		kImage.depth = 2;
		kImage.gameObject.transform.localScale = scaleMax;
		kImage.gameObject.SetActive(false);
		
		oImage = UICreate.createSimpleBg(gameObject, UrlManager.GetImagesPath("area/o.png"), 397, -255, 185, 185, 0);
		oImage.setLocation(220, -114, 0);
		oImage.depth = 2;
		oImage.gameObject.transform.localScale = scaleMax;
		oImage.gameObject.SetActive(false);
		
		youImage = UICreate.createSimpleBg(gameObject, UrlManager.GetImagesPath("area/you.png"), 397, -255, 324, 212, 0);
		youImage.setLocation(63, -114, 0);
		youImage.depth = 2;
		youImage.gameObject.SetActive(false);
		lostImage = UICreate.createSimpleBg(gameObject, UrlManager.GetImagesPath("area/lose.png"), 397, -255, 306, 150, 0);
		lostImage.setLocation(83, -114, 0);
		lostImage.depth = 2;
		lostImage.gameObject.SetActive(false);
		// updateUI runs inside initUI, so it reads isWin as showWindow set it before Start.
		// Changing isWin after Start does not change the animation.
		updateUI();

	}

	

	protected override void OnLaterStart()
	{
		base.OnLaterStart();
		// Shifts the popup left by half its width and up by half its height.
		this.gameObject.transform.localPosition = new Vector3(-w/2,h/2,0);
	}

	public void showWindow(bool isWin)
	{
		this.isWin = isWin;
		this.show();
	}

	void updateUI()
	{
		if(isWin)
		{
			kImage.gameObject.SetActive(true);
			kImage.gameObject.transform.localScale = scaleMax;
			// K shrinks over 0.9 s, and goNext is timed to fire as it ends. The win path then
			// takes a further 1 s before clean, about 1.9 s in all.
			iTween.ScaleTo(kImage.gameObject,iTween.Hash("scale",Vector3.one,"time",0.9f,"islocal",true));
			this.Invoke("goNext",0.9f);
		}
		else
		{
			youImage.gameObject.SetActive(true);
			// On a loss the first image stays for 1 s, then YouLostNext swaps to the second for
			// another 1 s, about 2 s in total.
			this.Invoke("YouLostNext",1);
		}
		
	}

	void goNext()
	{
		oImage.gameObject.SetActive(true);
		oImage.gameObject.transform.localScale = scaleMax;
		iTween.ScaleTo(oImage.gameObject,iTween.Hash("scale",Vector3.one,"time",0.8f,"islocal",true));
		this.Invoke("clean",1);
	}
	void YouLostNext()
	{
		youImage.gameObject.SetActive(false);
		lostImage.gameObject.SetActive(true);
		this.Invoke("clean",1f);
	}
	void clean()
	{
		destroy();
	}
	public override void destroy()
	{
		// Pending timers are cancelled here so a scheduled goNext or YouLostNext cannot touch
		// images that are about to be unloaded and nulled.
		iTween.Stop(kImage.gameObject);
		iTween.Stop(oImage.gameObject);
		this.CancelInvoke("goNext");
		this.CancelInvoke("clean");
		this.CancelInvoke("YouLostNext");
		if(myBg != null)
		{
			myBg.Unload();
			myBg = null;
		}
		if(kImage != null)
		{
			kImage.Unload();
			kImage = null;
		}
		if(oImage != null)
		{
			oImage.Unload();
			oImage = null;
		}
		if(youImage != null)
		{
			youImage.Unload();
			youImage = null;
		}
		if(lostImage != null)
		{
			lostImage.Unload();
			lostImage = null;
		}
		base.destroy();
		// Runs after base.destroy, so the result window follows the banner. Its values come from
		// AreaUtil, which AreaProxy.rResult filled.
		AreaResult.getInstance().showWindow(AreaUtil.isWin, AreaUtil.addnima, AreaUtil.addExp, AreaUtil.resultRank, AreaUtil.rankChange, AreaUtil.rankDiff, PlayerData.getInstance().data.sceneId);
		
	}
	public static AreaKo getInstance()
	{
		// Created once and reused; later calls return the same component.
		if(instance == null)
		{
			GameObject go = new GameObject();
			instance = go.AddComponent<AreaKo>();
			go.name = "AreaKo";
			go.transform.localScale = Vector3.one;
			go.transform.localPosition = Vector3.zero;
		}
		return instance;
	}
}
