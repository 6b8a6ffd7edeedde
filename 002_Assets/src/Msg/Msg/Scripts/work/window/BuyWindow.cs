/*
 * Runs the purchase dialog for a single mall item: name, limit text, quantity controls and total
 * price. It is a single instance created by getInstance; setData must supply the ToolVO before
 * OnStart builds the UI, because initUI reads toolData right away. Every quantity change goes
 * through updateNum. That method keeps BuyNum between 1 and what the player can afford, further
 * limited by left_num in limited shops, then refreshes the label and the price. Confirming
 * optionally closes the window and then passes the item to Base_ItemDetailWindow to carry out the
 * purchase.
 */
using System;
using Object = UnityEngine.Object;
using AssemblyCSharp;
using UnityEngine;
/// <summary>
/// 购买窗口
/// </summary>
public class BuyWindow : SubWindow
{
    private const int maxCount = 99; // 购买最大数

    private int fontSize = 0;
    /// <summary>
    /// Created on demand by getInstance. destroy does not clear this field.
    /// </summary>
    private static BuyWindow instance;
    private UILabel mallname; // 物品名称

    private UILabel limitelabel; // 限购次数
    private ToolVO toolData = null; // 数据
    private MallItemVO mallVO = null;
    private ToolImage itemImage; // 图标

    private UISprite btnadd; // 加按钮

    private UISprite btnjian; // 减按钮

    private UISprite money; // 钱的图案
    private UISprite btnmax; // Max按钮
    private UILabel itemPriceText; // 价格

    private UISprite btnOk; // 确定

    private UILabel numlabel; // 数量
    int RebderQValue = 0;
    int windowDepth = 0;
    int selete_num = 1;
    /// <summary>
    /// Held as a double and compared against getBuynum, which also returns a double.
    /// </summary>
    double BuyNum = 1;
    bool islimite = false;
    /// <summary>
    /// Static total for the current quantity. For equipment it is always the unit price.
    /// </summary>
    public static double totalPrice;
    private static string titleStr = "";
    public static NGUIText.Alignment align = NGUIText.Alignment.Center;
    public static int txtHeight = 106;
    /// <summary>
    /// Makes showWindow return early while the window is open; destroy sets it back to false.
    /// </summary>
    public static bool isWinShow = false;
    public static bool OKCloseWindow = true;
    public static string goodsType = "";
    public VoidCallback confirmCallBack = null;
    protected override void OnStart()
    {
        // Pulls the window forward on z so it is drawn in front of other UI.
        z = -900;
        initUI();
        setBGStyle("window_bg");
        setBgnameactive(false);
    }

    private void initUI()
    {
        gameObject.name = "BuyWindow";
        setSize(w, 330);
        UILabel tip = UICreate.createLabel(content, LanUtil.getValue(310061), 225, 51, 100, 30, 20);
        tip.effectStyle = UILabel.Effect.None;
        tip.fontSize = 24;

        UISprite boardGrid = UICreate.createUISprite(content, "board2", 251, -80);
        boardGrid.SetDimensions(464, 212);

        GameObject itemImageParent = UICreate.createGameObject(content, 128, -34);
        itemImage = itemImageParent.AddComponent<ToolImage>();
        itemImage.isCountLabelShow = false;
        // This line and the ones after it dereference toolData, so a null item fails here.
        itemImage.Value = toolData;

        //物品名称
        mallname = UICreate.createLabel(content, "", 175, -10, 100, 30, 20);
        mallname.text = ToolUtil.getItemNameWithColorById(toolData.id);
        mallname.effectStyle = UILabel.Effect.None;
        mallname.fontSize = 24;
        // 物品限购次数
        limitelabel = UICreate.createLabel(content, "", 175, -52, 100, 30, 20);
        limitelabel.effectStyle = UILabel.Effect.None;
        limitelabel.fontSize = 24;

        UILabel numTip = UICreate.createLabel(content, LanUtil.getValue(310054), 85, -109, 100, 30, 20);
        numTip.effectStyle = UILabel.Effect.None;
        numTip.fontSize = 24;

        UILabel priceTip = UICreate.createLabel(content, LanUtil.getValue(310055), 85, -156, 100, 30, 20);
        priceTip.effectStyle = UILabel.Effect.None;
        priceTip.fontSize = 24;

        btnjian = UICreate.createUISprite(content, "btnsmall_sub", 173, -109, onJianClick);
        btnjian.SetDimensions(40, 40);

        btnmax = UICreate.createUISprite(content, "btn_max", 385, -109, onMaxClick);
        btnmax.SetDimensions(74, 40);
        btnadd = UICreate.createUISprite(content, "btnsmall_add", 323, -109, onAddClick);
        btnadd.SetDimensions(40, 40);
        UISprite numBg = UICreate.createUISprite(content, "btnsmall_kuang", 248, -109, numClick);
        numBg.SetDimensions(103, 40);

        numlabel = UICreate.createLabel(numBg.gameObject, "", 0, 0, 100, 30);
        numlabel.pivot = UIWidget.Pivot.Center;
        numlabel.fontSize = 24;
        numlabel.effectStyle = UILabel.Effect.None;
        // 购买物品的价格
        itemPriceText = UICreate.createLabel(content, "", 186, -157, 100, 30, 20);
        itemPriceText.pivot = UIWidget.Pivot.Left;
        itemPriceText.name = "itemPriceText";
        itemPriceText.SetDimensions(100, 18);
        itemPriceText.overflowMethod = UILabel.Overflow.ResizeFreely;
        itemPriceText.effectStyle = UILabel.Effect.None;
        itemPriceText.text = "[1e1e1e]" + toolData.mallData.curr_price.ToString();

        money = UICreate.createUISprite(itemPriceText.gameObject, "money_2", 52, 0);
        money.pivot = UIWidget.Pivot.Left;

        btnOk = UICreate.createUISprite(content, "btn3", 249, -219, onOkClick);
        btnOk.SetDimensions(155, 50);

        UILabel btnOklabel = UICreate.createLabel(btnOk.gameObject, LanUtil.getValue(310057), -30, 0, 100, 30, 20);
        btnOklabel.pivot = UIWidget.Pivot.Left;
        btnOklabel.fontSize = 28;
        btnOklabel.effectStyle = UILabel.Effect.None;

        // Shop types 1 and 5 have a per-item purchase limit; left_num is how many purchases
        // remain.
        if (toolData.mallData.shop_type == 1 || toolData.mallData.shop_type == 5)
        {
            // When no purchases remain, a different text key is shown, still followed by the count
            // 0.
            limitelabel.text = LanUtil.getValue(310058) + toolData.mallData.left_num;
            if (toolData.mallData.left_num == 0)
            {
                limitelabel.text = LanUtil.getValue(310059) + toolData.mallData.left_num;
            }
            islimite = true;
        }
        else
        {
            limitelabel.text = LanUtil.getValue(310060);
            islimite = false;
        }
        // Applies the quantity limits to the initial BuyNum, then picks the currency icon and sets
        // goodsType.
        updateNum();
        updateMoney();
    }

    // 输入
    public void numClick(GameObject gameObject)
    {
        // Opens the number-input module by notification and registers InputOver as its static
        // confirm handler; a later registration replaces this one.
        NumberInput.isPassWard = false;
        AppFacade.getInstance().SendNotification("menuOpen", new ModuleParam("numberInput", 0, 0));

        NumberInput.confirmHandle = new IntCallback(InputOver);
    }

    private void InputOver(int v)
    {
        double tempNum = v;
        // In limited shops only left_num is applied here; updateNum then also caps by what the
        // player can afford. For example, with left_num 5, an affordable count of 3 and input 10,
        // the value goes 5 → 3.
        if (islimite)
        {
            if (tempNum > toolData.mallData.left_num)
            {
                tempNum = toolData.mallData.left_num;
            }
        }
        else
        {
            // In other shops the entered value is capped at the affordable count.
            tempNum = tempNum >= getBuynum() ? getBuynum() : tempNum;
        }
        if (tempNum < 1)
        {
            tempNum = 1;
        }
        BuyNum = tempNum;
        updateNum();
    }

    // 显示窗口
    public void showWindow(string title = "", double buynum = 1, int RenderQValue = 0, int depth = 480, int w = 400, int h = 250, bool isShowTitle = true)
    {
        // A second call while the window is open does nothing, including leaving BuyNum unchanged.
        if (isWinShow)
        {
            return;
        }
        show();
        this.RebderQValue = RenderQValue;
        this.windowDepth = depth;
        if (isShowTitle)
        {
            // An empty title is replaced by the default text only when the title is shown;
            // otherwise the given string is stored as is.
            if (title == "")
            {
                title = LanUtil.getValue(103007);
            }
            titleStr = title;
        }
        else
        {
            titleStr = title;
        }
        this.h = h;
        this.w = w;
        isWinShow = true;
        this.BuyNum = buynum;
    }

    // 获取实例
    public static BuyWindow getInstance()
    {
        // The GameObject is created without a parent; its placement is left to SubWindow.
        if (instance == null)
        {
            GameObject go = new GameObject();
            instance = go.AddComponent<BuyWindow>();
            go.name = "BuyWindow";
        }
        return instance;
    }

    public override void destroy()
    {
        // Clears the open flag before the base teardown, so the next showWindow call is allowed
        // through.
        isWinShow = false;
        base.destroy();
    }

    public void setData(ToolVO data)
    {
        this.toolData = data;
    }

    private void onMaxClick(GameObject go)
    {
        // Sets the quantity to the remaining limit in limited shops; updateNum then lowers it to
        // the affordable count if that is smaller.
        if (toolData.mallData.shop_type == 1 || toolData.mallData.shop_type == 5)
        {
            BuyNum = toolData.mallData.left_num;
            updateNum();
        }
        else
        {
            BuyNum = getBuynum();
            updateNum();
        }
    }
    private void onAddClick(GameObject go)
    {
        // If the player can afford none, this clamps BuyNum to 0, and updateNum raises it to 1.
        BuyNum++;
        if (BuyNum >= getBuynum())
        {
            BuyNum = getBuynum();
        }
        updateNum();
    }

    private void onJianClick(GameObject go)
    {
        BuyNum--;
        if (BuyNum <= 0)
        {
            BuyNum = 1;
        }
        updateNum();
    }

    private void updateNum()
    {
        // Clamps in this order: the limit, then a minimum of 1, then equipment forced to 1.
        // Because the minimum of 1 is applied last, a player who can afford none still sees 1.
        double num = getBuynum();  // 计算玩家可购买的数量
        if (toolData.mallData.shop_type == 1 || toolData.mallData.shop_type == 5)
        {
            double Newnum = num >= toolData.mallData.left_num ? toolData.mallData.left_num : num;
            if (BuyNum >= Newnum)
            {
                BuyNum = Newnum;
            }
        }
        if (BuyNum < 1)
        {
            BuyNum = 1;
        }
        if (toolData is EquipVO)
        {
            BuyNum = 1;
        }
        numlabel.text = BuyNum.ToString();
        // 如果是装备
        if (toolData is EquipVO)
        {
            totalPrice = toolData.mallData.curr_price;
        }
        else
        {
            totalPrice = BuyNum * toolData.mallData.curr_price;
        }
        setPricenum();
    }

    /// <summary>
    /// Gives floor(balance ÷ price) for the flagged currency; for example, 250 bind_gold at price
    /// 30 gives 8. Each later flag overwrites the earlier result, so score beats diamond, and
    /// diamond beats bind_diamond. With no flag set, the result is 0.
    /// </summary>
    public double getBuynum()
    {
        double num = 0;
        // The bind_diamond flag is paired with the bind_gold balance, and diamond with gold.
        if (toolData.mallData.moneytype.bind_diamond != 0)
        {
            num = Math.Floor(PlayerData.getInstance().data.moneyData.bind_gold / toolData.mallData.curr_price);
        }
        if (toolData.mallData.moneytype.diamond != 0)
        {
            num = Math.Floor(PlayerData.getInstance().data.moneyData.gold / toolData.mallData.curr_price);
        }
        if (toolData.mallData.moneytype.score != 0)
        {
            num = Math.Floor(PlayerData.getInstance().data.moneyData.score / toolData.mallData.curr_price);
        }
        return num;
    }

    public void setNum(double buynum)
    {
        this.BuyNum = buynum;
    }
    public double getNum()
    {
        return BuyNum;
    }

    private void setPricenum()
    {
        // Shows BuyNum × unit price, even for equipment, where BuyNum has already been forced to
        // 1.
        itemPriceText.text = "[1e1e1e]" + (BuyNum * toolData.mallData.curr_price).ToString();
        // The label resizes freely, so its width follows the text; the currency icon is placed 3
        // units past its right edge.
        money.transform.localPosition = new Vector3(itemPriceText.width + 3, 0, 0);
    }

    private void onOkClick(GameObject go)
    {
        // The window is torn down before buyOk runs, and buyOk still reads this component's
        // toolData.
        if (OKCloseWindow)
        {
            destroy();
        }
        buyOk();
    }

    private void buyOk()
    { 
        // Removes the guide-finger effect that GameCopyManager keeps for the mall, if it exists,
        // and clears the reference.
        if (GameCopyManager.getInstance().effCopyMallFinger != null)
        {
            UnityEngine.Object.Destroy(GameCopyManager.getInstance().effCopyMallFinger.gameObject);
            GameCopyManager.getInstance().effCopyMallFinger = null;
        }
        if (toolData.type == 1)
        {
            // Items of type 1 are passed through as they are.
            Base_ItemDetailWindow.GetInstance().onMallbuyother(PackConfig.cellClickType.MALL, toolData);
        }
        else
        {
            // Any other item is looked up as a fashion item by id. If one is found, it gets this
            // item's mallData so the purchase uses the mall price and limits shown here.
            FashionVO fv = FashionManager.GetInstance().ReturnFashionVo(toolData.id);
            if (fv != null)
            {
                fv.mallData = toolData.mallData;
                Base_ItemDetailWindow.GetInstance().onMallbuyother(PackConfig.cellClickType.MALL, fv);
            }
            else
                Base_ItemDetailWindow.GetInstance().onMallbuyother(PackConfig.cellClickType.MALL, toolData);
        }
    }

    private void updateMoney()
    {
        // Uses the first non-zero flag in the order bind_diamond, diamond, score, and records the
        // currency name in the static goodsType.
        if (toolData.mallData.moneytype.bind_diamond != 0)
        {
            money.spriteName = "money_2";
            goodsType = "bindGold";
        }
        else if (toolData.mallData.moneytype.diamond != 0)
        {
            money.spriteName = "money_3";
            goodsType = "gold";
        }
        else if (toolData.mallData.moneytype.score != 0)
        {
            money.spriteName = "money_4";
            money.SetDimensions(28, 26);
            goodsType = "score";
        }
        else
        {
            // No currency flag is set, so the default icon is used and goodsType is not changed.
            money.spriteName = "money_1";
        }
    }
}
