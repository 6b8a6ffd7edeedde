/*
 * Shows one red-packet note in a list as a single label: a colored timestamp followed by a
 * localized sentence. createChildren builds the label once, and setData stores the item and fills
 * in the text through initData.
 */
using AssemblyCSharp;
using UnityEngine;
using System;
using msg;

public class AllPeopleRedPacketCell : DragListCell
{
	private System.Object data;
	UILabel name;
	UISprite line;
	msg.NationRedPacketNote note;
	
	protected override void createChildren ()
	{
		transform.localScale = Vector3.one;
		
		onClick = onAllClick;
		
		base.createChildren ();
	
		// Top-left pivot with ResizeHeight means text wraps at the 288 width set below and the
		// label grows downward.
		name = UICreate.createLabel (this.gameObject, "", -145, 43, 100, 30, 20);
		name.pivot = UIWidget.Pivot.TopLeft;
		name.overflowMethod = UILabel.Overflow.ResizeHeight;
		name.effectStyle = UILabel.Effect.None;
		name.fontSize = 22;
	
		name.depth = 1;
		name.width = 288;
	
	}
	

	public void onAllClick (GameObject go)
	{

	}
	
	protected override void setData (object v)
	{
		data = v;
		initData ();
	}
	

	private void initData ()
	{
		NationRedPacketNote _note = data as msg.NationRedPacketNote; 
		// The note's time is in seconds, so "000" is appended to make milliseconds, e.g. 1500
		// becomes "1500000".
		DateTime time = TimeUtil.getNow (long.Parse (_note.time.ToString () + "000"));
		string timeStr = time.ToString ("MM-dd\u3000HH:mm  ");
		// opt 1 formats name, pay and count, and opt 2 formats name and count. Any other value
		// leaves the label's earlier text in place.
		if (_note.opt == 1) {
				name.text = "[3c646e]" + timeStr + "[-]" + String.Format (LanUtil.getValue (294012), _note.name, _note.pay, _note.count);
			} else if (_note.opt == 2) {
				name.text = "[3c646e]" + timeStr + "[-]" + String.Format (LanUtil.getValue (294011), _note.name, _note.count);
			}

	}
	
	public override void clean ()
	{
		
		base.clean ();
	}

}
