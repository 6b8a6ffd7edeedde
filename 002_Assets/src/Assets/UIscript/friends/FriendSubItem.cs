/*
 * Builds and runs one row of the friends list. Start creates the background, the VIP sprites, the
 * name and level labels, the occupation icon, the status sprite and a menu button, then fills them
 * from mdata. Selection is shared through the FriendsManager singleton: NowFriendSubItem holds the
 * highlighted row, and _personCommonInfo or Tallwithid decides which row reselects itself when it
 * is built or refilled. Clicking a row selects it and sends "init_chatview". The menu button opens
 * a popup chosen by the current tab's Mtype.
 */
using System;
using UnityEngine;
using AssemblyCSharp;

public class FriendSubItem : MonoBehaviour
{
	/// <summary>
	/// Shared manager, read for selection state, the current tab type and the friend list.
	/// </summary>
	private FriendsManager FM = FriendsManager.GetInstance();
	
	private UISprite rootBg;
	private UILabel nameLabel;
    private UILabel lvLabel;
	private String name;
	private BoxCollider bc;
	private UIEventListener listener;
	private int mainType;
	private UISprite Icon;
	/// <summary>
	/// Row data. It may be set before Start, which then fills the widgets from it, or later through
	/// SetData.
	/// </summary>
	public msg.personCommonInfo mdata;
	private UISprite board9;


    private UISprite lvspr;
    private UISprite lvspr1;
    private UISprite lvspr2;

	void Start ()
	{
		
		rootBg = UICreate.createUISprite(gameObject, "board3_1", 2, 0, null, MyUISettings.atlas4);	
		rootBg.SetDimensions(330, 85, 1);
		rootBg.depth = 2;

        // The three VIP sprites form "V" plus up to two digit sprites; Start shows or hides them
        // from mdata.vip.
        lvspr = UICreate.createUISprite(gameObject, "V", -153, 30, null, null);
        lvspr.depth = 5;

        lvspr1 = UICreate.createUISprite(gameObject, "VIP_txt1", -137, 30, null, MyUISettings.number);
        lvspr1.depth = 5;

        lvspr2 = UICreate.createUISprite(gameObject, "VIP_txt5", -123, 30, null, MyUISettings.number);
        lvspr2.depth = 5;

		nameLabel = UICreate.createLabelType(gameObject, name, 101, 0, 0, 1, 1, 20);
		nameLabel.fontSize = 25;
		nameLabel.pivot = UIWidget.Pivot.Left;
		nameLabel.name = "nameLabel";
		nameLabel.transform.localPosition = new Vector3(-80, 15);
		nameLabel.depth = 3;

		lvLabel = UICreate.createLabelType(gameObject, name, 107020, 0, 0, 1, 1, 20);
		lvLabel.pivot = UIWidget.Pivot.Left;
		lvLabel.name = "nameLabel";
		lvLabel.transform.localPosition = new Vector3(-60, -18);
		lvLabel.depth = 3;
		
		Icon = UICreate.createUISprite(gameObject, "000", -120, 0, null, ChatManager.GetInstance().uiAtlas);
		Icon.SetDimensions(70,70);
		Icon.depth = 4;

		// Menu button; its handler showmen opens the popup menu for this row's player.
		UISprite men = UICreate.createUISprite(gameObject,"yiwen",143,20,showmen,null);		
		men.SetDimensions(34,34);
		men.depth = 5;
		
		board9 = UICreate.createUISprite(gameObject, "liuchang", -70, -18, null, ChatManager.GetInstance().uiAtlas);
		board9.SetDimensions(20,20);
		board9.depth = 2;
		
		
		// The drag component passes drags on the row to the surrounding scroll list, and the
		// collider, taller than the 85-high background, receives the clicks that go to OnAllClick.
		gameObject.AddComponent<UIDragPanelContents>();
		bc = gameObject.AddComponent<BoxCollider>();
		bc.center = Vector3.zero;
		bc.size = new Vector3(330, 100);
		listener = gameObject.AddComponent<UIEventListener>();
		listener.onClick += OnAllClick;
		if (mdata != null) 
		{
			Icon.spriteName = mdata.occ.ToString ();
            int lv = mdata.vip;
            // VIP 0 hides all three sprites; a negative value matches none of the branches and
            // leaves them as created.
            if (lv == 0)
            {
                lvspr.gameObject.SetActive(false);
                lvspr1.gameObject.SetActive(false);
                lvspr2.gameObject.SetActive(false);
            }

            if (lv > 0 && lv < 10)
            {
                 lvspr.gameObject.SetActive(true);
                 lvspr1.gameObject.SetActive(true);
                 lvspr2.gameObject.SetActive(false);
                lvspr1.spriteName = "VIP_txt" + lv;
            }

            // Two-digit values show a fixed 1 and then lv - 10, so VIP 12 sets VIP_txt1 and
            // VIP_txt2.
            if (lv >= 10)
            {
                lvspr.gameObject.SetActive(true);
                lvspr1.gameObject.SetActive(true);
                lvspr2.gameObject.SetActive(true);
                lvspr1.spriteName = "VIP_txt1";
                lvspr2.spriteName = "VIP_txt" + (lv - 10);
            }
			lvLabel.text = ChangeoccManager.GetInstance().GetLevellabbylvocc(mdata.level,mdata.occ) + LanUtil.getValue(263010);
			// isOnline 1 picks the weihu status sprite, a tinted icon and a grey name; any other
			// value picks liuchang, an untinted icon and a blue-grey name.
			if(mdata.isOnline ==1)
			{
				
				board9.spriteName = "weihu";
				Icon.color = new Color (0, 1, 1, 1);

				nameLabel.text = "[828282]" + mdata.name;
				lvLabel.color = new Color (130f/255f, 130f/255f, 130f/255f, 1f);
			}
			else
			{
				
				board9.spriteName = "liuchang";
				Icon.color = Color.white;
				nameLabel.text = "[3c646e]" + mdata.name;
				lvLabel.color = new Color (60f/255f, 100f/255f, 110f/255f, 1f);
			}


			// Reselects the row that was selected before the list was rebuilt, matching by objId.
			// A stored person takes priority, and Tallwithid is used only when none is stored.
			if(FM._personCommonInfo != null){
				if(FM._personCommonInfo.objId == mdata.objId)
					OnAllClick(gameObject);
			}else{
				if(mdata.objId == FM.Tallwithid)
				{
					OnAllClick(gameObject);
				}
			}
		}

		
	}
	/// <summary>
	/// On tab type 3 it shows a floating message instead of selecting. Otherwise it does nothing
	/// for the row already selected; for any other row it un-highlights the previous one, makes
	/// this the shared selection, stores its data and asks the chat view to load it.
	/// </summary>
	private void OnAllClick(GameObject go)
	{
		if (FM.NowFriendWithSubCell.Mtype == 3) {
			FloatTextControl.addCenterMulti (LanUtil.getValue (263021));
		} else {
			if (FM.NowFriendSubItem == this)
				return;
			if (FM.NowFriendSubItem == null) {
				FM.NowFriendSubItem = this;
				Select (true);
			} else {
				FM.NowFriendSubItem.Select (false);
				FM.NowFriendSubItem = this;
				Select (true);
			}
			FM._personCommonInfo = mdata;
            AppFacade.getInstance().SendNotification("init_chatview", mdata);
		}

	}
	/// <summary>
	/// Stores the new data. Widgets are refreshed only once Icon exists, that is after Start, since
	/// before then Start reads mdata itself. The refresh sets the icon, name, level label (with
	/// text 263018) and status sprite, then repeats the reselection check.
	/// </summary>
	public void SetData(object obj){

		mdata = obj as msg.personCommonInfo;
		if(Icon != null){
			Icon.spriteName = mdata.occ.ToString();
			string viplow = VipInfoVO.getInstance ().getVipLv () == 0 ? "" : "V:" + VipInfoVO.getInstance ().getVipLv ();
			nameLabel.text = "[3c646e]" + mdata.name;
			
			lvLabel.text = ChangeoccManager.GetInstance().GetLevellabbylvocc(mdata.level,mdata.occ)+ LanUtil.getValue(263018);
			
			if (mdata.isOnline == 1) {
				board9.spriteName = "weihu";
			} else {
				board9.spriteName = "liuchang";
			}
			
			if(FM._personCommonInfo != null){
				if(FM._personCommonInfo.objId == mdata.objId)
					OnAllClick(gameObject);
			}else{
				if(mdata.objId == FM.Tallwithid)
				{
					OnAllClick(gameObject);
				}
			}
		}
       
	}
	/// <summary>
	/// Destroys the background and name label objects, then the row's own GameObject.
	/// </summary>
	public void Clean(){
		if(rootBg != null){
			Destroy(rootBg.gameObject);
		}
		if(nameLabel != null){
			Destroy(nameLabel.gameObject);
		}
		if (gameObject != null) {
			Destroy (gameObject);
		}
	}

	/// <summary>
	/// Highlighting only swaps the background sprite between board3_2 and board3_1.
	/// </summary>
	public void Select(bool s){
		if(s)rootBg.spriteName = "board3_2";
		else rootBg.spriteName = "board3_1";
	}


	/// <summary>
	/// Opens the popup with this player's id, name and level. Tab types 0 and 1 use the friend menu
	/// for players in friendList and the enemy menu otherwise; 2 uses the enemy menu, 3 the
	/// black-list menu, and any other type the stranger menu.
	/// </summary>
	private void showmen(GameObject go)
	{
		
		MenuListVO vo = new MenuListVO ();
		vo.roleID = (long)mdata.objId;
		vo.roleName = mdata.name;
		vo.roleLevel = mdata.level;
		
		if(FM.NowFriendWithSubCell.Mtype == 0 || FM.NowFriendWithSubCell.Mtype == 1){
			if(FM.friendList.ContainsKey(mdata.objId))
			{
				MenuPopUpList.getInstance().showWindow(MenuPopUpList.T_FRIEND, vo);
				
			}else{
				MenuPopUpList.getInstance().showWindow(MenuPopUpList.T_ENEMY, vo);
			}
		}
		else if(FM.NowFriendWithSubCell.Mtype == 2)
		{
			MenuPopUpList.getInstance().showWindow(MenuPopUpList.T_ENEMY, vo);
		}
		else if(FM.NowFriendWithSubCell.Mtype == 3)
		{
			MenuPopUpList.getInstance().showWindow(MenuPopUpList.T_BLACK, vo);
		}
		else{
			MenuPopUpList.getInstance().showWindow(MenuPopUpList.T_STRANGER, vo);
		}
	}
	
	
}
