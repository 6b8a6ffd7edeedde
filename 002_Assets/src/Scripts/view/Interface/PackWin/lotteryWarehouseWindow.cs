/*
 * Displays the draw warehouse as a 6-column grid of 100 PackImage cells and lets the player take
 * items out. setData copies the shared EquipCJWareHouse list into the cells. A double click takes
 * out one item, a single click opens its details, and a button takes out everything. The reset
 * button clears and refills the grid, then stays locked for about six seconds. DeleteItem and
 * DeleteAllItem are exposed through static delegates, so other code can clear cells after the
 * server responds.
 */
using UnityEngine;
using System.Collections.Generic;
using msg;
using PureMVC.Patterns;
using AssemblyCSharp;

public class lotteryWarehouseWindow : SubWindow
{
	public static ReMoveItem DelItem;
	public static ReMoveItem DelAllItem;
	public static lotteryWarehouseWindow instance;
	DragList warehouseList;
	Button  resetWarehouse;
	int sortTimer = 6;
	EquipCJWareHouse data;
	int itemCount;
	GameObject del_Item;
	int clickNumber = 0;
	protected override void OnStart()
	{
		instance = this;
		gameObject.name = "lotteryWarehouseWindow";

		setSize (590, 410);
		styleName = styleType;

		InitUI ();
	}

	void InitUI()
	{
		// The static delegates point at this instance, which is the last window opened.
		DelItem = new ReMoveItem(DeleteItem);
		DelAllItem = new ReMoveItem(DeleteAllItem);

		UISprite bgContent = UICreate.createUISprite (content, "board2", 300, -105);
		bgContent.SetDimensions (560, 325);

		warehouseList = new DragList (bgContent.gameObject, new Vector4 (225,-115,560,320), DragList.Horizontal, "dragList");
		warehouseList.depth = getParentDepth () + 2;
		warehouseList.setLocation (-225,115,0);
		warehouseList.getTileList.cellHeight = 90f;
		warehouseList.getTileList.cellWidth = 90f;
		warehouseList.getTileList.maxPerLine = 6;

		// The cell objects are stored in the shared singleton, replacing any cells from an earlier
		// window.
		for (int i = 0; i < EquipCJWareHouse.getInstance ().WareHouseSize.Length; i++) {
			GameObject groidObj = UICreate.createGameObject (warehouseList.getTileList.gameObject, 0, 0, 0);
			PackImage dragWareHouse = groidObj.gameObject.AddComponent<PackImage> ();
			dragWareHouse.cellType = PackConfig.cellClickType.DOUBLE;
			dragWareHouse.onClick = clickDouble;
			groidObj.AddComponent<UIDragPanelContents> ();
			EquipCJWareHouse.getInstance ().WareHouseSize [i] = groidObj;
		}

		UILabel warehouse = UICreate.createLabelType (content, (LanUtil.getValue (231005)), 124, 14, -303);
		warehouse.pivot = UIWidget.Pivot.Left;
		warehouse.overflowMethod = UILabel.Overflow.ShrinkContent;
		warehouse.SetDimensions (220, 40);
		warehouse.transform.localPosition = new Vector3 (14f, -303f,0f);

		Button oneKeyGetBag = UICreate.createButton (content, LanUtil.getValue (231006), 330, -303, 154, 56, 28);
		oneKeyGetBag.onClick = OneKeyGetBagClick;
		oneKeyGetBag.styleName = "ButtonCheng";

		resetWarehouse = UICreate.createButton (content, LanUtil.getValue (231007), 505, -303, 154, 56, 28);
		resetWarehouse.onClick = ResetWarehouseClick;
		resetWarehouse.styleName = "ButtonOrange";
		// The reply is expected to lead to setData, since data and itemCount stay unset until
		// then.
		AppFacade.getInstance ().SendNotification ("sGetEquipAwardBag");
	}

	/// <summary>
	/// Clears the cell that was last clicked, which clickDouble records in del_Item, and removes
	/// its item from the shared list.
	/// </summary>
	public void DeleteItem()
	{
		PackImage item = del_Item.GetComponent<PackImage> ();
		data.cjItemList.Remove (item.Value as ToolVO);
		item.Value = null;
		item.ShowSingleGrid = true;
	}
	void ResetWarehouseClick(GameObject go)
	{
		if (!CheckBagData ()) {
			return;		
		}

		for (int i = 0; i < EquipCJWareHouse.getInstance ().WareHouseSize.Length; i++) {
			PackImage pack = EquipCJWareHouse.getInstance ().WareHouseSize [i].GetComponent<PackImage> ();
			if(pack.Value != null)
			{
				pack.Value = null;
				pack.ShowSingleGrid = true;
			}
			// Clears from index 0 up to and including index itemCount, then stops.
			if(i >= itemCount)
			{
				break;
			}
		}
		setData ();
		
		resetWarehouse.SetBtnGray (true);
		sortTimer = 6;
		// Calls ResetSortTime at once and then every second.
		InvokeRepeating ("ResetSortTime", 0f, 1);
	}

	/// <summary>
	/// Counts down from 6. The 7th call, about 6 seconds in, shows 0, drops the timer to -1, and
	/// restores the label and button in that same call, so 0 is never seen. The timer is reset to 6
	/// for the next use.
	/// </summary>
	void ResetSortTime()
	{
		if (sortTimer >= 0) 
		{
			resetWarehouse.setText (string.Format(LanUtil.getValue(231008), sortTimer));
			resetWarehouse.enable = false;

			sortTimer--;
		}
		
		if (sortTimer < 0) {
			resetWarehouse.setText (LanUtil.getValue (231007));
			resetWarehouse.enable = true;
			resetWarehouse.SetBtnGray (false);

			sortTimer = 6;
			CancelInvoke ("ResetSortTime");
		}
	}

	bool CheckBagData()
	{
		// An empty or unloaded warehouse shows a message and blocks both reset and take-all.
		if (!(data.cjItemList.Count > 0)) {
			FloatTextControl.addCenterMulti(LanUtil.getValue ("231022"));
			return false;
		}

		return true;	
	}
	void OneKeyGetBagClick(GameObject go)
	{
		if (!CheckBagData ()) {
			return;		
		}
		// Take-all is refused while the bag is full. The item is not checked against the free
		// space.
		if (PackListUtil.getInstance().isFull (false)) {
			FloatTextControl.addCenterMulti (LanUtil.getValue ("105226"));
			return;		
		}
		AppFacade.getInstance ().SendNotification ("takeoutAllEquip");
	}


	protected override void OnLaterStart()
	{
		base.OnLaterStart();

		AddReaderQ(10);
	}

	public override void destroy()
	{
		base.destroy();
		
	}


	/// <summary>
	/// itemCount is set to the new count before clearing, so the clearing pass uses the new length.
	/// </summary>
	internal void setData()
	{
		data = EquipCJWareHouse.getInstance ();
		itemCount = data.cjItemList.Count;


		DeleteAllItem ();
			for (int i = 0; i < data.cjItemList.Count; i++) {

				if (i >= EquipCJWareHouse.getInstance ().WareHouseSize.Length) {
					break;			
				}
				PackImage pack = EquipCJWareHouse.getInstance ().WareHouseSize [i].GetComponent<PackImage> ();
				pack.Value = data.cjItemList [i];
			}
		
		warehouseList.getTileList.Reposition ();
	}
	/// <summary>
	/// Stops after index itemCount, assuming the cells past it are already empty.
	/// </summary>
	public void DeleteAllItem()
	{
		for (int i = 0; i < EquipCJWareHouse.getInstance ().WareHouseSize.Length; i++) {
			PackImage pack = EquipCJWareHouse.getInstance ().WareHouseSize [i].GetComponent<PackImage> ();
			if(pack.Value != null)
			{
				pack.Value = null;
				pack.ShowSingleGrid = true;
			}
			if(i >= itemCount)
			{
				return;
			}
		}
	}
	
	/// <summary>
	/// Empty cells ignore clicks. The first click starts a 0.8 second window, and a second click
	/// inside it sends a take-out request with the item's uuid, provided the bag has a free slot.
	/// </summary>
	void clickDouble(GameObject go)
	{
		if (go.GetComponent<PackImage> ().Value == null) {
			return;		
		}
		clickNumber ++;
		del_Item = go;
		if (clickNumber < 2) {
			Invoke("ResetClick",0.8f);
		}
		
		if (clickNumber >= 2) {
			if (ItemCommand.PackCountsIsAdd (1) == false) {
				FloatTextControl.addCenterMulti (LanUtil.getValue ("231010"));
			} else
				AppFacade.getInstance ().SendNotification ("takeoutOneEquip", go.GetComponent<PackImage> ().Value.uuid);
		}

		
	}

	/// <summary>
	/// The timer from the first click still runs after a double click. Its check sees a count of 2,
	/// skips the detail popup, and only resets the count.
	/// </summary>
	private void ResetClick()
	{
		if (clickNumber < 2) 
		{
			ItemDetailUtil.openDetail(PackConfig.cellClickType.TREASURE_STOCK,del_Item.GetComponent<PackImage> ().Value as ToolVO);
		}
		clickNumber = 0;
	}
}
