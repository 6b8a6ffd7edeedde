/*
 * Builds one row of a selectable list: a baseboard sprite plus rank, name and score labels, filled
 * from an OpenBoxCellData when the list hands data in. Clicking a row stores its index and the row
 * itself in the shared OpenBoxData singleton. It then dims the row stored there before and lights
 * this one, so the singleton always points at the last-clicked row.
 */
using AssemblyCSharp;
using System;
using UnityEngine;

public class OpenBoxCellData
{
    public int index;
    public string rank;
    public string score;
    public string name;
}

public class OpenBoxCellList : DragListCell
{
    private UILabel indexLabel = null;
    private UILabel nameLabel = null;
    private UILabel scoreLabel = null;
    private UISprite boadSprite = null;
    private OpenBoxCellData infovo = null;
    private System.Object data = null;

    /// <summary>
    /// initData only writes text once indexLabel exists, and this method does not call it, so data
    /// set before the children are created stays off the labels.
    /// </summary>
    protected override void createChildren()
    {
        this.transform.localScale = Vector3.one;
        this.onClick = this.onAllClick;
        base.createChildren();
        this.boadSprite = UICreate.createUISprite(this.gameObject, "defaultBaseboard3", 0, 0);
        this.boadSprite.GetComponent<UISprite>().SetDimensions(220, 27, 1);
        this.boadSprite.name = "itemBg";
		this.indexLabel= UICreate.createBlackLabel(this.gameObject, "", 0, 0, 100, 30, 20);
		this.indexLabel.pivot = UIWidget.Pivot.Right;
		// The right pivot puts each rank's right edge at x -106, so ranks of different widths line
		// up on the right.
		this.indexLabel.transform.localPosition = new Vector3(-106,-2, 0);
		this.indexLabel.name = "indexLabel";
		this.indexLabel.depth = 2;
		
		this.nameLabel= UICreate.createBlackLabel(this.gameObject, "", 0, 0, 100, 30, 20);
		this.nameLabel.pivot = UIWidget.Pivot.Center;
		this.nameLabel.name = "nameLabel";
		this.nameLabel.depth = 2;
        this.nameLabel.transform.localPosition = new Vector3 (-20,-2,0);
	
		this.scoreLabel= UICreate.createBlackLabel(this.gameObject, "", 0, 0, 100, 30, 20);
		this.scoreLabel.pivot = UIWidget.Pivot.Center;
		this.scoreLabel.depth = 2;
		this.scoreLabel.name = "scoreLabel";
        this.scoreLabel.transform.localPosition = new Vector3 (80,-2, 0);
    }

    /// <summary>
    /// A click on the index that is already selected does nothing. Otherwise the old cell is dimmed
    /// before this cell is stored and lit, so the old cell is not left highlighted.
    /// </summary>
    void onAllClick(GameObject go)
    {
        if (this.infovo.index == OpenBoxData.getInstance().currentSelectedIndex)
            return;

        OpenBoxData.getInstance().currentSelectedIndex = infovo.index;

        if (OpenBoxData.getInstance().currentSelectedIndexCell != null)
        {
            OpenBoxData.getInstance().currentSelectedIndexCell.resetSelecte(false);
        }

        OpenBoxData.getInstance().currentSelectedIndexCell = this;

        this.resetSelecte(true);
    }

    protected override void setData(System.Object v)
    {
        this.data = v;
        this.initData();
    }

    private void initData()
    {
        // A value that is not an OpenBoxCellData gives null here and leaves the labels as they
        // were.
        this.infovo = data as OpenBoxCellData;
        if (this.infovo != null && this.indexLabel != null)
        {
            this.indexLabel.text = infovo.rank;
            this.nameLabel.text = infovo.name;
            this.scoreLabel.text = infovo.score;
        }
    }

    public void resetSelecte(bool light)
    {
        // true selects the highlighted baseboard; false returns to the sprite used at creation.
        this.boadSprite.spriteName = light ? "defaultBaseboard4" : "defaultBaseboard3";
    }

    /// <summary>
    /// Only the sprite reference is dropped here before the base cleanup runs.
    /// </summary>
    public override void clean()
    {
        if (boadSprite != null)
        {
            boadSprite = null;
        }

        base.clean();
    }
}
