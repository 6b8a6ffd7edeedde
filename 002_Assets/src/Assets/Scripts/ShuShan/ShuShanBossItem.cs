/*
 * Shows one boss cell: a head icon and a label with the boss name plus a countdown while the boss
 * is not yet born. setData reads the name from the "robot" config by bossSort, greys the head and
 * registers OnSecondTimer on the shared "default" frame timer. That timer decrements the view
 * object's bornTime until it reaches zero, then restores the head. Clicking the head either shows
 * an alert or, once the boss exists in the world, selects it and moves the player to fight it.
 */
using System;
using AssemblyCSharp;
using Proto;

public class ShuShanBossItem : DragListCell
{
	private UISprite bg;
	private UILabel  bossInfoLbl;
	private Image headImage;
	private String bossName;
	private ShuShanBossItemVo itemVO;

	protected override void createChildren ()
	{
		base.createChildren();
		bg = UICreate.createUISprite(this.gameObject, "hangBtnNormal1", 0, 16, null, null);
		bg.SetDimensions(80 , 80);
		bg.depth = 1;

		headImage = UICreate.createImage(this.gameObject, "", 1, 17, 80, 80);
		headImage.gameObject.AddComponent<UIDragPanelContents>();
		headImage.setDepth(2);
		headImage.onClick = OnBossHeadClick;

		bossInfoLbl = UICreate.createLabel(this.gameObject, "", 0, 0, 100, 30, 20);
		bossInfoLbl.pivot = UIWidget.Pivot.Center;
		bossInfoLbl.transform.localPosition = new UnityEngine.Vector3(0, -40, 0);
		bossInfoLbl.fontSize = 16;
		// Covers data that arrives before the children are built; on a first build both fields are
		// still null, so the label stays empty.
		if (bossName != null && itemVO != null)
		{
			bossInfoLbl.text = bossName + "\n" + TimeTransform.getInstance().transSeconds6(itemVO.bornTime);
		}
	}

	public override void clean()
	{
		FrameTimerManager.getTimer("default").remove(OnSecondTimer);
		if(headImage != null)
		{
			headImage.dispose();
			headImage = null;
		}
		base.clean();
	}

	protected override void setData (object data)
	{
		itemVO = data as ShuShanBossItemVo;
		if (itemVO == null) return;
		// Drops any countdown left from earlier data, so a reused cell does not tick twice.
		FrameTimerManager.getTimer("default").remove(OnSecondTimer);
		bossName = JsonUtil.getString(ConfigManager.getInstance().getMiniJson("robot"), itemVO.bossSort + ".name");
		
		ThingData thingData = new ThingData();
		thingData.cid = itemVO.bossSort.ToString();

		headImage.Url = UrlManager.GetImagesPath("icon/headIcon/" + thingData.srcCid + "_s.png");

		if (itemVO.bornTime == 0) OnSecondTimer();
		else
		{
			headImage.setGray(true); 
			bossInfoLbl.text = bossName + "\n" + TimeTransform.getInstance().transSeconds6(itemVO.bornTime);
			FrameTimerManager.getTimer("default").add(1, 0, OnSecondTimer);
		}
	}
	
	private void OnSecondTimer()
	{
		if (bossInfoLbl == null) return;
		
		// Decrements the shared view object itself, so the panel's list sees the new time; e.g.
		// bornTime 2 shows a countdown of 1, then the next tick reaches 0, clears the countdown,
		// un-greys the head and stops the timer.
		if(--itemVO.bornTime < 1)
		{
			itemVO.bornTime = 0;
			bossInfoLbl.text = bossName;
			headImage.setGray(false);
			FrameTimerManager.getTimer("default").remove(OnSecondTimer);
		}
		else
			bossInfoLbl.text = bossName + "\n" + TimeTransform.getInstance().transSeconds6(itemVO.bornTime);
	}

	private void OnBossHeadClick(UnityEngine.GameObject go)
	{
		AudioUtil.playClickBtnSound();
		if (itemVO.bornTime > 0)
		{
			OperateAlert.getInstance().show(LanUtil.getValue(101812));
		}
		else 
		{
			ThingPlayer bossPlayer = ThingUtil.getThingById(itemVO.bossID);
			if (bossPlayer == null)
			{
				OperateAlert.getInstance().show(LanUtil.getValue(101813));
			}
			else
			{
				GameWorld.isAutoSelectThing = false;
				
				GlobalVar.player.clickThing(bossPlayer);
				RolePlayer.getInstance().moveToObject(bossPlayer,RolePlayer.FIGHT);
			}
		}
	}
}
