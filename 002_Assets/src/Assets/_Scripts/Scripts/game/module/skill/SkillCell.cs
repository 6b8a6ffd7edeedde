/*
 * Drag-list cell that wraps a SkillListCell. setData parses the item's string form as an integer
 * skill ID and passes it on, doing nothing if the inner cell does not exist yet.
 */
using AssemblyCSharp;
using UnityEngine;

public class SkillCell : DragListCell
{
	private SkillListCell skillListCell;

	protected override void createChildren()
	{
		this.onClick = new UIEventListener.VoidDelegate(this.OnClickThis);
		base.createChildren();
		this.skillListCell = UICreate.create<SkillListCell>(base.gameObject, 0f, 0f, 0f);
	}

	private void OnClickThis(GameObject go)
	{
		NGUIDebug.Log(new object[]
		{
			"SkillCell OnClickThis"
		});
	}

	protected override void setData(object data)
	{
		int skillID = int.Parse(data.ToString());
		if (this.skillListCell == null)
		{
			return;
		}
		this.skillListCell.SetSkillID(skillID, false);
	}
}
