/*
 * My-bid popup built in OnStart. It sizes itself to 615x298 and stacks background boards, a title
 * image and two localized column headers. It then fills a DragList of MyBidListCell rows with the
 * integers 0 to 19, following the same pattern as the rank and record windows with smaller boards.
 */
using AssemblyCSharp;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 我的押注窗口
/// </summary>
public class PeakVsMyBidWindow : Window
{
    private DragList lstRound;

    protected override void OnStart()
    {
        initUI();
    }
    
    private void initUI()
    {
        setSize(615, 298);
        this.abu.depth = -1;
        setBGStyle("cellbg1");

        UISprite sp1 = UICreate.createUISprite(content, "defaultBaseboard2", 307, -126);
        sp1.SetDimensions(585, 215);

        UISprite sp2 = UICreate.createUISprite(content, "defaultBaseboard6", 307, -144);
        sp2.SetDimensions(563, 161);

        UISprite sp3 = UICreate.createUISprite(content, "titleBg4", 307, -41);
        sp3.SetDimensions(578, 33);

        UICreate.createUIAtlasSimpleBg(content, UrlManager.ModuleAtlasPath("peakVS", "title_bg"), 307, 14);
        UIAtlasSimpleBg bg = UICreate.createUIAtlasSimpleBg(content, UrlManager.ModuleAtlasPath("peakVS", "my_bid"), 325, 16);
        // Depth 2 keeps the my_bid image above the title_bg strip drawn just before it.
        bg.depth = 2;
        UICreate.createNormalLabel(content, LanUtil.getValue(310697), 85, -33, 100, 30, 20);
        UICreate.createNormalLabel(content, LanUtil.getValue(310698), 345, -33, 100, 30, 20);

        lstRound = new DragList(this.gameObject, new Vector4(0, -78, 562, 160), DragList.Horizontal, "dragList");
        // Each row is 32 high and 562 wide, matching the 562 width of the list rectangle.
        lstRound.setCell<MyBidListCell>(32, 562);
        lstRound.setLocation(308, -119);
        lstRound.depth = PopupUtil.z + 1;
        List<object> list = new List<object>();
        for (int i = 0; i < 20; i++)
        {
            list.Add(i);
        }
        lstRound.setListData(list);
    }
}
