/*
 * A row for the other-teams drag list. createChildren draws a 1023 by 38 background board and then
 * five centred labels placed left to right: name, leader, battle value, server and member count. A
 * sprite button at the right end routes clicks to onInfo. OtherTeamPanel registers this class as
 * the cell type of its list and lays out matching column headers above the rows.
 */
namespace AssemblyCSharp
{
    public class OtherTeamListCell : DragListCell
    {
        UILabel lblName;
        UILabel lblLeader;
        UILabel lblServerName;
        UILabel lblBattle;
        UILabel lblNum;

        protected override void createChildren()
        {
            base.createChildren();

            UIAtlasSimpleBg bg = UICreate.createUIAtlasSimpleBg(gameObject, UrlManager.ModuleAtlasPath("peakVS", "baseBoard"), 0, 0);
            // The width of 1023 equals the width that OtherTeamPanel passes to setCell for this
            // cell type, so the board spans the whole row.
            bg.SetDimensions(1023, 38);

            lblName = UICreate.createNormalLabel(gameObject, LanUtil.getValue(310655), 0, 0, 150, 30, 20);
            lblName.pivot = UIWidget.Pivot.Center;
            // The label x positions -437, -267, -98, 56 and 222 sit roughly 160 to 170 apart. They
            // line up under OtherTeamPanel's header labels at -474, -317, -145, 18 and 173.
            lblName.transform.localPosition = new UnityEngine.Vector3(-437, 0, -1);

            lblLeader = UICreate.createNormalLabel(gameObject, LanUtil.getValue(310656), 0, 0, 150, 30, 20);
            lblLeader.pivot = UIWidget.Pivot.Center;
            lblLeader.transform.localPosition = new UnityEngine.Vector3(-267, 0, -1);

            lblBattle = UICreate.createNormalLabel(gameObject, "9999999", 0, 0, 150, 30, 20);
            lblBattle.pivot = UIWidget.Pivot.Center;
            lblBattle.transform.localPosition = new UnityEngine.Vector3(-98, 0, -1);

            lblServerName = UICreate.createNormalLabel(gameObject, LanUtil.getValue(310669), 0, 0, 150, 30, 20);
            lblServerName.pivot = UIWidget.Pivot.Center;
            lblServerName.transform.localPosition = new UnityEngine.Vector3(56, 0, -1);

            lblNum = UICreate.createNormalLabel(gameObject, "50", 0, 0, 150, 30, 20);
            lblNum.pivot = UIWidget.Pivot.Center;
            lblNum.transform.localPosition = new UnityEngine.Vector3(222, 0, -1);

            // The button at x 440 lines up under the sixth header at x 413. It is narrower than
            // the one in JoinTeamListCell, 84 units against 100.
            UISprite btnInfo = UICreate.createUISprite(gameObject, "chatInput", 440, 0, onInfo);
            btnInfo.depth = 1;
            btnInfo.SetDimensions(84, 34);
            // The caption is a child of the button, so the offset -21, 8 is measured from the
            // button's own position.
            UICreate.createNormalLabel(btnInfo.gameObject, LanUtil.getValue(310670), -21, 8, 100, 30, 20);
        }

        private void onInfo(UnityEngine.GameObject g)
        {
        }

        protected override void setData(object obj)
        {
            
        }
    }
}
