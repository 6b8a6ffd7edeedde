/*
 * One cell of the decompose list showing a god soul's icon; clicking it sends
 * godSoulRemoveDecompose with its GodSoulVO and hides the cell, so the window drops that soul from
 * the batch.
 */
using UnityEngine;
using AssemblyCSharp;

public class GodSoulDecomposeItem : DragListCell
{
    private GodSoulVO vo;

    private ToolImage itemImage;
    protected override void createChildren()
    {
        onClick = OnClickItem;
        base.createChildren();

        itemImage = UICreate.create<ToolImage>(this.gameObject, 0, 0, 0);
        itemImage.setSize(PackUtil.packImageWidth, PackUtil.packImageHeight);
        itemImage.setLocation(0, 0, 0);
        itemImage.setPackImageDepth(2);
        itemImage.showItemCount = false;
        itemImage.enable = false;

    }   

    private void OnClickItem(GameObject go)
    {
        AppFacade.getInstance().SendNotification("godSoulRemoveDecompose", vo);
        gameObject.SetActive(false);
    }

    protected override void setData(object data)
    {
        base.setData(data);
        // data must be a GodSoulVO, since its icon is read right away.
        vo = data as GodSoulVO;
        itemImage.Url = UrlManager.ModuleAtlasPath("godSoul", vo.icon);
    }
}
