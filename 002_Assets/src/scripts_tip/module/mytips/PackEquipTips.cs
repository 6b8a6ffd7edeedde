/*
 * Shows a tooltip for equipment in the player's pack and adds a corner marker sprite drawn from a
 * shared atlas. OnStart asks LoadManager for the "otherToolIcon" atlas when no instance has it
 * yet, and LoadAtlas stores it in the static otherIcon. initComponet hands the building to the
 * SetUI coroutine, which waits for that atlas before creating the labels and setting isCreate. A
 * SetPackData call made earlier is stored and replayed at the end of SetUI. Filling follows the
 * base equipment tooltip sections, adds an optional limited-time message, and sizes the window and
 * clip from containMAXHeight.
 */
using System;
using System.Collections;
using AssemblyCSharp;
using UnityEngine;

public class PackEquipTips : EquipTips
{
    /// <summary>
    /// Static, so once loaded it is reused by every later instance and is not requested again.
    /// </summary>
    public static UIAtlas otherIcon;

    private EquipVO thisvo;
    private ItemDetailWindow flawin;

    protected override void OnStart()
    {
        if (otherIcon == null)
        {
            LoadManager.getInstance().LoadModuleResource(UrlManager.ModuleAtlasPath("otherToolIcon").Replace("?", ""),
            LoadAtlas, null, null, null, 2);
        }
    }

    private void LoadAtlas(LoadParam param)
    {
        otherIcon = param.uiatlas;
    }

    override protected void initComponet()
    {
        StartCoroutine(SetUI());
    }

    IEnumerator SetUI()
    {
        // Polls every 0.01 s for as long as otherIcon stays null. Nothing below runs, and isCreate
        // stays false, until the atlas arrives.
        while (otherIcon == null)
        {
            yield return new WaitForSeconds(0.01f);
        }
        SetTipsBG();
        base.initComponet();
        // The marker starts as "b-wei"; SetPackData switches it to "b-yi" for packType 1.
        yi_Item = UICreate.createUISprite(gameObject, "b-wei", 0, 0, null, otherIcon);
        yi_Item.pivot = UIWidget.Pivot.TopLeft;
        yi_Item.transform.localPosition = new Vector2(-2, 2);
        yi_Item.depth = Base_ItemDetailWindow.depth + 4;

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

        if (isWaiting)
        {
            isWaiting = false;
            SetPackData(thisvo, flawin);
        }
    }

    //装备属性信息
    public void SetPackData(EquipVO vo, ItemDetailWindow win)
    {
        // A null item is ignored completely: nothing is stored and no pending call is marked.
        if (vo == null)
        {
            return;
        }
        thisvo = vo;
        flawin = win;
        if (!isCreate)
        {
            isWaiting = true;
            return;
        }
        tempData = vo;
        base.SetData(win);

        // packType 1 switches the marker sprite and hides the score icon on the item image.
        if (tempData.packType == 1)
        {
            yi_Item.spriteName = "b-yi";
            itemImage.HideScoreIcon();
        }
        //---神器积分需求
        if (tempData.synScore > 0)
        {
            itemScoreTotalText.gameObject.SetActive(true);
            itemScoreTotalText.text += tempData.synScore;
        }

        //---基础属性
        SetProDataMax();
        SetProDataCurrent();
        containMAXHeight -= itemProText.height;
        SetLegendData();
        SetExtractData();
        SetSuperData();

        if (PartsId < ToolUtil.PART_WING)
        {
            SetXiLianData();
            SetInlayData();
            SetSuitData();
        }
        // Any non-zero limitTime adds the limited-time message.
        if (tempData.limitTime != 0)
        {
            SetMyLimitTimeItemMsg();
        }
        UIPanel scrollPanel = myScrollView.GetComponent<UIPanel>();
        // This uses the same sizing rule as the other equipment tips. Above 300 the window is
        // fixed at 500 with a 310-high clip; otherwise the window is content plus 190 and the clip
        // is content minus 10.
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
        // Places the lower separator from the background's current sliced height (negated, plus
        // 40), read after the sizing above.
        SetSeparator_downHight(-bgSprite.GetComponent<UISlicedSprite>().height + 40);
        IsShowScrollbar(300);
        // tempData is cleared so it lives only for this call; the stored thisvo keeps the item for
        // a replay.
        tempData = null;
    }
}
