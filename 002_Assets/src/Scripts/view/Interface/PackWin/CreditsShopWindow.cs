/*
 * Shows the credits shop, a two-column scrolling grid of CreditsShopCell entries, with a label
 * giving the player's current draw score. Opening the window requests the shop list, and SetData
 * builds the grid from the reply. SetCredits redraws the label after the shared score total
 * changes.
 */
using UnityEngine;
using msg;
using System;
using PureMVC.Patterns;
using AssemblyCSharp;

public class CreditsShopWindow : SubWindow
{
	public static CreditsShopWindow instance;
	UILabel bagDes;
	UISprite bgContent;
	DragList dragList;
	protected override void OnStart()
	{
		instance = this;
		gameObject.name = "CreditsShopWindow";

		setSize (735, 440);
		updateReaderQ (3600);
		
		styleName = styleType;
		
		abt = LanUtil.getValue(LanUtil.getValue(310812));
		InitUI ();
	}

	void InitUI()
	{
		bgContent = UICreate.createUISprite (content,"board2",367,-117);
		bgContent.SetDimensions (710,350);

		// The label is formatted from the shared static score total, not from the server reply.
		bagDes = UICreate.createLabelType (content, String.Format (LanUtil.getValue (231001), EquipTreasureWindow.cjScoreTotle), 124, 90, -325, 1, 1, 22);

		// The reply is expected to arrive later as an EquipCJScoreStore passed to SetData.
		AppFacade.getInstance ().SendNotification ("sGetCreditsShop");
	}

	public void SetCredits()
	{
		bagDes.text = String.Format (LanUtil.getValue (231001), EquipTreasureWindow.cjScoreTotle);
	}

	protected override void OnLaterStart()
	{
		base.OnLaterStart();
		titleSprite.gameObject.SetActive (true);
		
		abt = LanUtil.getValue(231002);
	}
	/// <summary>
	/// Each call builds a new DragList, so calling it twice stacks two grids.
	/// </summary>
	public void SetData(object data)
	{
		// If the body is not an EquipCJScoreStore, vo is null and the loop below throws.
		EquipCJScoreStore vo = data as EquipCJScoreStore;
		bagDes.text = String.Format (LanUtil.getValue (231001), EquipTreasureWindow.cjScoreTotle);
	
		dragList = new DragList (bgContent.gameObject, new Vector4 (175, -115, 700, 340), DragList.Horizontal, "dragList");
		dragList.setLocation (-175, 115, 0);
		dragList.depth = getParentDepth () + 1;
		dragList.getTileList.cellHeight = 115f;
		dragList.getTileList.cellWidth = 350f;
		// Cells are 350 wide and two fit per line, so the 700-wide list shows two columns.
		dragList.getTileList.maxPerLine = 2;
		
		for (int i = 0; i < vo.itemList.Count; i++)
		{
			UISprite sprite = UICreate.createUISprite (dragList.getTileList.gameObject, "board_shangcheng", 0, 0);
			sprite.SetDimensions (340, 105);
			sprite.depth = 0;

			// The collider and drag component let the cell respond to clicks and scroll the list.
			BoxCollider boxCollider = sprite.gameObject.AddComponent<BoxCollider> ();
			boxCollider.size = new Vector2 (sprite.width, sprite.height);
			sprite.gameObject.AddComponent<UIDragPanelContents> ();

			CreditsShopCell tempCell = sprite.gameObject.AddComponent<CreditsShopCell> ();
			tempCell.SetData (vo.itemList[i]);
		}
		
	}
	public override void destroy()
	{
		base.destroy();
	}
}
