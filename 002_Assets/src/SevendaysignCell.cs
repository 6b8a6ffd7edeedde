/*
 * Renders one sign-in day as a drag list cell, showing its award item, a claimed badge and a
 * selection frame. setData stores a QitianNode, and initData resolves the award item from the
 * activity config. The selected cell is shared through ActivityManager's _SevendaysignCell. A
 * first click selects a cell and updates SevendaysignPanel's button; a second click on the same
 * cell opens the item detail. Cells in state 1 select themselves when their data loads.
 */
using System.Collections.Generic;
using UnityEngine;
using msg;
/**
* 七天签到
*/
public class SevendaysignCell : DragListCell
{
	private UILabel MesLabel;
	private UILabel awardlabel;
	private UISprite state;
	private UIAtlasImage boadSprite;
	private List<ToolImage> iconlist;
	private object data;
	private NumberImage GradeImage;
	public QitianNode QitianNode;
	public UISprite Selected;
	private UIAtlasImage item;
	private ToolVO itemVO;
	protected override void createChildren()
	{
		transform.localScale = Vector3.one;

		// The cell and its item image both route clicks to onAllClick.
		onClick = onAllClick;
		base.createChildren();

		

		boadSprite = UICreate.createUIAtlasImage(gameObject, UrlManager.ModuleAtlasPath("activity","yuling_dengji_bg3"), 0, 0,225,146);
		boadSprite.setDepth(1);
		boadSprite.enable = false;
		boadSprite.name = "itemBg";

		item = UICreate.createUIAtlasImage(gameObject, "",  0, 0,84,84);
		item.onClick = onAllClick;
		item.setDepth(3);

		awardlabel=UICreate.createLabelType(gameObject, "", 101022, 0,-56, 1,1, 20);
		awardlabel.depth=3;

		state = UICreate.createUISprite(gameObject, "icon-yilingqu", 0, 0);
		state.gameObject.SetActive(false);
		state.depth=4;

		Selected = UICreate.createUISprite(gameObject, "frame_xuanzhong",  0, 0);
		Selected.SetDimensions(245,160);
		Selected.depth = 3;
		Selected.gameObject.SetActive(false);
	}

	
	private void onClickHandler(GameObject go)
	{
	}

	public void onAllClick(GameObject go)
	{
		
		// Claimed entries (state 2) ignore clicks, so they can be neither selected nor opened.
		if(QitianNode.state==2)return;
		
		
		if(ActivityManager.GetInstance()._SevendaysignCell != this)
		{
			if(ActivityManager.GetInstance()._SevendaysignCell != null){
				// Turns off the previous cell's frame so that only one cell appears selected.
				ActivityManager.GetInstance()._SevendaysignCell.Selected.gameObject.SetActive(false);
				
			}
			ActivityManager.GetInstance()._SevendaysignCell=this;
			Selected.gameObject.SetActive(true);
			SevendaysignPanel.instance.setButtonstate(QitianNode);
			// Also hides the panel's own highlight when a cell takes the selection.
			SevendaysignPanel.instance.Selected.gameObject.SetActive(false);
			
		}else{
			
			
			ItemDetailUtil.openDetail(PackConfig.cellClickType.DEFAULT, itemVO);
		}
		
		
		
	}

	protected override void setData(object v)
	{
		data = v;
		initData();
	}
	
	private  void initData()
	{

		QitianNode=(data as QitianNode);


		// The config path is built from the node id: id 3 reads "100000004.Sevendaysign.3.award".
		itemVO=MoreUtil.getVoById(JsonUtil.getString(ActivityManager.GetInstance().GetActivityconfig (),"100000004.Sevendaysign."+QitianNode.id+".award"));

		if(QitianNode.state==2){
			state.gameObject.SetActive(true);
		}else{
			state.gameObject.SetActive(false);
		}
		item.Url = itemVO.url;
		awardlabel.text=itemVO.name;
		
		// The frame is cleared before the state-1 check, so only an auto-selected entry ends up
		// highlighted.
		Selected.gameObject.SetActive(false);

		
		if(QitianNode.state==1){
			// If this cell is already the stored selection, this call takes the detail branch
			// instead.
			onAllClick(gameObject);
		}


	}




	public override void clean()
	{
		if(boadSprite != null)
		{
		
			// Drops the background reference before the base cleanup runs.
			boadSprite=null;
		}
		
		base.clean();
	}
}
