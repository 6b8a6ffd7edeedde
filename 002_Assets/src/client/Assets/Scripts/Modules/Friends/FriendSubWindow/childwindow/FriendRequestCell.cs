/*
 * Shows one pending friend invite as a row of a drag list and lets the player answer it. The list
 * hands an InviteFriend to setData, and initData copies it into the name and level labels and the
 * stored id. It also resets the row so both buttons show. Either button builds a ConfirmFriendInfo
 * that holds only that one id and posts it as the SconfirmAddFriend notification. The buttons are
 * then swapped for the status label, so a row answers only once until it is given new data.
 */
using System.Collections.Generic;
using UnityEngine;
using AssemblyCSharp;
using msg;
public class FriendRequestCell : DragListCell
{
	private UILabel indexLabel;
	private UILabel nameLabel ;
	private UILabel LvLabel;
	private UIAtlasImage boadSprite;
	/// <summary>
	/// Raw object handed in by the list; initData casts it to InviteFriend.
	/// </summary>
	private object data;
	private InviteFriend _InviteFriend;
	private Button AgreeBtn;
	private Button refuseBtn;
	
	/// <summary>
	/// The invite sender's objId kept as text; onClickHandler parses it back to a double for the
	/// request.
	/// </summary>
	private string objid;
	
	private UILabel state;//状态
	protected override void createChildren ()
	{
		transform.localScale = Vector3.one;
		// Row clicks go to onAllClick, which does nothing, so only the two buttons react.
		this.onClick = onAllClick;
		base.createChildren ();
		
		boadSprite = UICreate.createUIAtlasImage (gameObject , UrlManager.ModuleAtlasPath("Intensify" , "qianghua_frame"), 0 , 0 , 470 , 100);
		boadSprite.setDepth (1);
		boadSprite.enable = false;
		boadSprite.name = "itemBg";
		
		nameLabel = UICreate.createLabelType(gameObject, "",124024,-200,20,1,1,20);
		nameLabel.pivot = UIWidget.Pivot.Left;
		nameLabel.name = "nameLabel";
		nameLabel.depth = 2;
		
		LvLabel = UICreate.createLabelType (gameObject , "",129022,-200,-10,1,1,20);
		LvLabel.pivot = UIWidget.Pivot.Left;
		LvLabel.name="LvLabel";
		LvLabel.depth =2;

		// Both buttons sit on the frame sprite and share onClickHandler, which tells them apart by
		// the GameObject names set here, so these names must stay equal to the strings it
		// compares.
		AgreeBtn = UICreate.createButton(boadSprite.gameObject,LanUtil.getValue(263007),180,10,80,50,28);
		AgreeBtn.name ="AgreeBtn";
		AgreeBtn.setDepth(2);
		AgreeBtn.styleName = "ButtonOrange";
		AgreeBtn.onClick = onClickHandler;
		refuseBtn = UICreate.createButton(boadSprite.gameObject,LanUtil.getValue(263008),90,10,80,50,28);
		refuseBtn.name ="refuseBtn";
		refuseBtn.setDepth(2);
		refuseBtn.styleName = "ButtonOrange";
		refuseBtn.onClick = onClickHandler;
		//状态
		state = UICreate.createLabelType (gameObject ,LanUtil.getValue(263009),101026,120,0,1,1,20);
		// Hidden until a button is pressed; initData hides it again for each new invite.
		state.gameObject.SetActive(false);
	}
	
	private void onAllClick(UnityEngine.GameObject go)
	{
		
	}
	
	protected override void setData (object v)
	{
		data = v;
		initData ();
	}
	
	private void initData()
	{
		_InviteFriend = data as InviteFriend;
		
		nameLabel.text = _InviteFriend.name;

		objid = _InviteFriend.objId.ToString();
		
		
		// Level text comes from ChangeoccManager for the invite's level, followed by a fixed
		// localized suffix.
		LvLabel.text = (ChangeoccManager.GetInstance().GetLevellabbylv(_InviteFriend.level)+ LanUtil.getValue(263010));
		
		// Reset both buttons and the status label, because a row that answered an earlier invite
		// had them swapped.
		AgreeBtn.gameObject.SetActive(true);
		refuseBtn.gameObject.SetActive(true);
		state.gameObject.SetActive(false);
	}
	
	public override void clean()
	{
		if (boadSprite != null)
		{
			boadSprite = null;
		}

		base.clean ();
	}
	
	private	void onClickHandler(GameObject go){
		//这个很简单，直接发送 
		ConfirmFriendInfo cfi = new ConfirmFriendInfo();
		cfi.objIdList = new List<double>();
		// Agree shows the status label at once; refuse only sets its text, and the label is shown
		// for both after the send.
		if(go.name == "AgreeBtn")
		{
			cfi.opt =(int) ConfirmOperate.Confirm_AGREE;
			state.gameObject.SetActive(true);
			state.text = LanUtil.getValue(263011);
		}
		else if(go.name =="refuseBtn")
		{
			cfi.opt =(int) ConfirmOperate.Confirm_REFUSE;
			state.text = LanUtil.getValue(263012);
		}
		// One id per request, parsed back from the stored text, so initData must have run before a
		// click.
		cfi.objIdList.Add(double.Parse(objid));
			
		AppFacade.getInstance().SendNotification("SconfirmAddFriend",cfi);
		
		state.gameObject.SetActive(true);
		// Hiding both buttons keeps the row from sending a second answer for the same invite.
		AgreeBtn.gameObject.SetActive(false);
		refuseBtn.gameObject.SetActive(false);
	}
}
