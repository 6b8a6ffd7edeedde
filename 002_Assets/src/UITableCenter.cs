/*
 * After UITable lays out its children, the table is shifted so their bounds centre sits at the
 * parent's origin on the enabled axes, e.g. a centre x of 120 gives x -120.
 */
using UnityEngine;

/// <summary>
/// 扩展UITable使之横向纵向居中
/// </summary>
public class UITableCenter : UITable
{

	public bool centerOnX = true;
	public bool centerOnY = false;

	public override void Reposition ()
	{
		base.Reposition ();
		Bounds b = NGUIMath.CalculateRelativeWidgetBounds (transform);
		Vector3 v = transform.localPosition;
		
		if (centerOnX)
			v.x = -b.center.x;
		if (centerOnY)
			v.y = -b.center.y;
		
		transform.localPosition = v;
	}
}
