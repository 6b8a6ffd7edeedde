/*
 * Shows an equipment tooltip that also states the score the item is worth, with a money_4 icon
 * below the lower separator. initComponet builds the score row plus the wash and suit labels and
 * sets isCreate. A SetUnionData call made earlier is stored, including its equipType, and
 * replayed. Filling runs the base equipment sections, adds the suit section for parts below
 * PART_WING, reads the score for the item's colour, and sizes the window, passing equipType
 * through to setBGsize.
 */
using UnityEngine;
using System;

public class UnionEquipTips : EquipTips
{
    UISprite scoreImg = null;
    UILabel priTxt;
    public double price = -1;
    /// <summary>
    /// Static, so it holds the price of the most recently filled tip across all instances.
    /// </summary>
    public static double totalPrice;
    /// <summary>
    /// Remembers equipType for a deferred call.
    /// </summary>
    int tipsType = 0;

    private EquipVO thisvo;
    private Base_ItemDetailWindow flawin;

    protected override void initComponet()
    {
        SetTipsBG();
        base.initComponet();
        UILabel jifenLabel = UICreate.createLabel(separator_down.gameObject, LanUtil.getValue("110091"), 15, -20, 100, 30, 20);
        jifenLabel.depth = Base_ItemDetailWindow.depth + 2;

        scoreImg = UICreate.createUISprite(jifenLabel.gameObject, "money_4", 110, 0);
        scoreImg.depth = Base_ItemDetailWindow.depth + 2;
        priTxt = UICreate.createNormalLabel(scoreImg.gameObject, "", 20, 10, 100, 30, 18);
        priTxt.depth = Base_ItemDetailWindow.depth + 2;

        itemWashLabel = UICreate.createLabel(widget, "", 0, 0, 100, 30, 18);
        itemWashLabel.pivot = UIWidget.Pivot.TopLeft;
        itemWashLabel.overflowMethod = UILabel.Overflow.ResizeHeight;
        itemWashLabel.SetDimensions(bgSprite.width - 20, 30);
        itemWashLabel.spacingY = 4;
        itemWashLabel.name = "itemWashLabel";
        itemWashLabel.gameObject.SetActive(false);

        suitLabel = UICreate.createColorLabel(widget, "", -10, 0, 100, 30, 18);
        suitLabel.pivot = UIWidget.Pivot.TopLeft;
        suitLabel.SetDimensions(bgSprite.width - 20, 30);
        suitLabel.depth = 2;
        suitLabel.overflowMethod = UILabel.Overflow.ResizeHeight;
        suitLabel.spacingY = 6;
        suitLabel.name = "suitLabel";
        suitLabel.gameObject.SetActive(false);

        suitLabel.applyGradient = false;
        suitLabel.effectStyle = UILabel.Effect.Outline8;
        suitLabel.effectDistance = new Vector2(0.5f, 0.5f);
        suitLabel.effectColor = new Color(30f / 255, 30f / 255, 30f / 255, 1);
        isCreate = true;

        if (isWaiting)
        {
            isWaiting = false;
            SetUnionData(thisvo, flawin, tipsType);
        }
    }

    //装备属性信息
    public void SetUnionData(EquipVO vo, Base_ItemDetailWindow win, int equipType = 0)
    {
        if (vo == null)
        {
            return;
        }
        // Stored before the isCreate check so the replay in initComponet uses the same type.
        tipsType = equipType;
        thisvo = vo;
        flawin = win;
        if (!isCreate)
        {
            isWaiting = true;
            return;
        }
        tempData = vo;
        base.SetData(win);
        //---神器积分需求
        if (tempData.synScore > 0)
        {
            itemScoreText.gameObject.SetActive(true);
            itemScoreTotalText.text += tempData.synScore;
        }

        //---基础属性
        SetProDataMax();
        SetProDataCurrent();
        containMAXHeight -= itemProText.height;
        SetLegendData();
        SetExtractData();
        SetSuperData();

        // Unlike the other equipment tips, only the suit section is added here.
        if (PartsId < ToolUtil.PART_WING)
        {
            SetSuitData();
        }
        //---合成获取积分
        containMAXHeight -= scoreImg.height;
        // UnionScore is indexed by colour minus one; for example, color 3 reads UnionScore[2]. A
        // colour of 0 or one beyond the array length throws.
        price = tempData.UnionScore[tempData.color - 1];
        priTxt.text = price.ToString();
        totalPrice = price;

        UIPanel scrollPanel = myScrollView.GetComponent<UIPanel>();
        // Above 300 the window is 500 with a 280-high clip centred at -150; otherwise the window
        // is content plus 190 and the clip is content minus 10.
        if (Math.Abs(containMAXHeight) > 300)
        {
            flawin.setBGsize(DataUtils.absInt(500), equipType);
            scrollPanel.baseClipRegion = new Vector4(150, -150, bgSprite.width - 5, 280);
        }
        else
        {
            flawin.setBGsize(DataUtils.absInt(Math.Abs(containMAXHeight) + 190), equipType);
            scrollPanel.baseClipRegion = new Vector4(150, -Math.Abs(containMAXHeight) / 2 + 6, bgSprite.width - 5, Math.Abs(containMAXHeight) - 10);
        }
        ReSetDownLine();
        // The separator sits 70 above the background bottom, leaving room for the score row
        // attached to it.
        SetSeparator_downHight(-bgSprite.GetComponent<UISlicedSprite>().height + 70);
        IsShowScrollbar(300);
        tempData = null;
    }
}
