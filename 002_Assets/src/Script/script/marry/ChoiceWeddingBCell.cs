/*
 * Builds one row of the wedding-time grid from a row index: setData parses the index, initData
 * gathers every WeddingState with that indexId from MarryManager's WeddingTimePanel, and a nested
 * non-draggable DragList shows them as ChoiceWeddingCell items. Update keeps iscan current from
 * the row's offset against the shared clip panel, and child cells read it before reacting to
 * clicks.
 */
using UnityEngine;
using System.Collections.Generic;
using AssemblyCSharp;

public class ChoiceWeddingBCell : DragListCell
{

	private UIAtlasImage boadSprite;
	private DragList dragList;
	private int index;
	public bool iscan=false;

	protected override void createChildren()
	{
		transform.localScale = Vector3.one;
		onClick = onAllClick;
		base.createChildren();

		// The row's own collider is turned off so the nested cells receive the clicks.
		this.bgCollider.enabled = false;

		dragList = new DragList(this.gameObject, new Vector4(328, -3, 760, 48), DragList.Vertical, "dragList");

		dragList.setCell<ChoiceWeddingCell> (46, 95, 1, 1, 0f, 0);
		dragList.setLocation (-329, 0, 0);

		dragList.getTileList.sorting = UIGrid.Sorting.Custom;
		dragList.setBarVisible(false);
		dragList.dragable(false);
		dragList.depth = PopupUtil.getNewDepth () + 2;

		iscan = true;
	}

	//距离过大则设定不可点击
	public void Update(){
		if(MarryManager.GetInstance().curuiPanel!=null){
			// Example: clip centre y -300 and row y -20 give -280, which is beyond 250, so the
			// row's cells ignore clicks.
			float  localY  = MarryManager.GetInstance ().curuiPanel.baseClipRegion.y-transform.localPosition.y;
			if(localY>250 || localY<-250){
				iscan=false;
			}else{
				iscan=true;
			}
		}
	}


	public void onAllClick(GameObject go)
	{ 

	}

	protected override void setData(object v){
		index = int.Parse (v.ToString ());
		initData ();
	}

	//刷新数据
	private void initData(){
		if (MarryManager.GetInstance ().WeddingTimePanel == null) return;
		List<msg.WeddingTime> list = MarryManager.GetInstance ().WeddingTimePanel.list;
		List<object>lists = new List<object> ();
		// The row index goes first so the first cell shows the time label; the WeddingState
		// entries follow.
		lists.Add (index);
		for (int i = 0; i <list.Count; i++) {
			 List<msg.WeddingState> weddingStates = list [i].stateList;
			for (int j = 0; j < weddingStates.Count; j++) {
				if (weddingStates [j].indexId == index) {
					// Each state is stamped with the week of its parent WeddingTime, which the
					// cell later uses for the label lookup and the reply value.
					weddingStates[j].week=list [i].week;
					lists.Add (weddingStates [j]);
				}
			}
		}
		dragList.setListData (lists);
	}

	public override void clean(){
		if(boadSprite!=null){
			boadSprite = null;
		}
		base.clean ();
	}
}
