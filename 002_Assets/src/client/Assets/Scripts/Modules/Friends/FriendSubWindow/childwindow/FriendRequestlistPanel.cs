/*
 * Shows all pending friend invites in a pop-up window and lets the player answer them all at once.
 * InitUI runs from OnStart and copies the invites held by FriendsManager into AskList. It feeds
 * them to a drag list of FriendRequestCell rows, and each row answers its own invite. The two
 * bottom buttons share OnBtnClick, which posts one ConfirmFriendInfo with an all-agree or
 * all-refuse option and then closes the window through destroy.
 */
using System.Collections.Generic;
using UnityEngine;
using AssemblyCSharp;
using msg;
public class FriendRequestlistPanel : SubWindow
{
	//列表 
	
	private DragList dragList;
	
	
	private List<object> AskList;
	
	protected override void OnStart()
	{
		z = -550;
		InitUI();//显示模块
	}
	
	public override void destroy()
	{
		AssemblyCSharp.LoadManager.UnloadUnusedAssets();
		// AskList is created in InitUI, so destroy relies on OnStart having run first.
		AskList.Clear();
		AssemblyCSharp.AppFacade.getInstance().SendNotification("sMyFactionInfo");
		base.destroy();
	}
	
	/// <summary>
	/// Inits the UI.
	/// 初始化界面
	/// </summary>
	private void InitUI()
	{
		setSize(500,500);
		abt = LanUtil.getValue(263013);
		
		// The names given to the two buttons are the strings OnBtnClick compares, so they must be
		// kept in step.
		Button AcceptBtn = UICreate.createButton(content,LanUtil.getValue(263014),405,-390,154,56,28);
		AcceptBtn.name = "ALLaccept";
		AcceptBtn.setDepth(2);
		AcceptBtn.styleName = "ButtonOrange";
		AcceptBtn.onClick = OnBtnClick;
		
		Button refuseBtn = UICreate.createButton(content,LanUtil.getValue(263015),95,-390,154,56,28);
		refuseBtn.name ="ALLrefuseBtn";
		refuseBtn.styleName = "ButtonOrange";
		refuseBtn.setDepth(2);
		refuseBtn.onClick = OnBtnClick;	
		
		updateReaderQ(3400);
		
		UISprite tBg = UICreate.createUISprite(content,"board2",250,-148);
		tBg.SetDimensions(480, 420);
		
		// 生成列表
		
		AskList = new List<object>();
		dragList = new DragList(content,new UnityEngine.Vector4(0,-158,480,420),DragList.Horizontal,"dragList");
		dragList.setLocation(249,8,0);
		dragList.setBarVisible(false);
		dragList.dragable(true);
		
		int depth = this.getParentDepth() + 1;
		dragList.depth = depth;
		dragList.setCell<FriendRequestCell>(100, 480, 1, 1);
		
		// If the invite map is null the list is shown empty; otherwise its values are copied once
		// here into AskList.
		if(FriendsManager.GetInstance()._InviteFriendlist!=null)
		{
			foreach(InviteFriend _Invite in FriendsManager.GetInstance()._InviteFriendlist.Values)
			{
				AskList.Add(_Invite);
			}
		}
		dragList.setListData(AskList);
	}
	//同意bt
	private void OnBtnClick(UnityEngine.GameObject go){
		ConfirmFriendInfo cfi = new ConfirmFriendInfo();
		
		if(go.name == "ALLaccept")
		{
			FloatTextControl.addCenterMulti(LanUtil.getValue(263016));
			// No objIdList is filled for the all options; FriendProxy's confirmAddFriendresponse
			// treats any option other than single agree or refuse by clearing the whole invite map
			// instead of reading ids.
			cfi.opt =(int) ConfirmOperate.Confirm_ALLAGREE;
		}
		else if(go.name =="ALLrefuseBtn")
		{
			FloatTextControl.addCenterMulti(LanUtil.getValue(263017));
			cfi.opt =(int) ConfirmOperate.Confirm_ALLREFUSE;
		}
		
		AppFacade.getInstance().SendNotification("SconfirmAddFriend",cfi);
		// The window closes right after sending, without waiting for the reply.
		destroy();
	}
	
}
