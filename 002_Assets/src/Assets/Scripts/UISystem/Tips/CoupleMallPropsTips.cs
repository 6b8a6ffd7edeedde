/*
 * Shows a purchasable item's tip with a quantity selector and a running price, built on top of the
 * props tip. initComponet creates the limit label, a count row with -/+ buttons and a numeric
 * input, and a price row. SetCouPleMallData fills these widgets and sizes the window. If it runs
 * before the widgets exist, it stores the data, and isWaiting makes initComponet replay the call.
 * The buttons and the input's confirm callback clamp the count, update the shown total against
 * playerMoney and write price × count to the static totalPrice.
 */
using System;

public class CoupleMallPropsTips : PropsTips
{

    #region |||Property Variables|||
    protected UILabel numTxt;
    protected UILabel priTxt;
    CustomInlayButton add_btn;
    CustomInlayButton reduce_btn;

    /// <summary>
    /// Static, so every instance shares one value. SetCouPleMallData sets it to the unit price, and
    /// it becomes price × count after each count change.
    /// </summary>
    public static double totalPrice=0;

    protected UILabel buyPrice;
    protected UILabel xianGouTxt;
    private UISprite moneyImg;

    /// <summary>
    /// Upper bound for the count input. It stays 100 unless the item has a purchase limit, in which
    /// case SetCouPleMallData replaces it with the remaining buyCount.
    /// </summary>
    public uint buyMaxNumber = 100;
    public int price = -1;

    protected ItemDetailWindow flawin;

    /// <summary>
    /// Balance of the currency selected by moneyType. It is compared with the unit price or the
    /// total to decide whether the price text gets a colour tag.
    /// </summary>
    private double playerMoney;
    #endregion
    protected override void initComponet()
    {
        base.initComponet();
        xianGouTxt = UICreate.createNormalLabel(this.gameObject, "", 0, 0, 100, 30, 20);
        xianGouTxt.name = "xianGouTxt";
        xianGouTxt.depth =ItemDetailWindow.depth+4;
        xianGouTxt.pivot = UIWidget.Pivot.BottomLeft;
        xianGouTxt.overflowMethod = UILabel.Overflow.ClampContent;

        // The count and price rows are built on xianGouTxt's game object at offsets 0,-25 and
        // 0,-55, and the buttons, icon and input are built on those rows, so the block is laid out
        // by offsets from xianGouTxt.
        numTxt = UICreate.createLabel(xianGouTxt.gameObject, LanUtil.getValue(110052), 0, -25, 100, 30, 20);
        numTxt.depth = ItemDetailWindow.depth + 4;
        numTxt.name = "buyCount";
        priTxt = UICreate.createLabel(xianGouTxt.gameObject, LanUtil.getValue(110053), 0, -55, 100, 30, 20);
        priTxt.depth = ItemDetailWindow.depth + 4;
        priTxt.gameObject.name = "priceTxt";

        moneyImg = UICreate.createUISprite(priTxt.gameObject, "iconb_aixin", 70, -5, null, null);
        moneyImg.depth = ItemDetailWindow.depth + 4;
        moneyImg.SetDimensions(40, 40);
        buyPrice = UICreate.createLabel(priTxt.gameObject, price.ToString(), 110, -5, 100, 30, 18);
        buyPrice.depth = ItemDetailWindow.depth + 4;
        reduce_btn = UICreate.createCustomInlayButton(numTxt.gameObject, "SubBtn", "btn_sub", "btn_sub", "", 70, 0, null, "MyUISettings");
        reduce_btn.depth = ItemDetailWindow.depth + 4;
        reduce_btn.onPress = ButtonPress;
        add_btn = UICreate.createCustomInlayButton(numTxt.gameObject, "AddBtn", "btn_add", "btn_add", "", 200, 0, null, "MyUISettings");
        add_btn.depth = ItemDetailWindow.depth + 4;
        add_btn.onPress = ButtonPress;
        // The input's depth is set well above the +4 used for the other widgets, so it draws on
        // top of them.
        inputBuyCount = UICreate.CreateNumTextInput(numTxt.gameObject, "sellCount", 90, 30, 90, 0);
        inputBuyCount.text = 1;
		inputBuyCount._depth = ItemDetailWindow.depth+100;
        reduce_btn.onClick = SubButtonClick;
        add_btn.onClick = AddButtonClick;
        // Pressing Enter in the input runs SetBuyPrice, which clamps the count as the buttons do.
        inputBuyCount.confirmCallBack = SetBuyPrice;
        isCreate = true;
        // If data arrived before the widgets existed, the call is replayed now with the stored
        // tempData and flawin.
        if (isWaiting)
        {
            isWaiting = false;
            SetCouPleMallData(tempData, flawin);
        }
    }

    public void SetCouPleMallData(PropsVO data, ItemDetailWindow fw)
    {
        if (data == null) return;
        // Both are stored before the isCreate check so initComponet can replay them. SetData reads
        // tempData rather than its parameter, so this assignment must come first.
        tempData = data;
        flawin = fw;
        if (!isCreate)
        {
            isWaiting = true;
            return;
        }
        SetData(data, fw);
        int tempHeight = containMAXHeight - 126;
        tempHeight -= separator_down.height;
        xianGouTxt.width = 290;
        // A limitBuyCount of zero shows a fixed text and leaves buyMaxNumber unchanged. Otherwise
        // the remaining buyCount is shown with a colour tag that depends on whether it is above
        // zero, and it becomes the cap. With none left, the count is forced to 0.
        if (tempData.coupleMallItem.limitBuyCount == 0)
        {
            xianGouTxt.text = LanUtil.getValue(110050);
        }
        else
        {
            string txtcolor = "[ff0000]";
            if (tempData.coupleMallItem.buyCount > 0)
            {
                txtcolor = "[00ff00]";
            }
            xianGouTxt.text = LanUtil.getValue(110051) + txtcolor + tempData.coupleMallItem.buyCount + "[-]";

            buyMaxNumber = (uint)tempData.coupleMallItem.buyCount;
            if (buyMaxNumber == 0)
            {
                inputBuyCount.text = 0;
            }
        }

        // Each moneyType picks the icon and the balance to compare against. Case 4 leaves the icon
        // untouched and reads the manager's value. Any other type keeps the previous playerMoney.
        switch (tempData.coupleMallItem.moneyType)
        {
            case 1:
                moneyImg.atlas = MyUISettings.atlas;
                moneyImg.spriteName = "money_1";
                moneyImg.SetDimensions(30, 30);
                playerMoney = PlayerData.getInstance().data.moneyData.copper;
                break;
            case 2:
                moneyImg.atlas = MyUISettings.atlas;
                moneyImg.spriteName = "money_3";
                moneyImg.SetDimensions(40, 30);
                playerMoney = PlayerData.getInstance().data.moneyData.gold;
                break;
            case 3:
                moneyImg.atlas = MyUISettings.atlas;
                moneyImg.spriteName = "money_2";
                moneyImg.SetDimensions(40, 30);
                playerMoney = PlayerData.getInstance().data.moneyData.bind_gold;
                break;
            case 4:
                playerMoney = CoupleMallManager.GetInstance().couPleValue; ;
                break;
        }
        price = tempData.coupleMallItem.money;
        if (playerMoney >= price)
        {
            buyPrice.text = price.ToString();
        }
        else
        {
            buyPrice.text = "[ff0000]" + price.ToString();
        }
        totalPrice = price;

        itemDesText.SetDimensions(280, 10);
        UIPanel scrollpanel = myScrollView.GetComponent<UIPanel>();

        // Tall content gets a fixed 490 background and a 280-high scrolling clip. Otherwise the
        // background is |containMAXHeight| + 190; for example, -200 gives 390, with a clip centred
        // at y -110 and 180 high.
        if (System.Math.Abs(containMAXHeight) > 300)
        {
            fw.setBGsize(DataUtils.absInt(490), 0);
            scrollpanel.baseClipRegion = new UnityEngine.Vector4(150, -135, bgSprite.width - 5, 280);
            barForeg.SetDimensions(3, 290);
            barBG.SetDimensions(3, 290);
            barBG.transform.localPosition = new UnityEngine.Vector2(300, -260);
        }
        else
        {
            fw.setBGsize(DataUtils.absInt(System.Math.Abs(containMAXHeight) + 190), 0);
            scrollpanel.baseClipRegion = new UnityEngine.Vector4(150, -System.Math.Abs(containMAXHeight) / 2 - 10, bgSprite.width - 5, System.Math.Abs(containMAXHeight) - 20);
        }
        // Both are placed relative to the background's sliced height, so a height of 390 puts the
        // separator at -288 and xianGouTxt at -312.
        separator_down.transform.localPosition = new UnityEngine.Vector2(0, -bgSprite.GetComponent<UISlicedSprite>().height + 102);

        xianGouTxt.transform.localPosition = new UnityEngine.Vector2(10, -bgSprite.GetComponent<UISlicedSprite>().height + 78);
        // Cleared after use, so a later replay from initComponet cannot show stale data.
        flawin = null;
        tempData = null;
        IsShowScrollbar(300);
    }

    //输入框回车键设置金额数
    private void SetBuyPrice()
    {
        // Clamp order matters: a count over the cap drops to the cap, a count below 1 rises to 1,
        // and a cap of 0 then overrides both to 0. With a cap of 5, 8 becomes 5 and 0 becomes 1.
        if (inputBuyCount.text > buyMaxNumber)
        {
            inputBuyCount.text = buyMaxNumber;
        }
        if (inputBuyCount.text < 1)
        {
            inputBuyCount.text = 1;
        }
        if (buyMaxNumber==0)
        {
            inputBuyCount.text = 0;
        }
        else
        {
            SetBuyTotlePrice();
            totalPrice = price * inputBuyCount.text;

        }
    }
    //- -点击事件
    private void SubButtonClick(UnityEngine.GameObject go)
    {
        // Decrements the count but never below 1, so a count of 1 stays 1.
        int num = Convert.ToInt32(inputBuyCount.text.ToString());
        num--;
        if (num < 1)
        {
            num = 1;
        }
        inputBuyCount.text = num;

        totalPrice = price * inputBuyCount.text;
        SetBuyTotlePrice();
    }
    /// <summary>
    /// 设置购买总价
    /// </summary>
    private void SetBuyTotlePrice()
    {
        // The total is truncated to int before the comparison. A price of 20 and a count of 3 give
        // 60, which gets the colour tag if playerMoney is 50.
        int allPrice = (int)(price * inputBuyCount.text);
        if (playerMoney >= allPrice)
        {
            buyPrice.text = allPrice.ToString();
        }
        else
        {
            buyPrice.text = "[ff0000]" + allPrice.ToString();

        }
    }
    //++点击事件
    private void AddButtonClick(UnityEngine.GameObject go)
    {
        // Increments the count but never past buyMaxNumber; with a count of 3 and a cap of 3, it
        // stays 3.
        uint num = uint.Parse(inputBuyCount.text.ToString());
        num++;
        if (num > buyMaxNumber)
        {
            num = buyMaxNumber;
        }
        inputBuyCount.text = num;

        totalPrice = price * inputBuyCount.text;
        SetBuyTotlePrice();
    }

    /// <summary>
    /// Tints the button's sprite while it is held and returns it to white on release.
    /// </summary>
    private void ButtonPress(UnityEngine.GameObject go, bool state)
    {
        if (state)
        {
            go.GetComponent<UISprite>().color = new UnityEngine.Color(1f, 1f, 0.5f);
        }
        else
        {
            go.GetComponent<UISprite>().color = UnityEngine.Color.white;
        }
    }

}
