/*
 * Row cell for a faction ranking list: createChildren attaches a child object holding an item
 * cell, and setData keeps the row object and passes it to that cell 0.1 seconds later.
 */
using System;
using UnityEngine;
using AssemblyCSharp;

public class FactionFightingFactionListItem : DragListCell
{  
	private FactionFightingItemCell itemcell;
	private object data;
	public FactionFightingFactionListItem():base(){}
	protected override void createChildren(){
		this.onClick=onAllClick;
		base.createChildren();

		GameObject gameObject = new GameObject();
		this.itemcell = gameObject.AddComponent<FactionFightingItemCell>();
		gameObject.name = "itemcell";
		gameObject.layer = this.gameObject.layer;
		gameObject.transform.parent = this.gameObject.transform;
		this.itemcell.transform.localPosition = new Vector3(0,0,0);
	}
	protected override void setData(object v){
		this.data=v;
		// Invoke finds the parameterless setData by name; the cell's labels are only made in its
		// Start, so an immediate call could find them null.
		this.Invoke("setData",0.1f);
	}
	private void setData(){
		this.itemcell.setData(this.data);
	}
	private void onAllClick(GameObject gameObject)
	{	
	}
}
public class FactionFightingFactionListItemVO{
	public int rank=0;
	public long factionId=0;
	public String leaderName="none";//榜单用，族长名
	public String factionName="none";
	public int factionForce=0;
	public int factionScore=0;
	public FactionFightingFactionListItemVO(){}
}
