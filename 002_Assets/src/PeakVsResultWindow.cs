/*
 * Battle-result popup built in OnStart. It sizes itself to 890x433 and draws a board with two side
 * panels, win and lose images over the left and right panels, divider lines, a centered green tip
 * label and an OK button. It then places two PeakMemberResultCell entries inside a child UIPanel.
 * The layout follows PeakVsCombatWindow but with one entry per side.
 */
using AssemblyCSharp;
using UnityEngine;

/// <summary>
/// 巅峰之战结果弹出窗口
/// </summary>
public class PeakVsResultWindow : Window
{
    private PeakMemberResultCell cell1;
    private PeakMemberResultCell cell2;
    private Button btnOK;
    private UILabel lblTips;

    protected override void OnStart()
    {
        initUI();
    }

    private void initUI()
    {
		setSize(890, 433);
        this.abu.depth = -1;
        setBGStyle("cellbg1");

        UISprite sp1 = UICreate.createUISprite(content, "defaultBaseboard2", 445, -193);
        sp1.SetDimensions(858, 354);

        UISprite sp2 = UICreate.createUISprite(content, "defaultBaseboard1", 193, -144);
        sp2.SetDimensions(335, 235);

        UISprite sp3 = UICreate.createUISprite(content, "defaultBaseboard1", 697, -144);
        sp3.SetDimensions(335, 235);

        UICreate.createUIAtlasSimpleBg(content, UrlManager.ModuleAtlasPath("peakVS", "title_bg"), 428, 14);
        UIAtlasSimpleBg reBg = UICreate.createUIAtlasSimpleBg(content, UrlManager.ModuleAtlasPath("peakVS", "result_2"), 443, 16);
        reBg.depth = 2;

        UIAtlasSimpleBg opBg = UICreate.createUIAtlasSimpleBg(content, UrlManager.ModuleAtlasPath("peakVS", "opponent"), 444, -147);
        opBg.depth = 1;

        UIAtlasSimpleBg line1 = UICreate.createUIAtlasSimpleBg(content.gameObject, UrlManager.ModuleAtlasPath("peakVS", "line"), 199, -140, 316, 2);
        line1.depth = 2;
        UIAtlasSimpleBg line2 = UICreate.createUIAtlasSimpleBg(content.gameObject, UrlManager.ModuleAtlasPath("peakVS", "line"), 696, -140, 316, 2);
        line2.depth = 2;

        // win_2 sits over the left board and lose_2 over the right, so the left side is shown as
        // the winner.
        UIAtlasSimpleBg winBg = UICreate.createUIAtlasSimpleBg(content.gameObject, UrlManager.ModuleAtlasPath("peakVS", "win_2"), 195, -84);
        winBg.depth = 2;

        UIAtlasSimpleBg lostBg = UICreate.createUIAtlasSimpleBg(content.gameObject, UrlManager.ModuleAtlasPath("peakVS", "lose_2"), 705, -84);
        lostBg.depth = 2;

        // The label is created at the origin, switched to a centered pivot, then moved to (440,
        // -291), so its text stays centered there whatever its length.
        lblTips = UICreate.createNormalLabel(content, LanUtil.getValue(310707), 0, 0, 500, 30, 24);
        lblTips.color = Color.green;
        lblTips.pivot = UIWidget.Pivot.Center;
        lblTips.transform.localPosition = new Vector3(440, -291, 0);

        GameObject cell = UICreate.createGameObject(content, 0f, 0f, 0f);
        // Unlike the combat window, this holder has no offset, so the two cells appear at the
        // positions written below.
        cell.AddComponent<UIPanel>().depth = getParentDepth() + 3;

        cell1 = UICreate.create<PeakMemberResultCell>(cell, 93, -196);
        cell2 = UICreate.create<PeakMemberResultCell>(cell, 598, -196);
        
        // The OK button is 102x50 with font size 28, centered under the two panels at x 443.
        btnOK = UICreate.createButton(content, LanUtil.getValue(310708), 443, -337, 102, 50, 28);
        btnOK.setDepth(1);
    }
}
