/*
 * Rank-list popup built in OnStart. It sizes itself to 615x455 and layers board sprites and a rank
 * title image. It then writes four localized column headers and creates a DragList of RankListCell
 * rows fed the integers 0 to 19.
 */
using AssemblyCSharp;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 排行榜窗口
/// </summary>
public class PeakVsRankWindow : Window
{
    private DragList lstRank;

    protected override void OnStart()
    {
        initUI();
    }
    
    private void initUI()
    {
        setSize(615, 455);
        this.abu.depth = -1;
        setBGStyle("cellbg1");

        UISprite sp1 = UICreate.createUISprite(content, "defaultBaseboard2", 307, -206);
        sp1.SetDimensions(581, 373);

        UISprite sp2 = UICreate.createUISprite(content, "defaultBaseboard6", 307, -224);
        sp2.SetDimensions(563, 322);

        UISprite sp3 = UICreate.createUISprite(content, "titleBg4", 307, -41);
        sp3.SetDimensions(578, 33);

        UICreate.createUIAtlasSimpleBg(content, UrlManager.ModuleAtlasPath("peakVS", "title_bg"), 307, 14);
        UIAtlasSimpleBg bg = UICreate.createUIAtlasSimpleBg(content, UrlManager.ModuleAtlasPath("peakVS", "rank"), 325, 16);
        // Depth 2 keeps the rank image above the title_bg strip drawn just before it.
        bg.depth = 2;
        // The four headers sit on one row at y -33, at x 65, 220, 332 and 496, each 100 wide with
        // font size 20.
        UICreate.createNormalLabel(content, LanUtil.getValue(310699), 65, -33, 100, 30, 20);
        UICreate.createNormalLabel(content, LanUtil.getValue(310700), 220, -33, 100, 30, 20);
        UICreate.createNormalLabel(content, LanUtil.getValue(310701), 332, -33, 100, 30, 20);
        UICreate.createNormalLabel(content,  LanUtil.getValue(310702), 496, -33, 100, 30, 20);

        // The list rectangle is 565 wide while rows are 562. Its height of 321 is close to the
        // 322-high inner board sp2.
        lstRank = new DragList(this.gameObject, new Vector4(0, -141, 565, 321), DragList.Horizontal, "dragList");
        lstRank.setCell<RankListCell>(32, 562);
        lstRank.setLocation(308, -134);
        lstRank.depth = PopupUtil.z + 1;
        List<object> list = new List<object>();
        for (int i = 0; i < 20; i++)
        {
            list.Add(i);
        }
        lstRank.setListData(list);
    }
}
