/*
 * Shows pending faction join requests as FactionRequestCell rows in a drag list, with accept-all
 * and reject-all buttons. InitUI builds the window and copies FactionManager's MFactionRequestList
 * into the list data. Either button posts its notification and then closes the window. destroy
 * clears the copied list, clears TeamManager's invitation list unless opentype is 1, and requests
 * fresh faction info with "sMyFactionInfo".
 */
using UnityEngine;
using System.Collections.Generic;
using AssemblyCSharp;
using msg;

public class FactionRequestlistPanel : SubWindow {
	private DragList dragList;
	private List<object> AskList;

	protected override void OnStart(){
		z = -550;
		InitUI ();
	}

	public override void destroy(){
		LoadManager.UnloadUnusedAssets ();
		AskList.Clear ();
		if (TeamManager.GetInstance ().opentype != 1) {
			TeamManager.GetInstance ().invitaTeamlist.Clear ();
		}
		AppFacade.getInstance ().SendNotification ("sMyFactionInfo");
		base.destroy ();
	}

	private void InitUI(){
		setSize (500,500);
		abt = LanUtil.getValue(108196);
		Button allBtn = UICreate.createButton (content, LanUtil.getValue(108197), 405, -390, 154, 56, 28);
		allBtn.name = "ALLaccept";
		allBtn.setDepth (2);
		allBtn.onClick = OnBtnClick;
		Button ALLrefuseBtn = UICreate.createButton (content, LanUtil.getValue(108198), 95, -390, 154, 56, 28);
		ALLrefuseBtn.name = "ALLrefuseBtn";
		ALLrefuseBtn.setDepth (2);
		ALLrefuseBtn.onClick = OnBtnClick;

		allBtn.styleName = ALLrefuseBtn.styleName = "ButtonOrange";

		UISprite Window_Board = UICreate.createUISprite (content, "board2", 0 + 250f, -60 - 88f, null, null);
		Window_Board.SetDimensions (480, 420);

		AskList = new List<object> ();
		dragList = new DragList (content
			, new Vector4 (0f, -158f, 480, 420)
			, DragList.Horizontal
			, "dragList"
		);
		dragList.setLocation(249,8,0);
		dragList.setBarVisible(false);
		dragList.dragable (true);
		int depth = getParentDepth ()+1;
		dragList.depth = depth;
		dragList.setCell<FactionRequestCell> (100, 480, 1, 1, 0f, 0);
		// A null request list leaves the drag list empty instead of failing.
		if (FactionManager.GetInstance ().MFactionRequestList != null) {
			foreach (var item in  FactionManager.GetInstance ().MFactionRequestList) {
				AskList.Add (item);
			}
		}
		dragList.setListData(AskList);
	}

	void OnBtnClick(GameObject go)
	{
		if (go.name == "ALLaccept") {
			//接受全部
			AppFacade.getInstance ().SendNotification ("sAcceptallFactionAudit");
		}
		else if (go.name == "ALLrefuseBtn") {
			//全部拒绝
			AppFacade.getInstance ().SendNotification ("sRejectallFactionAudit");
		}
		// Both named buttons reach this point, so every click closes the panel after its
		// notification is sent.
		destroy ();
	}
}
