/*
 * Runs a sub-window that lists recommended players in a horizontal DragList of RecomFriendCell,
 * with buttons to add all, refresh, search by name, and open chat or a stranger search. OnStart
 * registers a RecomFriendMediaor, then builds the UI, which closes the chat UI and sends
 * "SrecommendPlayers". Initdata turns a msg.RecommendPlayerList into NewPlayerInfo rows.
 * updataAddFriend and updataAddAllFriend mark rows as added and push them back into the list. One
 * click handler serves every clickable widget and chooses its action by GameObject name.
 */
using UnityEngine;
using System.Collections.Generic;
using AssemblyCSharp;

public class RecomFriendPanel : SubWindow
{
    Dictionary<string, object> InlayconfigData;
    DragList dragList;
    TextInput uiInput;

	/// <summary>
	/// The mediator is registered before InitUI sends its first notification.
	/// </summary>
	protected override void OnStart()
	{
		mediator = new RecomFriendMediaor(this);
		AppFacade.getInstance().RegisterMediator(mediator);
		
        InitUI();

	}

	/// <summary>
	/// Clears the static instance so it no longer points at this panel, unloads unused assets, then
	/// runs the base teardown.
	/// </summary>
	public override void destroy()
    {
        instance = null;
        LoadManager.UnloadUnusedAssets();
        base.destroy();
    }
    /// <summary>
    /// Rows from the last Initdata. The update methods change these same objects, so their
    /// isAddFriend flags persist here.
    /// </summary>
    List<object> playerListData = new List<object>();
    public static RecomFriendPanel instance;
	RecomFriendMediaor mediator;
    /// <summary>
    /// Sets the static instance for the life of the panel; destroy clears it.
    /// </summary>
    void InitUI()
    {
        instance = this;
        setSize(760, 435);
		abt = LanUtil.getValue (263043);
		updateReaderQ(3450);
		UISprite image = UICreate.createUISprite(content, "board1",381,40,null,null);
		image.SetDimensions(725,50);
		image.depth = 2;
		UILabel label = UICreate.createLabelType(content, LanUtil.getValue (263044), 127024, 381, 40,1,1,20);
		label.depth = 3;

        Button addbtn = UICreate.createButton(content, LanUtil.getValue(LanUtil.getValue(310380)), 510, -332, 154, 56, 28);
        addbtn.name = "KeyAddBtn";
        addbtn.styleName = "ButtonOrange";
        addbtn.setSize(150, 50);
        addbtn.setDepth(2);
        addbtn.onClick = OnBtnClick;

        Button btn4 = UICreate.createButton(content, LanUtil.getValue (263045), 665, -332, 154, 56, 28);
        btn4.name = "UnloadBtn";
        btn4.styleName = "ButtonOrange";
        btn4.setSize(150, 50);
        btn4.setDepth(2);
        btn4.onClick = OnBtnClick;


        UISprite image1 = UICreate.createUISprite(content, "board2", 381, -118,null,null);
        image1.SetDimensions(725, 370);


        // The input is capped at 30 characters and 30 bytes, and its Value is read on each click
        // by OnBtnClick.
        uiInput = UICreate.createInput(content, 0, 0, 100, 30);
        uiInput.name = "uiInput";
        uiInput.transform.localPosition = new Vector3(18f, -305f, -1f);
        uiInput.setSize(310, 40);
        uiInput.SetoverflowMethod(UILabel.Overflow.ClampContent);
        uiInput.setText(LanUtil.getValue(263046));
        uiInput.setDepth(3);
        uiInput.maxChars = 30;
        uiInput.maxBytes = 30;
        uiInput.SetLabPos(new Vector3(5, -12, 0));

        // These two image buttons are parented to this.gameObject rather than content. They get
        // 50-unit colliders, and their names select the branch in OnBtnClick.
        UIAtlasImage img = UICreate.createUIAtlasImage(this.gameObject, UrlManager.ModuleAtlasPath("chat", "hy_btn_tjhy"),350, -400, 40, 40);
        img.onClick = OnBtnClick;
        img.name = "findbtn";
        img.setDepth(5);
        img.setBoxColliderPro(Vector3.zero, new Vector3(50f, 50f, 50f));

        UIAtlasImage img1 = UICreate.createUIAtlasImage(this.gameObject, UrlManager.ModuleAtlasPath("chat", "hy_btn_duihua"), 395, -400, 40, 40);
        img1.onClick = OnBtnClick;
        img1.name = "charPritive";
        img1.setDepth(5);
        img1.setBoxColliderPro(Vector3.zero, new Vector3(50f, 50f, 50f));


        dragList = new DragList(content, new Vector4(175, -100, 714, 302), DragList.Horizontal, "dragList");
        dragList.setCell<RecomFriendCell>(106, 352, 2, 2, 0, 0);
        dragList.setLocation(206, -50, 0);
        dragList.setBarVisible(false);
        // The list is placed one depth above the parent window.
        int depth = this.getParentDepth() + 1;
        dragList.depth = depth;
		dragList.dragable(true);
        ChatManager.GetInstance().CloseChatUI();
        AppFacade.getInstance().SendNotification("SrecommendPlayers");
    }

    /// <summary>
    /// Ignored until InitUI has built the list. Each call discards the old rows and marks every new
    /// row as not yet added.
    /// </summary>
    public void Initdata(msg.RecommendPlayerList data)
    {
        if (dragList == null)
            return;
        playerListData.Clear();
        foreach (msg.PlayerInfo info in data.playerList)
        {
            NewPlayerInfo ng = new NewPlayerInfo();
            ng.isAddFriend = false;
            ng.level = info.level;
            ng.name = info.name;
            ng.objId = info.objId;
            ng.occ = info.occ;
            playerListData.Add(ng);
        }
        dragList.setListData(playerListData);
    }

    /// <summary>
    /// Rows whose objId equals Id are flagged. A fresh list holding the same objects is pushed so
    /// the cells redraw; if nothing matches, the list is still reset with unchanged rows.
    /// </summary>
    public void updataAddFriend(double Id)
    {
        List<object> newListData = new List<object>();
        for (int i = 0; i < playerListData.Count; i++)
        {
            NewPlayerInfo ng = playerListData[i] as NewPlayerInfo;
            if (ng.objId == Id)
            {
                ng.isAddFriend = true;
            }
            newListData.Add(ng);
        }
        dragList.setListData(newListData);
    }

    /// <summary>
    /// Flags every row as added, then pushes the same objects back as a new list.
    /// </summary>
    public void updataAddAllFriend()
    {
        List<object> newListData = new List<object>();
        for (int i = 0; i < playerListData.Count; i++)
        {
            NewPlayerInfo ng = playerListData[i] as NewPlayerInfo;
            ng.isAddFriend = true;
            newListData.Add(ng);
        }

        dragList.setListData(newListData);
    }

    /// <summary>
    /// findname is read first and shared by every branch. The search branch sends it untrimmed, and
    /// only an exactly empty string gets the float text.
    /// </summary>
    void OnBtnClick(GameObject go)
    {
        string findname = uiInput.Value;
		if (go.transform.name == "findbtn")
        {

            if (findname == "")
            {
                FloatTextControl.addCenterMulti(LanUtil.getValue (263047));
            }
            else
                AppFacade.getInstance().SendNotification("sFindFriend", findname);
        }
        else if (go.transform.name == "UnloadBtn")
        {
            AppFacade.getInstance().SendNotification("SrecommendPlayers");
        }
        else if (go.transform.name == "KeyAddBtn")
        {
            AppFacade.getInstance().SendNotification("Saddallfriend");
        }
        else if (go.transform.name == "charPritive")
        {
            // For a name found among friends, list index 1 is chosen and the friend menu module is
            // opened. Otherwise vipType below 3 only shows a message: vipType 2 sends nothing.
            // From 3 upward, index 4 is set and "sSearchStranger" is sent.
            FriendsManager instance = FriendsManager.GetInstance();

            bool isFriend = instance.IsMyFriendbyName(findname);

            instance.openListType = 1;
            if (isFriend)
            {
                instance.openListIndex = 1;
                AppFacade.getInstance().SendNotification("menuOpen", new ModuleParam("recomfriendpanel", -1, 0));
                AppFacade.getInstance().SendNotification("rupdataSub", 1);
            }
            else{

                if (PlayerData.getInstance().data.vipType < 3)
                {
					FloatTextControl.addCenterMulti(LanUtil.getValue(LanUtil.getValue(310381)));
                }
                else
                {
                    instance.openListIndex = 4;
                    AppFacade.getInstance().SendNotification("sSearchStranger", findname);
                }
               
            }
        }
    }


}
