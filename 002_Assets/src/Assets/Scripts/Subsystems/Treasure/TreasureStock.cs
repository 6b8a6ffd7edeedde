/*
 * Two-pane window with a treasure stock container on the left and the player's pack on the right,
 * both built as child GameObjects under content. OnStart builds them first, then registers
 * TreasureStockMediator and hides the treasure window's center frame effect. The mediator routes
 * notifications back into the internal methods, which reload a container's current page or pass
 * item updates through. destroy shows the effect again, disposes both containers and removes the
 * mediator.
 */
using UnityEngine;
using PureMVC.Interfaces;
using AssemblyCSharp;
/// <summary>
/// 可翻宝位界面
/// </summary>
public class TreasureStock : Window {
	/// <summary>
	/// Click type for the stock container, passed on every reload so refreshed pages keep stock
	/// behaviour.
	/// </summary>
	private PackConfig.cellClickType WAREHOUSE = PackConfig.cellClickType.TREASURE_STOCK;

	private UILabel lblTips;
	private TreasureContainer treasureContainer;
	
	private PackConfig.cellClickType PACK = PackConfig.cellClickType.PACK;
	private PackListContainer packContainer;

	protected override void OnStart(){
		initUI();
		// Registered after initUI, so both containers exist when notifications reach the internal
		// methods.
		AppFacade.getInstance().RegisterMediator(new TreasureStockMediator(this));
		if(TreasureWindow.centerFrameEffect != null)TreasureWindow.centerFrameEffect.gameObject.SetActive(false);
	}
	
	private void initUI(){

		setSize(1000,570);
		
		GameObject container1 = new GameObject();
		treasureContainer = container1.AddComponent<TreasureContainer>();
		container1.name = "treasureContainer";
		container1.layer = this.content.layer;
		container1.transform.parent = this.content.transform;
		treasureContainer.transform.localPosition = new Vector3(83, -103, 0);
		treasureContainer.StartPositionX = -2f;
		treasureContainer.EndPositionX = 1.3f;
		treasureContainer.setDepth(getParentDepth() + 2 );
		// Loads page 0 at first; sortTreasureStock later reloads at currPage instead.
		treasureContainer.setPackItemsData(WAREHOUSE ,0,0);
		treasureContainer.setIsAllSale(false,false); //可翻宝位净身云收  显示
		treasureContainer.setPackBg(new Vector4(180f,-144f,460f,417f));
		treasureContainer.setName();
		
		GameObject container2 = new GameObject();
		packContainer = container2.AddComponent<PackListContainer>();
		container2.name = "packContainer";
		container2.layer = this.content.layer;
		container2.transform.parent = this.content.transform;
		packContainer.transform.localPosition = new Vector3(552,-103,0);
		packContainer.StartPositionX = -2;
		packContainer.EndPositionX = 1.3f;
		packContainer.setDepth(getParentDepth() + 2 );
		packContainer.setPackItemsData(PACK,0,0);
		packContainer.setPackBg(new Vector4(180f,-144f,460f,417f));
		
		// Sent after both containers are built, to request the stock contents.
		AppFacade.getInstance().SendNotification("sTreasureStockInfo");
	}
	
	public override void destroy ()
	{
		if(TreasureWindow.centerFrameEffect != null)TreasureWindow.centerFrameEffect.gameObject.SetActive(true);
		if(treasureContainer!=null) {
			treasureContainer.dispose();
			treasureContainer = null;
		}
		if(packContainer != null) { 
			packContainer.dispose();
			packContainer = null;
		}
		// When opened from an NPC, the flag is cleared here, and with VIP level 0 the Warehouse
		// function is called with false.
		if(WarehouseUtil.openOnNpc) {
			WarehouseUtil.openOnNpc = false;
			if(VipInfoVO.getInstance().vipLevel == 0) MainWinUtil.OpenFunction("Warehouse",false);
		}
		// Removed by name; the string matches TreasureStockMediator.NAME.
		AppFacade.getInstance().RemoveMediator("TreasureStockMediator");
		base.destroy();
	}

	internal void TreasureStockInitFinish ()
	{
		treasureContainer.listItemInitOver();
	}
	internal void PackInitFinsh ()
	{
		packContainer.listItemInitOver();
	}
	internal void sortPack ()
	{
		// Reloads at the current page, so the player's position is kept.
		packContainer.setPackItemsData(PACK,packContainer.currPage,0);
	}
	internal void sortTreasureStock ()
	{
		treasureContainer.setPackItemsData(WAREHOUSE, treasureContainer.currPage, 0);
	}
	internal void updateItems (UpdateVO vo)
	{
		packContainer.updateItems(vo);
	}
	internal void updateTreasureItems (UpdateVO vo)
	{
		treasureContainer.updateItems(vo);
	}
}
