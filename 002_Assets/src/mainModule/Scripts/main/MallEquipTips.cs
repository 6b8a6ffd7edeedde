/*
 * Extends EquipTips with a price row for mall goods. initComponet sets the background, builds the
 * base widgets, adds the price label, coin icon and amount, then replays a SetMallData call that
 * came before creation. SetMallData fills the base tips and picks the currency by the first
 * nonzero moneytype field. It shows the price in red when the player's balance is too low and
 * records it in the static goodsType and totalPrice. Content taller than 300 px gets a fixed 500
 * px window with a scroll clip; shorter content is sized to fit.
 */
using System;
using UnityEngine;

public class MallEquipTips : EquipTips
{
    /// <summary>
    /// Set from curr_price by an int cast, which drops any fraction.
    /// </summary>
    public int price = -1;
    /// <summary>
    /// Static, so it holds the currency of the most recently shown tips across all instances.
    /// </summary>
    public static string goodsType = "";
    protected UILabel priTxt;
    protected UISprite moneyImg;
    protected UILabel buyPrice;
    /// <summary>
    /// Static, set to the price of the most recently shown tips.
    /// </summary>
    public static double totalPrice = 0;
    private int tipsType;
    private EquipVO thisvo;
    private Base_ItemDetailWindow flawin;

    protected override void initComponet()
    {
        SetTipsBG();
        base.initComponet();
        priTxt = UICreate.createLabel(this.gameObject, LanUtil.getValue(110053), 0, -50, 100, 30, 20);
        priTxt.depth = Base_ItemDetailWindow.depth + 4;
        moneyImg = UICreate.createUISprite(priTxt.gameObject, "money_3", 70f, 0f, null, null);
        moneyImg.depth = Base_ItemDetailWindow.depth + 4;
        buyPrice = UICreate.createLabel(priTxt.gameObject, price.ToString(), 110, 0, 100, 30, 18);
        buyPrice.depth = Base_ItemDetailWindow.depth + 4;
        isCreate = true;
        if (isWaiting == true)
        {
            isWaiting = false;
            // Replays the call stored while the widgets did not exist yet.
            SetMallData(thisvo, flawin, tipsType);
        }
    }

    public void SetMallData(EquipVO vo, Base_ItemDetailWindow win, int equipType = 0)
    {
        thisvo = vo;
        tipsType = equipType;
        flawin = win;
        if (isCreate == false)
        {
            isWaiting = true;
        }
        else
        {
            tempData = vo;
            base.SetData(win);
            if (tempData.synScore > 0)
            {
                itemScoreText.gameObject.SetActive(true);
                itemScoreTotalText.text += tempData.synScore;
            }

            SetProDataMax();
            SetProDataCurrent();

            containMAXHeight -= itemProText.height;

            // Working offset for the lower separator; the price row is later placed 140 px below
            // it.
            int separatorHight = containMAXHeight - 126;
            SetSeparator_downHight(separatorHight - 104);
            separatorHight -= separator_down.height;

            double num = 0;
            // Checked in order bind_diamond, diamond, score; if all are 0, goodsType keeps its
            // previous value and num stays 0.
            if (tempData.mallData.moneytype.bind_diamond != 0)
            {
                goodsType = "bindGold";
                moneyImg.spriteName = "money_2";
                num = PlayerData.getInstance().data.moneyData.bind_gold;
            }
            else if (tempData.mallData.moneytype.diamond != 0)
            {
                goodsType = "gold";
                moneyImg.spriteName = "money_3";
                num = PlayerData.getInstance().data.moneyData.gold;
            }
            else if (tempData.mallData.moneytype.score != 0)
            {
                goodsType = "score";
                moneyImg.spriteName = "money_4";
                num = PlayerData.getInstance().data.moneyData.score;
            }


            price =(int) tempData.mallData.curr_price;

            // Example: price 100 with a balance of 80 shows "[ff0000]100" in red.
            if (num >= price)
            {
                buyPrice.text = price.ToString();
            }
            else
            {
                buyPrice.text = "[ff0000]" + price.ToString();
            }

            totalPrice = price;

            SetLegendData();
            SetExtractData();
            SetOtherLimitTimeItemMsg();
            UIPanel panel = myScrollView.GetComponent<UIPanel>();
            // Example: a cursor of -420 gives a fixed 500 background and a 310 px clip; -250 gives
            // a background of 460 and a clip centred at y -119 (integer -125+6), 240 tall.
            if (Math.Abs(containMAXHeight) > 300)
            {
                flawin.setBGsize(DataUtils.absInt(500), equipType);
                panel.baseClipRegion = new Vector4(150, -160, bgSprite.width - 5, 310);
                barForeg.SetDimensions(3, 290);
                barBG.SetDimensions(3, 290);
                barBG.transform.localPosition = new Vector2(300, -260);
            }
            else
            {
                flawin.setBGsize(DataUtils.absInt(Math.Abs(containMAXHeight) + 210), equipType);
                panel.baseClipRegion = new Vector4(150, -Math.Abs(containMAXHeight) / 2 + 6, bgSprite.width - 5, Math.Abs(containMAXHeight) - 10);
            }

            itemCareerLabel.transform.localPosition = new Vector2(15, containMAXHeight - 27 - 150);
            itemPartText.transform.localPosition = new Vector2(290, containMAXHeight - 27 - 150);
            SetSeparator_downHight(containMAXHeight - 150);
            // The price row follows the separator offset worked out before the extra sections were
            // added.
            priTxt.transform.localPosition = new Vector2(16, separatorHight - 140);

            tempData = null;
            IsShowScrollbar(300);
        }
    }
}
