/*
 * Progress popup built in OnStart. It sizes itself to 682x370 and stacks boards, a battle image in
 * the header strip, a title image and a promotion image. It positions two localized team-name
 * labels and fills a DragList of RoundListCell rows with the integers 0 to 19.
 */
using AssemblyCSharp;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 进度窗口
/// </summary>
public class PeakVsStateWindow : Window
{
    private DragList lstRound;
    private UILabel lblTeamName1;
    private UILabel lblTeamName2;

    protected override void OnStart()
    {
        initUI();
    }
    
    private void initUI()
    {
        setSize(682, 370);
        this.abu.depth = -1;
        setBGStyle("cellbg1");

        UISprite sp1 = UICreate.createUISprite(content, "defaultBaseboard2", 341, -163);
        sp1.SetDimensions(652, 286);

        UISprite sp2 = UICreate.createUISprite(content, "defaultBaseboard6", 341, -180);
        sp2.SetDimensions(635, 233);

        UISprite sp3 = UICreate.createUISprite(content, "titleBg4", 341, -41);
        sp3.SetDimensions(650, 33);

        // The battle image shares the header strip position (341, -41) with sp3 and draws above it
        // at depth 2.
        UIAtlasSimpleBg bi = UICreate.createUIAtlasSimpleBg(content, UrlManager.ModuleAtlasPath("peakVS", "battle"), 341, -41);
        bi.depth = 2;

        UICreate.createUIAtlasSimpleBg(content, UrlManager.ModuleAtlasPath("peakVS", "title_bg"), 341, 14);

        UIAtlasSimpleBg bg = UICreate.createUIAtlasSimpleBg(content, UrlManager.ModuleAtlasPath("peakVS", "result_1"), 357, 16);
        bg.depth = 2;

		UISprite prom = UICreate.createUIAtlasSimpleBg(content, UrlManager.ModuleAtlasPath("peakVS", "promotion"), 84, -38);
		prom.depth = 2;
		
        // Both names use a centered pivot and are moved to x 188 and 540. This places them on
        // either side of the battle image at 341, whatever the text length.
        lblTeamName1 = UICreate.createNormalLabel(content, LanUtil.getValue(310709), 0, 0, 150, 30, 20);
        lblTeamName1.pivot = UIWidget.Pivot.Center;
        lblTeamName1.transform.localPosition = new Vector3(188, -42, 0);

        lblTeamName2 = UICreate.createNormalLabel(content, LanUtil.getValue(310710), 0, 0, 150, 30, 20);
        lblTeamName2.pivot = UIWidget.Pivot.Center;
        lblTeamName2.transform.localPosition = new Vector3(540, -42, 0);

        lstRound = new DragList(this.gameObject, new Vector4(0, -100, 635, 223), DragList.Horizontal, "dragList");
        // Rows are 45 high and 635 wide, the same width as the inner board sp2.
        lstRound.setCell<RoundListCell>(45, 635);
        lstRound.setLocation(341, -140);
        lstRound.depth = PopupUtil.z + 1;
        List<object> list = new List<object>();
        for (int i = 0; i < 20; i++)
        {
            list.Add(i);
        }
        lstRound.setListData(list);
    }
}
