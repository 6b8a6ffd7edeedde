/*
 * A drag list cell that creates one empty tip label when its children are built, while setData
 * leaves that label unchanged.
 */
using UnityEngine;
using AssemblyCSharp;
public class FindDifferentItemCell : DragListCell
{
    private UILabel tips;
    /// <summary>
    /// The manager instance is fetched once per cell, when the field is initialised.
    /// </summary>
    private FindDifferentManager CM = FindDifferentManager.GetInstance();
    public FindDifferentItemCell():base()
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

        tips = UICreate.createLabel(gameObject, "", -110 - 8, 0, 100, 30, 20);
        tips.overflowMethod = UILabel.Overflow.ResizeHeight;
        // The label is created 100 wide and then widened to 240, so long text wraps at 240 and
        // grows in height.
        tips.width = 240;
        tips.transform.localPosition = new Vector3(-110 - 8, 0, 0);
    }

    protected override void setData(object data)
    {
    }

}
