/*
 * Shows one row of a boss list: the name, the level and a countdown for a BasebossVo passed in
 * through setData. The list calls createChildren to build the labels, then setData for each item.
 * When the time read from TaskManager is not zero, setData starts a once-per-second Gettime loop
 * that redraws the countdown until it runs out. Clicking a row moves the shared highlight to it
 * and asks TaskManager to travel to the boss position in the current scene.
 */
using AssemblyCSharp;
using msg;
using System;
using UnityEngine;

public class TreasureBossKingItem : DragListCell
{
	/// <summary>
	/// Target time from TaskManager.gettime divided by 1000; zero means no countdown is shown.
	/// </summary>
	private double time = 0;

	private string color = "[ebab11]";

	private GameObject sp;

	private UISprite spOwn;

	private BossRankItem vo;

	private UILabel lblName;

	private UILabel lbllevel;

	private UILabel lblTime;

	private UISprite bg1;

	private UISprite bg2;

	private BasebossVo data1;

	protected override void createChildren()
	{
		this.onClick = new UIEventListener.VoidDelegate(this.onAllClick);
		base.createChildren();
		base.transform.localScale = Vector3.one;
		createUI();
	}

	private void createUI()
	{
		this.bg1 = UICreate.createUISprite(base.gameObject, "jianbian", -27f, 0f, null, null);
		this.bg1.depth = 1;
		this.bg1.SetDimensions(280, 28);
		this.bg2 = UICreate.createUISprite(base.gameObject, "renwu_di", -27f, 0f, null, null);
		this.bg2.depth = 1;
		this.bg2.SetDimensions(310, 38);
		this.bg2.gameObject.SetActive(false);
		this.sp = UICreate.createGameObject(base.gameObject, 13f, 0f, 0f);
		this.lblName = UICreate.createLabelType(this.sp.gameObject, "1", 101, -130, 0, 1, 1, 20);
		this.lbllevel = UICreate.createLabelType(this.sp.gameObject, "1", 101, -40, 0, 1, 1, 20);
		this.lbllevel.depth = 2;
		this.lblTime = UICreate.createLabelType(this.sp.gameObject, "0", 101, 55, 0, 109, 20, 20);
		this.lblTime.pivot = UIWidget.Pivot.Center;
		this.lblTime.transform.localPosition = new Vector3(52f, 0f, 0f);
		// The chained assignment puts all three labels at depth 2, above the depth-1 backgrounds.
		this.lblTime.depth = (this.lblName.depth = (this.lbllevel.depth = 2));
	}

	private void onAllClick(GameObject go)
	{
		// TaskManager.seleobj holds the highlight of the last clicked row, so hiding it first
		// leaves only one row highlighted.
		if (TaskManager.GetInstance().seleobj != null)
		{
			TaskManager.GetInstance().seleobj.gameObject.SetActive(false);
		}
		TaskManager.GetInstance().seleobj = this.bg2.gameObject;
		this.bg2.gameObject.SetActive(true);
		// data1 is set by setData, so a row needs its data before it can be clicked.
		TaskManager.GetInstance().GotoNow(MapConfig.currSceneId.ToString(), this.data1.posX.ToString(), this.data1.posY.ToString());
	}

	protected override void setData(object data)
	{
		this.data1 = (data as BasebossVo);
		this.time = (double)TaskManager.GetInstance().gettime(this.data1.id) / 1000.0;
		if (this.time == 0.0)
		{
			this.color = "[40f785]";
			this.lblTime.text = this.color + LanUtil.getValue(310807);
		}
		else
		{
			// The first call runs at once, then once a second until Gettime cancels it.
			base.InvokeRepeating("Gettime", 0f, 1f);
		}
		this.lblName.text = "[ebab11]" + JsonUtil.getString(ConfigManager.getInstance().getMiniJson("robot"), this.data1.id + ".name");
		this.lbllevel.text = "[ebab11]Lv." + this.data1.level;
	}

	public void Gettime()
	{
		int nowTime = (int)(TimeUtil.getNowTick() / 1000L);
		// Both sides are divided by 1000. For example, time 1000 and nowTime 940 leave 60 and show
		// transSeconds6(60); 0 or less stops the repeat and shows the ready text.
		if (this.time - nowTime <= 0.0)
		{
			base.CancelInvoke("Gettime");
			this.color = "[40f785]";
			this.lblTime.text = this.color + LanUtil.getValue(310807);
		}
		else
		{
			this.color = "[ff6446]";
			this.lblTime.text = this.color + TimeTransform.getInstance().transSeconds6((int)(this.time - nowTime));
		}
	}

}
