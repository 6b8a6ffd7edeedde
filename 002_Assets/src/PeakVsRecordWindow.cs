/*
 * Battle-record popup built in OnStart. It sizes itself to 615x395 and stacks boards and a title
 * image. It places four localized column headers and a red summary label below the list, then
 * builds a DragList of RecordListCell rows fed the integers 0 to 19. The field lblRecord holds the
 * DragList, while lblResult is the summary label.
 */
using AssemblyCSharp;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 我的战绩窗口
/// </summary>
public class PeakVsRecordWindow : Window
{
    private DragList lblRecord;
    private UILabel lblResult;

    protected override void OnStart()
    {
        initUI();
    }

    private void initUI()
    {
        setSize(615, 395);
        this.abu.depth = -1;
        setBGStyle("cellbg1");

        UISprite sp1 = UICreate.createUISprite(content, "defaultBaseboard2", 307, -176);
        sp1.SetDimensions(581, 311);

        UISprite sp2 = UICreate.createUISprite(content, "defaultBaseboard6", 307, -180);
        sp2.SetDimensions(563, 231);

        UISprite sp3 = UICreate.createUISprite(content, "titleBg4", 307, -43);
        sp3.SetDimensions(578, 33);

        UICreate.createUIAtlasSimpleBg(content, UrlManager.ModuleAtlasPath("peakVS", "title_bg"), 307, 14);
        // This title image is centered at x 307, the same as title_bg, whereas the other popups
        // offset their title image 16 to 18 pixels to the right.
        UIAtlasSimpleBg bg = UICreate.createUIAtlasSimpleBg(content, UrlManager.ModuleAtlasPath("peakVS", "my_score"), 307, 16);
        bg.depth = 2;

        UICreate.createNormalLabel(content, LanUtil.getValue(310697), 83, -35, 100, 30, 20);
        UICreate.createNormalLabel(content, LanUtil.getValue(310703), 222, -35, 100, 30, 20);
        UICreate.createNormalLabel(content, LanUtil.getValue(310704), 352, -35, 100, 30, 20);
        UICreate.createNormalLabel(content, LanUtil.getValue(310705), 490, -35, 100, 30, 20);

        // At y -302 the summary sits just under the inner board sp2, which is centered at -180 and
        // 231 tall, so its bottom edge is near -296.
        lblResult = UICreate.createNormalLabel(content, LanUtil.getValue(310706), 207, -302, 230, 30, 24);
        lblResult.color = Color.red;

        lblRecord = new DragList(this.gameObject, new Vector4(0, -100, 562, 210), DragList.Horizontal, "dragList");
        // Rows here are 33 high, one more than in the rank and bid lists, and 562 wide.
        lblRecord.setCell<RecordListCell>(33, 562);
        lblRecord.setLocation(308, -134);
        lblRecord.depth = PopupUtil.z + 1;
        List<object> list = new List<object>();
        for (int i = 0; i < 20; i++)
        {
            list.Add(i);
        }
        lblRecord.setListData(list);
    }
}
