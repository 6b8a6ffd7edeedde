/*
 * Shows a purchase pop-up for one couple-mall item, where the player picks a quantity, sees the
 * total price and confirms. A caller gets the single shared instance from getInstance, must pass
 * the item through setData before Unity runs Start, and opens it with showWindow. When
 * SubWindow.Start calls OnStart, initUI lays out the widgets from the item's coupleMallItem
 * record. The add, subtract and max buttons change BuyNum, and updateNum clamps it to the purchase
 * limit and refreshes the count and price labels. Confirming hands the item data on to the
 * item-detail window or to ItemDetailUtil.
 */
using UnityEngine;
using AssemblyCSharp;

/// <summary>
/// 情侣窗口
/// 限购
/// </summary>
public class BuyCoupleWindow : SubWindow
{
    
    private int fontSize;
    /// <summary>
    /// Lazily created by getInstance and reused afterwards, so only one of these windows exists at
    /// a time.
    /// </summary>
    private static BuyCoupleWindow instance;

    private UILabel mallname;//物品名字
    private UILabel limitelabel;//限购数
    /// <summary>
    /// Read throughout initUI and the click handlers, so setData must supply it before Start runs.
    /// </summary>
    private ToolVO toolData;
    private MallItemVO mallVO;
    private ToolImage itemImage;

    private UISprite btnadd;//数量增加
    private UISprite btnjian;//数量减少
    private UISprite money;//花费
    private UISprite btnmax;//最大
    private UILabel itemPriceText;
    private UISprite btnOk;
    private UILabel numlabel;
    /// <summary>
    /// Static, so the last value computed by updateNum stays readable from other code after the
    /// window closes.
    /// </summary>
    public static double totalPrice;
    /// <summary>
    /// SubWindow.Start calls this after createChildren, so content and the background sprite
    /// already exist when initUI builds on them.
    /// </summary>
    protected override void OnStart()
    {
        z = -900;
        initUI();
        abt = LanUtil.getValue(LanUtil.getValue(310053));
        setBGStyle("window_bg");
    }

    private void initUI()
    {
        this.gameObject.name = "BuyCoupleWindow";

        // w and h here are the values showWindow stored. bg already exists at this point, so the
        // size is applied at once rather than deferred to Update.
        setSize(w, h);
        //prop
        UISprite board = UICreate.createUISprite(content, "board2", 251, -80, null, null);
        board.SetDimensions(464, 212);
        GameObject propGo = UICreate.createGameObject(content, 128, -34, 0);
        itemImage = propGo.AddComponent<ToolImage>();
        itemImage.isCountLabelShow = false;
        itemImage.Value = toolData;
        mallname = UICreate.createLabel(content, "", 175, -10, 100, 30, 20);
        mallname.text = ToolUtil.getItemNameWithColorById(toolData.id);
        mallname.effectStyle = UILabel.Effect.None;
        mallname.fontSize = 24;
        limitelabel = UICreate.createLabel(content, "", 175, -52, 100, 30, 20);
        limitelabel.effectStyle = UILabel.Effect.None;
        limitelabel.fontSize = 24;
        UILabel Labnum = UICreate.createLabel(content, LanUtil.getValue(310054),
            85, -109, 100, 30, 20);
        Labnum.effectStyle = UILabel.Effect.None;
        Labnum.fontSize = 24;

        UILabel LabHave = UICreate.createLabel(content, LanUtil.getValue(310055),
            85, -156, 100, 30, 20);
        LabHave.effectStyle = UILabel.Effect.None;
        LabHave.fontSize = 24;
       
        btnjian = UICreate.createUISprite(content, "btnsmall_sub", 173, -109, new UIEventListener.VoidDelegate(onJianClick), null);
        btnjian.SetDimensions(40, 40);
        btnmax = UICreate.createUISprite(content, "btn10", 385, -109, new UIEventListener.VoidDelegate(onMaxClick), null);
        btnmax.SetDimensions(78, 38);
        UILabel LabMax = UICreate.createLabel(btnmax.gameObject, LanUtil.getValue(310056), -22, 0, 100, 30, 20);
        LabMax.pivot = UIWidget.Pivot.Left;
        LabMax.fontSize = 24;
        LabMax.effectStyle = UILabel.Effect.None;
        btnadd = UICreate.createUISprite(content, "btnsmall_add", 323, -109, new UIEventListener.VoidDelegate(onAddClick), null);
        btnadd.SetDimensions(40, 40);
        UISprite numbg=UICreate.createUISprite(content, "btnsmall_kuang", 248, -109, null, null);
        numbg.SetDimensions(103, 40);
        numlabel = UICreate.createLabel(numbg.gameObject, "", 0, 0, 100, 30, 20);
        numlabel.pivot = UIWidget.Pivot.Center;
        numlabel.fontSize = 24;
        numlabel.effectStyle = UILabel.Effect.None;
        itemPriceText = UICreate.createLabel(content, "", 154, - 157, 100, 30, 20);
        itemPriceText.pivot = UIWidget.Pivot.Left;
        itemPriceText.name = "itemPriceText";
        itemPriceText.SetDimensions(100, 18);
        itemPriceText.overflowMethod = UILabel.Overflow.ResizeBoth;
        itemPriceText.effectStyle = UILabel.Effect.None;
        // The bracketed hex prefix is an NGUI colour tag that tints the number. setPricenum
        // overwrites this text with the quantity-scaled price.
        itemPriceText.text = "[1e1e1e]" + toolData.coupleMallItem.money.ToString();
        
        // Picks the currency icon from moneyType. For example, moneyType 2 shows "money_3" at
        // 40x30, and 4 keeps the heart icon but makes it 40x40. Any other value keeps the heart
        // icon at 40x30.
        string icon = "iconb_aixin";
        int wide = 40;
        int high = 30;
        switch (toolData.coupleMallItem.moneyType)
        {
            case 1:
                icon = "money_1";
                break;
            case 2:
                icon = "money_3";
                break;
            case 3:
                icon = "money_2";
                break;
            case 4:
                high = 40;
                break;
        }
        

        money = UICreate.createUISprite(itemPriceText.gameObject, icon, 52, 0, null, null);
        money.pivot = UIWidget.Pivot.Left;
        money.SetDimensions(wide, high);
        btnOk = UICreate.createUISprite(content, "btn3", 249, -213, new UIEventListener.VoidDelegate(onOkClick), null);
        btnOk.SetDimensions(155, 50);
        UILabel LabColss = UICreate.createLabel(btnOk.gameObject, LanUtil.getValue(310057), -30, 0, 100, 30, 20);
        LabColss.pivot = UIWidget.Pivot.Left;
        LabColss.fontSize = 28;
        LabColss.effectStyle = UILabel.Effect.None;

        // limitBuyCount 0 means no limit, so the max button is hidden. Otherwise the label shows
        // buyCount, with a different prefix text when buyCount is 0.
        if (toolData.coupleMallItem.limitBuyCount != 0)
        {
            limitelabel.text = LanUtil.getValue(310058)+toolData.coupleMallItem.buyCount;
            btnmax.gameObject.SetActive(true);
            if (toolData.coupleMallItem.buyCount == 0)
            {
                limitelabel.text = LanUtil.getValue(310059) + toolData.coupleMallItem.buyCount;
            }
        }
        else
        {
            limitelabel.text = LanUtil.getValue(310060);
            btnmax.gameObject.SetActive(false);
        }
        // Runs the clamp once so that the quantity passed to showWindow is already bounded before
        // the window is first drawn.
        updateNum();
        updateMoney();
    }


    /**
	* note:弹框窗口
	*/
    public void showWindow(string title = "", int buynum = 1,int RenderQValue = 0, int depth = 480, int w = 400,
        int h = 250, bool isShowTitle = true)
    {
        // Returns without doing anything while another copy is open. destroy clears the flag so
        // the window can be opened again.
        if (BuyCoupleWindow.isWinShow) return;
        
        show();
        this.RebderQValue = RenderQValue;
        this.windowDepth = depth;

        // An empty title becomes the default text only when the title is shown. Otherwise the
        // given string, even an empty one, is kept as is.
        if (isShowTitle)
        {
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

        // Stored before Start runs, because initUI passes these to setSize.
        this.h = h;
        this.w = w;
        BuyCoupleWindow.isWinShow = true;
        BuyNum = buynum;
    }




    /// <summary>
    /// Creates a fresh GameObject on first use. The object is named so that SubWindow.destroy can
    /// close it by name through MainWinUtil.
    /// </summary>
    public static BuyCoupleWindow getInstance()
    {
        if (instance == null)
        {
            GameObject go = new GameObject();
            instance = go.AddComponent<BuyCoupleWindow>();

            go.name = "BuyCoupleWindow";
        }
        return instance;
    }
    /// <summary>
    /// Clears the open flag first, so a later showWindow is allowed even if the base destroy
    /// returns early.
    /// </summary>
    public override void destroy()
    {
        isWinShow = false;
        base.destroy();
    }

    public void setData(ToolVO data)
    {
        toolData = data;
    }

    /// <summary>
    /// Only acts when the item has a limit, and sets the quantity to the remaining count buyCount.
    /// </summary>
    private void onMaxClick(GameObject go)
    {
       if (toolData.coupleMallItem.limitBuyCount != 0)
        {
            BuyNum = toolData.coupleMallItem.buyCount;
            updateNum();
        }
       
    }

    /// <summary>
    /// Increments, then caps at buyCount when limited. For example, with buyCount 3 and BuyNum 3, a
    /// click gives 4, which is not below 3, so the value is set back to 3.
    /// </summary>
    private void onAddClick(GameObject go)
    {
        BuyNum++;
        if (toolData.coupleMallItem.limitBuyCount != 0)
        {
            if (!(BuyNum < toolData.coupleMallItem.buyCount))
            {
                BuyNum = toolData.coupleMallItem.buyCount;
            }
        }
        updateNum();
    }
    /// <summary>
    /// Never goes below 1: decrementing from 1 gives 0, which is reset to 1.
    /// </summary>
    private void onJianClick(GameObject go)
    {
        BuyNum--;
        if (BuyNum <= 0)
        {
            BuyNum = 1;
        }
        updateNum();
    }
    /// <summary>
    /// Caps at buyCount when limited, then raises anything at or below 0 to 1. With a limit and
    /// buyCount 0, BuyNum first becomes 0 and then 1, so the shown quantity is never below 1.
    /// </summary>
    private void updateNum()
    {
        if (toolData.coupleMallItem.limitBuyCount != 0)
        {
            if (!(BuyNum < toolData.coupleMallItem.buyCount))
            {
                BuyNum = toolData.coupleMallItem.buyCount;
            }
        }
        if(BuyNum<=0)
        {
            BuyNum = 1;
        }
        numlabel.text = BuyNum.ToString();
        // For EquipVO items, totalPrice stays at the unit price whatever the quantity. For all
        // other items it is quantity times unit price, e.g. 3 × 20 = 60.
        if (toolData is EquipVO)
        {
            totalPrice = toolData.coupleMallItem.money;
        }
        else
        {
            totalPrice = BuyNum * toolData.coupleMallItem.money;
        }
       
        
        setPricenum();
    }
    public void setNum(int buynum)
    {
        BuyNum = buynum;
    }
    public int getNum()
    {
        return BuyNum;
    }
    /// <summary>
    /// Recomputes the displayed price from BuyNum itself. It then moves the currency icon just past
    /// the text, which auto-resizes (ResizeBoth), so a label 40 wide puts the icon at x 43.
    /// </summary>
    private void setPricenum()
    {
        itemPriceText.text = "[1e1e1e]" + (BuyNum * toolData.coupleMallItem.money).ToString();
        money.transform.localPosition = new Vector3(itemPriceText.width + 3, 0, 0);
    }
    /// <summary>
    /// The window is destroyed before buyOk runs. buyOk reads only toolData, which destroy does not
    /// clear.
    /// </summary>
    private void onOkClick(GameObject go)
    {
        if (OKCloseWindow)
        {
            destroy();
        }
        buyOk();
        
    }
    /// <summary>
    /// Type 1 items only store their mall record in ItemDetailUtil. Other items go to the detail
    /// window's exchangeCouple, using the matching FashionVO (with the mall record copied onto it)
    /// when FashionManager has one, and toolData otherwise.
    /// </summary>
    private void buyOk()
    {
        if (toolData.type == 1)
        {
            ItemDetailUtil.coupleMallData = toolData.coupleMallItem;
        }
        else
        {

            FashionVO v = FashionManager.GetInstance().ReturnFashionVo(toolData.id);
            if (v != null)
            {
                v.coupleMallItem = toolData.coupleMallItem;
                Base_ItemDetailWindow.GetInstance().exchangeCouple(PackConfig.cellClickType.MALL, v);
            }
            else
            {
                Base_ItemDetailWindow.GetInstance().exchangeCouple(PackConfig.cellClickType.MALL, toolData);
            }
        }
    }
    /// <summary>
    /// Maps moneyType 1, 2 and 3 to a currency key. Other values leave the static goodsType as it
    /// was before, possibly from an earlier item.
    /// </summary>
    private void updateMoney()
    {
        if (toolData.coupleMallItem.moneyType == 3)
        {
            goodsType = "bindGold";
        }
        if (toolData.coupleMallItem.moneyType == 2)
        {
            goodsType = "gold";
        }
        if (toolData.coupleMallItem.moneyType == 1)
        {
            goodsType = "score";
        }
       
    }
    private int RebderQValue = 0;
    private int windowDepth = 0;
    private int selete_num = 1;
    private int BuyNum = 1;
    private static string titleStr = "";
    public static NGUIText.Alignment align = NGUIText.Alignment.Center;
    public static int txtHeight = 106;
    /// <summary>
    /// Static guard shared by showWindow and destroy, so a second open request is ignored while one
    /// window is visible.
    /// </summary>
    public static bool isWinShow = false;
    /// <summary>
    /// When true, confirming closes the window before the purchase data is handed on.
    /// </summary>
    public static bool OKCloseWindow = true;
    public static string goodsType = "";
}
