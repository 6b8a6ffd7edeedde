/*
 * A DragList cell that shows one compound entry: a background, an item icon, a coloured item name,
 * and a red badge holding a count. Selection is shared through the static
 * CompoundWindow.selectCell, so at most one cell shows the selected frame. Clicking deselects the
 * previous cell, selects this one, and sends "CompoundItemClick" with this cell's CompoundData.
 * When data is assigned, the first cell filled while nothing is selected selects itself.
 * CompoundData is the plain record these cells display.
 */
using UnityEngine;
using System.Collections.Generic;
using Proto;
using AssemblyCSharp;


public class CompoundItemCell : DragListCell
{
    private UISprite cellBg;
    private ToolImage toolImage;
    private UILabel nameLabel;

    private CompoundData data;
    private ToolVO vo;
    private UISprite numBg;
    private UILabel numLabel;
    private List<ProtoPairObj> needItem;
    protected override void createChildren()
    {
        onClick = onAllClick;
        base.createChildren();
        needItem = new List<ProtoPairObj>();

        cellBg = UICreate.createUISprite(gameObject, "defaultBaseboard3", 82.5f, 0);
        cellBg.SetDimensions(275, 95);
        cellBg.name = "cellBg";
        cellBg.depth = 0;

        // The icon lives on its own child GameObject parented to the cell, so it moves and is
        // destroyed with the cell.
        GameObject conten = new GameObject();
        toolImage = conten.AddComponent<ToolImage>();
		conten.name = "toolImage";
		conten.transform.parent = transform;

        toolImage.setSize(PackUtil.packImageWidth, PackUtil.packImageHeight);
        toolImage.setLocation(-5, 0, 0);
        toolImage .setPackImageDepth(3);
        toolImage.showItemCount = false;

        nameLabel = UICreate.createLabel(gameObject, "", 0, 0, 100, 30, 20);
        nameLabel.depth = 2;
        nameLabel.pivot = UIWidget.Pivot.Center;
        nameLabel.name = "nameLabel";
        nameLabel.transform.localPosition = new Vector3(108, 0);

        numBg = UICreate.createUISprite(gameObject, "hongdian", 200, 20);
        numBg.depth = 3;
        numBg.SetDimensions(25, 25);
        numBg.gameObject.SetActive(false);
        numBg.name = "Num";
        numLabel = UICreate.createLabel(numBg.gameObject, "", 0, 0, 100, 30, 20);
        numLabel.pivot = UIWidget.Pivot.Center;
        numLabel.depth = 4;
        numLabel.transform.localPosition = new Vector3(-1, -1, 0);
        numLabel.name = "numLabel";
       
    }

    private void onAllClick(GameObject go)
    {
        // The old cell may be this same cell; it is deselected and then reselected below.
        if (CompoundWindow.selectCell != null)
        {
            CompoundWindow.selectCell.selected(false);
        }

        CompoundWindow.selectCell = this;
        selected(true);

        AppFacade.getInstance().SendNotification("CompoundItemClick",this.data);
    }

    protected override void setData(object obj)
    {
        base.setData(data);
        this.data = obj as CompoundData;
        // Only the first cell filled while selectCell is null claims the selection, so a freshly
        // filled list starts with its first entry highlighted.
        if (CompoundWindow.selectCell == null)
        {
            CompoundWindow.selectCell = this;
            selected(true);
        }
        // Sent on every setData, always with the selected cell's data, so filling N cells fires N
        // identical notifications.
        AppFacade.getInstance().SendNotification("CompoundItemClick", CompoundWindow.selectCell.data);

        toolImage.cellType = PackConfig.cellClickType.DEFAULT;
        // The item is looked up by the entry id as text, and the entry's bind flag is written onto
        // that object before it is shown.
        vo = MoreUtil.getVoById(data.id.ToString());
        vo.bind = data.bind;
        toolImage.Value = vo;
        nameLabel.text = ToolUtil.getItemNameWithColor(vo);
        this.needItem = data.needItem;
        numLabel.text = data.count.ToString();
        // The badge appears only for a positive count; 0 and the -1 "permanent" value both hide
        // it.
        numBg.gameObject.SetActive(data.count > 0 ? true : false);
    }

    public override void selected(bool s)
    {
        base.selected(s);
        // The check skips the sprite swap when the background has not been created yet or has been
        // destroyed.
        if (cellBg) cellBg.spriteName = (s ? "frame_xuanzhong" : "defaultBaseboard3");
    }

    public override void clean()
    {
        base.clean();
        if (toolImage != null)
        {
            // The icon is cleaned and the reference dropped, so a second clean call does nothing
            // here.
            toolImage.Clean();
            toolImage = null;
        }
    }
}

/// <summary>
/// Data for one compound cell: item id, bind flag, count, type, and the required items, where
/// needItem starts as an empty list.
/// </summary>
public class CompoundData
{
    public int id;
    public int bind;
    public int count;//只有翅膀合成为可用次数  －1为永久
    public int type ;

    public List<ProtoPairObj> needItem = new List<ProtoPairObj>();
}
