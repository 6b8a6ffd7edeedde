/*
 * Singleton popup that shows up to 102 equipment cells queued for bulk selling, along with their
 * total price. ShowWindow stores the list, and OnLaterStart builds the panel and grid, then calls
 * SetSellData, which reads that list. Clicking a cell removes its item and lowers the total. The
 * sell button sends one sell request for every remaining item, then closes the window. The player
 * model's Z setting is turned off in OnStart and turned back on in destroy.
 */
using System;
using System.Collections.Generic;
using AssemblyCSharp;
using UnityEngine;
using msg;
using Object = UnityEngine.Object;

public class OneKeySellWindow : SubWindow {

	/// <summary>
	/// Public static flag set when a bulk sale request is sent. Nothing in this class resets it.
	/// </summary>
	public static bool oneKeySaleOK = false;
	private static OneKeySellWindow instance = null;
	private int moneyTotle = 0;
	private UILabel moneyTxt;//回收物品总价
	private List<EquipVO> sellEquips;//出售物品总数
	private List<PackImage> toolImages;//格子队列
	private DragList dragList;//格子滚动列表

	/// <summary>
	/// Creates the hosting GameObject on first use, and every later call returns the same
	/// component.
	/// </summary>
	public static OneKeySellWindow getInstance () {
		if(instance == null){
			GameObject temp = new GameObject();
			instance = temp.AddComponent<OneKeySellWindow>();
			temp.name="OneKeySell";
		}
		return instance;
	}
	protected override void OnStart () {
		PlayerInfoEquip.instance.SetPlayerZ(false);
		setSize(600,430);
		updateReaderQ(3480);
	}

	public void ShowWindow(List<EquipVO> newEquips)
	{
		show();
		// The list is kept by reference, so DownClick's removals also change the caller's list.
		sellEquips = newEquips;
		return;
	}

	public override void destroy () {
		PlayerInfoEquip.instance.SetPlayerZ(true);
		base.destroy();
	}

	protected override void OnLaterStart () {
		base.OnLaterStart ();
		titleSprite.gameObject.SetActive(true);

		titlenameUILabel.text = LanUtil.getValue (105102);

		UICreate.createLabelType(content, LanUtil.getValue(105134), 124, 45, -315, 1,1,20);
		UICreate.createUISprite(content, "money_1", 90 ,-315).depth=5;
		UISprite bg = UICreate.createUISprite(content, "board2", 150, -315);
		bg.SetDimensions(120,30);
		moneyTxt = UICreate.createLabelType(bg.gameObject, "0", 132, -25, 0, 1,1,20);
		moneyTxt.pivot = UIWidget.Pivot.Left;
		moneyTxt.transform.localPosition = new Vector3(-40, 0, 0);

		Button oksellBtn = UICreate.createButton(content, LanUtil.getValue(105135), 515, -320, 154, 56);
		oksellBtn.setSize(140, 56);
		oksellBtn.name = "SellOk";
		oksellBtn.onClick = OKSellClick;
		oksellBtn.styleName = "ButtonOrange";

		UISprite boardBg = UICreate.createUISprite(content, "board2", 300, -112);
		boardBg.SetDimensions(560,340);

		dragList = new DragList(content, new Vector4(0, 15, 560, 330), DragList.Horizontal, "SellItems");
		dragList.isHorizontalPage = false;
		dragList.setLocation (300, -127, 0);
		dragList.depth = getParentDepth() + 1;
		
		UIDraggablePanel panel = dragList.myDragScrollList.GetComponent<UIDraggablePanel>();
		panel.scrollWheelFactor = 0;
		panel.disableDragIfFits = false;
		
		Transform grid = dragList.myDragScrollList.transform.FindChild("UIGrid");
		grid.transform.localPosition = new Vector2 (-226, 133);
		TileList imageLines = grid.GetComponent<TileList>();
		imageLines._maxPerLine = 6;
		imageLines.cellWidth = 90;
		imageLines.cellHeight = 90;
		imageLines.keepWithinPanel = true;
		dragList.myDragScrollList.gameObject.AddComponent<SpringPanel>();
		
		toolImages = new List<PackImage>();
		
		// A fixed pool of 102 cells, 6 per row at 90 pixels. SetSellData indexes into this pool by
		// position, so the list must not have more than 102 items.
		for (int i=0; i<102; i++){
			GameObject item_obj = UICreate.createGameObject(grid.gameObject, 0, 0, 0);
			PackImage toolImageItem = item_obj.gameObject.AddComponent<PackImage>();
			item_obj.gameObject.AddComponent<UIDragPanelContents>();
			toolImageItem.ShowSingleGrid = true;
			
			toolImages.Add(toolImageItem);
		}
		
		SetSellData();
		return;
	}

	private void SetSellData()
	{
		moneyTotle = 0;
		for (int i = 0; i < sellEquips.Count; i++) 
		{
			// Locked cells skip PackImage's single-click timer, so only DownClick reacts to
			// clicks.
			toolImages[i].isLock = true;
			toolImages[i].onClick = DownClick;
			// For example, prices 300 and 150 give a total of 450.
			moneyTotle += sellEquips[i].price;
			toolImages[i].Value = sellEquips[i];
		}
		moneyTxt.text = moneyTotle.ToString();
	}

	//去掉
	private void DownClick(GameObject go){
		EquipVO equip = go.GetComponent<PackImage>().Value as EquipVO;
		// A cell that was already emptied returns here, so clicking it again does not lower the
		// total a second time.
		if (equip == null) return;
		// Removing the 150 item from a total of 450 leaves 300. The item is also sent back to the
		// fly panel.
		moneyTotle -= equip.price;
		PackListUtil.flyItemPanel.AddFlyItem(equip);
		sellEquips.Remove(equip);
		go.GetComponent<PackImage>().Value = null;
		moneyTxt.text = moneyTotle.ToString();
	}
	

	//点击出售
	private void OKSellClick(GameObject go)
	{
		// With nothing left to sell, only a floating notice appears; the window is destroyed in
		// both cases.
		if(sellEquips.Count < 1)
		{
			FloatTextControl.addCenterSingle(LanUtil.getValue(105137));
		}
		else
		{
			SoldItemList itemList = new SoldItemList();
			List<DelItemByUuid> list = new List<DelItemByUuid>();
			foreach(EquipVO equip in sellEquips)
			{
				DelItemByUuid item = new DelItemByUuid();
				item.uuid = equip.uuid;
				// Every equipment piece is sold as a single unit, identified by its uuid.
				item.count = 1;
				list.Add(item);
			}
			itemList.itemList = list;
			oneKeySaleOK = true;
			AppFacade.getInstance().SendNotification("sSellAllEquip",itemList);
		}
		
		destroy();
	}

	//自动取消
	private void SetAutoSellClick(GameObject go)
	{
		// Closes this popup and sends the notification that opens SettingWindow.
		destroy();
		AppFacade.getInstance().SendNotification("menuOpen",new ModuleParam("SettingWindow",0,0));
	}

}
