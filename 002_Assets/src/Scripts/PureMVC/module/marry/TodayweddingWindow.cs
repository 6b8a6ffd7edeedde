/*
 * Lists the marriage parties held in MarryManager's MarryPartyInfo as TodayWeddingCell rows in a
 * DragList. InitUI sets the size and art, creates a hidden empty-list label and the list, then
 * calls initdata. initdata sorts the party list, copies it into the list data, and shows the label
 * when there are no parties.
 */
using System;
using UnityEngine;
using System.Collections.Generic;
using msg;


public class TodayweddingWindow : ActvityBaseWindow  {
	MoneyLabel ordinarylable;
	MoneyLabel luxurylable;
	ToolImage dinaryicon;
	ToolImage luxuryicon;
	UILabel Notice;
	DragList dragList; 
	int dinaryneed;
	int luxuryneed;
	UILabel Nolistshow;
	
	protected override void OnStart()
	{
		InitUI ();
	}

	public override void destroy ()
	{
		
		LoadManager.UnloadUnusedAssets();

		base.destroy ();
	}

	private void InitUI()
	{

		this.setSize(760, 435);
		this.styleName=styleType;
		Image backimage = UICreate.createImage (this.content, UrlManager.GetImagesPath ("marry/Jiehun_bg4.png"), 380, -189, 980, 514);
		UISprite bg = UICreate.createUISprite(content,"board2",378,-188,null);
		bg.SetDimensions(958,496);
		bg.depth = 1;
		Image middleimage = UICreate.createImage (this.content, UrlManager.GetImagesPath ("marry/Jiehun_bg6.png"), 104, -185, 428, 500);
		middleimage.setEnable (true, false);
		middleimage.isChangeColor = false;
		middleimage.setDepth(3);
		
		Nolistshow = UICreate.createLabel (content, LanUtil.getValue(310603), 476, -134, 322, 58, 20);
		Nolistshow.effectStyle = UILabel.Effect.None;
		Nolistshow.fontSize=28;
		Nolistshow.pivot = UIWidget.Pivot.Center;
		Nolistshow.gameObject.SetActive(false);
		dragList = new DragList(gameObject,new Vector4((-350+348),-184,660+42, 474),DragList.Horizontal,"dragList");
		dragList.setCell<TodayWeddingCell>(105,688,1,1,0,0);
		dragList.setLocation(501,-70,0);
		dragList.setBarVisible(false);
		dragList.getTileList.sorting = UIGrid.Sorting.Horizontal;
		dragList.depth = getParentDepth () + 1;
		initdata ();
	}
	
	public void initdata()
	{
		// With no MarryPartyInfo, nothing is filled and the empty-list label stays hidden.
		if (MarryManager.GetInstance ().MarryPartyInfo == null)
			return;
		//排序
		if(MarryManager.GetInstance ().MarryPartyInfo.list.Count>1){
			// Sorts MarryManager's own list in place by ascending startTm. Starts of 1000 and 1600
			// give -600, putting the 1000 party first.
			MarryManager.GetInstance ().MarryPartyInfo.list.Sort(delegate(MarryParty dataOne,MarryParty dataTwo){ 
				return (int)(dataOne.startTm - dataTwo.startTm);
			});
		}
		List<object> dataList = new List<object>();
		for (int i = 0; i < MarryManager.GetInstance ().MarryPartyInfo.list.Count; i++) {
			dataList.Add (MarryManager.GetInstance ().MarryPartyInfo.list[i]);
		}
		Nolistshow.gameObject.SetActive(dataList.Count<=0);
		dragList.setListData (dataList);
	}
}
