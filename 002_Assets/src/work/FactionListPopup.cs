/*
 * Popup that lists factions in a DragList of FactionLisCell rows, loaded one page at a time.
 * OnStart registers a FactionListMediator, builds the boards and the list, and sends
 * "sCrystal_FactionList" with page 1. The mediator hands each Proto50100633 reply to setData.
 * Reaching the end of the list calls refreshCallBack, which requests the next page until
 * total_page is passed. destroy removes the mediator before tearing down the window.
 */
using AssemblyCSharp;
using Proto;
using System.Collections.Generic;
using UnityEngine;

public class FactionListPopup : Window
{
	private DragList lstFaction;

	private int currentPageIndex = 1;

	private int totalPage = 1;

	private FactionListMediator mediator;

	protected override void OnStart()
	{
		this.gameObject.name = "factionListPopup";
		this.setSize(1000, 570);
		this.mediator = new FactionListMediator(this);
		AppFacade.getInstance().RegisterMediator(this.mediator);
		this.initUI();
	}

	private void initUI()
	{
		this.content.transform.localPosition = new Vector3(178f, -121f, 0f);
		UISprite board = UICreate.createUISprite(this.content, "defaultBaseboard2", 319f, -205f, null, null);
		board.SetDimensions(920, 475);
		UISprite headerBg = UICreate.createUISprite(this.content, "titleBg4", 323f, 6f, null, null);
		headerBg.SetDimensions(845, 36);
		headerBg.depth = 2;
		UILabel headerLabel = UICreate.createLabel(this.content, LanUtil.getValue(110267), -32, 7, 100, 30, 20);
		headerLabel.depth = 3;
		UISprite innerBoard = UICreate.createUISprite(this.content, "defaultBaseboard6", 318f, -220f, null, null);
		innerBoard.SetDimensions(885, 409);
		innerBoard.depth = 2;
		this.lstFaction = new DragList(base.gameObject, new Vector4(0f, -188f, 862f, 440f), DragList.Horizontal, "dragList");
		this.lstFaction.setCell<FactionLisCell>(70, 580, 1, 1, 0f, 0);
		this.lstFaction.setLocation(497, -169, 0);
		this.lstFaction.setBarVisible(false);
		this.lstFaction.isNeedToLoadNextData = true;
		this.lstFaction.autoRefreshNextPageCallBack = new VoidCallback(this.refreshCallBack);
		this.lstFaction.setAutoRefreshPos(323, -435);
		this.lstFaction.depth = base.getParentDepth() + 1;
		this.reqData();
	}

	public void refreshCallBack()
	{
		// The index moves forward before the comparison, so past the last page it sits one above
		// totalPage until a reply resets it.
		this.currentPageIndex++;
		if (this.currentPageIndex <= this.totalPage)
		{
			this.reqData();
		}
		else
		{
			OperateAlert.getInstance().show(LanUtil.getValue(7));
		}
	}

	public void reqData()
	{
		AppFacade.getInstance().SendNotification("sCrystal_FactionList", this.currentPageIndex);
	}

	public void setData(Proto50100633 data)
	{
		this.currentPageIndex = data.page_index;
		this.totalPage = data.total_page;
		// league_set is copied item by item into a List<object>, the type that setListData and
		// addNewData receive.
		List<object> leagues = new List<object>();
		for (int i = 0; i < data.league_set.Count; i++)
		{
			leagues.Add(data.league_set[i]);
		}
		if (this.currentPageIndex == 1)
		{
			this.lstFaction.setListData(leagues);
			// Dragging is turned on only when there is more than one page, and this is set only
			// when page 1 arrives.
			this.lstFaction.dragable(this.totalPage > 1);
		}
		else
		{
			this.lstFaction.addNewData(leagues);
		}
		this.lstFaction.refresh();
	}

	public override void destroy()
	{
		if (this.mediator != null)
		{
			// The mediator is removed under its own name and then nulled, so a second destroy
			// skips this step.
			AppFacade.getInstance().RemoveMediator(this.mediator.MediatorName);
			this.mediator = null;
		}
		base.destroy();
	}
}
