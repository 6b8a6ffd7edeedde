/*
 * Shows the BonusWareHouse item list in a grid of cells, 6 per row. The cells are created once in
 * InitUI, maxCount of them, and stored on the data object as WareHouseSize. SetData fills them in
 * dictionary order. A single click opens the item detail after 0.8 s, and a double click asks to
 * move the item into the pack. Before each take-out or sort notification is sent, the matching
 * callback is stored in a static field (DelItem, DelAllItem, refresh). The sort button then locks
 * for a six-second countdown.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
//额外奖励仓库

public class BonusWareHouseWindow : SubWindow {
    /// <summary>
    /// Static, so these callbacks and the window can be reached without a reference to the window.
    /// </summary>
    public static ReMoveItem DelItem;
    public static ReMoveAllItem DelAllItem;
    public static BonusWareHouseWindow instance;
    public static ReMoveItem refresh;
    private Button resetWarehouse;
    private DragList warehouseList;
    private BonusWareHouse data;
    /// <summary>
    /// Item count at the last SetData; it limits how far the clearing loops go.
    /// </summary>
    private int itemCount;//多少图
    private int clickNumber = 0;//点击次数
    private GameObject del_Item = null;
    /// <summary>
    /// Seconds shown on the reset button while it is locked; CountDown is the value it returns to.
    /// </summary>
    private int sortTimer = 6;
    private const int CountDown = 6;
    protected override void OnStart(){
        instance = this;
        gameObject.name = "BonusWareHouseWindow";
		setSize (590, 410);
        styleName = styleType;
        InitUI();
    }
	private void InitUI(){
        updateReaderQ(3500);
        data = BonusWareHouse.GetInstance();
		UISprite bg = UICreate.createUISprite (content, "board10",300f,-105f, null, null);
		bg.SetDimensions(560, 325);


		warehouseList = new DragList(bg.gameObject, new Vector4(225f, -115f, 560f, 320f), DragList.Horizontal, "dragList");
		warehouseList.depth = getParentDepth() + 2;
        warehouseList.setLocation(-225, 115, 0);
		warehouseList.getTileList.cellHeight = 90f;
		warehouseList.getTileList.cellWidth = 90f;
		warehouseList.getTileList.maxPerLine = 6;

        // Replaces the cell array each time InitUI runs; the data object then refers only to the
        // new cells.
        data.WareHouseSize = new GameObject[data.maxCount];

        for (int i = 0; i < data.WareHouseSize.Length; i++)
        {
            GameObject item = UICreate.createGameObject(warehouseList.getTileList.gameObject, 0f, 0f, 0f);
            PackImage Image = item.gameObject.AddComponent<PackImage>();
            Image.cellType = PackConfig.cellClickType.DOUBLE;
            // Clicks on these cells go to clickDouble.
            Image.onClick = clickDouble;
            item.AddComponent<UIDragPanelContents>();

            data.WareHouseSize[i] = item;
        }

        UICreate.createLabel (content, LanUtil.getValue (231005), 30, -303, 100, 30,20);
		Button OneKeyGetBag = UICreate.createButton (content,  LanUtil.getValue (231006),  330,  -303,  154, 56,28);
		OneKeyGetBag.onClick = OneKeyGetBagClick;
        OneKeyGetBag.styleName = "ButtonOrange";
        resetWarehouse = UICreate.createButton (content,  LanUtil.getValue (231007), 505, -303,  154, 56, 28);
		resetWarehouse.onClick = ResetWarehouseClick;
        resetWarehouse.styleName = "ButtonOrange";

        // Runs only after the cells exist, because SetData writes into them.
        SetData();
	}
    protected override void OnLaterStart()
    {
        base.OnLaterStart();
		content.transform.localPosition = new Vector2(-5f, -71f);
		titleSprite.gameObject.SetActive (true);
		titlenameUILabel.text = LanUtil.getValue (231009);
		frameGo.transform.localPosition = new Vector2 (-305, 180);
		bg.transform.localPosition = new Vector2 (-305, 180);
		gameObject.transform.localPosition = new Vector2 (-305, 180);
    }
    /// <summary>
    ///删除该物品 
    /// </summary>
    public void DeleteItem() {
        // Removes the item by uuid and empties its cell. The grid is not compacted, so the gap
        // stays until the next SetData.
        data.cjItemList.Remove(del_Item.GetComponent<PackImage>().Value.uuid);
        del_Item.GetComponent<PackImage>().Value = null;
    }

    /// <summary>
    /// 初始化数据 并显示
    /// </summary>
    public void SetData() {
        data = BonusWareHouse.GetInstance();
        // Sets itemCount to the new count before clearing, so DeleteAllItem clears cells 0 to
        // itemCount inclusive.
        itemCount = data.cjItemList.Count;
        DeleteAllItem(false);
        int indexs= 0;
        // Fills cells from index 0 in dictionary order; the list must not hold more than maxCount
        // items.
        foreach (KeyValuePair<string,ToolVO> item in data.cjItemList) {
            PackImage Image = data.WareHouseSize[indexs].GetComponent<PackImage>();
            Image.Value = item.Value;
            indexs++;
        }
    }

    /// <summary>
    /// 删除所有图标  并把格子还原成空
    /// </summary>
    /// <param name="delAll"></param>
    public void DeleteAllItem(bool delAll) {
        // Example: with itemCount 3, cells 0 through 3 are cleared, and the loop breaks after i
        // reaches 3.
        for (int i = 0; i < data.WareHouseSize.Length; i++) {
            if (data.WareHouseSize[i].GetComponent<PackImage>().Value != null) {
                data.WareHouseSize[i].GetComponent<PackImage>().Value = null;
            }
            if (i >= itemCount) break;
        }
        // Only delAll true also empties the data list; SetData passes false.
        if (delAll) {
            data.cjItemList.Clear();
        }
    }
    /// <summary>
    /// 点击显示二级面板
    /// </summary>
    /// <param name="go"></param>
    private void clickDouble(GameObject go)
    {
        // Clicks on empty cells are ignored.
        if (go.GetComponent<PackImage>().Value == null)
        {
            return;
        }
        this.clickNumber++;
        del_Item = go;
        // The first click schedules ResetClick for 0.8 s later; a second click before then takes
        // the item out instead.
        if (this.clickNumber < 2)
        {
            base.Invoke("ResetClick", 0.8f);
        }
        if (this.clickNumber >= 2)
        {
            // Needs one free pack slot.
            if (!ItemCommand.PackCountsIsAdd(1))
            {
                FloatTextControl.addCenterMulti(LanUtil.getValue("231010"));
                return;
            }
            else
            {
                DelItem = new ReMoveItem(this.DeleteItem);
                AppFacade.getInstance().SendNotification("sShakingsTackOutToPack ", del_Item.GetComponent<PackImage>().Value.uuid);

            }
        }
    }
    /// <summary>
    /// 点击之后还原计时器 并且判断是否打开tips
    /// </summary>
    private void ResetClick()
    {
        // A lone click within the 0.8 s window opens the detail. The counter resets either way,
        // including after a double click.
        if (clickNumber < 2)
        {
            DelItem = new ReMoveItem(this.DeleteItem);
            ItemDetailUtil.openDetail(PackConfig.cellClickType.SHAKINGTACKOUTPACK, del_Item.GetComponent<PackImage>().Value as ToolVO);
        }
        this.clickNumber = 0;
    }

    private void ResetWarehouseClick(GameObject go) {

        if (!CheckBagData())
        {
            return;
        }
        resetWarehouse.SetBtnGray(true);
        // Restarts the countdown. ResetSortTime then runs immediately and every second after.
        this.sortTimer = 6;
        InvokeRepeating("ResetSortTime", 0, 1);
        refresh = new ReMoveItem(Refresh);
        AppFacade.getInstance().SendNotification("sPackSort", 4);
	}
    public void Refresh()
    {

        // Clears using the old itemCount, then SetData recounts and refills.
        for (int i = 0; i < data.WareHouseSize.Length; i++)
        {
            if (data.WareHouseSize[i].GetComponent<PackImage>().Value != null)
            {
                data.WareHouseSize[i].GetComponent<PackImage>().Value = null;
            }
            if (i >= itemCount) break;
        }
        SetData();
    }
    //计时器事件
    void ResetSortTime()
    {
        //玩家发送了重置计时器 不能再发送
        if (sortTimer >= 0)
        {
            // Trace: the ticks at 0 to 6 s show 6 down to 0. At the 6 s tick, sortTimer drops to
            // -1 and the same call restores the button.
            resetWarehouse.setText(string.Format(LanUtil.getValue(231008), sortTimer));
            resetWarehouse.enable = false;
            sortTimer--;
        }
        if (sortTimer < 0)
        {
            //停止重置计时
            resetWarehouse.setText(LanUtil.getValue(231007));
            resetWarehouse.enable = true;
            resetWarehouse.SetBtnGray(false);
            sortTimer = CountDown;
            CancelInvoke("ResetSortTime");
        }
    }
    private void OneKeyGetBagClick(GameObject go) {
        if (CheckBagData()) {
            // There must be free pack slots for every warehouse item at once.
            if (!ItemCommand.PackCountsIsAdd(data.cjItemList.Count)) {
                FloatTextControl.addCenterMulti(LanUtil.getValue("105226"));
                return;
            }
            else
            {
                DelAllItem = new ReMoveAllItem(DeleteAllItem);
                AppFacade.getInstance().SendNotification("sShakingsTackOutToPackAll ");
            }
        }
    }
    /// <summary>
    /// 判断仓库是否有数据  没有数据提示
    /// </summary>
    /// <returns></returns>
    private bool CheckBagData()
    {
        if (data.cjItemList.Count > 0)
        {
            return true;
        }
        // An empty warehouse shows a tip and blocks the action.
        FloatTextControl.addCenterMulti(LanUtil.getValue("231022"));
        return false;
    }
    public override void destroy()
    {
        base.destroy();
    }
}
