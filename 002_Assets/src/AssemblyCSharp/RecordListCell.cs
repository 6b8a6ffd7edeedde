/*
 * One row of a draggable record list. createChildren adds a faint 540-wide divider and four labels
 * for round, name, score and result. Round and name are center-pivoted and moved to x -205 and
 * -65. Score and result are placed directly through the create call at x 51 and 193, with no pivot
 * change.
 */
using UnityEngine;

namespace AssemblyCSharp
{
    public class RecordListCell : DragListCell
    {
        UILabel lblRound;
        UILabel lblName;
        UILabel lblScore;
        UILabel lblResult;

        protected override void createChildren()
        {
            base.createChildren();
            UISprite line = UICreate.createUIAtlasSimpleBg(gameObject, UrlManager.ModuleAtlasPath("peakVS", "line"), 0, -23, 1, 1, 0);
            line.alpha = 0.5f;
            line.SetDimensions(540, 2);

            lblRound = UICreate.createNormalLabel(gameObject, LanUtil.getValue(310658), 0, 0, 150, 30, 20);
            lblRound.pivot = UIWidget.Pivot.Center;
            lblRound.transform.localPosition = new Vector3(-205, -3, 0);

            lblName = UICreate.createNormalLabel(gameObject, LanUtil.getValue(310715), 0, 0, 150, 30, 20);
            lblName.pivot = UIWidget.Pivot.Center;
            lblName.transform.localPosition = new Vector3(-65, -3, 0);

            // Sample score text, shown until the row is given data.
            lblScore = UICreate.createNormalLabel(gameObject, "0:1", 51, 8, 100, 30, 20);
            lblResult = UICreate.createNormalLabel(gameObject, LanUtil.getValue(310716), 193, 8, 100, 30, 20);
        }

        void onInfo(GameObject g)
        {
            
        }

        protected override void setData(object obj)
        {
            
        }
    }
}
