/*
 * Fills a fashion item's tip. The top shows the name, type, career and a resolve line, followed by
 * a current activation block, an optional next block and a gain description, stacked downward by
 * decrementing containMAXHeight. initComponet builds every label once, with NextMsg hidden.
 * SetFashionData writes the texts, reserves height for each block, then sizes the window and
 * scroll clip from the final containMAXHeight. A call made before the widgets exist is kept in
 * thisvo and flawin and replayed by initComponet through isWaiting.
 */
using System;

public class FashionTips : TipsBase
{

    #region |||Property Variables|||
    protected UILabel itemKindText;
    protected UILabel itemCareerMsg;
    protected UILabel resolveMsg;

    protected UILabel currentMsg;
    UISprite jihuo_di;
    UILabel jihuoNumber;

    UILabel NextMsg;
    UILabel jihuoMsgNext;

    UILabel gainurl;

    UILabel useNumber;

    UILabel jihuoNumberNext;

    UILabel jihuoMsg;

    protected ItemDetailWindow flawin;
    /// <summary>
    /// Working copy used only during SetFashionData and cleared at its end; thisvo keeps the data
    /// for a deferred replay.
    /// </summary>
    protected FashionVO tempData = null;
    private FashionVO thisvo;

    #endregion
    protected override void OnStart()
    {
        SetTipsBG();
    }
    protected override void initComponet()
    {
        base.initComponet();
        itemImage.transform.localPosition = new UnityEngine.Vector3(56, -85, 0);
        SetSeparator_upHight(-110);
        itemKindText = UICreate.createLabel(this.gameObject, "", 0, 0, 100, 30, 20);
        itemKindText.transform.localPosition = new UnityEngine.Vector3(111, -58, 0);
        itemKindText.name = "itemKindText";
        itemKindText.depth = 5;
        itemKindText.fontSize = 18;
        itemKindText.effectStyle = UILabel.Effect.None;

        UILabel itemLvlText = UICreate.createLabel(this.gameObject, LanUtil.getValue(211035), 0, 0, 100, 30, 20);
        itemLvlText.transform.localPosition = new UnityEngine.Vector3(111, -84, 0);
        itemLvlText.name = "itemLvlText";
        itemLvlText.applyGradient = true;
        itemLvlText.gradientTop = new UnityEngine.Color(255 / 255f, 240 / 255f, 130 / 255f);
        itemLvlText.gradientBottom = new UnityEngine.Color(225 / 255f, 110 / 255f, 40 / 255f);
        itemLvlText.effectStyle = UILabel.Effect.Outline;
        itemLvlText.effectColor = new UnityEngine.Color(40 / 255f, 0 / 255f, 0 / 255f);
        itemLvlText.fontStyle = UnityEngine.FontStyle.Italic;
        itemLvlText.depth = ItemDetailWindow.depth + 2;

        itemCareerMsg = UICreate.createLabel(itemLvlText.gameObject, LanUtil.getValue(211034), 55, 0, 100, 30, 20);
        itemCareerMsg.effectStyle = UILabel.Effect.None;
        itemCareerMsg.depth = ItemDetailWindow.depth;

        resolveMsg = UICreate.createLabel(this.gameObject, "", 111, -120, 100, 30, 18);
        resolveMsg.depth = ItemDetailWindow.depth + 1;
        resolveMsg.effectStyle = UILabel.Effect.None;

        // The current and next blocks are created on widget and keep the text given at creation.
        // SetFashionData appends to several of these labels with +=.
        currentMsg = UICreate.createLabel(widget, LanUtil.getValue(211033), 0, -10, 100, 30, 20);
        currentMsg.applyGradient = true;
        currentMsg.gradientTop = new UnityEngine.Color(255 / 255f, 240 / 255f, 130 / 255f);
        currentMsg.gradientBottom = new UnityEngine.Color(225 / 255f, 110 / 255f, 40 / 255f);
        currentMsg.effectStyle = UILabel.Effect.Outline;
        currentMsg.effectColor = new UnityEngine.Color(40 / 255f, 0 / 255f, 0 / 255f);
        currentMsg.fontStyle = UnityEngine.FontStyle.Italic;
        currentMsg.depth = ItemDetailWindow.depth + 2;

        useNumber = UICreate.createLabel(currentMsg.gameObject, "[EB7006]", 85, 0, 100, 30, 18);
        useNumber.effectStyle = UILabel.Effect.None;

        jihuo_di = UICreate.createUISprite(currentMsg.gameObject, "bsd", 10, -25);
        jihuo_di.SetDimensions(20, 20);

        jihuoNumber = UICreate.createLabel(jihuo_di.gameObject, "[989898]", 13, 0, 100, 30, 18);
        jihuoNumber.effectStyle = UILabel.Effect.None;
        
        jihuoMsg = UICreate.createLabel(jihuo_di.gameObject, "", 0, -45, 100, 30, 18);
        jihuoMsg.effectStyle = UILabel.Effect.None;
        jihuoMsg.depth = ItemDetailWindow.depth + 1;

        NextMsg = UICreate.createLabel(widget, LanUtil.getValue(211032), 0, -120, 100, 30, 20);
        NextMsg.applyGradient = true;
        NextMsg.gradientTop = new UnityEngine.Color(255 / 255f, 240 / 255f, 130 / 255f);
        NextMsg.gradientBottom = new UnityEngine.Color(225 / 255f, 110 / 255f, 40 / 255f);
        NextMsg.effectStyle = UILabel.Effect.Outline;
        NextMsg.effectColor = new UnityEngine.Color(40 / 255f, 0 / 255f, 0 / 255f);
        NextMsg.fontStyle = UnityEngine.FontStyle.Italic;
        NextMsg.depth = ItemDetailWindow.depth + 2;

        UISprite jihuo_di2 = UICreate.createUISprite(NextMsg.gameObject, "bsd", 14, -25);
        jihuo_di2.SetDimensions(20, 20);

        jihuoNumberNext = UICreate.createLabel(jihuo_di2.gameObject, "[00ff00]", 13, 0, 100, 30, 18);
        jihuoNumberNext.effectStyle = UILabel.Effect.None;

        jihuoMsgNext = UICreate.createLabel(jihuo_di2.gameObject, "[989898]", 0, -45, 100, 30, 18);
        jihuoMsgNext.effectStyle = UILabel.Effect.None;
        jihuoMsgNext.depth = ItemDetailWindow.depth + 1;
        // Stays hidden until SetFashionData finds a next activation count to show.
        NextMsg.gameObject.SetActive(false);

        gainurl = UICreate.createLabel(separator_down.gameObject, LanUtil.getValue(211031) + "\n", 15, -10, 100, 30, 20);
        gainurl.depth = ItemDetailWindow.depth + 1;
        gainurl.pivot = UIWidget.Pivot.TopLeft;
        gainurl.transform.localPosition = new UnityEngine.Vector2(15, -10);


        isCreate = true;
        if (isWaiting)
        {
            isWaiting = false;
            SetFashionData(thisvo, flawin);
        }
    }

    public virtual void SetFashionData(FashionVO data, ItemDetailWindow fw)
    {
        if (data == null) return;
        // Stored before the isCreate check so initComponet can replay the call once the widgets
        // exist.
        thisvo = data;
        flawin = fw;
        if (!isCreate)
        {
            isWaiting = true;
            return;
        }
        tempData = data;
        itemImage.Value = tempData;
        itemImage.setPackImageDepth(ItemDetailWindow.depth + 1);
        // The colour tag comes from ToolUtil.QuasInt, indexed by the item's color value.
        itemNameText.text = "[" + ToolUtil.QuasInt[tempData.color] + "]" + tempData.name + "[-]";
        // Starts as the raw type number; only the three FashionType cases below replace it with a
        // localized name.
        itemKindText.text = tempData.m_type + "";
        switch ((FashionType)tempData.m_type)
        {
            case FashionType.FASHION_TYPE_CLOTHES:
                itemKindText.text = LanUtil.getValue("211008");
                break;
            case FashionType.FASHION_TYPE_WEAPON:
                itemKindText.text = LanUtil.getValue("211009");
                break;
            case FashionType.FASHION_TYPE_HAT:
                itemKindText.text = LanUtil.getValue("211010");
                break;
        }
        // A matching career passes 0; otherwise m_occu * 100 + 1 is passed, so an m_occu of 2 asks
        // for 201.
        if (tempData.m_occu == PlayerData.getInstance().data.career)
            itemCareerMsg.text = ChangeoccManager.GetInstance().Get0ccName(0);
        else
            itemCareerMsg.text = ChangeoccManager.GetInstance().Get0ccName(tempData.m_occu * 100 + 1);
        resolveMsg.text = string.Format(LanUtil.getValue("211025"), tempData.m_exl);
        // Appended after the colour tag the label was created with, formatted with the literal 3.
        useNumber.text += string.Format(LanUtil.getValue("211026"), 3);


        // Reserves 140 for the current block. If the next block is shown, it is placed at the
        // height left after this.
        containMAXHeight -= 140;
        // With an active count, the current count's texts and an extra sprite on jihuo_di are
        // shown. Below 3, the next block appears for count + 1: a count of 1 previews 2 and
        // reserves 120 more, while a count of 3 shows no next block.
        if (tempData.m_activityCont > 0)
        {
            currentMsg.text = LanUtil.getValue("211027");
            jihuoNumber.text = "[00ff00]" + string.Format(LanUtil.getValue("211028"), tempData.m_activityCont);
            jihuoMsg.text += FashionManager.GetInstance().GetStrr(tempData, tempData.m_activityCont);
            jihuoMsg.color = UnityEngine.Color.white;
            UISprite ls = UICreate.createUIAtlasSimpleBg(jihuo_di.gameObject, UrlManager.ModuleAtlasPath("fashionPanel", "ls"), -1, 1, 1, 1);
            ls.depth = 3;
            ls.SetDimensions(19, 19);
            if (tempData.m_activityCont < 3)
            {
                NextMsg.gameObject.SetActive(true);
                NextMsg.transform.localPosition = new UnityEngine.Vector3(0, containMAXHeight);
                jihuoNumberNext.text += string.Format(LanUtil.getValue("211029"), tempData.m_activityCont + 1);
                jihuoMsgNext.text += FashionManager.GetInstance().GetStrr(tempData, tempData.m_activityCont + 1);
                containMAXHeight -= 120;
            }
        }
        else
        {
            // With no active count, the texts for a count of 1 are shown under the same colour tag
            // the labels were created with.
            jihuoMsg.text += "[989898]" + FashionManager.GetInstance().GetStrr(tempData, 1);
            jihuoNumber.text = "[989898]" + string.Format(LanUtil.getValue("211030"), 1);
        }
        // The gain text is looked up by item id in PackConfig and appended after the heading
        // created in initComponet.
        gainurl.text += JsonUtil.getString(PackConfig.getItemByID(data.id + ""), "gain_des");
        // MakePixelPerfect sizes the label to its text so its height can be subtracted from the
        // content height; the +20 gives part of it back.
        gainurl.MakePixelPerfect();
        containMAXHeight -= gainurl.height;
        containMAXHeight += 20;
        UIPanel scrollpanel = myScrollView.GetComponent<UIPanel>();
        // Tall content gets a fixed 500 background and a 310-high clip. Otherwise the background
        // is |containMAXHeight| + 190; for example, -250 gives 440, with a clip centred at y -119
        // and 240 high.
        if (System.Math.Abs(containMAXHeight) > 300)
        {
            fw.setBGsize(DataUtils.absInt(500), 0);
            scrollpanel.baseClipRegion = new UnityEngine.Vector4(150, -160, bgSprite.width - 5, 310);
        }
        else
        {
            fw.setBGsize(DataUtils.absInt(System.Math.Abs(containMAXHeight) + 190), 0);
            scrollpanel.baseClipRegion = new UnityEngine.Vector4(150, -System.Math.Abs(containMAXHeight) / 2 + 6, bgSprite.width - 5, System.Math.Abs(containMAXHeight) - 10);
        }

        // Positioned up from the background's bottom edge by the gain text's height plus 20; a 440
        // background and 40-high gain text give -380.
        SetSeparator_downHight(-bgSprite.GetComponent<UISlicedSprite>().height + 20 + gainurl.height);
        // Cleared after use, while thisvo is kept.
        flawin = null;
        tempData = null;
        IsShowScrollbar(300);
    }
}
