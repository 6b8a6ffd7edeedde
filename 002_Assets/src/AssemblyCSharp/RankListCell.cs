/*
 * One row of a draggable rank list. createChildren runs the DragListCell setup first, then adds a
 * faint divider line and four labels for rank number, name, battle value and score. The labels
 * show fixed sample text until the row is given data.
 */
using UnityEngine;

namespace AssemblyCSharp
{
    public class RankListCell : DragListCell
    {
        UILabel lblNo;
        UILabel lblName;
        UILabel lblBattle;
        UILabel lblScore;

        protected override void createChildren()
        {
            base.createChildren();
            UISprite line = UICreate.createUIAtlasSimpleBg(gameObject, UrlManager.ModuleAtlasPath("peakVS", "line"), 0, -23, 1, 1, 0);
            // Half alpha and a 540×2 size turn the line sprite into a thin, faint divider at y
            // -23, below the row's text.
            line.alpha = 0.5f;
            line.SetDimensions(540, 2);

            lblNo = UICreate.createNormalLabel(gameObject, "1", 0, 0, 150, 30, 20);
            // Each label is created at the origin, then centered by pivot and moved, so x -204,
            // -68, 74 and 209 are the column centers.
            lblNo.pivot = UIWidget.Pivot.Center;
            lblNo.transform.localPosition = new Vector3(-204, -8, 0);

            lblName = UICreate.createNormalLabel(gameObject, LanUtil.getValue(310655), 0, 0, 425, 30, 20);
            lblName.pivot = UIWidget.Pivot.Center;
            lblName.transform.localPosition = new Vector3(-68, -8, 0);

            lblBattle = UICreate.createNormalLabel(gameObject, "7876766", 0, 0, 425, 30, 20);
            lblBattle.pivot = UIWidget.Pivot.Center;
            lblBattle.transform.localPosition = new Vector3(74, -8, 0);

            lblScore = UICreate.createNormalLabel(gameObject, "66666666", 0, 0, 425, 30, 20);
            lblScore.pivot = UIWidget.Pivot.Center;
            lblScore.transform.localPosition = new Vector3(209, -8, 0);
        }

        protected override void setData(object obj)
        {
            
        }
    }
}
