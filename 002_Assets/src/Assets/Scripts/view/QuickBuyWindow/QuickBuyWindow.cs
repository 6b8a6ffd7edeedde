/*
 * A quick-buy window for a single mall item: the player picks a quantity, sees the total cost in
 * gold, and then either buys or is sent to a charge prompt. InitUI reads itemID and minCount,
 * which SetOpenData sets, so SetOpenData has to run before OnStart. Every change to the input
 * calls InputOver, which recomputes the total from the input's current text. A mediator is
 * registered on start and removed again in destroy.
 */
using UnityEngine;
using System;

public class QuickBuyWindow : SubWindow
{
    AssemblyCSharp.SimpleMediaor mediator;
    AssemblyCSharp.CustomInlayButton btnSub;
    AssemblyCSharp.CustomInlayButton btnAdd;
    AssemblyCSharp.CustomInlayButton btnMax;
    UILabel labMoney;
    string itemID;
    int limitMax;
    int price = 0;
    int defaultValue = 1;
    int minCount = 1;
    ToolVO toolVO;
    UISprite SpMoney;
    /// <summary>
    /// Static, so every instance shares it; OnClickBtn passes it to MallConfig.fastBuyGood as the
    /// post-purchase function.
    /// </summary>
    public static MallConfig.BuyBackFunction useFunction;
    AssemblyCSharp.NumTextInput input;



    protected override void OnStart()
    {
        base.OnStart();
        abt = LanUtil.getValue(LanUtil.getValue(310568));
        this.setSize(502, 330);
        this.setBGStyle("window_bg");
        this.setBgnameactive(false);
        this.updateReaderQ(3700);
        this.z = -800;
        mediator = new AssemblyCSharp.SimpleMediaor(this);
        // Registered here and removed by MediatorName in destroy, so the two calls stay paired.
        AssemblyCSharp.AppFacade.getInstance().RegisterMediator(mediator);
        this.InitUI();
    }


    private void InitUI()
    {
        UILabel lab13 = UICreate.createLabel(content, LanUtil.getValue(310061), 225, 51, 100, 30, 20);
        lab13.effectStyle = UILabel.Effect.None;
        lab13.fontSize = 24;

        UISprite spBorder1 = UICreate.createUISprite(content, "board2", 251, -80, null, null);
        spBorder1.SetDimensions(464, 212);
        spBorder1.depth = -1;

        PackImage iconItem = UICreate.create<PackImage>(content, 0, 0, 0);
        iconItem.transform.name = "Item";
        iconItem.setLocation(128, -34, -1.5f);
        iconItem.cellType = PackConfig.cellClickType.DEFAULT;
        toolVO = MoreUtil.getVoById(itemID);
        MallConfig.SetItemMallItem(toolVO);
        // The cast truncates curr_price, so any fractional part of the mall price is dropped
        // before totals are computed.
        price = (int)MallConfig.GetMallItemData(itemID + "").curr_price;
        iconItem.Value = toolVO;
        iconItem.showItemCount = false;
        UICreate.createLabelType(content, ToolUtil.getItemNameWithColor(toolVO), 101024, 175, -10, 200, 25, 20);
        string itemType = CommonConfig.GetItemType(toolVO.kind);
        UICreate.createLabelType(content, itemType, 127024, 175, -52, 200, 25, 20);

        object quickBuyConfig = MallConfig.GetQuickBuyConfig();
        // Quick-buy settings are looked up per item with keys of the form itemID plus ".max",
        // ".default" or ".storeId".
        limitMax = JsonUtil.getInt(quickBuyConfig, itemID + ".max");
        defaultValue = JsonUtil.getInt(quickBuyConfig, itemID + ".default");
        int storeId = JsonUtil.getInt(quickBuyConfig, itemID + ".storeId");
        // A missing or zero default becomes 1.
        defaultValue = Math.Max(1, defaultValue);
        UICreate.createLabelType(content, LanUtil.getValue(310569), 124024, 121, -109, 1, 1, 20);
        UICreate.createLabelType(content, LanUtil.getValue(310570), 124024, 121, -156, 1, 1, 20);
        labMoney = UICreate.createLabelType(content, price + "", 132020, 176, -157, 1, 1, 20);
        labMoney.overflowMethod = UILabel.Overflow.ResizeFreely;
        labMoney.pivot = UIWidget.Pivot.Left;
        labMoney.transform.localPosition = new Vector3(176, -157, 0);
        labMoney.SetDimensions(100, 18);

        Button btnBuy = UICreate.createButton(content, LanUtil.getValue(LanUtil.getValue(310571)), 249, -219, 154, 56, 28);
        btnBuy.onClick = this.OnClickBtn;
        btnBuy.styleName = "ButtonOrange";
        btnBuy.name = "BtnBuy";
        string strSp = "money_3";
        // Store 4 shows the money_2 icon; every other store shows money_3.
        if (storeId == 4)
        {
            strSp = "money_2";
        }
        // The icon is a child of labMoney, so it moves with the label; UpdatePrice shifts it past
        // the label's current width.
        SpMoney = UICreate.createUISprite(labMoney.gameObject, strSp, 52, 0, null, null);
        SpMoney.pivot = UIWidget.Pivot.Left;
        // The input is capped at limitMax, and its lower bound comes from minCount, which
        // SetOpenData may have set.
        input = UICreate.CreateNumTextInput_Btn(content, 80, 200, -110, limitMax, "quickBuyInput", InputOver, true);
        input.minNumber = minCount;
    }

    private void InputOver()
    {
        UpdatePrice();
    }

    private void InputInitOver()
    {

    }

    private void ShowInputPanel(GameObject go)
    {
    }


    private void OnClickBtn(GameObject go)
    {
        int CntBuy = (int)input.text;
        string goName = go.name;
        string SubWndName = "QuickBuyWindow";
        double gold = PlayerData.getInstance().data.moneyData.gold;
        // When gold is below the total, the player gets a message, a charge prompt for the full
        // amount and a menuOpen notification; no purchase call is made.
        if (gold < GetTotalPrice())
        {
            FloatTextControl.Show((LanUtil.getValue(LanUtil.getValue(310572))));
            ChargePromptWindow.getInstance().ShowWindow(GetTotalPrice(), (int)ChargePromptWindow.chargeType.GOLD, toolVO);
            AssemblyCSharp.AppFacade.getInstance().SendNotification("menuOpen", new AssemblyCSharp.ModuleParam(
            SubWndName, (int)AssemblyCSharp.Menu.PLACE_WINDOW, (int)AssemblyCSharp.BuyCurrency.GOLD));
        }
        else
        {
            MallConfig.fastBuyGood(toolVO.id, (uint)CntBuy, useFunction);
        }
    }



    private int GetMax()
    {
        int count = limitMax;
        double gold = PlayerData.getInstance().data.moneyData.gold;
        // Integer division caps the count at what the player can afford; for example, gold 250,
        // price 30 and limitMax 10 give 8, and gold 10 gives 0, which is raised to 1.
        int countBuy = (int)(gold / price);
        count = Math.Min(limitMax, countBuy);
        count = Mathf.Max(1, count);
        return count;
    }

    private int GetDefaultValue()
    {
        int value = defaultValue;
        int max = GetMax();
        value = Math.Min(value, max);
        return value;
    }

    private void UpdatePrice()
    {
        labMoney.text = GetTotalPrice() + "";
        // labMoney resizes freely, so the icon is placed 3 units past its new width to avoid
        // overlapping the digits.
        SpMoney.transform.localPosition = new Vector3(labMoney.width + 3, 0, 0);
    }

    private void SetCount(int v)
    {
        // Clamps v to the range 1 to GetMax(); UpdatePrice then reads the count from the input
        // text, not from this value.
        int value = Math.Max(v, 1);
        value = Math.Min(value, GetMax());

        UpdatePrice();
    }


    private int GetTotalPrice()
    {
        // The total is price times the input's quantity; for example, 30 × 4 = 120.
        int count = (int)input.text;
        int totalPrice = price * count;
        return totalPrice;
    }


    public override void SetOpenData(object data)
    {
        // The open data is either a list of [minCount, itemID] or the item ID on its own.
        System.Collections.Generic.List<object> t = data as System.Collections.Generic.List<object>;
        if (t != null)
        {
            minCount = int.Parse(t[0].ToString());
            data = t[1];
        }
        base.SetOpenData(data);
        itemID = data.ToString();
    }


    public override void destroy()
    {
        base.destroy();
        AssemblyCSharp.AppFacade.getInstance().RemoveMediator(mediator.MediatorName);
        // Closing the window resets the shared MallConfig.type to 0.
        MallConfig.type = 0;
    }


    internal void UpdatePanel()
    {
        int v = (int)input.text;
        this.SetCount(v);

    }
}

/// <summary>
/// Pairs a QuilkTipsType with an untyped payload.
/// </summary>
public class QuilkTipsVO
{
    public QuilkTipsType type;
    public object data;

    public QuilkTipsVO(QuilkTipsType type, object data)
    {
        this.type = type;
        this.data = data;
    }
}
