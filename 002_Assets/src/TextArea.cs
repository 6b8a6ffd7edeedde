/*
 * Makes TextInput multi-line. After the base build, the background and label anchor top-left, and
 * the label sits at the padding inset and wraps.
 */
using UnityEngine;

public class TextArea : TextInput
{
    protected override void createChildren()
    {
        base.createChildren();
        bg.pivot = UIWidget.Pivot.TopLeft;
        label.pivot = UIWidget.Pivot.TopLeft;
        label.transform.localPosition = new Vector3(padding, -8, 0);
        label.multiLine = true;
		label.supportEncoding = false;
    }       
}
