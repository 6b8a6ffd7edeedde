/*
 * Reward cell that shows one ActivityAward as an item icon with its count, a tag and an effect.
 * Clicking it opens the item's detail view. When the effect finishes loading, LoadFinish clips it
 * to the visible panels and sets its render queue.
 */
using System;
using AssemblyCSharp;
using msg;
using UnityEngine;

/// <summary>
/// 领取
/// </summary>
public class RechargeitemCell : DragListCell
{
	UIAtlasImage  boadSprite;
	private System.Object data;
	public ToolVO Mitem;
	string uuid;
	
	private PackImage icon;
	public SingleItem _SingleItem;
	msg.ActivityAward _ActivityAward;
	
	private UIEffect Effect;
	
	protected override void createChildren ()
	{
		transform.localScale = Vector3.one;
		
		onClick = onAllClick;
		
		base.createChildren ();
		icon = UICreate.createGameObject (this.gameObject, 0f, 0f, 0f).AddComponent<PackImage> ();
		icon.setPackImageDepth (2);
		icon.setSize (70, 70);
		icon.setFrameSize (86, 86);
		icon.cellType = PackConfig.cellClickType.DEFAULT;
		icon.ShowSingleGrid = false;
	}

	/// <summary>
	/// Reads panel corners with z temporarily set to 0, then restores the position. The clip takes
	/// x bounds from the nearest panel and y bounds from the panel above the cell's fourth
	/// ancestor, falling back to the nearest panel if none is found.
	/// </summary>
	void LoadFinish (GameObject go)
	{
		UIPanel panel = NGUITools.FindInParents<UIPanel> (go);
		if (panel != null) {
			Vector3 position1 = panel.transform.position;
			panel.transform.position = new Vector3 (position1.x, position1.y, 0);
			Vector3 min = panel.worldCorners [0];
			Vector3 max = panel.worldCorners [2];
			Vector3 minT = panel.worldCorners [0];
			Vector3 maxT = panel.worldCorners [2];
			panel.transform.position = position1;
			
			// Depends on the cell being at least four levels deep in the hierarchy. Fewer
			// ancestors would throw.
			var pa = this.transform.parent.parent.parent.parent.gameObject;
			panel = NGUITools.FindInParents<UIPanel> (pa);
			if (panel != null) {
				position1 = panel.transform.position;
				panel.transform.position = new Vector3 (position1.x, position1.y, 0);
				minT = panel.worldCorners [0];
				maxT = panel.worldCorners [2];
				panel.transform.position = position1;
			}
			
			Vector4 clip = new Vector4 (min.x, minT.y, max.x, maxT.y);
			EffectUtil.SetClip (go, clip); 
		}
		EffectUtil.SetRenderQueue (go.transform, 3440);
	}
	
	public void onAllClick (GameObject go)
	{
		// The item is looked up again from the award id on every click.
		ToolVO item = MoreUtil.getVoById (_ActivityAward.itemId.ToString ());
		ItemDetailUtil.openDetail (PackConfig.cellClickType.GETURL, item);
	}
	
	protected override void setData (object v)
	{
		data = v;
		initData ();
	}
	

	private void initData ()
	{
		// Assumes v is an ActivityAward. Any other type leaves _ActivityAward null, and the next
		// line throws.
		_ActivityAward = data as msg.ActivityAward; 
		ToolVO item = MoreUtil.getVoById (_ActivityAward.itemId.ToString ());
		
		icon.Value = item;
		icon.counts = _ActivityAward.count;
		
		icon.SetHotActive (true, 0.8f, "tab_bq1", "외형", -11, 11, -2, 25);
		icon.setHoteffActive (true, LoadFinish, 1.0f);
	}
	
	public override void clean ()
	{
		if (boadSprite != null) {
			boadSprite = null;
		}
		base.clean ();
	}

}
