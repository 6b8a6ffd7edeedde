/*
 * Builds and runs the warehouse screen: a warehouse container, a pack container, two sort buttons,
 * and fixed boards and labels. OnStart builds the UI, registers the window for cooldown callbacks
 * and registers WarehouseMediator, which then calls the methods below when notifications arrive.
 * Each sort button sends "sPackSort" (2 for the pack, 3 for the warehouse) and locks itself for a
 * countdown driven by InvokeRepeating. Pack-cell open info can show a cost prompt before
 * "sOpenPackCell" is sent. destroy stops the countdowns, disposes both containers and removes the
 * mediator.
 */
using System.Collections;
using AssemblyCSharp;
using UnityEngine;
using Proto;

public class WarehouseWindow : Window, ICoolDown
{
    private LuaButtonList buttonList;
    private WarehouseContainer warehouse;
    private PackListContainer packContainer;

    private Button sortBtn;
    private Button wSortBtn;

    /// <summary>
    /// Countdown seconds for each sort button; both are set to 6 on each click, at the end of a
    /// countdown and in destroy.
    /// </summary>
    private int reSetTime_pack = 6;
    private int reSetTime_ware;

    /// <summary>
    /// WAREHOUSE is the click type used when sortWarehouse redraws the warehouse page.
    /// </summary>
    private PackConfig.cellClickType WAREHOUSE = PackConfig.cellClickType.WAREHOUSE;
    private PackConfig.cellClickType PACK = PackConfig.cellClickType.PACK_IN_WAREHOUSE;

    protected override void OnStart()
    {
        initUI();
        // notifyCooling is this window's ICoolDown callback, used for cell cooldown display.
        GlobalVar.coolManager.registerCoolDown(this);
        // The mediator is registered only after initUI, so any notification it forwards finds
        // warehouse and packContainer already built.
        AppFacade.getInstance().RegisterMediator(new WarehouseMediator(this));
    }

    /// <summary>
    /// 初始化UI界面
    /// </summary>
    private void initUI()
	{
        setSize(1000, 530);

        // The button list is added only when the window was not opened from an NPC; destroy clears
        // that flag again.
        if (!WarehouseUtil.openOnNpc)
        {
            GameObject gmj = new GameObject("ButtonList");
            buttonList = gmj.AddComponent<LuaButtonList>();
            gmj.layer = content.layer;
            gmj.transform.parent = content.transform;
            buttonList.gameObject.transform.localPosition = new Vector3(-127, -7, 0);
            buttonList.setType(3, "Warehouse", "ButtonSwitch");
        }

        //仓库容器
        GameObject gm = new GameObject();
        warehouse = gm.AddComponent<WarehouseContainer>();
        gm.name = "warehouse";
        gm.layer = content.layer;
        gm.transform.parent = content.transform;
        warehouse.transform.localPosition = new Vector3(83f, -103f, 0f);
		warehouse.StartPositionX = -2;
		warehouse.EndPositionX = 1.3f;
        warehouse.setDepth(this.getParentDepth() + 2);
        warehouse.setPackItemsData(PackConfig.cellClickType.DOUBLE, 0, 0);

        //背包列表窗口
        GameObject gm1 = new GameObject();
        packContainer = gm1.AddComponent<PackListContainer>();
        gm1.name = "packContainer";
        gm1.layer = content.layer;
        gm1.transform.parent = content.transform;
        packContainer.transform.localPosition = new Vector3(554, -81f, 0);
        packContainer.setDepth(this.getParentDepth() + 2);
        packContainer.dragV = new Vector4(51.0f, -154.0f, 446.0f, 378.0f);
        packContainer.itemV = new Vector4(53.0f, -181.0f, 450.0f, 450.0f);
        packContainer.posV = new Vector3(137.0f, -25.0f, -2.0f);
		
		// isDoubleClick is static, so the setting applies to every PackListItem, not only this
		// window's items.
		PackListItem.isDoubleClick = true;
        packContainer.setPackItemsData(PackConfig.cellClickType.DOUBLE, 0, 0);

        sortBtn = UICreate.createButton(this.gameObject, LanUtil.getValue(LanUtil.getValue(310839)), 756, -555, 154, 56, 28);
        sortBtn.labelColor = Color.white;
        sortBtn.name = "sortBtn";
        
		sortBtn.styleName = "ButtonOrange";
		sortBtn.setSize(154,56);
		sortBtn.FontSize = 24;
        sortBtn.effectStyle(UILabel.Effect.None, Color.white);
        sortBtn.onClick = onBtnClick;

        wSortBtn = UICreate.createButton(this.gameObject, LanUtil.getValue(105204), 250, -555, 154, 56, 28);
        wSortBtn.name = "wSortBtn";
        
        wSortBtn.styleName = "ButtonOrange";
        wSortBtn.setSize(156,55);
        wSortBtn.FontSize=24;
        wSortBtn.effectStyle(UILabel.Effect.None, Color.white);
        wSortBtn.onClick = onWSortBtn;

        UISprite bgTexture = UICreate.createUISprite(content, "board1", 253f, -40f, null, null);
        bgTexture.SetDimensions(470, 51);
        UISprite bgTexture2 = UICreate.createUISprite(content, "board2", 253f, -233f, null, null);
        bgTexture2.SetDimensions(472, 440);

        UILabel warehouseLabel = UICreate.createNormalLabel(content, "[828282]" + LanUtil.getValue(105202), 224, -26, 100, 30, 24);

        UISprite bgTexture1 = UICreate.createUISprite(content, "board1", 746f, -40f, null, null);
        bgTexture1.SetDimensions(470, 51);
        bgTexture1.depth = this.getParentDepth() + 2;

        UILabel packLabel = UICreate.createNormalLabel(content, "[828282]" + LanUtil.getValue(105203), 720, -26, 100, 30, 24);

        // Depth 4 above the parent keeps this label over the pack header board, which sits at
        // depth 2.
        packLabel.depth = this.getParentDepth() + 4;

        UILabel label = UICreate.createNormalLabel(this.content, LanUtil.getValue(105206), 373, -472, 300, 30, 24);
        label.color = new Color(0x3c / 255.0f, 0x64 / 255.0f, 0x6e / 255.0f);
    }
	
	protected override void OnLaterStart()
	{
		base.OnLaterStart();
	}
    
    /// <summary>
    /// data must be a Hashtable with int index, goldCost, leftTime and totalTime, bool fromClick,
    /// and addexp for the prompt. A missing key or a wrong type makes an unboxing cast throw.
    /// </summary>
    public void rGetPackCellOpenInfo(object data)
    {
        Hashtable info = data as Hashtable;
        // The index is kept so that sendCellCostNoti, which may run later from the prompt, knows
        // which cell to request.
        tempCellIndex = (int)info["index"];


        packContainer.setUnUSEBGCoolDown((int)info["index"], (int)info["goldCost"], 3);//格子类型

        // The wait cooldown starts only for the next cell after the open ones. For example, with
        // 30 open cells (0 to 29) only index 30 qualifies.
        if (tempCellIndex == WarehouseUtil.getInstance().updateWareCount)
             GlobalVar.coolManager.startCoolDown(PackConfig.PACKCELLWAITCD, (int)info["leftTime"], 1, (int)info["totalTime"]);

        // Only a click leads to a request. If time remains, a prompt shows the time left, the gold
        // cost and addexp, with sendCellCostNoti passed as its callback; if leftTime is 0 or less,
        // the request is sent at once.
        if ((bool)info["fromClick"])
        {
            if ((int)info["leftTime"] > 0)
            {
                MyAlert.getInstance().showWindow(string.Format(LanUtil.getValue(LanUtil.getValue(310843)), TimeTransform.getInstance().transSeconds6((int)info["leftTime"]), info["goldCost"], info["addexp"]),
                sendCellCostNoti, "", null, 0, false, 24, 450, 250, 480, true);
            }
            else
            {
                sendCellCostNoti();
            }
        }

    }
    private int tempCellIndex;
    private void sendCellCostNoti()
    {
        Hashtable paramRequest = new Hashtable();
        paramRequest.Add("packType", 2);
        paramRequest.Add("index", tempCellIndex);

        AppFacade.getInstance().SendNotification("sOpenPackCell", paramRequest);
    }

    public void rOpenPackCell()
    {
 
    }

    public void rOpenWareHouseCell()
    {

        // Opens each new cell in order: with an old count of 20 and a new count of 25, SetOpenGrid
        // gets 20, 21, 22, 23 and 24. If the count did not grow, count is zero or negative and the
        // loop does nothing.
        int count = WarehouseUtil.getInstance().updateWareCount - WarehouseUtil.getInstance().old_warehouseUserCount;
        int startId = WarehouseUtil.getInstance().old_warehouseUserCount;
        for (int i = 0; i < count; i++)
        {
            warehouse.SetOpenGrid(startId);
            startId++;
        }
    }

	/// <summary>
	/// 冷却通知
	/// </summary>
    public void notifyCooling(string id, int percent, int remainTime, int totalTime)
    {
        // Cooldown ticks can arrive before initUI or after destroy has cleared the container; such
        // ticks are dropped.
        if (packContainer == null) return;

        // The cell-wait cooldown reaches the pack only while currDataIndex is 0; other ids pass
        // through regardless of its value.
        if (packContainer.currDataIndex!=0 && id == PackConfig.PACKCELLWAITCD)
            return;

        packContainer.setCellCoolDown(id, percent, remainTime, totalTime);
    }

	/// <summary>
	/// 销毁
	/// </summary>
    public override void destroy()
    {
        // CancelInvoke with no arguments stops both sort countdowns, so neither touches a button
        // after disposal.
        CancelInvoke();
        reSetTime_ware = 6;
        reSetTime_pack = 6;

        if (warehouse != null)
        {
            warehouse.dispose();
            warehouse = null;
        }
        if (packContainer != null)
        {
            packContainer.dispose();
            packContainer = null;
        }
        if (sortBtn != null) {
            sortBtn = null;
        }

        if (wSortBtn != null)
        {
            wSortBtn = null;
        }

        // Clearing openOnNpc means the next normal open of the window builds the button list
        // again.
        if (WarehouseUtil.openOnNpc)
        {
            WarehouseUtil.openOnNpc = false;
            if(VipInfoVO.getInstance().vipLevel == 0)
                MainWinUtil.OpenFunction("Warehouse",false);
        }
		// The mediator is removed before base.destroy so no further notification reaches the
		// disposed containers.
		AppFacade.getInstance().RemoveMediator(WarehouseMediator.NAME);
		base.destroy();
	}

    internal void refreshWarehouse()
    {
        // A fresh warehouse info reply is handled the same way as the warehouse list finishing its
        // first load.
        WarehouseInitFinish();
    }

    internal void updateItems(UpdateVO vo)
    {
        packContainer.updateItems(vo);
    }

    internal void updateWarehouseItems(UpdateVO vo)
    {
        warehouse.updateItems(vo);
    }

    internal void WarehouseInitFinish()
    {
        warehouse.listItemInitOver();
    }

	internal void PackInitFinsh()
	{
		packContainer.listItemInitOver();
	}

    internal void sortPack()
    {
        // A pack info reply rebuilds the pack list the same way as its first load.
        PackInitFinsh();
    }

    internal void sortWarehouse()
    {
        // The data is sorted first, then the current page is redrawn from the sorted data with the
        // WAREHOUSE click type.
        warehouse.SortWarehouseData();
        warehouse.setPackItemsData(WAREHOUSE, warehouse.currPage, 0);
    }

    void onBtnClick(GameObject gameObject)
    {
        // The button is locked before the request is sent. The first countdown tick runs at once
        // and later ticks run once a second.
        sortBtn.SetBtnGray(true);
        reSetTime_pack = 6;
        InvokeRepeating("SetSortPackTime", 0.0f, 1.0f);
        AppFacade.getInstance().SendNotification("sPackSort", 2);
    }

    void SetSortPackTime()
    {
        // Trace from 6: the ticks at 0 to 5 seconds show 6, 5, 4, 3, 2 and 1. The tick at 6
        // seconds finds 0, restores the text, resets the counter to 6, re-enables and ungrays the
        // button, and cancels itself.
        if (reSetTime_pack > 0)
        {
            sortBtn.setText(string.Format(LanUtil.getValue(310840), (reSetTime_pack)));
            sortBtn.enable = false;
            reSetTime_pack -= 1;
        }
        else
        {

            sortBtn.setText(LanUtil.getValue(310839));
            reSetTime_pack = 6;
            sortBtn.enable = true;
            sortBtn.SetBtnGray(false);
            CancelInvoke("SetSortPackTime");
        }
    }

    void onWSortBtn(GameObject gameObject)
    {
        // While getLockCount is above zero, only a message is shown; no request or countdown
        // starts.
        if (warehouse.getLockCount() > 0) {
            OperateAlert.getInstance().show(LanUtil.getValue(105207));
        } else {
            wSortBtn.SetBtnGray(true);
            reSetTime_ware = 6;
            InvokeRepeating("SetSortWareTime", 0.0f, 1.0f);
            AppFacade.getInstance().SendNotification("sPackSort", 3);
        }


    }

    void SetSortWareTime()
    {
        // Uses the same countdown as SetSortPackTime, applied to the warehouse sort button and its
        // own counter.
        if (reSetTime_ware > 0)
        {
            wSortBtn.setText(string.Format(LanUtil.getValue(310841), (reSetTime_ware)));
            wSortBtn.enable = false;
            reSetTime_ware -= 1;
        }
        else
        {

            wSortBtn.setText(LanUtil.getValue(310842));
            reSetTime_ware = 6;
            wSortBtn.enable = true;
            wSortBtn.SetBtnGray(false);
            CancelInvoke("SetSortWareTime");
        }
    }
}
