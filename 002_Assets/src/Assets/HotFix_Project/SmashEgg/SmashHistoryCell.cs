/*
 * Shows one history entry as a left-aligned text line. The label is built once, and both setData
 * and updateData write the entry's ToString() into it.
 */
using UnityEngine;

public class SmashHistoryCell : DragNewCell
{
	private UILabel m_desLabel;
	private string m_str;

    protected override void createChildren()
    {
		m_desLabel = UICreate.createLabelType (gameObject, "", 101, 0, 0, 1, 1, 20);
		m_desLabel.pivot = UIWidget.Pivot.Left;
		m_desLabel.transform.localPosition = new Vector3 (-245f, 0f);
    }

	protected override void setData (object data)
	{
		m_desLabel.text = data.ToString();
	}

	public override void updateData(object data)
	
	{
		m_desLabel.text = data.ToString();
		
	}
}
