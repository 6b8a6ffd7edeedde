/*
 * Row cell that renders one battle record as a clamped two-line label; setData reads winnerName,
 * loserName and fightState from a Hashtable, wraps each name in template 100805 and joins both
 * names with a result phrase in template 100807.
 */
using UnityEngine;
using System.Collections;
using AssemblyCSharp;

public class FactionFightingInfoListItem : DragListCell{
	private UILabel itemNameText;
	private Hashtable data;
	public FactionFightingInfoListItem():base(){}
	protected override void createChildren(){
		this.onClick=onAllClick;
		base.createChildren();
		this.itemNameText= UICreate.createLabel(this.gameObject, "", 0, -8, 100, 30, 20);
		this.itemNameText.name="itemNameText";
		this.itemNameText.pivot=UIWidget.Pivot.TopLeft;
		this.itemNameText.overflowMethod=UILabel.Overflow.ClampContent;
		this.itemNameText.lineWidth=310;
		this.itemNameText.maxLineCount=2;
		this.itemNameText.multiLine=true;
		this.itemNameText.SetDimensions(310,50);
		this.itemNameText.effectStyle=UILabel.Effect.None;
	}
	protected override void setData(object v){
		this.data=v as Hashtable;
		// Non-Hashtable input, null included, leaves the previous text in place.
		if(this.data==null)
			return;
		string name1 = string.Format(LanUtil.getValue("100805"),this.data["winnerName"]);
		string name2 = string.Format(LanUtil.getValue("100805"),this.data["loserName"]);
		string winAndLost="";
		// fightState must be a boxed int; 0 selects text 100808, any other value 100806.
		if((int)this.data["fightState"] == 0){
			winAndLost = LanUtil.getValue("100808");
		}else{
			winAndLost = LanUtil.getValue("100806");
		}
		this.itemNameText.text = string.Format(LanUtil.getValue("100807"),name1,name2,winAndLost);
	}
	private void onAllClick(GameObject gameObject)
	{	
	}
}
