/*
 * Defines ItemVO, which holds an item ID string, and MagicItem, a drag-list cell that shows that
 * item as a ToolImage. A click on the cell is passed to the image's own OnClick. setData may run
 * before createChildren; the data is then kept in myData and applied once the image exists.
 */
using UnityEngine;
using AssemblyCSharp;

public class  ItemVO{
    public string ID;
}

public class MagicItem : DragListCell
{
    ToolImage toolImg;
    ItemVO myData;
    protected override void createChildren()
    {
        this.onClick = Click;
        base.createChildren();
        toolImg = UICreate.create<ToolImage>(this.gameObject, 0, 0, 0);
        toolImg.setSize(PackUtil.packImageWidth, PackUtil.packImageHeight);
        toolImg.cellType = PackConfig.cellClickType.DEFAULT;
        toolImg.showItemCount=false;
        toolImg.setBoxColliderPro(Vector3.zero,Vector3.zero);
        // Data that arrived before the image existed is applied now.
        if (myData != null)
        {
            this.setData(myData);
        }
    }
    void Click(GameObject go){

        toolImg.OnClick();
    }
    protected override void setData(object data)
    {
        base.setData(data);
        myData =  data as ItemVO;
        // The image is filled only when it already exists; otherwise createChildren applies the
        // stored data later.
        if (toolImg != null)
            toolImg.Value = MoreUtil.PackVo((data as ItemVO).ID);
    }
}
