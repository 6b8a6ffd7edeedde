/*
 * A list cell for one selectable award row, with a background, a check box and a horizontal inner
 * list of award items. Clicking the check box unselects whichever box the CharChoseeManeger
 * singleton holds, then stores this cell's box and its index_now there. This keeps one row
 * selected across all cells. setData stores the bound object, casts it to awardlistIndex and
 * passes its ActivityAward entries to the inner list as plain objects.
 */
using System.Collections.Generic;
using AssemblyCSharp;
using UnityEngine;

public class CharChooseItem:DragListCell
{
	CheckBox checkBox ;
	private DragList itemdragList;
	awardlistIndex datao ;
	protected override void createChildren()
	{
		onClick = onAllClick;
		base.createChildren ();
		GameObject dis = UICreate.createGameObject (base.gameObject, 0f, 0f);
		UISprite bg = UICreate.createUISprite(dis, "board4_1", 0, 0);
		bg.SetDimensions(355,110);
		checkBox = UICreate.createCheckBox(base.gameObject,"",-145,0);
		checkBox.onClick +=OnCheckBoxClick;
		checkBox.fontSize = 22;
		checkBox.ChangeStyleName("CheckBoxquan");
		itemdragList = new DragList (dis, new Vector4 (112f, -1, 308f, 76f), DragList.Horizontal, "dragList");
		itemdragList.setCell<RechargeitemnewCell> (85, 75, 4, 1);
		itemdragList.setLocation (-90, 0);
		itemdragList.setBarVisible (false);
		// The inner list is drawn three depth steps above the holiday window's parent depth, above
		// ChargifPanel's own list at +1.
		itemdragList.depth = BaseHoliDayWindow.instance.getParentDepth () + 3;
	}
	void onAllClick(GameObject go)
	{
	}
	void OnCheckBoxClick(GameObject go)
	{
		if(CharChoseeManeger.getInstance().checkbox!=null && CharChoseeManeger.getInstance().checkbox!=checkBox)
		{
			CharChoseeManeger.getInstance().checkbox.Selected = false;
		}
		CharChoseeManeger.getInstance().checkbox =checkBox;
		CharChoseeManeger.getInstance().index = datao.index_now;
	}
	protected override void setData(object v)
	{
		data = v;
		initData ();
	}
	void initData()
	{
		datao = data as awardlistIndex;
		List<msg.ActivityAward> di = datao .ActivityAward;
		List<object> op = new List<object> ();
		foreach(msg.ActivityAward d in di)
		{
			op.Add(d);
		}
		itemdragList.setListData (op);
	}
}
