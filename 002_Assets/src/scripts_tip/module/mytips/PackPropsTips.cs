/*
 * Extends the props tooltip for pack items with an optional auction price line and money icon.
 * initComponet adds those widgets, sets isCreate and replays a SetPackData that arrived too early.
 * SetPackData fills the base tooltip, adds the price line for auction items, and then sizes the
 * window and scroll clip. seRefrencePrice takes a market price list and appends a reference price
 * to the price text. CallBackAuction requests the last auction price once a connection is
 * reported.
 */
using System;
using AssemblyCSharp;
using msg;
using UnityEngine;

//选中背包道具信息
public class PackPropsTips : PropsTips
{
    public static SetRefrencePrice RefrencePrice;

    protected UILabel itemPriceText;
    protected UISprite moneySprite;

    private AuctionConnectCallback callBack;

    override protected void initComponet()
    {
        base.initComponet();
        itemPriceText = UICreate.createLabel(widget, "", 0, 0, 100, 30, 20);
        itemPriceText.pivot = UIWidget.Pivot.TopLeft;
        itemPriceText.name = "itemPriceText";
        itemPriceText.gameObject.SetActive(false);
        itemPriceText.fontSize = 18;

        moneySprite = UICreate.createMoneyIcon(itemPriceText.gameObject, 3, 0, 0, -0.01f,0);
        moneySprite.gameObject.SetActive(false);
        isCreate = true;
        if (isWaiting)
        {
            isWaiting = false;
            // tempData and alq hold the arguments of the deferred call.
            SetPackData(tempData, alq);
        }
    }
    private double priceRefrence;
    private void CallBackAuction(bool isConnect)
    {
        if (isConnect)
        {
            // Only a successful connection sends the request; false does nothing.
            AppFacade.getInstance().SendNotification("sGetLastAuctionPrice", tempData);
        }
    }
    //道具信息
    public void SetPackData(PropsVO data, ItemDetailWindow fw)
    {
        if (data == null) return;
        tempData = data;
        alq = fw;
        if (!isCreate)
        {
            // Before the widgets exist the call is only remembered, and initComponet repeats it.
            isWaiting = true;
        }
        else
        {
            base.SetData(data,fw);
            if (ItemCommand.IsAuction(tempData.id))
            {
                setMoneyLocaiton();
            }
            separator_down.transform.gameObject.SetActive(false);
            UIPanel scrollPanel = myScrollView.GetComponent<UIPanel>();
            // The threshold here is 350. Taller content gets a 500 window and a fixed 370-high
            // clip, while shorter content gets content plus 120 and a clip exactly its height.
            // Both clips are centred at minus half the content height.
            if (Math.Abs(containMAXHeight) > 350)
            {
                alq.setBGsize(DataUtils.absInt(500));
                scrollPanel.baseClipRegion = new Vector4(150, -Math.Abs(containMAXHeight) / 2, bgSprite.width - 5, 370);
            }
            else
            {
                alq.setBGsize(DataUtils.absInt(Math.Abs(containMAXHeight) + 120));
                scrollPanel.baseClipRegion = new Vector4(150, -Math.Abs(containMAXHeight) / 2, bgSprite.width - 5, Math.Abs(containMAXHeight));
            }
            IsShowScrollbar(350);
            // Description widths are reset to 285 after the layout pass.
            itemDesText.SetDimensions(285, 10);
            gainDes.SetDimensions(285, 10);
        }
    }

    private void setMoneyLocaiton()
    {
        // auction == 1 shows the icon and the price line, with the suggested price placed at the
        // current layout offset.
        if (tempData.auction == 1)
        {
            moneySprite.transform.localPosition = new Vector2(140, -11);
            moneySprite.gameObject.SetActive(true);
            itemPriceText.text = LanUtil.getValue(110046) + "      " + tempData.TuiJianPrice;
            itemPriceText.transform.localPosition = new Vector3(0, containMAXHeight);
            itemPriceText.gameObject.SetActive(true);
        }
        // The icon height is reserved in the layout even when auction is not 1 and nothing is
        // shown.
        containMAXHeight -= moneySprite.height;
    }

    public delegate void SetRefrencePrice(TradeItemReference refrencePrice);

    public void seRefrencePrice(TradeItemReference refrencePrice)
    {
        // With no listings the suggested price is used. Otherwise the lowest listed price is used,
        // but never below tempData.minPrice; for example, listings 120 and 80 with minPrice 100
        // give 100.
        if (refrencePrice.itemList.Count < 1)
        {
            priceRefrence = tempData.TuiJianPrice;
        }
        else
        {
            double priceMin = double.MaxValue;
            for (int i = 0; i < refrencePrice.itemList.Count; i++)
            {
                if (priceMin > refrencePrice.itemList[i].price)
                {
                    priceMin = refrencePrice.itemList[i].price;
                }
            }

            if (priceMin < tempData.minPrice)
            {
                priceRefrence = tempData.minPrice;
            }
            else
            {
                priceRefrence = priceMin;
            }
        }
        // This appends instead of replacing, so each call adds another value after the existing
        // text; "[-]" ends an NGUI colour span.
        itemPriceText.text += priceRefrence.ToString() + "[-]";
    }
}
