/*
 * Shows a tooltip for a mall item by extending PropsTips with a purchase block: a limit line, a
 * quantity input with plus and minus buttons, and a price that turns red when the player cannot
 * afford it. initComponet builds the block and replays any SetMallData call that arrived before
 * creation. SetMallData passes the data to the inherited SetData, then fills the block, sizes the
 * window from containMAXHeight and places the block from the background's bottom edge. The static
 * goodsType and totalPrice are also written by MallFashionTips, so they hold the values of
 * whichever mall tip ran last.
 */
using System;
using UnityEngine;


/// <summary>
/// 商城道具
/// </summary>
public class MallPropsTips : PropsTips
{
    /// <summary>
    /// Currency of the current purchase: "gold", "bindGold" or "score". SetBuyTotlePrice in both
    /// mall tip classes reads it to pick the player's balance.
    /// </summary>
    public static string goodsType = "";
    /// <summary>
    /// Purchase cap; SetMallData sets it to the remaining stock when the item is limited neither by
    /// type nor by VIP level.
    /// </summary>
    public uint buyMaxNumber = 100;
    public int price = -1;

    protected UILabel xianGouTxt;

    protected UILabel numTxt;
    protected UILabel priTxt;
    protected UISprite moneyImg;
    CustomInlayButton add_btn;
    CustomInlayButton reduce_btn;

    #region 控件

    #endregion


    /// <summary>
    /// Unit price times the chosen count, kept current by the purchase handlers of both mall tip
    /// classes; price 30 and a count of 3 give 90.
    /// </summary>
    public static double totalPrice;//总共要杯支出的钱
    protected UILabel buyPrice;


    protected override void initComponet()
    {
        base.initComponet();

        #region 限购信息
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

        // Shows -1 until SetMallData sets the real price.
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

        // Plus and minus clicks are wired only when the item is type-limited or has stock left,
        // judged from tempData at creation time.
        if (tempData.mallData.limit_type == 1 || tempData.mallData.left_num != 0)
        {
            reduce_btn.onClick = SubButtonClick;
            add_btn.onClick = AddButtonClick;
        }

        inputBuyCount.confirmCallBack = SetBuyPrice;
        #endregion
        // Set before the replay so that SetMallData takes its layout branch rather than queueing
        // again.
        isCreate = true;
        if (isWaiting)
        {
            isWaiting = false;
            SetMallData(tempData, alq);
        }
    }

    /// <summary>
    /// 设置商城道具数据
    /// </summary>
    /// <param name="data"></param>
    /// <param name="fw"></param>
    public void SetMallData(PropsVO data, ItemDetailWindow fw)
    {
        // Null data is ignored.
        if (data == null)
            return;
        tempData = data;
        alq = fw;
        // Before creation only the data and window are stored; initComponet calls back with them.
        if (isCreate == false)
        {
            isWaiting = true;
        }
        else
        {
            bool isEnd = true;
            base.SetData(data, fw);
            if (tempData.mallData.limit_type == 1)
            {
                xianGouTxt.text = LanUtil.getValue(110050);
            }
            else//不是限购
            {
                // When the item requires a VIP level above the player's, the count and price rows
                // are hidden and isEnd is cleared, which selects the shorter window sizes below.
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
                    // Remaining stock is shown green when some is left and red at zero. It also
                    // becomes the purchase cap, and a cap of 0 puts 0 in the input.
                    if (tempData.mallData.left_num != 0)
                    {
                        xianGouTxt.text = LanUtil.getValue(110051) + "[00ff00]" + tempData.mallData.left_num + "[-]";//数据存储属性为限购数量
                    }
                    else
                    {
                        xianGouTxt.text = LanUtil.getValue(110051) + "[ff0000]" + tempData.mallData.left_num + "[-]";//显示属性为限购数量
                    }
                    buyMaxNumber = tempData.mallData.left_num;
                    if (buyMaxNumber == 0)
                    {
                        inputBuyCount.text = 0;
                    }
                }
            }
            xianGouTxt.width = 290;
            double moneyNum = 0.0f;
            // The first nonzero currency wins, in the order bound gold, gold, score; with none
            // set, goodsType keeps its earlier value and the compared balance stays 0.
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
            // Truncated to int; the first display assumes a count of 1, so totalPrice starts at
            // the unit price.
            price = (int)tempData.mallData.curr_price;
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
            // Content taller than 300 gets a fixed 500 or 430 window with a scrolling clip region.
            // Shorter content sizes the window to the absolute value of containMAXHeight plus 210
            // with purchase rows or 140 without, so -200 gives 410.
            if (Math.Abs(containMAXHeight) > 300)
            {
                if (isEnd)
                {
                    alq.setBGsize(DataUtils.absInt(500));
                }
                else
                {
                    alq.setBGsize(DataUtils.absInt(430));
                }
                tImg.baseClipRegion = new Vector4(150, -135, this.bgSprite.width - 5, 280);
                barForeg.SetDimensions(3, 290);
                barBG.SetDimensions(3, 290);
                barBG.transform.localPosition = new Vector2(300, -260);
            }
            else
            {
                if (isEnd)
                {
                    alq.setBGsize(DataUtils.absInt(Math.Abs(containMAXHeight) + 210));
                }
                else
                {
                    alq.setBGsize(DataUtils.absInt(Math.Abs(containMAXHeight) + 140));
                }
                tImg.baseClipRegion = new Vector4(150, -Math.Abs(containMAXHeight) / 2, this.bgSprite.width - 5, Math.Abs(containMAXHeight));

            }



            // The separator is moved directly; the limit label sits 78 units above the background
            // bottom with purchase rows and 8 without.
            if (isEnd)
            {
                separator_down.transform.localPosition = new Vector2(0, -bgSprite.GetComponent<UISlicedSprite>().height + 102);
                xianGouTxt.transform.localPosition = new Vector2(10, -bgSprite.GetComponent<UISlicedSprite>().height + 78);
            }
            else
            {
                separator_down.transform.localPosition = new Vector2(0, -bgSprite.GetComponent<UISlicedSprite>().height + 32);
                xianGouTxt.transform.localPosition = new Vector2(10, -bgSprite.GetComponent<UISlicedSprite>().height + 8);
            }

            alq = null;
            tempData = null;
            IsShowScrollbar(300);


            // Resets the count row to the offset it was given at creation under the limit label.
            numTxt.transform.localPosition = new Vector3(0, -25, 0);
        }
    }
    #region 
    /// <summary>
    /// 设置输入的值
    /// </summary>
    void SetBuyPrice()
    {
        // Clamps the count to 1..buyMaxNumber, then forces 0 when the cap is 0; with a cap of 5,
        // typing 9 gives 5. With a cap of 0 the total is not recomputed.
        if (inputBuyCount.text > buyMaxNumber)
        {
            inputBuyCount.text = buyMaxNumber;
        }
        if (inputBuyCount.text < 1)
        {
            inputBuyCount.text = 1;
        }
        if (buyMaxNumber == 0)
        {
            inputBuyCount.text = 0;
        }
        else
        {
            SetBuyTotlePrice();
            totalPrice = price * inputBuyCount.text;
        }
    }

    void SubButtonClick(GameObject go)
    {
        // Parsed as signed, so a count of 0 steps to -1 and is lifted back to 1.
        int tempValue = Convert.ToInt32(inputBuyCount.text.ToString());
        tempValue--;
        if (tempValue < 1)
        {
            tempValue = 1;
        }
        inputBuyCount.text = tempValue;
        totalPrice = price * inputBuyCount.text;
        SetBuyTotlePrice();
    }
    /// <summary>
    /// 设置总购物金额
    /// </summary>
    void SetBuyTotlePrice()
    {
        // An unknown goodsType leaves the balance at 0, so every positive total shows red.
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
        // Price 30, count 4 and a balance of 100 give "[ff0000]120".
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

    void AddButtonClick(GameObject go)
    {
        // Stops at buyMaxNumber; with a cap of 5 and a count of 5, a click keeps 5.
        uint tempValue = uint.Parse(inputBuyCount.text.ToString());
        tempValue++;
        if (tempValue > buyMaxNumber)
        {
            tempValue = buyMaxNumber;
        }
        inputBuyCount.text = tempValue;
        totalPrice = price * inputBuyCount.text;
        SetBuyTotlePrice();
    }

    /// <summary>
    /// Tints the pressed button and restores white on release; both plus and minus share it.
    /// </summary>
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
    #endregion
}
