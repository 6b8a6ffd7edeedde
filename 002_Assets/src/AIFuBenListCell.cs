/*
 * Draws one row of the AI dungeon ranking from a FubenRankVo. It keeps a single highlighted row
 * across the list by storing the clicked cell and its cellSeqIndex in the AIFuBenData singleton.
 * createChildren must run before setData, because setData skips rows whose labels are not built
 * yet.
 */
using UnityEngine;
using AssemblyCSharp;

/// <summary>
/// AI副本排行的一行 (FubenRankVo: 名次, 名字, 成绩), 点中的行高亮 (AIFuBenData.currentSelectedIndexCell)
/// </summary>
public class AIFuBenListCell : DragListCell
{
    private UILabel indexLabel;
    private UILabel nameLabel;
    private UILabel valueLabel;
    private UISprite selectBg;

    protected override void createChildren()
    {
        onClick = onCellClick;
        base.createChildren();
        selectBg = UICreate.createUISprite(gameObject, "frame_xuanzhong", 0, 0);
        selectBg.SetDimensions(580, 43);
        selectBg.gameObject.SetActive(false);
        indexLabel = UICreate.createLabel(gameObject, "", -260, 10, 60, 30, 20);
        nameLabel = UICreate.createLabel(gameObject, "", -150, 10, 200, 30, 20);
        valueLabel = UICreate.createLabel(gameObject, "", 80, 10, 200, 30, 20);
    }

    protected override void setData(object v)
    {
        FubenRankVo vo = v as FubenRankVo;
        if (vo == null || indexLabel == null) return;
        indexLabel.text = vo.index.ToString();
        nameLabel.text = vo.name;
        valueLabel.text = vo.value;
        indexLabel.color = vo.indexColor;
        nameLabel.color = vo.nameColor;
        valueLabel.color = vo.valueColor;
        // Cells are reused for other rows, so the highlight is worked out again on every fill by
        // comparing the stored cell reference with this cell.
        selected(AIFuBenData.getInstance().currentSelectedIndexCell == this);
    }

    public override void selected(bool s)
    {
        if (selectBg != null)
            selectBg.gameObject.SetActive(s);
    }

    private void onCellClick(GameObject go)
    {
        AIFuBenData fd = AIFuBenData.getInstance();
        // Only the previously stored cell is cleared, which keeps the frame on at most one row at
        // a time.
        if (fd.currentSelectedIndexCell != null)
            fd.currentSelectedIndexCell.selected(false);
        fd.currentSelectedIndexCell = this;
        fd.currentSelectedIndex = cellSeqIndex;
        selected(true);
    }
}
