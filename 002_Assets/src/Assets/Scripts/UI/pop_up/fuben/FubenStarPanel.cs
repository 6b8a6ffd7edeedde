/*
 * Counts down two star timers for the current instance and draws a filled ring that empties as
 * time passes. Start reads both durations from the fuben config and loads the atlas only when the
 * first one is nonzero. initUI then builds the ring and stars and applies any elapsed time that
 * usedTime stored earlier. onTimer, driven by TimeManager, lowers p on each tick, moves to the
 * second timer when the first runs out, and stops after the second. Both onTimer and check destroy
 * the panel once the scene id leaves the same hundred-block.
 */
using System;
using UnityEngine;
using System.Collections.Generic;
using Proto;
using AssemblyCSharp;

public class FubenStarPanel : MonoBehaviour
{
	public static FubenStarPanel instance;

	private UISprite progress;
	private UISprite star1;
	private UISprite star2;
	private UISprite star3;
	private UILabel lblDesc;
	public UIAtlas atlas;
	private Dictionary<string,object> config;
	private int sceneId;
	private int used=0;
	float p=10;
	private float total=0;
	private float total1=0;
	private float total2=0;
	private bool isRun=true;

	public FubenStarPanel()
	{
		instance = this;
	}

    void Start()
    {
        gameObject.AddComponent<UIPanel>().depth = 5;
        sceneId = PlayerData.getInstance().data.sceneId;

        config = ConfigManager.getInstance().getMiniJson("fuben") as Dictionary<string, object>;

        // The config key drops the last two digits of the scene id: sceneId 10123 reads
        // 10100.star_lvl.0.
        p = total = JsonUtil.getInt(config, (sceneId / 100 * 100) + ".star_lvl.0");
        total1 = total;
        total2 = JsonUtil.getInt(config, (sceneId / 100 * 100) + ".star_lvl.1");

        if (total != 0)
        {
            LoadManager.getInstance().LoadModuleResource(UrlManager.ModuleAtlasPath("fubenAtlas", "").Replace("?", ""), initUI, null, null, null, 2);
            TimeManager.add(onTimer);
        }

        TimeManager.add(check);
        MiniMapPanel.instance.gameObject.SetActive(false);
    }

	void initUI(LoadParam param)
	{
		atlas=param.uiatlas;

		UICreate.createUISprite(gameObject, "fuben_star_bg", -10, 0, null, atlas);
		UICreate.createUISprite(gameObject, "fuben_star_circle1", -74, 0, null, atlas);
		progress = UICreate.createUISprite(gameObject, "fuben_star_circle2", -74, 0, null, atlas);
		progress.type = UISprite.Type.Filled;
		progress.invert = true;

		star1=UICreate.createUISprite(gameObject,"iconb_starban",-74,13,null,atlas);
		star1.SetDimensions(22,22);
		star2=UICreate.createUISprite(gameObject,"iconb_starban",-86,-10,null,atlas);
		star2.SetDimensions(22,22);
		star3=UICreate.createUISprite(gameObject,"iconb_starban",-61,-10,null,atlas);
		star3.SetDimensions(22,22);

		lblDesc = UICreate.createLabel(gameObject, string.Format(LanUtil.getValue("102637"), total, 3), -18, -5, 100, 30, 20);
		lblDesc.spacingY = 5;
		lblDesc.color = new Color32(255, 255, 0, 255);

		usedTime (used);
	}

	public void usedTime(int t)
	{
		used=t;

		// Before the atlas loads, only used is kept; initUI calls back here with it.
		if (atlas == null)return;

		// Example: total1 60, total2 120 and used 90 give p = 90 left on the second timer, after
		// forcing the first phase change if it has not happened yet.
		if(used>total1)
		{		
			if(star1.spriteName=="iconb_starban")
			{
				p=0;
				onTimer();
			}
			p = total1+total2 - used;
		}else
		{
			p = total - used;
		}
	}

	public void start()
	{
		TimeManager.add (onTimer);
	}

	public void stop()
	{
		TimeManager.remove (onTimer);
	}

    void onTimer()
    {
        // Ticks are skipped while the start countdown is still on screen.
        if(FubenCountDownPanel2.instance) return;

        if(progress)  progress.fillAmount = p / total;
		if (p > 0)
		{
			p--;
		}
		else if (progress)
		{
			if (star1.spriteName == "iconb_starban")
			{
				star1.spriteName = "iconb_star";
				// In the second phase the ring is rescaled to total2, so fillAmount starts again
				// from full.
				p = total = total2;
				p--;
				lblDesc.text = string.Format(LanUtil.getValue("102637"), total, 2);
            }
			else if (star2.spriteName == "iconb_starban")
            {
				star2.spriteName = "iconb_star";
                lblDesc.text = LanUtil.getValue("102638");
            }
			else
			{
				isRun = false;
				TimeManager.remove (onTimer);
			}
		}
		if (sceneId / 100 != PlayerData.getInstance().data.sceneId / 100)
		{
			TimeManager.remove (onTimer);
			if(instance!=null)GameObject.Destroy(gameObject);
		}
	}

	public void setValue(float r)
	{
		// This takes effect only after both timers have finished and isRun is false.
		if(isRun)return;

		progress.fillAmount=r;
	}

	void check()
	{
		if (sceneId / 100 != PlayerData.getInstance().data.sceneId / 100)
		{
			TimeManager.remove (check);
			if(instance!=null && this.gameObject!=null)
            {
				GameObject.Destroy (gameObject);
			}
		}
	}
	void OnDestroy()
	{
		instance = null;
		TimeManager.remove (check);
		TimeManager.remove(onTimer);
		// The minimap hidden in Start is shown again unless the player is still in an instance.
		if (!FuBenUtil.isFuben ()) MiniMapPanel.instance.gameObject.SetActive (true);
	}
}
