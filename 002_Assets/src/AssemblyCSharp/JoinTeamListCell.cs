/*
 * A row for a drag list of joinable teams. createChildren first runs the base setup, then adds a
 * half-transparent divider line and four centred labels with localized or literal text. Last comes
 * a sprite button whose click goes to onInfo. Each label is created at the origin and then moved,
 * so its final position is its centre.
 */
namespace AssemblyCSharp
{
    public class JoinTeamListCell : DragListCell
    {
        UILabel lblName;
        UILabel lblLeader;
        UILabel lblServerName;
        UILabel lblBattle;
        UILabel lblNum;

        protected override void createChildren()
        {
            base.createChildren();

            // The divider sits at y -23, below the labels' row at y -5, and is stretched to 615 by
            // 2 units.
            UISprite line = UICreate.createUIAtlasSimpleBg(gameObject, UrlManager.ModuleAtlasPath("peakVS", "line"), 0, -23);
            line.alpha = 0.5f;
            line.SetDimensions(615, 2);

            lblName = UICreate.createNormalLabel(gameObject, LanUtil.getValue(310655), 0, 0, 150, 30, 20);
            lblName.pivot = UIWidget.Pivot.Center;
            // The pivot is set to Center before the move, so this position is where the label's
            // centre lands; z is -1 for every label in this row.
            lblName.transform.localPosition = new UnityEngine.Vector3(-247, -5, -1);

            lblLeader = UICreate.createNormalLabel(gameObject, LanUtil.getValue(310656), 0, 0, 150, 30, 20);
            lblLeader.pivot = UIWidget.Pivot.Center;
            lblLeader.transform.localPosition = new UnityEngine.Vector3(-128, -5, -1);

            lblBattle = UICreate.createNormalLabel(gameObject, "9999999", 0, 0, 150, 30, 20);
            lblBattle.pivot = UIWidget.Pivot.Center;
            lblBattle.transform.localPosition = new UnityEngine.Vector3(12, -5, -1);

            lblNum = UICreate.createNormalLabel(gameObject, "50", 0, 0, 150, 30, 20);
            lblNum.pivot = UIWidget.Pivot.Center;
            lblNum.transform.localPosition = new UnityEngine.Vector3(143, -5, -1);

            // The button sprite is placed at x 260, to the right of the last label at x 143, and
            // onInfo is its click callback.
            UISprite btnInfo = UICreate.createUISprite(gameObject, "chatInput", 260, 0, onInfo);
            btnInfo.depth = 1;
            btnInfo.SetDimensions(100, 34);
            // The caption is a child of the button sprite, so the offsets -42 and 9 are measured
            // from the button rather than from the row.
            UICreate.createNormalLabel(btnInfo.gameObject, LanUtil.getValue(310657), -42, 9, 100, 30, 21);
        }

        private void onInfo(UnityEngine.GameObject g)
        {
        }

        protected override void setData(object obj)
        {

        }
    }
}
