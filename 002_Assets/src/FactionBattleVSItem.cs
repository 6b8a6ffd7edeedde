/*
 * Draws one row of a faction battle bracket: a ribbon label for the match tier and two lines of
 * opposing faction names with "VS" between them, or the ranked result names once the battle has
 * ended. setData stores the row data, and updateInfo takes the tier from againstData when present,
 * otherwise from groupData. It then branches on FactionBattleMgr's battle state. During the
 * battle, updataName fills both name pairs and updateFlag then places a win sprite beside the
 * winning side, using the label widths just set. After the battle, updateEnd hides the name pairs
 * and writes results into the two center labels. createUI builds every widget once; later calls
 * only update them.
 */
using AssemblyCSharp;
using UnityEngine;

/// <summary>
/// 帮会战 VS。
/// </summary>
public class FactionBattleVSItem : DragListCell
{
    private FactionBattleVSItemVO _vo;

    private UISprite spWin1;
    private UISprite spWin2;
    private UILabel lblCenter1;
    private UILabel lblCenter2;

    private UISprite spPiaoDai;
    private UILabel lblPiaoDai;

    private GameObject objName1;
    private GameObject objName2;

    private UILabel lblName1;
    private UILabel lblName2;
    private UILabel lblName3;
    private UILabel lblName4;

    protected override void createChildren()
    {
        base.createChildren();
        // Forces unit scale on the cell so the pixel sizes and offsets used in createUI apply as
        // written.
        transform.localScale = Vector3.one;
        createUI();
        onClick = onItemClick;
    }

    private void onItemClick(GameObject go)
    {
    }

    protected override void setData(object data)
    {
        this._vo = data as FactionBattleVSItemVO;
        updateInfo();
    }

    private void createUI()
    {
        // These two containers hold the left and right name pairs of the first and second line.
        // They stay hidden until updataName shows them, and updateEnd hides them again.
        objName1 = UICreate.createGameObject(gameObject, 0, 0, 0);
        objName1.gameObject.SetActive(false);
        objName2 = UICreate.createGameObject(gameObject, 0, 0, 0);
        objName2.gameObject.SetActive(false);

        var bg = UICreate.createUISprite(gameObject, "board3_1", 0, 0);
        bg.SetDimensions(820, 70);
        bg.depth = 2;

        lblPiaoDai = UICreate.createLabelType(bg.gameObject, "", 101, -50, fontSize: 22);
        lblPiaoDai.pivot = UIWidget.Pivot.Left;
        lblPiaoDai.depth = 4;
        lblPiaoDai.transform.localPosition = new Vector3(-368 ,0);


        // Both win sprites start hidden. updateFlag or updateEnd shows them and computes x from
        // measured label widths, with y fixed at 20 for the first line and -15 for the second.
        spWin1 = UICreate.createUISprite(gameObject, "zqxm_txt8", -60, 20, null, FactionBattleMgr.getInstance().atlas);
        spWin1.depth = 5;
        spWin1.gameObject.SetActive(false);
        spWin2 = UICreate.createUISprite(gameObject, "zqxm_txt8", -60, -15, null, FactionBattleMgr.getInstance().atlas);
        spWin2.depth = 5;
        spWin2.gameObject.SetActive(false);

        lblCenter1 = UICreate.createLabelType(gameObject, "", 101, 150, 18, fontSize: 22);
        lblCenter1.depth = 6;
        lblCenter2 = UICreate.createLabelType(gameObject, "", 101, 150, -17, fontSize: 22);
        lblCenter2.depth = 6;

        lblName1 = UICreate.createLabelType(objName1, "", 107, 150, 18, fontSize: 22);
        lblName1.depth = 6;
        // Left names use a right pivot at x 98 and right names a left pivot at x 200, so each name
        // grows outward, away from the space between x 98 and x 200.
        lblName1.pivot = UIWidget.Pivot.Right;
        lblName1.transform.localPosition = new Vector3(98, 18);
        lblName2 = UICreate.createLabelType(objName1, "", 107, 150, 18, fontSize: 22);
        lblName2.depth = 6;
        lblName2.pivot = UIWidget.Pivot.Left;
        lblName2.transform.localPosition = new Vector3(200, 18);

        lblName3 = UICreate.createLabelType(objName2, "", 107, 150, 18, fontSize: 22);
        lblName3.depth = 6;
        lblName3.pivot = UIWidget.Pivot.Right;
        lblName3.transform.localPosition = new Vector3(98, -17);
        lblName4 = UICreate.createLabelType(objName2, "", 107, 150, 18, fontSize: 22);
        lblName4.depth = 6;
        lblName4.pivot = UIWidget.Pivot.Left;
        lblName4.transform.localPosition = new Vector3(200, -17);
    }

    /// <summary>
    /// 更新信息。
    /// </summary>
    private void updateInfo()
    {
        // 显示对应的标签信息。
        var star = _vo.againstData != null ? _vo.againstData.star : _vo.groupData.star;
        // star is used as 1-based: star 1 reads FACTION_PIAODAI_LBL_INDEX[0], and that entry is
        // added to 108270 to form the language key. star must therefore lie between 1 and the
        // table length.
        lblPiaoDai.text = LanUtil.getValue(108270 + FactionConst.FACTION_PIAODAI_LBL_INDEX[star - 1]);
        
        // Only the end state switches to the result layout; every other state shows the live
        // pairings and win marks.
        if(FactionBattleMgr.getInstance().getBattleState() == FactionConst.STATE_BATTLE_END)
        {
            updateEnd();
        }else
        {
            // updataName must run before updateFlag, because updateFlag places the win sprites
            // from the name labels' widths after their text is set.
            updataName();
            updateFlag();
        }
    }
    // 更新名字。
    void updataName()
    {
        objName1.gameObject.SetActive(true);
        objName2.gameObject.SetActive(true);
        // Both lines default to the grey VS text; the group checks below overwrite it only for
        // empty or one-sided pairings.
        lblCenter2.text= lblCenter1.text= "[3c646e]    VS    [-]";

        // Each line has three cases. A missing group shows text 108277 in both name slots. A group
        // with both names empty shows text 310355 in the center and blanks the names. A group
        // missing one name shows 108277 in green in the center and still shows the name that
        // exists.
        if(_vo.againstData.firstGroup != null)
        {
            if(string.IsNullOrEmpty(_vo.againstData.firstGroup.left) && string.IsNullOrEmpty(_vo.againstData.firstGroup.right))
            {
                lblCenter1.text = LanUtil.getValue(310355);
                lblName1.text = "";
                lblName2.text = ""; 
            }else
            {
                if(string.IsNullOrEmpty(_vo.againstData.firstGroup.left) || string.IsNullOrEmpty(_vo.againstData.firstGroup.right))
                {
                    lblCenter1.text = "[007819]" + LanUtil.getValue(108277) + "[-]";
                }
                // Null and empty names both become "", so a one-sided group shows only the side
                // that has a name.
                lblName1.text = string.IsNullOrEmpty(_vo.againstData.firstGroup.left) ? "" : _vo.againstData.firstGroup.left;
                lblName2.text = string.IsNullOrEmpty(_vo.againstData.firstGroup.right) ? "" : _vo.againstData.firstGroup.right;
            }
        }else
        {
            lblName2.text = lblName1.text = LanUtil.getValue(108277);
        }

        if(_vo.againstData.secondGroup != null)
        {
            if(string.IsNullOrEmpty(_vo.againstData.secondGroup.left) && string.IsNullOrEmpty(_vo.againstData.secondGroup.right))
            {
                lblCenter2.text = LanUtil.getValue(310355);
                lblName3.text = "";
                lblName4.text = ""; 
            }else
            {
                if(string.IsNullOrEmpty(_vo.againstData.secondGroup.left) || string.IsNullOrEmpty(_vo.againstData.secondGroup.right))
                {
                    lblCenter2.text = "[007819]" + LanUtil.getValue(108277) + "[-]";
                }
                lblName3.text = string.IsNullOrEmpty(_vo.againstData.secondGroup.left) ? "" : _vo.againstData.secondGroup.left;
                lblName4.text = string.IsNullOrEmpty(_vo.againstData.secondGroup.right) ? "" : _vo.againstData.secondGroup.right;
            }
        }else
        {
            lblName4.text = lblName3.text = LanUtil.getValue(108277);
        }
    }
    // 更新胜利星标。
    void updateFlag()
    {
        // The mark appears only when the group exists, has a non-zero win value and has at least
        // one name. Otherwise it is hidden, because the sprite persists across setData calls on
        // this cell.
        if(_vo.againstData.firstGroup != null
            && _vo.againstData.firstGroup.win != 0
            && (!string.IsNullOrEmpty(_vo.againstData.firstGroup.left) || !string.IsNullOrEmpty(_vo.againstData.firstGroup.right)))
        {
            spWin1.gameObject.SetActive(true);
            // win 1 puts the mark left of the left name, whose right edge is fixed at x 98. For
            // example, a 120-wide name and a 40-wide sprite give 98 - 120 - 20 - 6 = -48. Any
            // other non-zero win puts it to the right of the right name: 200 plus that name's
            // width, half the sprite and a 6-pixel gap.
            spWin1.transform.localPosition = new Vector3(
                 _vo.againstData.firstGroup.win == 1 ? lblName1.transform.localPosition.x - lblName1.width - spWin1.width / 2 - 6 : lblName2.transform.localPosition.x + lblName2.width + spWin1.width / 2 + 6, 20);
        }else
        {
            spWin1.gameObject.SetActive(false);
        }

        if(_vo.againstData.secondGroup != null
             && _vo.againstData.secondGroup.win != 0
             && (!string.IsNullOrEmpty(_vo.againstData.secondGroup.left) || !string.IsNullOrEmpty(_vo.againstData.secondGroup.right)))
        {
            spWin2.gameObject.SetActive(true);
            // Same placement rule for the second line, using lblName3 and lblName4 at y -15.
            spWin2.transform.localPosition = new Vector3(
                _vo.againstData.secondGroup.win == 1 ? lblName3.transform.localPosition.x - lblName3.width - spWin2.width / 2 - 6 : lblName4.transform.localPosition.x + lblName4.width + spWin2.width / 2 + 6, -15);
        }else
        {
            spWin2.gameObject.SetActive(false);
        }
    }
    // 更新胜利方。
    void updateEnd()
    {
        objName1.gameObject.SetActive(false);
        objName2.gameObject.SetActive(false);
        // When there is at least one result name, star 5 puts the win sprite next to the first
        // name in the center. Any other star shows the first name followed by text 108280,
        // formatted with star + 1, and hides the sprite.
        if(_vo.groupData.nameList != null && _vo.groupData.nameList.Count > 0)
        {
            if(_vo.groupData.star == 5)
            {
                spWin1.gameObject.SetActive(true);
                lblCenter1.text = "[007819]" + _vo.groupData.nameList[0] + "[-]";
                // Treats half of lblCenter1's width as the distance from its position to the
                // text's left edge, then steps back half the sprite width plus 16 pixels.
                spWin1.transform.localPosition = new Vector3(lblCenter1.transform.localPosition.x - lblCenter1.width / 2 - spWin1.width / 2 - 16, 20);

            }else
            {
                lblCenter1.text = "[007819]" + _vo.groupData.nameList[0] + string.Format(LanUtil.getValue(108280), _vo.groupData.star + 1) + "[-]";
                spWin1.gameObject.SetActive(false);
            }
        }else
        {
            spWin1.gameObject.SetActive(false);
            // This blanking of lblCenter2 lasts only when nameList is null; a non-null empty list
            // is rewritten below.
            lblCenter1.text = lblCenter2.text = "";
        }
        if(_vo.groupData.nameList != null)
        {
            // Names at indexes 1 and 2 are shown in grey, separated by four spaces. A name at
            // index 3 switches colour and is followed by text 108279, formatted with star - 1.
            // Missing entries add empty strings, so a two-name list shows only index 1.
            lblCenter2.text = "[3c646e]" 
                + (_vo.groupData.nameList.Count > 1 ? _vo.groupData.nameList[1] : "")
                + "    " 
                + (_vo.groupData.nameList.Count > 2 ? _vo.groupData.nameList[2] : "") 
                + "    " 
                + (_vo.groupData.nameList.Count > 3 ? "[-][82460a]" + _vo.groupData.nameList[3] + string.Format(LanUtil.getValue(108279), _vo.groupData.star - 1) + "[-]" : "");
        }

    }

}
