/*
 * Shows a tooltip for a fashion item sold in the mall. It extends TipsBase with a header showing
 * kind, level and career, then activation details, a description, and a purchase block with a
 * quantity input and a price. initComponet builds every widget and SetFashionData fills them. If
 * data arrives before the widgets exist, SetFashionData only stores it and sets isWaiting, and
 * initComponet replays the call once creation ends. The purchase handlers clamp the count and
 * redraw the total, writing the currency kind and total into the static goodsType and totalPrice
 * fields of MallPropsTips, so whichever mall tip ran last owns those values.
 */
using System;
using UnityEngine;


public class MallFashionTips : TipsBase
{
    /// <summary>
    /// Item being laid out; SetFashionData sets it and clears it again when the layout pass ends,
    /// while thisvo keeps the last data.
    /// </summary>
    protected FashionVO tempData = null;


    /// <summary>
    /// Upper bound for the purchase count. It is replaced with the remaining stock (left_num) when
    /// the item is limited neither by type nor by VIP level, so 0 means nothing can be bought.
    /// </summary>
    public uint buyMaxNumber = 100;
    /// <summary>
    /// Unit price, truncated from mallData.curr_price by SetFashionData; the price label shows -1
    /// only if it is built before any data is set.
    /// </summary>
    public int price = -1;
    #region 控件
    protected UILabel itemKindText;
    protected UILabel itemCareerMsg;
    protected UILabel resolveMsg;

    protected UILabel currentMsg;//[eb7006]当前属性
    private UISprite jihuo_di;
    private UILabel jihuoNumber;// 激活
    private UILabel useNumber;
    private UILabel jihuoMsg;
    #endregion
    protected UILabel itemDesText;
    #region 隐藏
    protected UILabel xianGouTxt;
    protected UILabel priTxt;
    protected UISprite moneyImg;
    protected UILabel buyPrice;
    protected UILabel numTxt;
    CustomInlayButton add_btn;
    CustomInlayButton reduce_btn;
    protected ItemDetailWindow flawin;
    /// <summary>
    /// Last data passed to SetFashionData; initComponet reads it to decide the button wiring and to
    /// replay a call that arrived early.
    /// </summary>
    private FashionVO thisvo;
    #endregion

    protected override void OnStart()
    {
        SetTipsBG();
    }

    protected override void initComponet()
    {
        base.initComponet();

        // The name is centred at a fixed spot beside the icon; these offsets and the separator at
        // -110 reserve the header area that the kind, level and career labels fill.
        itemNameText.pivot = UIWidget.Pivot.Center;
        itemNameText.transform.localPosition = new Vector3(155, -25, 0);

        itemImage.transform.localPosition = new Vector3(56, -85, 0);

        SetSeparator_upHight(-110);
        #region 物品种类
        itemKindText = UICreate.createLabel(gameObject, "", 0, 0, 100, 30, 20);
        itemKindText.transform.localPosition = new Vector3(111, -58, 0);
        itemKindText.name = "itemKindText";
        itemKindText.depth = 5;
        itemKindText.fontSize = 18;
        itemKindText.effectStyle = UILabel.Effect.None;
        #endregion
        #region 物品等级
        var itemLvlText = UICreate.createLabel(gameObject, LanUtil.getValue(211035), 0, 0, 100, 30, 20);
        itemLvlText.transform.localPosition = new Vector3(111, -84, 0);
        itemLvlText.name = "itemLvlText";
        itemLvlText.applyGradient = true;
        itemLvlText.gradientTop = new Color(1, 240.0f / 255, 130.0f / 255, 1);
        itemLvlText.gradientBottom = new Color(225.0f / 255, 110.0f / 255, 40.0f / 255, 1);
        itemLvlText.effectStyle = UILabel.Effect.Outline;
        itemLvlText.effectColor = new Color(40.0f / 255, 0, 0, 1);
        itemLvlText.fontStyle = FontStyle.Italic;
        itemLvlText.depth = Base_ItemDetailWindow.depth + 2;

        // The career label is a child of the level label, so it stays 55 units to its right.
        itemCareerMsg = UICreate.createLabel(itemLvlText.gameObject, LanUtil.getValue(211034), 55, 0, 100, 30, 20);
        itemCareerMsg.effectStyle = UILabel.Effect.None;
        itemCareerMsg.depth = Base_ItemDetailWindow.depth;
        #endregion
        #region 熔炼数值显示
        resolveMsg = UICreate.createLabel(gameObject, "", 111, -120, 100, 30, 18);
        resolveMsg.depth = Base_ItemDetailWindow.depth + 1;
        resolveMsg.effectStyle = UILabel.Effect.None;
        #endregion
        #region 当前属性
        // Parented to widget, like the description, rather than to gameObject as the header labels
        // are.
        currentMsg = UICreate.createLabel(widget, LanUtil.getValue(211033), 0, -10, 100, 30, 20);
        currentMsg.applyGradient = true;
        currentMsg.gradientTop = new Color(1, 240.0f / 255, 130.0f / 255, 1);
        currentMsg.gradientBottom = new Color(225.0f / 255, 110.0f / 255, 40.0f / 255, 1);
        currentMsg.effectStyle = UILabel.Effect.Outline;
        currentMsg.effectColor = new Color(40.0f / 255, 0, 0, 1);
        currentMsg.fontStyle = FontStyle.Italic;
        currentMsg.depth = Base_ItemDetailWindow.depth + 2;

        // Starts with a colour tag, so the text that SetFashionData appends inherits that colour.
        useNumber = UICreate.createLabel(currentMsg.gameObject, "[EB7006]", 85, 0, 100, 30, 18);
        useNumber.effectStyle = UILabel.Effect.None;

        // The small sprite anchors the activation number and message; SetFashionData adds another
        // sprite on top of it when the item has activations.
        jihuo_di = UICreate.createUISprite(currentMsg.gameObject, "bsd", 10, -25);
        jihuo_di.SetDimensions(20, 20);
        jihuoNumber = UICreate.createLabel(jihuo_di.gameObject, "[989898]", 13, 0, 100, 30, 18);
        jihuoNumber.effectStyle = UILabel.Effect.None;

        jihuoMsg = UICreate.createLabel(jihuo_di.gameObject, "", 0, -45, 100, 30, 18);
        jihuoMsg.effectStyle = UILabel.Effect.None;
        jihuoMsg.depth = Base_ItemDetailWindow.depth + 1;
        #endregion
        #region 道具描述
        // ResizeHeight lets the label grow with its text, and SetFashionData reads the resulting
        // height to move containMAXHeight down.
        itemDesText = UICreate.createLabel(widget, "", 0, 0, 100, 30, 20);
        itemDesText.overflowMethod = UILabel.Overflow.ResizeHeight;
        itemDesText.pivot = UIWidget.Pivot.TopLeft;
        itemDesText.name = "itemDesText";
        itemDesText.SetDimensions(285, 20);
        itemDesText.spacingY = 4;
        itemDesText.fontSize = 18;
        #endregion
        #region 限购信息
        // The bottom-left pivot lets SetFashionData place this label from the background height.
        // The count row, price row and buttons are all its children, so moving it moves the whole
        // purchase block.
        xianGouTxt = UICreate.createNormalLabel(gameObject, "", 0, 0, 100, 30);
        xianGouTxt.name = "xianGouTxt";
        xianGouTxt.depth = Base_ItemDetailWindow.depth + 4;
        xianGouTxt.pivot = UIWidget.Pivot.BottomLeft;
        xianGouTxt.overflowMethod = UILabel.Overflow.ClampContent;

        numTxt = UICreate.createLabel(xianGouTxt.gameObject, LanUtil.getValue(110052), 0, -25);
        numTxt.depth = Base_ItemDetailWindow.depth + 4;
        numTxt.name = "buyCount";

        priTxt = UICreate.createLabel(xianGouTxt.gameObject, LanUtil.getValue(110053), 0, -55);
        priTxt.depth = Base_ItemDetailWindow.depth + 4;

        moneyImg = UICreate.createUISprite(priTxt.gameObject, "money_3", 70, -5);
        moneyImg.depth = Base_ItemDetailWindow.depth + 4;

        buyPrice = UICreate.createLabel(priTxt.gameObject, price.ToString(), 110, -5, 100, 30, 18);
        buyPrice.depth = Base_ItemDetailWindow.depth + 4;

        reduce_btn = UICreate.createCustomInlayButton(numTxt.gameObject, "SubBtn", "btn_sub", "btn_sub", "", 70, 0);
        reduce_btn.depth = Base_ItemDetailWindow.depth + 4;
        reduce_btn.onPress = ButtonPress;

        add_btn = UICreate.createCustomInlayButton(numTxt.gameObject, "AddBtn", "btn_add", "btn_add", "", 200, 0);
        add_btn.depth = Base_ItemDetailWindow.depth + 4;
        add_btn.onPress = ButtonPress;

        inputBuyCount = UICreate.CreateNumTextInput(numTxt.gameObject, "sellCount", 90, 30, 90, 0, null, false);
        inputBuyCount.text = 1;
        inputBuyCount._depth = Base_ItemDetailWindow.depth + 100;

        // Plus and minus clicks are wired only when the item is type-limited or still has stock,
        // judged from thisvo at creation time; otherwise the buttons only tint on press, though
        // typed values still go through SetBuyPrice.
        if (thisvo.mallData.limit_type == 1 || thisvo.mallData.left_num != 0)
        {
            reduce_btn.onClick = SubButtonClick;
            add_btn.onClick = AddButtonClick;
        }
        inputBuyCount.confirmCallBack = SetBuyPrice;
        #endregion
        // isCreate must be set before the replay so that SetFashionData takes its layout branch
        // instead of queueing again.
        isCreate = true;
        if (isWaiting)
        {
            isWaiting = false;
            SetFashionData(thisvo, flawin);
        }
    }

    void ButtonPress(GameObject go, bool state)
    {
        if (state)
        {
            go.GetComponent<UISprite>().color = new Color(1, 1, 0.5f);
        }
        else
        {
            go.GetComponent<UISprite>().color = Color.white;
        }
    }
    /// <summary>
    /// 设置输入的值
    /// </summary>
    void SetBuyPrice()
    {
        // Clamps in order: a value above the cap drops to buyMaxNumber, a value below 1 rises to
        // 1, then a cap of 0 forces 0. With buyMaxNumber 5, typing 8 gives 5 and typing 0 gives 1.
        if (inputBuyCount.text > buyMaxNumber)
        {
            inputBuyCount.text = buyMaxNumber;
        }
        if (inputBuyCount.text < 1)
        {
            inputBuyCount.text = 1;
        }
        // With zero stock the price label and totalPrice keep their earlier values.
        if (buyMaxNumber == 0)
        {
            inputBuyCount.text = 0;
        }
        else
        {
            SetBuyTotlePrice();
            // With price 30 and a count of 4, totalPrice becomes 120.
            MallPropsTips.totalPrice = price * inputBuyCount.text;
        }
    }

    void AddButtonClick(GameObject go)
    {
        // The count never passes buyMaxNumber: with a cap of 5 and a count of 5, a click leaves it
        // at 5.
        uint tempValue = uint.Parse(inputBuyCount.text.ToString());
        tempValue++;
        if (tempValue > buyMaxNumber)
        {
            tempValue = buyMaxNumber;
        }
        inputBuyCount.text = tempValue;
        MallPropsTips.totalPrice = price * inputBuyCount.text;
        SetBuyTotlePrice();
    }


    void SubButtonClick(GameObject go)
    {
        // Parsed as a signed int, so stepping down from 0 gives -1, which the floor lifts back to
        // 1.
        int tempValue = Convert.ToInt32(inputBuyCount.text.ToString());
        tempValue--;
        if (tempValue < 1)
        {
            tempValue = 1;
        }
        inputBuyCount.text = tempValue;
        MallPropsTips.totalPrice = price * inputBuyCount.text;
        SetBuyTotlePrice();
    }
    /// <summary>
    /// 设置总购物金额
    /// </summary>
    void SetBuyTotlePrice()
    {
        // Picks the player's balance in the currency named by goodsType; an unknown or empty
        // goodsType leaves the balance at 0, so any positive total shows as unaffordable.
        double tempMyMoney = 0;
        switch (MallPropsTips.goodsType)
        {
            case "gold":
                tempMyMoney = PlayerData.getInstance().data.moneyData.gold;
                break;
            case "bindGold":
                tempMyMoney = PlayerData.getInstance().data.moneyData.bind_gold;
                break;
            case "score":
                tempMyMoney = PlayerData.getInstance().data.moneyData.score;
                break;
        }
        // The total is prefixed with the red NGUI colour tag when it exceeds the balance: price
        // 30, count 4 and a balance of 100 give "[ff0000]120".
        int curPrice = (int)(price * inputBuyCount.text);
        if (tempMyMoney >= curPrice)
        {
            buyPrice.text = curPrice.ToString();
        }
        else
        {
            buyPrice.text = "[ff0000]" + curPrice.ToString();
        }
    }

    /// <summary>
    /// 设置时装数据
    /// </summary>
    /// <param name="data"></param>
    /// <param name="fw"></param>
    public virtual void SetFashionData(FashionVO data, ItemDetailWindow fw)
    {
        // Null data is ignored, and any earlier state stays as it was.
        if (data == null)
            return;
        thisvo = data;
        flawin = fw;
        // Before initComponet has run the widgets do not exist, so the call is only recorded;
        // initComponet replays it later with thisvo and flawin.
        if (isCreate == false)
        {
            isWaiting = true;
        }
        else
        {
            tempData = data;
            itemImage.Value = tempData;
            itemImage.setPackImageDepth(Base_ItemDetailWindow.depth + 1);
            // The name is wrapped in the colour tag looked up by the item's colour index and
            // closed with [-].
            itemNameText.text = "[" + ToolUtil.QuasInt[tempData.color] + "]" + tempData.name + "[-]";
            itemKindText.text = tempData.m_type.ToString();
            // The kind label falls back to the raw m_type number; only types 7, 1 and 2 get
            // localized names.
            switch (tempData.m_type)
            {
                case 7:
                    itemKindText.text = LanUtil.getValue("211008"); break;
                case 1:
                    itemKindText.text = LanUtil.getValue("211009"); break;
                case 2:
                    itemKindText.text = LanUtil.getValue("211010"); break;
            }
            // When the item's occupation matches the player's career, the label uses entry 0;
            // otherwise the id is m_occu * 100 + 1, so occupation 2 looks up 201.
            if (tempData.m_occu == PlayerData.getInstance().data.career)
            {
                itemCareerMsg.text = ChangeoccManager.GetInstance().Get0ccName(0);
            }
            else
            {
                itemCareerMsg.text = ChangeoccManager.GetInstance().Get0ccName(tempData.m_occu * 100 + 1);
            }
            resolveMsg.text = string.Format(LanUtil.getValue("211025"), tempData.m_exl);
            useNumber.text += string.Format(LanUtil.getValue("211026"), 3);
            // Moves the content cursor down 115 units so the description starts below the
            // activation block.
            containMAXHeight -= 115;
            // Items with activations show the count and its bonus and gain the extra sprite; other
            // items show the level-1 bonus in the grey tag.
            if (tempData.m_activityCont > 0)//激活
            {
                currentMsg.text = LanUtil.getValue("211027");
                jihuoNumber.text = "[00ff00]" + string.Format(LanUtil.getValue("211028"), tempData.m_activityCont);
                jihuoMsg.text += FashionManager.GetInstance().GetStrr(tempData, tempData.m_activityCont);
                jihuoMsg.color = Color.white;

                UISprite sp = UICreate.createUIAtlasSimpleBg(jihuo_di.gameObject, UrlManager.ModuleAtlasPath("fashionPanel", "ls"), -1, 1, 1, 1);
                sp.depth = 3;
                sp.SetDimensions(19, 19);
            }
            else
            {
                jihuoMsg.text += "[989898]" + FashionManager.GetInstance().GetStrr(tempData, 1);
                jihuoNumber.text = "[989898]" + string.Format(LanUtil.getValue("211030"), 1);
            }
            {
                // The description goes at the current cursor. After MakePixelPerfect, its height
                // plus a 27-unit gap is subtracted from containMAXHeight, which sizes the window
                // below.
                itemDesText.text = tempData.des + "\n";
                itemDesText.transform.localPosition = new Vector3(0, containMAXHeight, 0);
                itemDesText.MakePixelPerfect();
                containMAXHeight -= itemDesText.height;
                containMAXHeight -= 27;
                // isEnd stays true while the purchase rows are shown; it selects the taller window
                // sizes and the lower separator position further down.
                bool isEnd = true;
                if (tempData.mallData.limit_type == 1)
                {
                    xianGouTxt.text = LanUtil.getValue(110050);
                }
                else//不是限购
                {
                    // When the VIP level the item requires is above the player's, the tip shows
                    // zero available along with that level and the stock, hides the count and
                    // price rows, and clears isEnd.
                    if (tempData.mallData.vipLimit > VipInfoVO.getInstance().getVipLv() && tempData.mallData.vipLimit > 0)
                    {
                        xianGouTxt.text = LanUtil.getValue(110051) + "[00ff00]0[-]";
                        xianGouTxt.text += string.Format(LanUtil.getValue(110093), tempData.mallData.vipLimit, tempData.mallData.left_num);
                        priTxt.gameObject.SetActive(false);
                        numTxt.gameObject.SetActive(false);
                        isEnd = false;
                    }
                    else
                    {
                        // Otherwise the remaining stock becomes the purchase cap; at zero the
                        // input shows 0, and SetBuyPrice keeps it there.
                        xianGouTxt.text = LanUtil.getValue(110051) + "[00ff00]" + tempData.mallData.left_num + "[-]";//数据存储属性为限购数量
                        buyMaxNumber = tempData.mallData.left_num;
                        if (buyMaxNumber == 0)
                        {
                            inputBuyCount.text = 0;
                        }
                    }
                }
                xianGouTxt.width = 290;
                double moneyNum = 0.0f;
                // The currency is the first nonzero one in the order bound gold, gold, score. If
                // none is set, goodsType keeps its previous value and the balance compared is 0.
                if (tempData.mallData.moneytype.bind_diamond != 0)
                {
                    MallPropsTips.goodsType = "bindGold";
                    moneyImg.spriteName = "money_2";
                    moneyNum = PlayerData.getInstance().data.moneyData.bind_gold;
                }
                else if (tempData.mallData.moneytype.diamond != 0)
                {
                    MallPropsTips.goodsType = "gold";
                    moneyImg.spriteName = "money_3";
                    moneyNum = PlayerData.getInstance().data.moneyData.gold;
                }
                else if (tempData.mallData.moneytype.score != 0)
                {
                    MallPropsTips.goodsType = "score";
                    moneyImg.spriteName = "money_4";
                    moneyNum = PlayerData.getInstance().data.moneyData.score;
                }
                // A count of 1 is assumed at first, so totalPrice starts equal to the unit price.
                price = (int)(tempData.mallData.curr_price);
                if (moneyNum >= price)
                {
                    buyPrice.text = price.ToString();
                }
                else
                {
                    buyPrice.text = "[ff0000]" + price.ToString();
                }

                MallPropsTips.totalPrice = price;

                itemDesText.SetDimensions(280, 10);
                UIPanel tImg = myScrollView.GetComponent<UIPanel>();
                // Content taller than 300 units gets a fixed window (500 with purchase rows, 430
                // without), a 280-high clip region and a 290-high scrollbar.
                if (Math.Abs(containMAXHeight) > 300)
                {
                    if (isEnd)
                    {
                        flawin.setBGsize(DataUtils.absInt(500));
                    }
                    else
                    {
                        flawin.setBGsize(DataUtils.absInt(430));
                    }
                    tImg.baseClipRegion = new Vector4(150, -160, this.bgSprite.width - 5, 280);
                    barForeg.SetDimensions(3, 290);
                    barBG.SetDimensions(3, 290);
                    barBG.transform.localPosition = new Vector2(300, -260);
                }
                else
                {
                    // Shorter content sizes the window to fit: containMAXHeight -250 with purchase
                    // rows gives 460, and a clip region centred at -125 and 250 high.
                    if (isEnd)
                    {
                        flawin.setBGsize(DataUtils.absInt(Math.Abs(containMAXHeight) + 210));
                    }
                    else
                    {
                        flawin.setBGsize(DataUtils.absInt(Math.Abs(containMAXHeight) + 140));
                    }
                    tImg.baseClipRegion = new Vector4(150, -Math.Abs(containMAXHeight) / 2, this.bgSprite.width - 5, Math.Abs(containMAXHeight));

                }

                // The separator and purchase block are placed from the bottom of the resized
                // background: with purchase rows the separator sits 102 units above the bottom and
                // the label 78; without them, 32 and 8.
                if (isEnd)
                {
                    SetSeparator_downHight(-bgSprite.GetComponent<UISlicedSprite>().height + 102);
                    xianGouTxt.transform.localPosition = new Vector2(10, -bgSprite.GetComponent<UISlicedSprite>().height + 78);
                }
                else
                {
                    SetSeparator_downHight(-bgSprite.GetComponent<UISlicedSprite>().height + 32);
                    xianGouTxt.transform.localPosition = new Vector2(10, -bgSprite.GetComponent<UISlicedSprite>().height + 8);
                }

            }


            // Clears the per-call references once layout is done, while thisvo still holds the
            // data; IsShowScrollbar gets the same 300 limit used above.
            flawin = null;
            tempData = null;
            IsShowScrollbar(300);
        }
    }

}
