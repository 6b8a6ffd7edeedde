/*
 * One row of the expedition ranking list. createChildren builds a divider and five centred labels
 * at fixed x positions, setData fills them from a ProtoPeakWarRank, and clean blanks and drops
 * them before the base cleanup. A row whose rank equals TopWarRankWindow.myRankIndex is drawn in
 * green. The window must therefore set that static before rows are filled, or the highlight lands
 * on the wrong row.
 */
using Proto;
using System;
using UnityEngine;
using AssemblyCSharp;

public class TopWarRankCell : DragListCell
{
    private UILabel hangLabel;
    private UILabel nameLabel;
    private UILabel killLabel;
    private UILabel currentFloor;
    private UILabel pointsLabel;
    private UISprite boadSprite;
    private ProtoPeakWarRank data;

	protected override void createChildren()
	{
        transform.localScale = Vector3.one;
		base.createChildren();

        //底板分割线
        boadSprite = UICreate.createUISprite(gameObject, "cutoffRule2", 175, -15);
        boadSprite.SetDimensions(715, 4, 1);
        boadSprite.name = "itemBg";

        //排名
        hangLabel = UICreate.createLabel(gameObject, "",0,0,100,30,20);
		hangLabel.name = "hangLabel";
        hangLabel.depth = 2;
        hangLabel.pivot = UIWidget.Pivot.Center;
        hangLabel.transform.localPosition = new Vector3(-115, 0, 0);

        //用户名
        nameLabel = UICreate.createLabel(gameObject, "", 0, 0, 100, 30, 20);
        nameLabel.pivot = UIWidget.Pivot.Center;
        nameLabel.name = "nameLabel";
        nameLabel.depth = 2;
        nameLabel.transform.localPosition = new Vector3(25, 0, 0);

        //击败人数
        killLabel = UICreate.createLabel(gameObject, "", 0, 0, 100, 30, 20);
        killLabel.pivot = UIWidget.Pivot.Center;
        killLabel.depth = 2;
        killLabel.name = "killLabel";
        killLabel.transform.localPosition = new Vector3(178, 0, 0);

        //当前层
        currentFloor = UICreate.createLabel(gameObject, "20", 0, 0, 100, 30, 20);
        currentFloor.pivot = UIWidget.Pivot.Center;
        currentFloor.depth = 2;
		currentFloor.name = "currentFloor";
		currentFloor.transform.localPosition = new Vector3(325, 0, 0);

        //军团币
        pointsLabel = UICreate.createLabel(gameObject, "", 0, 0, 100, 30, 20);
        pointsLabel.pivot = UIWidget.Pivot.Center;
        pointsLabel.depth = 2;
		pointsLabel.name = "pointsLabel";
        pointsLabel.transform.localPosition = new Vector3(465, 0, 0);
    }

    protected override void setData(System.Object v)
	{
		data = v as ProtoPeakWarRank;
        // Example: with myRankIndex 12, the row with rank 12 gets the NGUI colour tag [00ff00]
        // before each value, turning the whole row green. Other rows get no tag and keep the label
        // colour.
        bool isSelf = data.rank == TopWarRankWindow.myRankIndex;
        // These null checks let setData run on a cell after clean has nulled its labels without
        // throwing.
        if (hangLabel != null)
        {
            hangLabel.text = (isSelf ? "[00ff00]" : "") + data.rank;
        }
        if (nameLabel != null)
        {
            nameLabel.text = (isSelf ? "[00ff00]" : "") + data.role_name;
        }
        if (killLabel != null)
        {
            killLabel.text = (isSelf ? "[00ff00]" : "") + data.kill_amount;
        }
        if (currentFloor != null)
        {
            currentFloor.text = (isSelf ? "[00ff00]" : "") + data.floor;
        }
        if (pointsLabel != null)
        {
            pointsLabel.text = (isSelf ? "[00ff00]" : "") + data.exploit;
        }
    }

    public override void clean()
    {
        if (boadSprite != null)
        {
            boadSprite = null;
        }
        
         if (hangLabel != null)
        {
            // The text is cleared before the reference is dropped, so the label object shows
            // nothing afterwards even if it remains in the scene.
            hangLabel.text = "";
            hangLabel = null;
        }

         if (nameLabel != null)
        {
            nameLabel.text = "";
            nameLabel = null;
        }

        if (currentFloor != null)
        {
            currentFloor.text = "";
            currentFloor = null;
        }

        if (killLabel != null)
        {
            killLabel.text = "";
            killLabel = null;
        }

        if (pointsLabel != null)
        {
            pointsLabel.text = "";
            pointsLabel = null;
        }

        base.clean();
    }
}
