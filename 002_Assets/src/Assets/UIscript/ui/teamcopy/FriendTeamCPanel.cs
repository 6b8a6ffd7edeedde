/*
 * Sub-window offering to add teammates as friends. InitUI fills a horizontal drag list with a
 * FriendTeamCell for each team member who is not the local player and is on neither the friend
 * list nor the black list. The orange button sends a request from every cell, and destroy clears
 * the list and sends "sMyFactionInfo".
 */
using UnityEngine;
using System.Collections.Generic;

using AssemblyCSharp;
public class FriendTeamCPanel : SubWindow
{
	private DragList dragList;
	private List<object> AskList = null;
	protected override void OnStart ()
	{
		z = -550;
		InitUI ();
	}
	public override void destroy ()
	{
		LoadManager.UnloadUnusedAssets ();
		AskList.Clear ();
		AppFacade.getInstance ().SendNotification ("sMyFactionInfo");
		base.destroy ();
	}
	void InitUI ()
	{	
		setSize (580, 320);
		abt = LanUtil.getValue (263050);
		Button btn = UICreate.createButton (content, LanUtil.getValue (263051), 292,-208, 154, 56, 28);
		btn.name = "ALLaccept";
		btn.styleName = "ButtonOrange";
		btn.setDepth (2);
		btn.onClick = OnBtnClick;
		updateReaderQ (3400);
		UISprite boadSprite = UICreate.createUISprite (content, "board2", 290, -55, null, null);
		boadSprite.SetDimensions (560, 230);
		AskList = new List<object>();
		dragList = new DragList(content, new Vector4(0, -55, 560, 210), DragList.Horizontal, "dragList");
		dragList.setLocation (289 , 3, 0);
		dragList.setBarVisible (false);
		dragList.dragable (true);
		int dep = getParentDepth ();
		dragList.depth = dep+1;
		dragList.setCell<FriendTeamCell> (108, 480, 1, 1, 0,0);
		
		// Compares objId with the local roleId and with both FriendsManager dictionaries, so a
		// team made up only of friends leaves the list empty.
		foreach(TeamMemVo vo in TeamManager.GetInstance().MyTeamMes.mems)
		{
			if(vo.objId != PlayerData.getInstance().data.roleId)
			{
				
				if(!FriendsManager.GetInstance().friendList.ContainsKey(vo.objId)
				   && !FriendsManager.GetInstance().blackList.ContainsKey(vo.objId)
				  )
				   AskList.Add(vo);
			}
		}
		dragList.setListData(AskList);
	}

	private void OnBtnClick(GameObject go)
	{
		// Each cell's sendtoadd ignores repeat calls, so cells that already sent a request are
		// skipped.
		foreach (ListCell vo in dragList.getTileList.cellList)
		{
			FriendTeamCell cell = vo as FriendTeamCell;
			cell.sendtoadd();
		}
	}
}
