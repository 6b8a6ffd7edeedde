/*
 * A selectable slot in the devour grid that binds one bag ToolVO. Clicking toggles a selection
 * frame and adds or removes the item in MountAndPetDataCenter.Devourlist under its uuid. It then
 * asks MWDevourWindow._instance to recompute the shown exp. Padding entries that are not ToolVO
 * leave Mitem null, so clicks on them do nothing.
 */
using UnityEngine;
using AssemblyCSharp;
using System.Collections.Generic;
using msg;

public class MWDevourCell: DragListCell
{
    UIAtlasImage boadSprite;
    UISprite Selected;

    private object data;

    public ToolVO Mitem;

    private string uuid;
    private ToolImage icon;

    protected override void createChildren()
    {

        this.transform.localScale = Vector3.one;
        onClick = onAllClick;
        base.createChildren();
        Selected = UICreate.createUISprite(gameObject, "frame_xuanzhong", -10, 0);
        Selected.gameObject.SetActive(false);
        Selected.SetDimensions(102, 102);
        Selected.depth = 10;

        icon = UICreate.createGameObject(gameObject, -10, 0f, 0f).AddComponent<PackImage>();
        icon.setPackImageDepth(3);
        icon.cellType = PackConfig.cellClickType.NONE;
        icon.showItemCount = false;
        icon.onClick = onAllClick;
    }

    public void onAllClick(GameObject go)
    {
        // Padding cells have no item and ignore clicks.
        if (Mitem == null) return;
        // The frame's visibility is the selection state, so the frame and Devourlist must change
        // together. Dictionary.Add throws if the uuid is already a key.
        if (Selected.gameObject.activeSelf == true)
        {
            Selected.gameObject.SetActive(false);
            MountAndPetDataCenter.Devourlist.Remove(uuid);
        }
        else
        {
            SingleItem item = new SingleItem();
            item.uuid = Mitem.uuid;
            // The count is truncated to int and the string id is parsed to a double for the
            // request item.
            item.count = (int)Mitem.counts;
            item.itemId = double.Parse(Mitem.id);
            MountAndPetDataCenter.Devourlist.Add(Mitem.uuid, item);
            Selected.gameObject.SetActive(true);
        }
        // Requires MWDevourWindow._instance to be set, which only holds while that window is open.
        MWDevourWindow._instance.SetaddExp();
    }
    protected override void setData(System.Object v)
    {
        data = v;
        initData();
    }

    private void initData()
    {
        // Padding entries such as 0 become null here.
        Mitem = data as ToolVO;
        icon.Value = Mitem;
        if (Mitem != null)
        {
            uuid = Mitem.uuid;
            // Only these three item ids get a red point, and each uses its own key.
            if (Mitem.id == "3220020010001")
            {
                RedPoint Red = UICreate.createRedPoint(icon.gameObject, "PetexpItem0", 37, 37);
                Red.depth = 40;
            }
            else if (Mitem.id == "3220030010001")
            {
                RedPoint Red = UICreate.createRedPoint(icon.gameObject, "PetexpItem1", 37, 37);
                Red.depth = 40;
            }
            else if (Mitem.id == "3220040010001")
            {
                RedPoint Red = UICreate.createRedPoint(icon.gameObject, "PetexpItem2", 37, 37);
                Red.depth = 40;

            }
        }
        else
        {
            // A reused cell that now holds padding must lose any frame left from its earlier item.
            Selected.gameObject.SetActive(false);

        }
    }
    public override void clean()
    {
        if (boadSprite != null)
        {
            boadSprite = null;
        }
        base.clean();
    }

    public void HiedSelected()
    {
        Selected.gameObject.SetActive(false);
    }

    public void ShowSelected()
    {
        Selected.gameObject.SetActive(true);
    }

    public void CancelSelected()
    {
        Selected.gameObject.SetActive(false);
        // uuid stays null on cells that were never bound to an item. For those cells, cancelling
        // only hides the frame.
        if (uuid == null)
            return;
        else if (MountAndPetDataCenter.Devourlist.ContainsKey(uuid))
            MountAndPetDataCenter.Devourlist.Remove(uuid);
    }
}
