/*
 * Combat info popup built in OnStart. It sizes itself to 890x514 and lays out a large board, two
 * side panels, headers, divider lines and two colored team-name labels. It then places two
 * PeakTeamTitle headers and six PeakMemberCell rows inside a child UIPanel. The left team is drawn
 * at x 86 and the right at x 590, three members each.
 */
using AssemblyCSharp;
using UnityEngine;

/// <summary>
/// 巅峰之战
/// </summary>
public class PeakVsCombatWindow : Window
{
    private PeakTeamTitle teamTitle1;
    private PeakTeamTitle teamTitle2;
    private PeakMemberCell teamCell1;
    private PeakMemberCell teamCell2;
    private PeakMemberCell teamCell3;
    private PeakMemberCell teamCell4;
    private PeakMemberCell teamCell5;
    private PeakMemberCell teamCell6;
    private UILabel lblLeftTimes;

    protected override void OnStart()
    {
        initUI();
    }

    private void initUI()
    {
        setSize(890, 514);
        this.abu.depth = -1;
        setBGStyle("cellbg1");

        UISprite sp1 = UICreate.createUISprite(content, "defaultBaseboard2", 445, -233);
        sp1.SetDimensions(858,435);

        UISprite sp2 = UICreate.createUISprite(content, "defaultBaseboard1", 193, -260);
        sp2.SetDimensions(335, 357);

        UISprite sp3 = UICreate.createUISprite(content, "defaultBaseboard1", 697, -260);
        sp3.SetDimensions(335, 357);

        UICreate.createUIAtlasSimpleBg(content, UrlManager.ModuleAtlasPath("peakVS", "title_bg"), 428, 14);

        UIAtlasSimpleBg biBg = UICreate.createUIAtlasSimpleBg(content, UrlManager.ModuleAtlasPath("peakVS", "battleInfo"), 443, 16);
        biBg.depth = 2;

        // At x 444 the opponent image sits between the two side boards, which are centered at 193
        // and 697.
        UIAtlasSimpleBg opBg = UICreate.createUIAtlasSimpleBg(content, UrlManager.ModuleAtlasPath("peakVS", "opponent"), 444, -261);
        opBg.depth = 1;

        // Each divider line is 316 by 2, centered over its side board, at depth 3 so it draws
        // above the boards.
        UIAtlasSimpleBg line1 = UICreate.createUIAtlasSimpleBg(content.gameObject, UrlManager.ModuleAtlasPath("peakVS", "line"), 196, -174, 316, 2);
        line1.depth = 3;
        UIAtlasSimpleBg line2 = UICreate.createUIAtlasSimpleBg(content.gameObject, UrlManager.ModuleAtlasPath("peakVS", "line"), 696, -174, 316, 2);
        line2.depth = 3;

        UILabel teamName1 = UICreate.createNormalLabel(content, LanUtil.getValue(310694), 128, -54, 150, 30, 24);
        teamName1.color = Color.green;

        UILabel teamName2 = UICreate.createNormalLabel(content, LanUtil.getValue(310695), 645, -54, 150, 30, 24);
        teamName2.color = Color.red;

        lblLeftTimes = UICreate.createNormalLabel(content, LanUtil.getValue(310696), 33, -21, 500, 30, 24);

        // The titles and member cells live in a separate UIPanel three depth steps above the
        // parent. The holder is offset by -58, so a cell written at y -162 ends up at -220 within
        // content.
        GameObject cell = UICreate.createGameObject(content, 0f, -58, 0f);
        cell.AddComponent<UIPanel>().depth = getParentDepth() + 3;

        teamTitle1 = UICreate.create<PeakTeamTitle>(cell, 86, -71);
        teamTitle2 = UICreate.create<PeakTeamTitle>(cell, 590, -71);
        // Member rows step down by about 85 (-162, -246, -331) below each title at -71.
        teamCell1 = UICreate.create<PeakMemberCell>(cell, 86, -162);
        teamCell2 = UICreate.create<PeakMemberCell>(cell, 86, -246);
        teamCell3 = UICreate.create<PeakMemberCell>(cell, 86, -331);
        teamCell4 = UICreate.create<PeakMemberCell>(cell, 590, -162);
        teamCell5 = UICreate.create<PeakMemberCell>(cell, 590, -246);
        teamCell6 = UICreate.create<PeakMemberCell>(cell, 590, -331);
    }
}
