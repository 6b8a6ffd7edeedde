/*
 * Member row for the combat window, built when Unity calls Start. It draws a 247x74 background
 * panel offset 160 to the right, a head image at the origin and a team badge above and left of the
 * head. Three localized labels are stacked at y 29, 7 and -12.
 */
using AssemblyCSharp;
using UnityEngine;

/// <summary>
/// 对战窗口队员Cell
/// </summary>
public class PeakMemberCell : MonoBehaviour
{
    private UILabel lblName;
    private UILabel lblLvl;
    private UILabel lblBattle;
    private UISprite headIcon;
    private UISprite teamIcon;

    void Start()
    {
        initUI();
    }

    private void initUI()
    {
        UIAtlasSimpleBg img = UICreate.createUIAtlasSimpleBg(this.gameObject, UrlManager.ModuleAtlasPath("peakVS", "bg3"), 160, 0);
        img.SetDimensions(247, 74);
        headIcon = UICreate.createUIAtlasSimpleBg(this.gameObject, UrlManager.ModuleAtlasPath("peakVS", "career_f_1"), 0, 0);
        teamIcon = UICreate.createUIAtlasSimpleBg(this.gameObject, UrlManager.ModuleAtlasPath("peakVS", "team"), -37, 24);
        // Depth 2 lifts the badge above the head image it overlaps.
        teamIcon.depth = 2;
        lblName = UICreate.createNormalLabel(this.gameObject, LanUtil.getValue(310684), 46, 29, 200, 30, 20);
        lblLvl = UICreate.createNormalLabel(this.gameObject, LanUtil.getValue(310685), 46, 7, 200, 30, 20);
        lblBattle = UICreate.createNormalLabel(this.gameObject, LanUtil.getValue(310686), 46, -12, 200, 30, 20);
    }
}
