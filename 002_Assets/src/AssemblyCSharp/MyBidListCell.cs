/*
 * A bid-history row for a drag list: a faint divider line and two centred labels, one for the
 * round and one wide label for the details. The cell's data entry point, setData, is an override
 * like in the other list cells.
 */
namespace AssemblyCSharp
{
    public class MyBidListCell : DragListCell
    {
        UILabel lblRound;
        UILabel lblDetail;

        protected override void createChildren()
        {
            base.createChildren();

            UISprite line = UICreate.createUIAtlasSimpleBg(gameObject, UrlManager.ModuleAtlasPath("peakVS", "line"), 0, -23);
            line.alpha = 0.5f;
            line.SetDimensions(615, 2);

            lblRound = UICreate.createNormalLabel(gameObject, LanUtil.getValue(310658), 0, 0, 150, 30, 20);
            lblRound.pivot = UIWidget.Pivot.Center;
            // This Vector3 has only two arguments, so z is 0 here, while the team list cells use
            // -1.
            lblRound.transform.localPosition = new UnityEngine.Vector3(-204, -8);

            // The label is created empty, and its localized text is assigned after the pivot and
            // position are set. It is 425 units wide, against 150 for the round label.
            lblDetail = UICreate.createNormalLabel(gameObject, "", 0, 0, 425, 30, 20);
            lblDetail.pivot = UIWidget.Pivot.Center;
            lblDetail.transform.localPosition = new UnityEngine.Vector3(72, -8);
            lblDetail.text = LanUtil.getValue(310659);
        }

        protected override void setData(object obj)
        {
        }
    }
}
