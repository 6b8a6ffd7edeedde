/*
 * Member entry for the result popup, built on Start. It places a 76x76 grid frame at its origin
 * with a team badge on top at depth 2. Four localized labels are stacked to the right at y 44, 20,
 * -2 and -25, each 200 wide with font size 20. The fields keep references to these widgets but are
 * set only here.
 */
using AssemblyCSharp;
using UnityEngine;

/// <summary>
/// 结算窗口队员Cell
/// </summary>
public class PeakMemberResultCell : MonoBehaviour
{
    private UILabel lblName;
    private UILabel lblBattle;
    private UILabel lblLeft;
    private UILabel lblHp;
    private UISprite teamIcon;

    void Start()
    {
        initUI();
    }

    private void initUI()
    {
        UISprite img = UICreate.createUISprite(this.gameObject, "single_grid", 0, 0);
        img.SetDimensions(76, 76);
        teamIcon = UICreate.createUIAtlasSimpleBg(this.gameObject, UrlManager.ModuleAtlasPath("peakVS", "team_1"), 0, 0);
        teamIcon.depth = 2;
        lblName = UICreate.createNormalLabel(this.gameObject, LanUtil.getValue(310687), 55, 44, 200, 30, 20);
        lblBattle = UICreate.createNormalLabel(this.gameObject, LanUtil.getValue(310688), 55, 20, 200, 30, 20);
        lblLeft = UICreate.createNormalLabel(this.gameObject, LanUtil.getValue(310689), 55, -2, 200, 30, 20);
        lblHp = UICreate.createNormalLabel(this.gameObject, LanUtil.getValue(310690), 55, -25, 200, 30, 20);
    }
}
