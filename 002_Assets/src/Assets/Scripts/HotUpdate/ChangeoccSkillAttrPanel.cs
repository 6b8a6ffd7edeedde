/*
 * Shows the skill-attribute point panel: a horizontal DragList of ChangeoccSkillAttrCell built
 * from ChangeoccManager's skillAttrVO list, with a remaining-points label, a tip label and Clear
 * and Enter buttons. Cells change the shared usePoint, and the static onChange callback wired here
 * makes the label show point − usePoint again. Enter sends the non-zero per-cell allocations as a
 * level-up notification. Clear sends a reset notification, paying with the clean item or, after a
 * confirm, with gold. After the server replies, SkillAttrUpdate resets the pending points and
 * refreshes each cell.
 */
using AssemblyCSharp;
using System.Collections.Generic;
using UnityEngine;

public class ChangeoccSkillAttrPanel : BasePanel
{
    private DragList dragList;
    private UILabel labPoint;
    private UILabel labTips;
    private Button btnClear;
    private Button btnEnter;

    protected override void OnStart()
    {
        base.OnStart();
        transform.name = "ChangeoccSkillAttrPanel";
        OnInitUI();
        // Set last, so SkillAttrUpdate does nothing until the list and labels exist.
        isCreate = true;
    }

    private void OnInitUI()
    {
        // Resets the pending allocation, so points left from an earlier opening are not counted
        // against this one.
        ChangeoccManager.GetInstance().skillAttrVO.usePoint = 0;

        UISprite board = UICreate.createUISprite(gameObject, "board2", 500, -231);
        board.SetDimensions(966,438);

        UISprite vBoard = UICreate.createUISprite( gameObject ,"board1" ,500 ,-40);
        vBoard.SetDimensions(965,52);
        vBoard.depth = 1;

        UICreate.createLabelType(gameObject, LanUtil.getValue(LanUtil.getValue(310200)), 127, 87, -38, 1, 1, 24);

        UICreate.createLabelType(gameObject, LanUtil.getValue(LanUtil.getValue(310201)), 127, 235, -38, 1, 1, 24);

        UICreate.createLabelType(gameObject, LanUtil.getValue(LanUtil.getValue(310202)), 127, 400, -38, 1, 1, 24);

        UICreate.createLabelType(gameObject, LanUtil.getValue(LanUtil.getValue(310200)), 127, 570, -38, 1, 1, 24);

        UICreate.createLabelType(gameObject, LanUtil.getValue(LanUtil.getValue(310201)), 127, 705, -38, 1, 1, 24);

        UICreate.createLabelType(gameObject, LanUtil.getValue(LanUtil.getValue(310202)), 127, 868, -38, 1, 1, 24);

        UISprite verticalLine = UICreate.createUISprite( gameObject ,"window_jiange" , 482 , - 232);
        verticalLine.SetDimensions(40,436);

        labTips = UICreate.createLabelType(gameObject, "", 107024, 20, -484, 480, 30, 18);
        UICreate.createLabelType(gameObject, LanUtil.getValue(LanUtil.getValue(310203)), 107, 545, -484, 1, 1, 24).name = "Pointnum";
        labPoint = UICreate.createLabelType(gameObject, "", 107, 600, -484 , 70, 25,24);

        btnClear = UICreate.createButton(gameObject, LanUtil.getValue(261125), 735, -483, 154, 56,28);
        btnClear.onClick = OnClick;
        btnClear.name = "BtnClear";
        btnClear.styleName = "ButtonOrange";

        btnEnter = UICreate.createButton(gameObject, LanUtil.getValue(264022),905, -483, 154, 56,28);
        btnEnter.onClick = OnClick;
        btnEnter.name = "BtnEnter";
        btnEnter.styleName = "ButtonOrange";

        dragList = new DragList(gameObject, new Vector4(232, -128, 970, 375), DragList.Horizontal, "dragList");
        dragList.setCell<ChangeoccSkillAttrCell>(134,485,2,1);
        dragList.setLocation(258 , -135 ,  0);
        dragList.setBarVisible(false);
        dragList.depth = PopupUtil.getNewDepth();

        // A static hook shared by all cells: whichever cell changes usePoint, this panel's label
        // is refreshed.
        ChangeoccSkillAttrCell.onChange = OnChange;

        UpdateData();
    }

    private void UpdatePoint()
    {
        int usePoint = ChangeoccManager.GetInstance().skillAttrVO.usePoint;
        int maxPoint = ChangeoccManager.GetInstance().skillAttrVO.point;

        // Shows the points still free; with point 10 and usePoint 3 it shows 7.
        labPoint.text = (maxPoint - usePoint) + "";
    }

    private void OnChange(GameObject go)
    {
        UpdatePoint();
    }

    private void OnClick(GameObject go)
    {
        string name = go.name;
        if ("BtnClear" == name)
        {
            // When the player has a clean item, the clear request is sent at once with no gold
            // prompt.
            if (ChangeoccManager.GetInstance().IsCanSkillAttrClean())
            {
                AppFacade.getInstance().SendNotification("sChangeLifeSkillAttrClear");
                return;
            }

            int cost = ChangeoccManager.GetInstance().GetSkillAttrCleanCost();
            MyAlert.cancelEnable = true;
            // Without the item, the player confirms a gold cost taken from the config; if gold is
            // short, a charge prompt opens instead.
            MyAlert.getInstance().showWindow(string.Format(LanUtil.getValue(261123), cost), delegate { 
                if (MoneyConfig.isEnoughGold(cost))
                {
                    AppFacade.getInstance().SendNotification("sChangeLifeSkillAttrClear");
                }
                else
                {
                    ChargePromptWindow.getInstance().ShowWindow(cost, (int)ChargePromptWindow.chargeType.GOLD);
                }                
                
            });
        }
        else if ("BtnEnter" == name)
        {
            AppFacade.getInstance().SendNotification("sChangeLifeSkillAttrLevel",GetLevelUpList());
        }
    }

    /// <summary>
    /// Collects one entry per cell whose bar value is above zero; cells with no added points are
    /// left out of the request.
    /// </summary>
    private  List<ChangeoccSkillAttrLevelVO> GetLevelUpList()
    {
        List<ChangeoccSkillAttrLevelVO> List = new List<ChangeoccSkillAttrLevelVO>();
        List<ListCell> levelList = dragList.list.cellList;

        ChangeoccSkillAttrCell vCell = null;

        for (int i = 0; i < levelList.Count; i++)
        {
            // Every cell of this list is created as ChangeoccSkillAttrCell by setCell, so the cast
            // is expected to succeed.
            vCell = levelList[i] as ChangeoccSkillAttrCell;
            int number = vCell.GetUsePoint();
            if (number > 0)
            {
                ChangeoccSkillAttrLevelVO vVo = new ChangeoccSkillAttrLevelVO();
                vVo.id = vCell.id;
                vVo.point = number;

                List.Add(vVo);
            }
        }
        return List;
    }


    private void onClickHandler(GameObject go)
    {
        if (go.name == "processbtn")
        {
            
        }
    }

    public override void dispose()
    {
        base.dispose();
    }

    public void OnDestroy()
    {
        dispose();
    }

    /// <summary>
    /// The tip text depends only on whether the player has any attribute points at all, not on how
    /// many are still free.
    /// </summary>
    private void UpdateBaseData()
    {
        int point = ChangeoccManager.GetInstance().skillAttrVO.point;
        if (point > 0)
        {
            labTips.text = LanUtil.getValue(261124);
        }
        else {
            labTips.text = LanUtil.getValue(261122);
        }
    }

    public void UpdateData()
    {
        List<ChangeoccSkillAttrCellVO> list = ChangeoccManager.GetInstance().skillAttrVO.skillAttrList;
        // DragList takes a list of objects, so the typed VO list is converted element by element.
        List<System.Object>  l = list.ConvertAll(g => (System.Object) g);

        dragList.setListData(l);

        UpdateBaseData();
        UpdatePoint();
        
    }

    private bool isCreate = false;
    /// <summary>
    /// Called after the server changes the attribute data: pending usePoint goes back to 0 and each
    /// cell re-reads its VO and clears its bar.
    /// </summary>
    internal void SkillAttrUpdate()
    {
        if (!isCreate)
            return;

        UpdateBaseData();

        ChangeoccManager.GetInstance().skillAttrVO.usePoint = 0;
        UpdatePoint();

        List<ListCell> levelList = dragList.list.cellList;
        ChangeoccSkillAttrCell vCell = null;

        for (int i = 0; i < levelList.Count; i++)
        {
            vCell = levelList[i] as ChangeoccSkillAttrCell;
            vCell.UpdateData();
        }
    }
}
