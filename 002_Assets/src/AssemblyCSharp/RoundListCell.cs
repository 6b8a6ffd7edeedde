/*
 * One row of a draggable round list. Its divider is 615 wide, wider than the 540 used by the other
 * list rows. Its four labels are placed directly through the create call, all at y 8.
 */
using UnityEngine;

namespace AssemblyCSharp
{
    public class RoundListCell : DragListCell
    {
        UILabel lblRound;
        UILabel lblResult1;
        UILabel lblResult2;
        UILabel lblState;

        protected override void createChildren()
        {
            base.createChildren();
            UISprite line = UICreate.createUIAtlasSimpleBg(gameObject, UrlManager.ModuleAtlasPath("peakVS", "line"), 0, -23, 1, 1, 0);
            line.alpha = 0.5f;
            line.SetDimensions(615, 2);

            lblRound = UICreate.createNormalLabel(gameObject, LanUtil.getValue(310717), -284, 8, 100, 30, 20);
            lblResult1 = UICreate.createNormalLabel(gameObject, LanUtil.getValue(310718), -167, 8, 100, 30, 20);
            // On screen the x order is round, result1, state, result2. The state label therefore
            // sits between the two result labels, not after them.
            lblState = UICreate.createNormalLabel(gameObject, LanUtil.getValue(310719), -36, 8, 100, 30, 20);
            lblResult2 = UICreate.createNormalLabel(gameObject, LanUtil.getValue(310716), 185, 8, 100, 30, 20);
        }

        void onInfo(GameObject g)
        {
            
        }

        protected override void setData(object obj)
        {
            
        }
    }
}
