/*
 * A main-category cell in the auction panel's left list that opens into a column of AuctionSubItem
 * buttons. setData looks up its entry in AuctionWindow.objData to get the child keys and the name
 * image. Clicks count only after AuctionPanel.IsMainDragComplete is set, and each click toggles
 * the cell through selected. selected writes AuctionPanel's static types and sends
 * ClickAuctionMainType with the open state and child count. It then creates or destroys the sub
 * buttons.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using AssemblyCSharp;

/// <summary>
/// uiseltype cell
/// 2014年4月16日 17:01:15
/// </summary>
public class AuctionTypeCell:DragListCell
{
	private UIAtlasSimpleBg rootBg;
	private UIAtlasSimpleBg nameBg;

	private UISprite signSprite;
	private Dictionary<string,object> objData;
	private List<object>  subDataList;
	private List<AuctionSubItem> subItemList;
	private AuctionSubItem subItem;
	
	private UIPanel subParent;
	private bool isSelect = false;
	private string type;
	protected override void createChildren(){
		onClick = OnAllClick;
		base.createChildren();
		subItemList = new List<AuctionSubItem>();
		rootBg = UICreate.createUIAtlasSimpleBg(gameObject,UrlManager.ModuleAtlasPath("auction","mainType"),0,0,180,50); 
		rootBg.setDepth(0);
		nameBg = UICreate.createUIAtlasSimpleBg(gameObject,UrlManager.ModuleAtlasPath("auction","hujian"),15,0,70,35); 
		nameBg.setDepth(1);
		signSprite = UICreate.createUISprite(gameObject,"plus",-60,0);
		signSprite.SetDimensions(35, 35);
		signSprite.depth = 2;
		// Sub buttons are parented to their own panel, placed 55 below the cell and given a fresh
		// depth.
		subParent = UICreate.createGameObject(gameObject,0,-55,0).AddComponent<UIPanel>();
		subParent.name = "subParent";
		subParent.depth = PopupUtil.getNewDepth();
	
	}
	private void OnAllClick(GameObject go){
		if(!AuctionPanel.IsMainDragComplete)return;
		isSelect = !isSelect;
		// Registered as the current category so the panel can find it and select it again after
		// repositioning.
		AuctionPanel.selectMainType = this;
		selected(isSelect);
	}
	protected override void setData(object obj){
		base.setData(data);
		type = obj.ToString();
		objData = JsonUtil.getMiniObject(AuctionWindow.objData,obj.ToString()) as Dictionary<string,object>;
		subDataList = JsonUtil.getMiniObject(objData,"child") as List<object>;

		nameBg.Url = UrlManager.ModuleAtlasPath("auction",JsonUtil.getString(objData,"name"));
	}
	public override void clean(){
		base.clean();
		if(rootBg != null){
			rootBg.Clean();
			rootBg = null;
		}
		if(nameBg != null){
			nameBg.Clean();
			nameBg = null;
		}
		if(signSprite != null){
			signSprite = null;
		}
		if(subItem != null){
			subItem.Clean();
			subItem = null;
		}
		if(subItemList != null){
			var temp = subItemList.Count;

			for(var i=0;i<temp;i++){
				subItemList[i].Clean();
				subItemList[i] = null;
			}
			subItemList.Clear();
			subItemList = null;
		}
		CancelInvoke("SetDefaultType");
	}

	public void selected(bool s){
		System.Collections.Hashtable data = new System.Collections.Hashtable();
		// select is 1 or 0, and count is the number of sub entries, which sets how far the later
		// cells move down or back.
		data.Add("select",s?1:0);
		data.Add("count",subDataList.Count);
		this.isSelect = s;
		AuctionPanel.mainType = int.Parse(type);
		// Choosing a main type clears any sub type.
		AuctionPanel.subType = 0;
		AppFacade.getInstance().SendNotification("ClickAuctionMainType",data);
	
		if(signSprite)signSprite.spriteName = s?"reduce":"plus";
		if(s){
			CreateSubTypeBtn();
		}else{
			for(int i = subItemList.Count,j = 0;i > j;j++){
				subItemList[j].Clean();
				subItemList[j] = null;
			}
			subItemList.Clear();
		}
	}
	private void CreateSubTypeBtn(){
		int dataLength = subDataList.Count;
		for(int i = 0;i<dataLength;i++){
			// Each button sits 55 below the one before, so the third (i is 2) is at y -110.
			// subItem ends up pointing to the last button made.
			subItem = UICreate.create<AuctionSubItem>(subParent.gameObject,0,-i*55,0);
			subItem.name = "" + subDataList[i];
			subItem.SetData(int.Parse(type),subDataList[i]);
			subItemList.Add(subItem);
		}
	}
}
