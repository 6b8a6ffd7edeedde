/*
 * Team header for the combat window, built on Start. It creates a 76x76 grid frame, a team badge
 * at depth 2 and three localized labels to its right at y 30, 8 and -12. Unlike in
 * PeakMemberResultCell, the badge here is parented to the frame sprite and not to this object.
 */
using AssemblyCSharp;
using UnityEngine;

/// <summary>
/// 对战窗口队伍标题Cell
/// </summary>
public class PeakTeamTitle : MonoBehaviour
{
    private UILabel lblName;
    private UILabel lblServerName;
    private UILabel lblBattle;
    private UISprite teamIcon;

    void Start()
    {
        initUI();
    }

    private void initUI()
    {
        UISprite teamBg = UICreate.createUISprite(this.gameObject, "single_grid", 0, 0);
        teamBg.SetDimensions(76, 76);
        teamIcon = UICreate.createUIAtlasSimpleBg(teamBg.gameObject, UrlManager.ModuleAtlasPath("peakVS", "team_1"), 0, 0);
        teamIcon.depth = 2;
        lblName = UICreate.createNormalLabel(this.gameObject, LanUtil.getValue(310692), 46, 30, 200, 30, 20);
        lblBattle = UICreate.createNormalLabel(this.gameObject, LanUtil.getValue(310688), 46, 8, 200, 30, 20);
        lblServerName = UICreate.createNormalLabel(this.gameObject, LanUtil.getValue(310693), 46, -12, 200, 30, 20);
    }
}
