/*
 * Builds and fills an equipment tooltip for another player's item on top of EquipTips.
 * initComponet creates the wash, inlay and suit labels and marks the view as created. SetEquipData
 * stores its arguments, and if it is called before that point it sets isWaiting so initComponet
 * replays the call afterwards. When filling, it runs the base tooltip setup and then section
 * setters that move containMAXHeight downward. Last, it sizes the window and scroll clip from the
 * absolute content height.
 */
using UnityEngine;
using System;

public class OtherPalyerEquipTips : EquipTips
{
    private EquipVO thisvo;
    private ItemDetailWindow flawin;

    override protected void initComponet()
    {
        SetTipsBG();
        base.initComponet();
        itemWashLabel = UICreate.createLabel(widget, "", 0, 0, 100, 30, 18);
        itemWashLabel.pivot = UIWidget.Pivot.TopLeft;
        itemWashLabel.overflowMethod = UILabel.Overflow.ResizeHeight;
        itemWashLabel.SetDimensions(bgSprite.width - 20, 30);
        itemWashLabel.spacingY = 4;
        itemWashLabel.name = "itemWashLabel";
        itemWashLabel.gameObject.SetActive(false);

        itemInlayLabel = UICreate.createLabel(widget, "", 0, 0, 100, 30, 18);
        itemInlayLabel.pivot = UIWidget.Pivot.TopLeft;
        itemInlayLabel.SetDimensions(bgSprite.width - 20, 30);
        itemInlayLabel.overflowMethod = UILabel.Overflow.ResizeHeight;
        itemInlayLabel.spacingY = 4;
        itemInlayLabel.name = "itemInlayLabel";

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

        // A SetEquipData that arrived before the labels existed is replayed with the stored item
        // and window.
        if (isWaiting)
        {
            isWaiting = false;
            SetEquipData(thisvo, flawin);
        }
    }

    //装备属性信息
    public void SetEquipData(EquipVO vo, ItemDetailWindow win)
    {
        thisvo = vo;
        flawin = win;
        if (!isCreate)
        {
            isWaiting = true;
            return;
        }
        // tempData is valid only for the duration of this call and is cleared at the end; thisvo
        // keeps the item for a replay.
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

        // Parts numbered below PART_WING also get wash, inlay and suit sections.
        if (PartsId < ToolUtil.PART_WING)
        {
            SetXiLianData();
            SetInlayData();
            SetSuitData();
        }

        UIPanel scrollPanel = myScrollView.GetComponent<UIPanel>();
        // Content taller than 300 is capped at a 500 window and a fixed 310-high clip region, with
        // scrolling. Otherwise the window is content plus 190 and the clip fits the content. For
        // example, containMAXHeight -200 gives a window of 390 and a clip centred at y -94 that is
        // 190 high.
        if (Math.Abs(containMAXHeight) > 300)
        {
            flawin.setBGsize(DataUtils.absInt(500));
            scrollPanel.baseClipRegion = new Vector4(150, -160, bgSprite.width - 5, 310);
        }
        else
        {
            flawin.setBGsize(DataUtils.absInt(Math.Abs(containMAXHeight) + 190));
            scrollPanel.baseClipRegion = new Vector4(150, -Math.Abs(containMAXHeight) / 2 + 6, bgSprite.width - 5, Math.Abs(containMAXHeight) - 10);
        }
        ReSetDownLine();
        IsShowScrollbar(300);
        tempData = null;
    }
}
