/*
 * Shows a named image alert near the bottom middle of the UI and keeps at most one live alert per
 * id in a static dictionary. show builds and registers a new alert, or for an id already shown
 * just restarts its countdown. Each alert counts down on a per-frame timer. At zero, or when hide
 * is called, that timer is swapped for a second one that sets a child texture's alpha and then
 * tears down the image, the background effect and the dictionary entry.
 */
using System.Collections.Generic;
using UnityEngine;
using AssemblyCSharp;

public class ImageAlert
{
	public const string USE_SKILL = "bossjineng";
	public const string BOSS_ENTER = "bosstishi";
	/// <summary>
	/// Keyed by the id passed to show; destroy removes the entry so a later show for the same id
	/// builds a fresh alert.
	/// </summary>
	static Dictionary<string, ImageAlert> dic = new Dictionary<string, ImageAlert>();
	
	string name;
	Image img;
	UIEffect efBG;
	float alpha;
	public bool isShow = false;
	public int y;
	/// <summary>
	/// Counted in timer ticks, not seconds: onFrame subtracts one per tick, so the default 60 lasts
	/// 60 ticks.
	/// </summary>
	public int leftTime;
	public void create(string id, int time = 60, int posY = 150)
	{
		isShow = true;
		name = id;
		y = posY;
		leftTime = time;
		img = UICreate.create<Image>(DataUtils.getBottomMiddleGo, 0, posY, 0);
		img.Url = UrlManager.GetImagesPath("effect/"+id + ".png");
		img.gameObject.AddComponent<UIPanel>().depth = 20;
		img.setEnable(false);
		efBG = UICreate.createEffect(img.gameObject, UrlManager.ModelPath("GUI_yujingbeijing","effects/mainUI"), 0f, 0f,200f);
		alpha = 1f;
		 
		FrameTimerManager.getInstance().add(1, 0, onFrame);
	}

	void onFrame()
	{
		leftTime--;
		if(leftTime <= 0)
		{
			hide();
		}
	}

	public void hide()
	{
		FrameTimerManager.getInstance().remove(onFrame);
		FrameTimerManager.getInstance().add(2, 0, onAlpha);
	}

	void onAlpha()
	{
		UITexture ut = img.transform.GetChild(1).transform.GetComponent<UITexture>();
		ut.color = new Color(1f,1f,1f,alpha);
        destroy();
	}

	void destroy()
	{
		isShow = false;
		FrameTimerManager.getInstance().remove(onAlpha);
		UnityEngine.Object.DestroyObject(img.MainTexture);
		if(efBG != null)
		{
			UnityEngine.Object.Destroy(efBG);
			efBG = null;
		}
		if(img != null)
		{
			img.dispose();
			UnityEngine.Object.Destroy(img);
			img = null;
		}
		dic.Remove(name);
	}

	public static ImageAlert show(string id, int time = 60, int posY = 150)
	{
        if (!dic.ContainsKey(id))
        {
            ImageAlert ia = new ImageAlert();
            ia.create(id,time,posY);
            dic[id] = ia;
            return ia;
        }
        else
        {
            // An alert already on screen keeps its image and position; only its countdown
            // restarts, so posY is ignored here.
            dic[id].leftTime = time;
            return dic[id];
        }
	}

	public static ImageAlert get(string id)
	{
		if(dic.ContainsKey(id))
		{
			return dic[id];
		}
		return null;
	}

	public static void hide(string id)
	{
		ImageAlert ia = get(id);
		
		if(ia != null)ia.hide();
	}

}
