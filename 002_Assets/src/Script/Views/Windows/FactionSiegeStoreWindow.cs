/*
 * Builds the siege store window: money labels, a recharge button, a row of tab buttons and a paged
 * drag list of store cells. It then registers a mediator that feeds the window its data. The
 * current tab lives in the static selectIndex. setShopType stores the tab and sends its numeric
 * code, looked up in FactionSiegeConfig.typeArr, with a store-info request, so addTypeArr must run
 * before that lookup. setListData and setSingleData fill or patch the list, and refreshLeftNum
 * needs both setClickMallItem and setBuyInfo called first. destroy resets the tab, frees the list
 * and atlas, and removes the mediator.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

/// <summary>
///  攻城战商场
/// </summary>
public class FactionSiegeStoreWindow : Window
{
    /// <summary>
    /// Static, so the chosen tab outlives a single window instance; destroy resets it to the gift
    /// shop.
    /// </summary>
    public static string selectIndex = FactionSiegeConfig.GIFT_SHOP;
    /// <summary>
    /// Holds the first window constructed while none is recorded; destroy clears it.
    /// </summary>
    public static FactionSiegeStoreWindow instance = null;

    public MallItemCell clickMallItem;
    private Hashtable buyInfo;

    // 列表
    AssemblyCSharp.FactionSiegeStoreMediator mediator = null;
    AssemblyCSharp.DragList dragList = null;
    private LuaButtonList buttonList = null;

    // right
    private UISprite moneyBg1 = null;
    private UISprite moneyBg2 = null;
    private UISlicedSprite goldbg = null;
    private UISlicedSprite bindGoldbg = null;
    private UILabel goldText = null;
    private UILabel bindGoldText = null;

    private UILabel mallDescText = null;
    private Button chargeBtn = null;

    private Hashtable data = new Hashtable();

    public FactionSiegeStoreWindow() : base() 
	{
		// Only the first window is recorded; a window built while another is recorded leaves
		// instance pointing at the earlier one.
		if(instance == null)instance = this;
	}

    protected override void OnStart()
    {
        InitUI();
        // The mediator is given this window so it can call back into the window's setters with
        // store data.
        mediator = new AssemblyCSharp.FactionSiegeStoreMediator(this);
        AssemblyCSharp.AppFacade.getInstance().RegisterMediator(mediator);
    }

    protected override void OnLaterStart()
    {
        base.OnLaterStart();
        this.setLocation(-458, 316, -10);
		this.gameObject.transform.localPosition = new Vector3(-460, 290, -10);
        this.z = -610;
    }

    protected void InitUI()
    {
        this.setSize(1000, 570);
        this.gameObject.name = "factionsiegestore";

        // A fresh table is built on every call, so the three Add calls never meet a duplicate key;
        // setShopType below depends on this table.
        FactionSiegeConfig.addTypeArr();

        // The icons sit at x 372 and 552, and each amount label is placed just to its right (372 +
        // 25, 552 + 17) with a left pivot, so longer amounts extend away from the icon.
        goldbg = UICreate.createMoneyIcon(this.content, 3, 372, -457, -0.01f); 
        this.goldbg.depth = 2;
        bindGoldbg = UICreate.createMoneyIcon(this.content, 2, 552, -457, -0.01f); 
        this.bindGoldbg.depth = 2;
        goldText = UICreate.createLabel(this.content, "", 372 + 25, -458, 100, 30, 20);
        goldText.name = "goldText";
        goldText.pivot = UIWidget.Pivot.Left;
        bindGoldText = UICreate.createLabel(this.content, "", 552 + 17, -458, 100, 30, 20);
        bindGoldText.name = "bindGoldText";
        bindGoldText.pivot = UIWidget.Pivot.Left;

        chargeBtn = UICreate.createButton(this.content, "chargeBtn", 852, -462, 104, 52, 28);
        chargeBtn.setText(LanUtil.getValue("100905"));
        chargeBtn.onClick = this.onChargeClick;

        // Each widget is created only if its field is still null, so running this again does not
        // add duplicates.
        if (this.moneyBg1 == null)
        {
            this.moneyBg1 = UICreate.createUISprite(this.gameObject, "CheckBox_defaultImage", 303 + 124, -508, null, null);
            this.moneyBg1.SetDimensions(150, 30);
            this.moneyBg1.depth = 1;
        }
        if (this.moneyBg2 == null)
        {
            this.moneyBg2 = UICreate.createUISprite(this.gameObject, "CheckBox_defaultImage", 483 + 124, -508, null, null);
            this.moneyBg2.SetDimensions(150, 30);
            this.moneyBg2.depth = 1;
        }

        if (this.mallDescText == null)
        {
            this.mallDescText = UICreate.createBlackLabel(this.gameObject, "", 50, -508, 100, 30, 20);
            this.mallDescText.text = LanUtil.getValue("100924");
            this.mallDescText.gameObject.SetActive(true);
        }

        if (this.buttonList == null)
        {
            // The tab list gets its own GameObject parented to content and put on the same layer;
            // setType marks selectIndex as the chosen tab.
            GameObject goo = new GameObject();
            this.buttonList = goo.AddComponent<LuaButtonList>();
            goo.name = "buttonList";
            goo.layer = this.content.layer;
            goo.transform.parent = this.content.transform;
            this.buttonList.setLocation(-133f, -51f, 0f);
            this.buttonList.setType(0, selectIndex, "ButtonSwitch");
        }

        this.dragList = new AssemblyCSharp.DragList(this.content, new Vector4(442f, -214f, 954f, 410f), AssemblyCSharp.DragList.Horizontal, "dragList");
        // Cells are FactionSiegeStoreListCell; isHorizontalPage is false, and the list's depth is
        // one above the parent's depth.
        this.dragList.setCell<FactionSiegeStoreListCell>(206, 310, 3, 1, 102f, -112);
        this.dragList.setLocation(61, -10, -1);
        this.dragList.setBarLocation(785, -206, -1);
        this.dragList.isHorizontalPage = false;
        this.dragList.depth = this.getParentDepth() + 1;
        this.dragList.refresh();

        // Requests data for the current tab, then fills the money labels from PlayerData.
        this.setShopType(selectIndex);
        this.setMoney();
    }

    // 设置列表
    public void setListData(object obj)
    {
        if (this.buttonList == null)
        {
            GameObject goo = new GameObject();
            this.buttonList = goo.AddComponent<LuaButtonList>();
            goo.name = "buttonList";
            goo.layer = this.content.layer;
            goo.transform.parent = this.content.transform;
            this.buttonList.setLocation(-133f, -51f, 0f);
            this.buttonList.setType(0, selectIndex, "ButtonSwitch");
        }
        // Setting an empty list first clears the old cells before the new list is applied; a body
        // that is not a List<object> reaches setListData as null.
        this.dragList.setListData(new List<object>());
            this.dragList.setListData(obj as List<object>);

        // Marks the selected tab again, since selectIndex may have changed since the list was
        // built.
        this.buttonList.setType(0, selectIndex, "ButtonSwitch");
    }

    public void setSingleData(object obj)
    {
        // Expects a Hashtable with a ProtoShopItem under "ProtoShopItem" and an int under "type";
        // it converts these into a ShopItemVO and hands it to the list cells whose item id
        // matches.
        Hashtable table = obj as Hashtable;

        int len = this.dragList.getTileList.cellList.Count;
        Proto.ProtoShopItem item = table["ProtoShopItem"] as Proto.ProtoShopItem;
        ShopItemVO itemVo = new ShopItemVO();
        itemVo.id = item.item_id.ToString();
        itemVo.moneyType = item.money_type;
        itemVo.price = item.cur_money;
        itemVo.shopType = (int)table["type"];
        itemVo.itemType = item.item_type;
        itemVo.counts = item.total_amount;
        itemVo.bind = item.bind_status;
        itemVo.index = item.item_pos;
        itemVo.aifuben_price = item.ai_script_score;
        itemVo.exploit = item.exploit;
        itemVo.buyed_counts = item.buyed_amount;

        ArrayList materialArr;
        materialArr = new ArrayList();
        itemVo.materialArr = materialArr;
        // Each required material becomes a two-element ArrayList of id and value, e.g. need_item
        // entries (501, 3) and (502, 1) give [[501, 3], [502, 1]].
        for (int i = 0; i < item.need_item.Count; i++)
        {
            int id = item.need_item[i].obj_id;
            int record = item.need_item[i].obj_value;
            ArrayList temp = new ArrayList();
            temp.Add(id);
            temp.Add(record);
            materialArr.Add(temp);
        }
        // Every matching cell is updated, not only the first.
        for (int i = 0; i < len; i++)
        {
            FactionSiegeStoreListCell rankCell = this.dragList.getTileList.cellList[i] as FactionSiegeStoreListCell;

            if (rankCell.itemcell.id == item.item_id.ToString())
            {
                rankCell.setMyData(itemVo);
            }
        }
    }

    // 充值点击
    private void onChargeClick(GameObject go)
    {
        AudioUtil.playClickBtnSound();
		// isOpenCharge decides between opening PayWindow through a menuOpen notification and
		// showing a text alert.
		if(AssemblyCSharp.MainWinUtil.isOpenCharge)
		{
			AssemblyCSharp.AppFacade.getInstance().SendNotification("menuOpen", new AssemblyCSharp.ModuleParam("PayWindow",0,0,null,null));
		}
		else
		{
            OperateAlert.getInstance().show(LanUtil.getValue("105709"));
		}
    }

    public void setShopType(string type)
    {
        // The static is set first so later tab marking uses it; the code sent is 1, 2 or 3 for the
        // gift, gold or chatelain tab.
        selectIndex = type;
        AssemblyCSharp.AppFacade.getInstance().SendNotification("sGetFactionSiegeStoreInfo", FactionSiegeConfig.typeArr[selectIndex]);
    }

    // 设置金钱
    public void setMoney()
    {
        // The labels only show the balances read at this moment; they change again only when this
        // method is called.
        goldText.text = PlayerData.getInstance().data.moneyData.gold.ToString();
        bindGoldText.text = PlayerData.getInstance().data.moneyData.bind_gold.ToString();
    }

    // 设置时间
    public void setCountDown(int time)
    {
        // A time of zero or less starts nothing; otherwise countDown runs every second, starting
        // after one second.
        if (time > 0) setText(TimeTransform.getInstance().transSeconds6(time));
        if (time > 0) InvokeRepeating("countDown", 1, 1);
    }

    // 倒计时
    void countDown()
    {
        // Counts down the shared MallConfig.activity_time, not the time passed in. At zero,
        // CancelInvoke stops every Invoke on this component, and the text is still set on that
        // tick.
        if (MallConfig.activity_time > 0)
            MallConfig.activity_time--;
        else
            stopCountDown();
        setText(TimeTransform.getInstance().transSeconds6(MallConfig.activity_time));
    }

    // 停止计时
    void stopCountDown()
    {
        CancelInvoke();
    }

    public void setText(string str)
    {
    }

    // 设置已点击的道具
    public void setClickMallItem(object obj)
    {
        this.clickMallItem = obj as MallItemCell;
    }

    public void setBuyInfo(object obj)
    {
        this.buyInfo = obj as Hashtable;
    }

    // 刷新道具的剩余数量
    public void refreshLeftNum(object obj)
    {
        // Returns early when no cell was clicked, when the item has no limit (limit_type 0) or
        // when the bought item_id differs from the cell's id. Otherwise left_num drops by
        // item_amount (5 left minus 2 bought gives 3), the cell redraws, and the click is cleared
        // so the same purchase is not subtracted twice.
        if (this.clickMallItem == null || this.clickMallItem.getMallVO.limit_type == 0 || this.clickMallItem.getMallVO.id != (int)this.buyInfo["item_id"])
            return;
        this.clickMallItem.getMallVO.left_num = this.clickMallItem.getMallVO.left_num - (uint)this.buyInfo["item_amount"];
        this.clickMallItem.setData(this.clickMallItem.getMallVO, true);
        this.clickMallItem = null;
    }

    public override void destroy()
    {
        // Runs before the isShow check, so the action window's player is re-enabled even when this
        // window is not shown.
        if (FactionSiegeActionWindow.Instance != null) FactionSiegeActionWindow.Instance.SetPlayerActive(true);

        // When the window is not shown, the rest of the cleanup is skipped, including clearing
        // instance.
        if (!isShow) return;

        selectIndex = FactionSiegeConfig.GIFT_SHOP;
        if (this.dragList != null)
        {
            this.dragList.dispose();
            this.dragList = null;
        }
        // Releases the mall atlas and unregisters the mediator before the base teardown; instance
        // is cleared last.
        AssemblyCSharp.LoadManager.getInstance().removeResource(UrlManager.ModelPath("mall", "uiatlas"));
        AssemblyCSharp.AppFacade.getInstance().RemoveMediator(this.mediator.MediatorName);
        base.destroy();

        instance = null;
    }

    /// <summary>
    /// Maps tab keys to the numeric shop codes sent with store-info requests.
    /// </summary>
    public class FactionSiegeConfig
    {
        public static Hashtable typeArr;

        public static string GIFT_SHOP = "giftshop";
        public static string GOLD = "gold";
        public static string CHATELAIN = "chatelain";

        public static void addTypeArr()
        {
            typeArr = new Hashtable();
            typeArr.Add(FactionSiegeConfig.GIFT_SHOP, 1);
            typeArr.Add(FactionSiegeConfig.GOLD, 2);
            typeArr.Add(FactionSiegeConfig.CHATELAIN, 3);
        }
    }
}
