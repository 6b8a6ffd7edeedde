/*
 * Row cell for a personal ranking list: it builds a child item cell in createChildren and forwards
 * each row object to it 0.1 seconds after setData.
 */
using System;
using UnityEngine;
using AssemblyCSharp;

public class FactionFightingPersonListItem : DragListCell
{  
	private FactionFightingItemCell itemcell;
	private object data;
	public FactionFightingPersonListItem():base(){}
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
		// Delayed by name through Invoke so the child cell's Start has created its labels before
		// they are written.
		this.Invoke("setData",0.1f);
	}
	private void setData(){
		this.itemcell.setData(this.data);
	}
	private void onAllClick(GameObject gameObject)
	{	
	}
}
/// <summary>
/// Row data for one player; the item cell shows rank, name, force and score, not factionName.
/// </summary>
public class FactionFightingPersonListItemVO{
	public int rank=0;
	public long playerId=0;
	public String playerName="none";
	public String factionName="none";//榜单用，帮派名
	public int force=0;
	public int score=0;
	public FactionFightingPersonListItemVO(){}
}
