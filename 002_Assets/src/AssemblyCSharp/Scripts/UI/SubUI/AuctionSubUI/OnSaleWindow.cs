/*
 * Runs the popup for listing one pack item on the auction. showWindow stores the item and starts
 * Openlink, which waits for AuctionWindow.isLink and then requests the last price and the auction
 * info. OnStart registers OnSaleMediator and builds the form in initUI, and OnLaterStart adds the
 * static price-comparison list that setLastPrice fills. The quantity and price inputs both
 * recompute the per-unit price in setTotalPrice. The list button sends "sAuctionOnSale" with uuid,
 * count and total price. getInstance creates the window lazily, and destroy clears it again.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using System.Collections;

public class OnSaleWindow : SubWindow
{
    #region 实例化
    /// <summary>
    /// Created by getInstance and cleared in destroy, so the next getInstance after destroy builds
    /// a fresh window.
    /// </summary>
    public static OnSaleWindow instance;

    private int lastCopper = 0;
    private int lastGold = 0;
    private int tax = 0;


    private AssemblyCSharp.OnSaleMediator mediator;
    private PackImage itemImage;
    private UILabel itemNameText;
    private UILabel numText;
    private Auction_NumTextInput priceInput;
    private ToolVO _data;

    private AssemblyCSharp.CustomInlayButton btnsub;
    private AssemblyCSharp.CustomInlayButton btnadd;

    /// <summary>
    /// Units to list. It stays 1 for a single item, and initUI sets it to the full stack when
    /// counts &gt; 1.
    /// </summary>
    private double sellCount = 1;


    private AuctionConnectCallback callBack;
    private bool isLink = false;
    /// <summary>
    /// A connect callback is registered only when the auction link is down; CallBackAuction records
    /// success in the local isLink.
    /// </summary>
    void Awake() {
		if(!AuctionWindow.isLink){
			callBack = CallBackAuction;
			AuctionConfig.auctionConnect(callBack);
		}
		
	}
	private void CallBackAuction(bool isConnect){
		if(isConnect){
            isLink = true;
		}
	}

    /// <summary>
    /// initUI reads _data at once, so showWindow must have assigned it before this runs.
    /// </summary>
    protected override void OnStart()
    {
        mediator = new AssemblyCSharp.OnSaleMediator(this);
        AssemblyCSharp.AppFacade.getInstance().RegisterMediator(mediator);
        updateReaderQ(3500);

        setSize(762, 462);
        z = -600;
		initUI();
    }
	

    UILabel numLab;
    AssemblyCSharp.NumTextInput input;
    UISprite moneyIcon;
    protected void initUI() {
        UISprite board2 = UICreate.createUISprite(gameObject, "window_jiange", 381, -225);
        board2.SetDimensions(40, 332);
        board2.transform.localEulerAngles = new Vector3(0, 0, 180);



        //物品位置
        GameObject myItemImg = new GameObject();
        itemImage = myItemImg.AddComponent<PackImage>();
        myItemImg.name = "itemImage";
        itemImage.ShowSingleGrid = true;
        myItemImg.layer = content.layer;
        myItemImg.transform.parent = gameObject.transform;
        itemImage.setSize(68, 68);

        itemImage.setPackImageDepth(4);
        itemImage.setLocation(414, -115, 0);

        itemImage.showItemCount = false;

        itemNameText = UICreate.createLabel(myItemImg, "", 53, 20);
        itemNameText.name = "itemNameText";
        itemNameText.pivot = UIWidget.Pivot.Left;
        itemNameText.alignment = NGUIText.Alignment.Left;
        itemNameText.transform.localPosition = new Vector2(53,20);
        itemNameText.depth = 2;
        itemNameText.effectStyle = UILabel.Effect.None;
        itemNameText.fontSize = 24;

        // The first text shows _data.price; setTotalPrice later replaces it with the computed
        // per-unit price.
        numText = UICreate.createLabelType(myItemImg,LanUtil.getValue(LanUtil.getValue(310184)) + _data.price.ToString(), 132, 55, -20, 1, 1);
        numText.pivot = UIWidget.Pivot.Left;
		numText.transform.localPosition = new Vector3(55,-20,0);
        numText.name = "numText";
        numText.effectStyle = UILabel.Effect.None;

        // The icon offset follows the label width, and setTotalPrice moves the icon again whenever
        // the text changes.
        moneyIcon = UICreate.createUISprite(numText.gameObject, "money_3", numText.width+30, 0);
        moneyIcon.depth = 2;

        itemImage.Value = _data;
        itemNameText.text = ToolUtil.getItemNameWithColor(_data); ;
        //调整框
        if (_data.counts > 1)
        {
            // Only stacks get a quantity input. It is capped at totleCount, starts at the full
            // count and reports each change through inputNumber.
            UILabel label1 = UICreate.createLabel(gameObject, "[3c646e]"+LanUtil.getValue(161207), 380, -200, 100, 30, 25);
            label1.effectStyle = UILabel.Effect.None;
            totleCount = (int)_data.counts;
            input = UICreate.CreateNumTextInput_Btn(
                                gameObject, 80, 500, -200,
                                totleCount, "saleInput", inputNumber, true);
            sellCount = totleCount;
        }

        //板3
        UISprite board3 = UICreate.createUISprite(gameObject, "money_3", 664, -272);
        // The price input hangs off this icon sprite and calls setTotalPrice on each change. Its
        // placeholder is the same text that onBtnClick treats as "no price entered".
        board3.depth = 5;

        //输入出售金额栏
        priceInput = UICreate.CreateStringTextInput(
                            board3.gameObject, "priceInput", 192, 35, -219, 0,
                            setTotalPrice, LanUtil.getValue(161208));

        UILabel priceLabel = UICreate.createLabel(board3.gameObject, LanUtil.getValue(310185), -284, 0);
        priceLabel.effectStyle = UILabel.Effect.None;
        priceLabel.fontSize = 24;

        string strVip="";
        // VIP players see a message with their level; everyone else sees a default message.
        if (VipInfoVO.getInstance().getVipLv()>0){
            strVip= string.Format(LanUtil.getValue(161209), VipInfoVO.getInstance().vipLevel.ToString());
        }else{
            strVip=LanUtil.getValue(161210);
        }
        

        UILabel msg = UICreate.createLabel(gameObject, "[007819]" + strVip, 380, -365);
        msg.pivot = UIWidget.Pivot.TopLeft;
        msg.overflowMethod = UILabel.Overflow.ShrinkContent;
        msg.SetDimensions(500, 30);
		msg.transform.localPosition = new Vector2(380,-365);
        msg.fontSize = 22;
        msg.effectStyle = UILabel.Effect.None;
        
        //上架按钮
        btnUpItem = UICreate.createButton(content, "button", 0, 0, 60*2+34, 56, 28);
        btnUpItem.setText("");

        UILabel btnMsg = UICreate.createLabel(btnUpItem.gameObject, "[82460a]" + LanUtil.getValue(161211), 0, 0);
        btnMsg.depth = 3;
        btnMsg.pivot = UIWidget.Pivot.Center;
		btnMsg.transform.localPosition = new Vector2(0,0);
        btnMsg.effectStyle = UILabel.Effect.None;
        btnMsg.fontSize = 28;

        // Shows AuctionUtil.sellBox; SetButColor refreshes this text when the last-price reply
        // arrives.
        btnMsg1 = UICreate.createLabel(btnUpItem.gameObject, string.Format(LanUtil.getValue(161212), AuctionUtil.sellBox), -169, 0);
        btnMsg1.depth = 3;
        btnMsg1.pivot = UIWidget.Pivot.Center;
        btnMsg1.effectStyle = UILabel.Effect.None;
        btnMsg1.fontSize = 24;


        btnUpItem.setLocation(666, -356, -10);
        btnUpItem.setSize(155, 50);
        btnUpItem.setDepth(2);
		btnUpItem.onClick = onBtnClick;
    }
    Button btnUpItem;
    UILabel btnMsg1;
    int totleCount;
    /// <summary>
    /// Takes the quantity from the input and recomputes the per-unit price for it.
    /// </summary>
    void inputNumber() {
        sellCount = input.text;

        setTotalPrice();
    }

    double step = 0;
    /// <summary>
    /// Grays the list button when no sell slots remain (sellBox &lt;= 0) and refreshes the slot
    /// text if the label exists.
    /// </summary>
    public void SetButColor()
    {
        if (AuctionUtil.sellBox <= 0)
        {
            btnUpItem.SetBtnGray(true);
        }

        if (btnMsg1 != null)
            btnMsg1.text = string.Format(LanUtil.getValue(161212), AuctionUtil.sellBox);
    }
    void ChangeSellNumber()
    {

    }

    void onPwdBtnClick(GameObject go) {
        FloatTextControl.addCenterMulti(LanUtil.getValue(310186));
    }

    void AddCount(GameObject go)
    {
        if (sellCount >= _data.counts)
        {
            FloatTextControl.addCenterMulti(LanUtil.getValue(161214));
        }
        else
            sellCount++;
    }
    void SubCount(GameObject go)
    {
        
        if (sellCount <= 1)
        {
            FloatTextControl.addCenterMulti(LanUtil.getValue(161215));
        }
        else
            sellCount--;
    }

	/// <summary>
	/// Runs after OnStart; setUI reads AuctionUtil.sellVo, which OnItemsPanel.ItemClick sets before
	/// this window opens.
	/// </summary>
	protected override void OnLaterStart(){
		base.OnLaterStart();
		setUI(gameObject);
		PopupUtil.updateTransparentBgDepth(19);
		titlenameUILabel.text = LanUtil.getValue(161216);
	}

    /// <summary>
    /// Removes the mediator first so late replies no longer reach this window. It then tears down
    /// the base window, the item image and the singleton reference before destroying the
    /// GameObject.
    /// </summary>
    public override void destroy()
    {
        if (mediator != null)
        {
            AssemblyCSharp.AppFacade.getInstance().RemoveMediator(mediator.MediatorName);
            mediator = null;
        }

        base.destroy();
        
        if (itemImage != null)
        {
			itemImage.Clean();
            itemImage = null;
        }

        if (priceInput != null)
        {
            priceInput = null;
        }

		instance = null;
		Destroy(this.gameObject);
	}
    /// <summary>
    /// Shows the window, stores the item that initUI reads, and starts the wait for the auction
    /// link.
    /// </summary>
    public void showWindow(ToolVO Value)
    {
        show();
        _data = Value;

        StartCoroutine(Openlink(_data));
    }
    /// <summary>
    /// Rechecks AuctionWindow.isLink after each very short wait, so both requests go out only once
    /// the link is up. The mediator routes the "rGetLastAuctionPrice" reply to setLastPrice.
    /// </summary>
    IEnumerator Openlink(ToolVO data) {
        while (!AuctionWindow.isLink)
            yield return new WaitForSeconds(0.00001f);
        AssemblyCSharp.AppFacade.getInstance().SendNotification("sGetLastAuctionPrice", data);
        AssemblyCSharp.AppFacade.getInstance().SendNotification("sDuringAuctionInfo");
    }
    /// <summary>
    /// Adds one clickable row per reference item to dl_priceContrast, each with an icon, a colored
    /// name and a price. Rows get UIDragPanelContents only when there are more than 3, so only
    /// lists of four or more rows respond to dragging.
    /// </summary>
    public void SetOtherSellItemInfo(msg.TradeItemReference data)
    {

        for (int i = 0; i < data.itemList.Count; i++)
        {
            UISprite sellItemBg = UICreate.createUISprite(dl_priceContrast.getTileList.gameObject, "board6", 0, 0, OtherSellItemClick);
            sellItemBg.SetDimensions(332, 100);
            sellItemBg.depth = 1;
            GameObject item = UICreate.createGameObject(sellItemBg.gameObject, -117, 0);
            // OtherSellItemClick finds this child by the name "PackImage", so the name has to
            // stay.
            item.name = "PackImage";

            PackImage itemImg = item.AddComponent<PackImage>();
            ToolVO vo = MoreUtil.getVoById(data.itemList[i].item.itemId.ToString());
            vo.uuid = data.itemList[i].uuid;
            itemImg.Value = vo;
            itemImg.setPackImageDepth(sellItemBg.depth + 1);
            itemImg.setBoxColliderPro(Vector2.zero, Vector2.zero);
			if(data.itemList.Count>3){
				sellItemBg.gameObject.AddComponent<UIDragPanelContents>();
			}

            UILabel itemName = UICreate.createLabel(sellItemBg.gameObject, ToolUtil.getItemNameWithColor(vo), -63, 20);
            itemName.effectStyle = UILabel.Effect.None;
            itemName.fontSize = 24;
            itemName.depth = sellItemBg.depth + 1;

            UISprite icon = UICreate.createUISprite(sellItemBg.gameObject, "money_3", 0, 0);
            icon.depth = sellItemBg.depth + 1;
            UILabel numlab = UICreate.createLabel(sellItemBg.gameObject, "[1e1e1e]" + data.itemList[i].price.ToString(), -66, -20);
            numlab.depth = sellItemBg.depth + 1;
            numlab.fontSize = 22;
            numlab.effectStyle = UILabel.Effect.None;
            AuctionOnSellItemCell.setFarma(numlab, icon, 16);

        }
    }
    /// <summary>
    /// Opens the clicked row's item in AUCTION_BUY detail mode, reading it from the row's child
    /// named "PackImage".
    /// </summary>
    private static void OtherSellItemClick(GameObject go) {

        PackImage img=go.transform.FindChild("PackImage").GetComponent<PackImage>();

        AssemblyCSharp.ItemDetailUtil.openDetail(PackConfig.cellClickType.AUCTION_BUY, img.Value as ToolVO);
    }
    /// <summary>
    /// Static, so these are shared by all window instances and replaced on each setUI call.
    /// </summary>
    static AssemblyCSharp.DragList dl_priceContrast;
    static UILabel priceMsg;
    /// <summary>
    /// Builds the two header boards, the background and the price-comparison drag list, plus a line
    /// showing AuctionUtil.sellVo.TuiJianPrice. It has to run before setLastPrice adds rows to
    /// dl_priceContrast.
    /// </summary>
    private static void setUI(GameObject go)
    {
        GameObject obj = UICreate.createGameObject(go, 0, 31);//邊框
        //价格对比
        UISprite priceBgBord = UICreate.createUISprite(obj.gameObject, "board1", 191, -65);
        priceBgBord.SetDimensions(344, 55);
        priceBgBord.depth = 2;

        UISprite markBgBord = UICreate.createUISprite(obj.gameObject, "board1", 551, -65);
        markBgBord.SetDimensions(380, 55);
        markBgBord.depth = 2;

        UILabel priceName = UICreate.createLabel(priceBgBord.gameObject, "[828282]"+LanUtil.getValue(161217), 0, 0);
        priceName.effectStyle = UILabel.Effect.None;
        priceName.depth = 3;

        UILabel markName = UICreate.createLabel(markBgBord.gameObject, "[828282]"+LanUtil.getValue(LanUtil.getValue(310187)), 0, 0);
        markName.effectStyle = UILabel.Effect.None;
        markName.depth = 3;
        priceName.fontSize = 24;
        priceName.pivot = UIWidget.Pivot.Center;
		priceName.transform.localPosition = Vector2.zero;
        
        markName.fontSize = 24;
        markName.pivot = UIWidget.Pivot.Center;
		markName.transform.localPosition = Vector2.zero;


        GameObject item = UICreate.createGameObject(obj.gameObject, 191, -231);

        UISprite bgBord = UICreate.createUISprite(item.gameObject, "board2", 189, 0);
        bgBord.SetDimensions(722, 388);
        bgBord.depth = 0;

        dl_priceContrast = new AssemblyCSharp.DragList(item.gameObject, new Vector4(-1, -119, 344, 348), AssemblyCSharp.DragList.Horizontal, "dl_priceContrast");
        dl_priceContrast.isHorizontalPage = false;
        dl_priceContrast.depth = 1 + 30;
        dl_priceContrast.setLocation(2, 98);


        priceMsg = UICreate.createLabel(go, "[3c646e]" + LanUtil.getValue(161218) + AuctionUtil.sellVo.TuiJianPrice, 20, -430);
        priceMsg.effectStyle = UILabel.Effect.None;
        priceMsg.fontSize = 24;
        UISprite icon = UICreate.createUISprite(priceMsg.gameObject, "money_3", 253, 0);
    }
    


    /// <summary>
    /// Total price for all units, as last parsed in setTotalPrice; a failed parse leaves the
    /// previous value in place.
    /// </summary>
    int totalPrice;

    /// <summary>
    /// Does nothing when no sell slots remain. A zero price or the untouched placeholder shows a
    /// warning. Otherwise it sends the uuid, the rounded quantity and totalPrice (the total, not
    /// the per-unit price) as "sAuctionOnSale", which OnSaleCommand passes to the proxy.
    /// </summary>
    void onBtnClick(GameObject gameObject)
    {
        if (AuctionUtil.sellBox <= 0) return;
        if (priceInput.number == 0||priceInput.numTxt.text== LanUtil.getValue(161208))
        {
            FloatTextControl.addCenterMulti(LanUtil.getValue(161219));
        }
        else
        {
            msg.TradeRequestItem bodyMsg = new msg.TradeRequestItem();
            bodyMsg.uuid = _data.uuid;
            bodyMsg.count = (int)Math.Round(sellCount, 0);
            bodyMsg.price = totalPrice;
            AssemblyCSharp.AppFacade.getInstance().SendNotification("sAuctionOnSale", bodyMsg);
        }
    }

    /// <summary>
    /// The per-unit price is totalPrice / sellCount, rounded by Math.Round's default
    /// round-half-to-even rule and raised to at least 1. For example, 100 for 3 gives 33, 5 for 2
    /// gives 2, and 1 for 3 rounds to 0 and becomes 1. A non-positive total is stored but leaves
    /// the display unchanged.
    /// </summary>
    void setTotalPrice()
    {
        try
        {
            totalPrice = int.Parse(priceInput.numTxt.text);
        }
        catch
        {
            return;
        }

        if (totalPrice <= 0 || sellCount<=0)
        {
            return;
        }
        int coin = (int)Math.Round(totalPrice / sellCount,0);
        if (coin < 1)
        {
            coin = 1;
        }
        numText.text = LanUtil.getValue(161213) + coin;
        moneyIcon.transform.localPosition = new Vector3(numText.width + 30, 0);
    }

    /// <summary>
    /// Reached through the mediator on "rAuctionOnSale": shows a success message and closes the
    /// window.
    /// </summary>
    public void SaleOKClose()
    {
        FloatTextControl.addCenterMulti(LanUtil.getValue("161003"));
        destroy();
    }
    #endregion

    /// <summary>
    /// On first use, creates a bare GameObject that carries the window component.
    /// </summary>
    public static OnSaleWindow getInstance()
    {
        if (instance == null)
        {
            GameObject obj = new GameObject();
            instance = obj.AddComponent<OnSaleWindow>();
            obj.name = "OnSaleWindow";
        }
        return instance;
    }

    /// <summary>
    /// Handles the last-price reply: refreshes the button and slot text, then fills the comparison
    /// list. body has to be a TradeItemReference, because SetOtherSellItemInfo reads its itemList.
    /// </summary>
    internal void setLastPrice(object body)
    {
        var data = body as msg.TradeItemReference;

        SetButColor();
        SetOtherSellItemInfo(data);
        

    }
}
