/*
 * Draws one row of the upgrade-stone list. Each row has the item icon with the owned count, a
 * progress bar of stones used against the cap, the stat bonus they give, and a Use button. Rows
 * are built once in createChildren and refilled through setData with a RideStoneVO from
 * RideStoneWindow. Clicking Use sends S_RIDE_USE_STONE for one stone. If the grade is below the
 * stone's requirement, the button is grayed and shows the requirement text as an alert instead.
 */
using System;
using UnityEngine;
using AssemblyCSharp;

/// <summary>
/// 坐骑材料 进阶石
/// </summary>
public class RideStoneCell : DragListCell
{
    public StyleProgressBar progressBar;
    public Button btnUse;
    public UILabel labDesc;
    public ToolImage icon;
    public string itemid;

    private RedPoint redPoint;
    protected override void createChildren()
    {
        base.createChildren();

        UISprite bg = UICreate.createUISprite(this.gameObject, "board1", 0, 0);
        bg.name = name;
        bg.SetDimensions(604, 95);

        GameObject go = UICreate.createGameObject(bg.gameObject, -240, 0, 0);
        icon = go.AddComponent<ToolImage>();
        icon.setPackImageDepth(30);
        icon.cellType = PackConfig.cellClickType.DEFAULT;

        progressBar = UICreate.create<StyleProgressBar>(bg.gameObject, -20, -22, 0);
        progressBar.styleName = "ProgressBarInfoExp";
        progressBar.setDepth(NGUITools.CalculateNextDepth(gameObject));
        progressBar.setBgSize(302, 26);
        progressBar.setFgSize(209, 19);
        progressBar.setFgPosition(-105, 2);

        btnUse = UICreate.createButton(bg.gameObject,  LanUtil.getValue(112013), 234, 0, 154, 56, 28);
        btnUse.name = name;
        btnUse.styleName = "MiniButton";
        btnUse.setDepth(2);
        btnUse.setSize(100, 45);

        GameObject infoGo = new GameObject();
        infoGo.transform.parent = bg.gameObject.transform;
        labDesc = UICreate.createLabelType(bg.gameObject, "", 101020, -7, 15, 1, 1, 20);

        // The red-point key includes the cell's sequence index, so each row gets its own point.
        redPoint = UICreate.createRedPoint(icon.gameObject, "RideStoneItem" + cellSeqIndex, 37, 37);
        redPoint.depth = 40;
    }

    private void ShowTips(GameObject go)
    {
        OperateAlert.getInstance().show(labDesc.text);
    }

    protected override void setData(object data)
    {
        RideStoneVO info = data as RideStoneVO;
        UpdateData(info);
    }

    public void UpdateData(RideStoneVO stoneVO)
    {
        itemid = stoneVO.itemid;

        string stats = "";
        // Compares the grade with the stone's unlocklevel. When it is reached, each non-zero stat
        // is shown as the per-stone value times the stones used, joined by two spaces; e.g. attack
        // 5 with 3 used shows 15.
        if (RideManager.GetInstance().grade >= stoneVO.needLevel)
        {
            if (stoneVO.attack > 0)
                stats = LanUtil.getValue(112014) + (stoneVO.attack * stoneVO.value);
            if (stoneVO.defense > 0)
            {
                if (!string.IsNullOrEmpty(stats))
                    stats += "  ";
                stats += LanUtil.getValue(112015) + (stoneVO.defense * stoneVO.value);
            }
            if (stoneVO.hp > 0)
            {
                if (!string.IsNullOrEmpty(stats))
                    stats += "  ";
                stats += LanUtil.getValue(112016) + (stoneVO.hp * stoneVO.value);
            }
            
            btnUse.SetBtnGray(false);
            btnUse.onClick = ClickUseItem;
        }
        else
        {
            // A locked stone shows the required grade's name in red through the format string.
            RideGradeVO gradeVO = RideManager.GetInstance().GetGradeVO(stoneVO.needLevel);
            stats = String.Format(LanUtil.getValue(112017), "[ff1400]", gradeVO.name);
            btnUse.SetBtnGray(true);
            btnUse.onClick = ShowTips;
        }
        labDesc.text = stats;

        icon.Value = MoreUtil.PackVo(stoneVO.itemid);

        // The owned count of this stone in the pack, shown against a need of one.
        int have = (int)PackListUtil.getInstance().getDragInfoVO(stoneVO.itemid, true).counts;
        icon.SetNeedCount(have, 1);

        progressBar.setValue(stoneVO.value);
        progressBar.setMax(stoneVO.max);
        progressBar.setText(stoneVO.value + "/" + stoneVO.max);
        // Runs after both branches, so even an unlocked stone's button is grayed when none are
        // owned or the cap is reached; onClick stays ClickUseItem.
        if (have == 0 || stoneVO.value == stoneVO.max)
            btnUse.SetBtnGray(true);
    }

    /// <summary>
    /// Sends a one-stone request as a notification instead of calling the proxy directly.
    /// </summary>
    private void ClickUseItem(GameObject go)
    {
        msg.RideStone stone = new msg.RideStone();
        stone.itemId = double.Parse(itemid);
        stone.count = 1;
        AppFacade.getInstance().SendNotification(NotiConst.S_RIDE_USE_STONE, stone);
    }
}

/// <summary>
/// Display data for one stone; RideStoneWindow fills it from the stone list and the item config.
/// </summary>
public class RideStoneVO
{
    public int max;
    public int value;
    public int needGrade;
    public int needLevel;
    public string itemid;
    public int attack;
    public int defense;
    public int hp;
}
