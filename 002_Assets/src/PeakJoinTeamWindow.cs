/*
 * Join-team popup that builds its layout when the Window base calls OnStart. It sizes itself to
 * 680x440 and stacks background board sprites and a title image. It then writes five localized
 * column headers in a row, creates a scrolling DragList of JoinTeamListCell rows fed the integers
 * 0 to 19, and adds a checkbox beneath it.
 */
using AssemblyCSharp;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 加入队伍窗口
/// </summary>
public class PeakJoinTeamWindow : Window
{
    private DragList lstTeam;
    private CheckBox chkBox;
	protected override void OnStart ()
	{
		initUI ();
	}

    private void initUI()
    {
        setSize(680, 440);
        this.abu.depth = -1;
        setBGStyle("cellbg1");

        UISprite sp1 = UICreate.createUISprite(content, "defaultBaseboard2", 340, -180);
        sp1.SetDimensions(652,325);

        UISprite sp2 = UICreate.createUISprite(content, "defaultBaseboard6", 340, -196);
        sp2.SetDimensions(635, 273);

        UISprite sp3 = UICreate.createUISprite(content, "titleBg4", 340, -39);
        sp3.SetDimensions(650,33);

        UICreate.createUIAtlasSimpleBg(content, UrlManager.ModuleAtlasPath("peakVS", "title_bg"), 340, 14);
        // Depth 2 keeps the join_team image above the title_bg strip created just before it at
        // almost the same position.
        UIAtlasSimpleBg bg = UICreate.createUIAtlasSimpleBg(content, UrlManager.ModuleAtlasPath("peakVS", "join_team"), 357, 16);
        bg.depth = 2;

        UICreate.createNormalLabel(content, LanUtil.getValue(310655), 63, -30, 130, 30, 20);
        UICreate.createNormalLabel(content, LanUtil.getValue(310656), 173, -30, 130, 30, 20);
        UICreate.createNormalLabel(content, LanUtil.getValue(310671), 313, -30, 130, 30, 20);
        UICreate.createNormalLabel(content, LanUtil.getValue(310673), 448, -30, 130, 30, 20);
        UICreate.createNormalLabel(content, LanUtil.getValue(310674), 580, -30, 130, 30, 20);

        // The 635 x 273 size in the Vector4 matches the sp2 board, and each row uses that same 635
        // width with a height of 45.
        lstTeam = new DragList(this.gameObject, new Vector4(0, -115, 635, 273), DragList.Horizontal, "dragList");
        lstTeam.setCell<JoinTeamListCell>(45, 635);
        lstTeam.setLocation(341, -131);
        lstTeam.depth = PopupUtil.z + 1;
        List<object> list = new List<object>();
        for (int i = 0; i < 20; i++)
        {
            list.Add(i);
        }
        lstTeam.setListData(list);

        // The offsets written as 20+7 and -355-8 place the checkbox at (27, -363), below the list
        // board.
        chkBox = UICreate.createCheckBox(content, LanUtil.getValue(310683), 20+7, -355-8);
        // RGB 27/36/37 out of 255 gives a dark label color, and the effect is set to None so no
        // shadow or outline is drawn.
        chkBox.setLabelColor(new Color(27f / 255f, 36f / 255f, 37f / 255f));
        chkBox.setLabelEffect(UILabel.Effect.None);
    }
}
