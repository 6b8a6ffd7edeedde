using System;
using UnityEngine;
using AssemblyCSharp;

/// <summary>
/// Drag-list cell that shows one top-prize record as a single outlined label. setData casts the
/// value to msg.TopPrizeValue and fills the localized template 276007 with the winner's name and
/// the activity's reward name, then appends the count.
/// </summary>
public class goldLottoNameCell : DragListCell
{
	private UIAtlasImage boadSprite;

	private object data;
	private UILabel name;
	private msg.TopPrizeValue _TopPrizeValue;
	protected override void createChildren ()
	{
		this.transform.localScale = Vector3.one;
		this.onClick = onAllClick;
		base.createChildren();
		name = UICreate.createLabelType (this.gameObject, "", 101020, 0, 0, 1, 1, 20);
		name.depth = 3;
		name.effectStyle = UILabel.Effect.Outline;
	}


	public void onAllClick(GameObject go)
	{
	}

	protected override void setData(object v)
	{
		data = v;
		initData(); 
	}

	private void initData()
	{
		_TopPrizeValue = data as msg.TopPrizeValue;
		// The count is added after the formatted text, so a count of 3 ends the line with " X3".
		name.text = String.Format(LanUtil.getValue(276007), _TopPrizeValue.name, ActivityManager.GetInstance().rewardName) + " X" + _TopPrizeValue.count ;
	}



	public override void clean ()
	{ 
		// The sprite reference is cleared before base cleanup when the cell is recycled.
		if (boadSprite != null) {
			boadSprite = null;
		}

		base.clean ();
	}

}
