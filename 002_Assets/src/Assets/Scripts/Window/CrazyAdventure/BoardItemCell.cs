/*
 * List cell that renders one AnswerBoardInfo entry as a single colored, wrapping text line for a
 * drag list. createChildren builds the label once, and setData rewrites it for each entry, looking
 * up answer texts under the current question's id in the manager.
 */
using System.Collections.Generic;
using UnityEngine;
using msg;
using AssemblyCSharp;

public class BoardItemCell : DragListCell
{
	CrazyAdventureManager CM = CrazyAdventureManager.GetInstance();
	private UILabel tips ;
	public BoardItemCell ()
	{
		
	}

    
   
	public override void clean()
	{
		base.clean();
	}
	
	protected override void createChildren()
	{
		base.createChildren();
		
		gameObject.transform.localScale = Vector3.one;
		// The label wraps at a width of 240 and grows in height, so long names and answers push
		// the cell text downward instead of being cut off.
		tips = UICreate.createLabel (gameObject, "", -118, 0, 100, 30, 20);
		tips.overflowMethod = UILabel.Overflow.ResizeHeight;
		tips.width = 240;
		tips.transform.localPosition = new Vector3 (-118,0,0);
	}
	
	protected override void setData(object data)
	{
		AnswerBoardInfo boardinfo = data as AnswerBoardInfo;
		string ssid = CM.CrazyAnswerInfo.id.ToString ();
		// The answer text comes from the question that is current now, not from the entry's own
		// question.
		Dictionary<string,object> topicanswer = JsonUtil.getMiniObject (CrazyAdventureConfig.getConfig (), "topic." + ssid + ".answer") as Dictionary<string,object>;
		if (boardinfo.step == 1) {
			// Step-1 entries show the player's name and the text of their chosen answer inside
			// NGUI color tags.
			tips.text = "[41ff00]"+boardinfo.name+LanUtil.getValue (310218)+"[ff7800]“"+topicanswer[boardinfo.choice.ToString ()]+"”[-]"+LanUtil.getValue (310219);

		} else {
			string result1 ="" ;
			string result2 ="" ;
			// For later steps, the opt and support flags (0 or non-zero) each select one of two
			// phrases that are appended after the name.
			if(boardinfo.opt==0)
				result1 = LanUtil.getValue (310220);
			else
				result1 = LanUtil.getValue (310221);
			if(boardinfo.support==0)
				result2 = LanUtil.getValue (310222);
			else
				result2 =LanUtil.getValue (310223);
			tips.text = "[41ff00]"+boardinfo.name+"[-]"+result1 +result2 +LanUtil.getValue (310224);
		}
	}
	

}
