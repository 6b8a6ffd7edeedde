/*
 * Renders one team member slot in a draggable list. The labels, career icon, leader badge and
 * status image are built once, then refilled each time new data arrives. A filled slot shows the
 * member's title, name, career, level and status, and an empty slot shows a placeholder. Leave and
 * kick buttons are created the first time they are needed and only toggled after that. Their
 * clicks, like clicks on the cell itself, are turned into facade notifications or a context menu.
 * initData assumes createChildren has already built the widgets, since it writes to them without
 * null checks.
 */
using UnityEngine;
using AssemblyCSharp;

/// <summary>
/// Team.
/// </summary>
public class TeamroomCell:DragListCell
{
    private UILabel LvLabel;
    private UILabel nameLabel;
    private UIAtlasImage boadSprite;
    /// <summary>
    /// Raw value from setData; TeamMemdata holds the same value cast to TeamMemVo, and a null name
    /// on it marks an empty slot.
    /// </summary>
    private object data;
    private TeamMemVo TeamMemdata;
    private UISprite Icon;
    private UIAtlasImage leadericon;
    private UILabel stateLabel;
    private UIAtlasImage state1;
    private UISprite statedi;
    /// <summary>
    /// Both buttons stay null until a row first needs them, then are reused and shown or hidden on
    /// later refreshes.
    /// </summary>
    private Button QuitBtn;
    private Button KickBtn;



    //玩家角色长方形
    protected override void  createChildren()
    {
        transform.localScale = Vector3.one;
        // Clicks anywhere on the cell go to onAllClick, which opens the player context menu.
        onClick = onAllClick;
        base.createChildren();

        // The frame is the parent of the leader badge, level label and state label, so their
        // coordinates are relative to it.
        boadSprite = UICreate.createUIAtlasImage(gameObject, UrlManager.ModuleAtlasPath("Intensify", "qianghua_frame"), 0, 0, 595, 100);
        boadSprite.setDepth(1);
        boadSprite.enable = false;
        boadSprite.name = "itemBg";
        nameLabel = UICreate.createLabelType(gameObject, "", 101020, -175, 20, 1, 1, 20);
        nameLabel.pivot = UIWidget.Pivot.Left;
        nameLabel.name = "nameLabel";
        nameLabel.depth = 2;
        nameLabel.effectStyle = UILabel.Effect.None;
        // The sprite name is replaced in initData with the member's career number.
        Icon = UICreate.createUISprite(gameObject, "101", -244, 0, null, ChatManager.GetInstance().uiAtlas);
        Icon.depth = 5;
        Icon.SetDimensions(92, 92);



        leadericon = UICreate.createUIAtlasImage(boadSprite.gameObject, UrlManager.ModuleAtlasPath("Team", "icon_duizhang"), -271, 31, 41, 44);
        leadericon.setDepth(8);
        leadericon.gameObject.SetActive(false);


        LvLabel = UICreate.createLabelType(boadSprite.gameObject, "", 107020, -175, -18, 1, 1, 20);
        LvLabel.pivot = UIWidget.Pivot.Left;
        LvLabel.depth = 2;
        LvLabel.effectStyle = UILabel.Effect.None;


        stateLabel = UICreate.createLabelType(boadSprite.gameObject, "", 101020, 106, -12, 1, 1, 20);
        stateLabel.depth = 3;
        state1 = UICreate.createUIAtlasImage(gameObject, UrlManager.ModuleAtlasPath("Team", "zuidui_xicon5"), 106, 9, 16, 22);
        state1.gameObject.SetActive(false);
    }
    public void onAllClick(GameObject go)
    {
        // Empty slots and the local player's own row open no menu.
        if (TeamMemdata.name == null)
        {
            return;
        }
        if (TeamMemdata.objId == PlayerData.getInstance().data.roleId) return;


        MenuListVO menuListVo = new MenuListVO();
        menuListVo.roleID = (long)TeamMemdata.objId;
        menuListVo.roleName = TeamMemdata.name;
        menuListVo.roleLevel = TeamMemdata.lv;
        // Friends get the T_TEAMF menu variant, everyone else T_TEAMNOTF, both carrying the same
        // id, name and level.
        if (FriendsManager.GetInstance().IsMyFriendbyid(TeamMemdata.objId))
        {
            MenuPopUpList.getInstance().showWindow(MenuPopUpList.T_TEAMF, menuListVo);
        }
        else
        {
            MenuPopUpList.getInstance().showWindow(MenuPopUpList.T_TEAMNOTF, menuListVo);
        }
    }

    protected override void setData(object v)
    {
        data = v;
        initData();
    }




    private void initData()
    {
        // Hides buttons and the leader badge first, so a previous member's controls do not linger
        // when setData runs again.
        if (QuitBtn != null)
        {
            QuitBtn.gameObject.SetActive(false);
        }
        if (KickBtn != null)
        {
            KickBtn.gameObject.SetActive(false);
        }
        // Placeholder layout: font size 24 at y -2; a filled slot switches to size 20 at y 20 to
        // make room for the level line below.
        nameLabel.text = "[82460a]" + LanUtil.getValue(LanUtil.getValue(310775));
        nameLabel.fontSize = 24;
        nameLabel.transform.localPosition = new Vector3(-179, -2, 0);
        stateLabel.text = "";
        LvLabel.text = "";
        leadericon.gameObject.SetActive(false);
        TeamMemdata = data as TeamMemVo;
        Icon.spriteName = TeamMemdata.career.ToString();
        

        // Picks controls by viewer role. If the viewer leads, their own row gets a quit button
        // (text 281084) plus the badge, and other rows get a kick button. Otherwise only the
        // viewer's own row gets a quit button (text 281086), and the leader row shows the badge.
        if (TeamMemdata.name != null)
        {
            nameLabel.text = "[3c646e]" +PlayerTitleManager.GetInstance().GetTitleName(TeamMemdata.title)+TeamMemdata.name;
            nameLabel.fontSize = 20;
            nameLabel.transform.localPosition = new Vector3(-179, 20, 0);
            LvLabel.text = ChangeoccManager.GetInstance().Get0ccName(TeamMemdata.career) +"  "+ ChangeoccManager.GetInstance().GetLevellabbylvocc(TeamMemdata.lv, TeamMemdata.career) + LanUtil.getValue(310099);
            if (TeamManager.GetInstance().Myisleader())
            {

                if (TeamManager.GetInstance().isleader(TeamMemdata.objId))
                {

                    if (QuitBtn != null)
                    {
                        QuitBtn.gameObject.SetActive(true);
                    }
                    else
                    {
                    // The name "QuitBtn" is what onClickHandler matches to send the exit
                    // notification.
                    QuitBtn = UICreate.createButton(gameObject, LanUtil.getValue(281084), 208, 0, 150, 55, 24);
                    QuitBtn.name = "QuitBtn";
                    QuitBtn.setDepth(2);
                    QuitBtn.styleName = "ButtonQuit";
                    QuitBtn.onClick = onClickHandler;
                    }
                    leadericon.gameObject.SetActive(true);
                }
                else
                {

                    if (KickBtn != null)
                    {
                        // The name is rewritten on every refresh because onClickHandler sends it
                        // as the id of the member to kick.
                        KickBtn.name = TeamMemdata.objId.ToString();
                        KickBtn.gameObject.SetActive(true);
                    }
                    else
                    {
                    KickBtn = UICreate.createButton(gameObject, LanUtil.getValue(281085), 208, 0, 150, 55, 24);
                    KickBtn.name = TeamMemdata.objId.ToString();
                    KickBtn.setDepth(2);
                    KickBtn.onClick = onClickHandler;
                    KickBtn.styleName = "ButtonQuitnew";
                    }
                }
            }
            else //我
            {

                if (PlayerData.getInstance().data.roleId == TeamMemdata.objId)
                {
                    if (QuitBtn != null)
                    {
                        QuitBtn.gameObject.SetActive(true);
                    }
                    else
                    {
                    QuitBtn = UICreate.createButton(gameObject, LanUtil.getValue(281086), 208, 0, 150, 55, 24);
                    QuitBtn.name = "QuitBtn";
                    QuitBtn.styleName = "ButtonOrange";
                    QuitBtn.setDepth(2);
                    QuitBtn.onClick = onClickHandler;
                    }
                }
                if (TeamManager.GetInstance().isleader(TeamMemdata.objId))
                {
                    leadericon.gameObject.SetActive(true);
                }

            }

            string StateStr = TeamManager.GetInstance().GetstatetxtbyMemVo(TeamMemdata);
            stateLabel.text = StateStr;
            state1.gameObject.SetActive(true);
            string urlf = "zuidui_xicon5";
            // State code 1 or any unlisted code keeps zuidui_xicon5, 2 selects zuidui_xicon6, and
            // 3 hides the image; the Url is still assigned when hidden.
            int changemstate = TeamManager.GetInstance().GetstatetxtbyMemVo1(TeamMemdata);
            if (changemstate == 1) urlf = "zuidui_xicon5";
            if (changemstate == 2) urlf = "zuidui_xicon6";
            if (changemstate == 3)
            {
                state1.gameObject.SetActive(false);
            }

            state1.Url= UrlManager.ModuleAtlasPath("Team", urlf);
        
        }
        else
        {
            // Empty slot: restores the placeholder layout and hides the status image and both
            // buttons.
            nameLabel.text = "[82460a]" + LanUtil.getValue(LanUtil.getValue(310775));
            nameLabel.fontSize = 24;
            nameLabel.transform.localPosition = new Vector3(-179, -2, 0);
            stateLabel.text = "";
            state1.gameObject.SetActive(false);
            LvLabel.text = "";
            if (QuitBtn != null)
            {
                QuitBtn.gameObject.SetActive(false);
            }
            if (KickBtn != null)
            {
                KickBtn.gameObject.SetActive(false);
            }

        }



    }






    private void onClickHandler(GameObject go)
    {
        // A button named "QuitBtn" leaves the team. Any other name is a member id string: a kick
        // button named "1234" sends S_kickTeam with body "1234".
        if (go.name == "QuitBtn")
        {
            AppFacade.getInstance().SendNotification("sExitTeam");
            return;
        }
        else
        AppFacade.getInstance().SendNotification("S_kickTeam", go.name);

    }






    /// <summary>
    /// Only the frame reference is dropped here before base cleanup; the other widget fields keep
    /// their references.
    /// </summary>
    public  override void clean()
    {
            if (boadSprite != null)
            {
                boadSprite = null;
            }



        base.clean();

    }







}
