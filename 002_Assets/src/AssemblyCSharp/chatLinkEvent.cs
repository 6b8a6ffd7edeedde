/*
 * Turns clicks on chat text into game actions. It is attached to each chat message label, and may
 * also sit on voice sprites. OnClick reads the link under the touch point from the UILabel, splits
 * it on commas, and the first field picks a handler. Most handlers close the chat UI and raise an
 * AppFacade notification, open a detail view, or start auto-routing. Clicking a sprite asks for a
 * voice message instead. The owning container must set parent, DragPanel and msgPanel before
 * nameClick can place its popup; tempVoiceID and playORstop carry the voice play/stop state from
 * one click to the next.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using Proto;
using AssemblyCSharp;

public class chatLinkEvent : MonoBehaviour 
{
	/// <summary>
	/// 创建弹出菜单列表
	/// </summary>
	private ChatInfoList infoList;
	/// <summary>
	/// Parent object under which nameClick creates the ChatInfoList popup; it must be assigned
	/// before a name is clicked.
	/// </summary>
	public GameObject parent;
	/// <summary>
	/// mesPanel容器部分
	/// </summary>
	public GameObject DragPanel;
	/// <summary>
	/// 容器子对象
	/// </summary>
	public GameObject msgPanel;
    /// <summary>
    /// Also picks the popup's x position when DragPanel is set: -25 for 1 and 220 for any other
    /// value.
    /// </summary>
    public int type = 1;//0 世界  1频道
    /// <summary>
    /// Opens a popup menu for a clicked player name, or the player's own info view when the name is
    /// the local player's.
    /// </summary>
    public void nameClick(string roleID)
    {
        // Expects "roleId/roleName/row"; the third field is read only when DragPanel is null, and
        // the first must be numeric or Convert throws.
        string[] datas = roleID.Split('/');
        MenuListVO vo = new MenuListVO();
        vo.roleID = System.Convert.ToInt64(datas[0]);
        vo.roleName = datas[1];
        vo.roleLevel = 2;
		// Matched by nickname, not role id: clicking your own name records yourself as the look
		// target instead of opening the menu.
		if (vo.roleName == PlayerData.getInstance().data.nickname) 
		{
			OtherPlayerData.currentWantLookRoleID = vo.roleID;
			OtherPlayerData.lookType = 2;
            // The info view opens only at level 2 or above; lower levels still get the look target
            // set but see nothing.
            if (!(PlayerData.getInstance().data.lvl < 2))
                AppFacade.getInstance().SendNotification("menuOpen", new ModuleParam("otherPlayerInfo", 0, 0));
            return;
		}
        // Without a scroll panel the popup sits in a fixed column, offset by the row index taken
        // from the link.
        if (DragPanel == null)
        {
            // Only one popup per component: while the existing ChatInfoList is alive, further
            // clicks do nothing (Unity reports a destroyed component as null, which allows a new
            // one).
            if (infoList == null)
            {
                infoList = UICreate.createGameObject(parent, 0, 0).AddComponent<ChatInfoList>();
                infoList.name = "ChatInfoList";
                // Row index 2 gives y = -60 + -47 * 2 = -154.
                infoList.setLocation(170, -60 + -47 * System.Convert.ToInt32(datas[2]), 0);
                infoList.setData(vo);
            }
        }
        else
        {
            UIPanel panel = DragPanel.GetComponent<UIPanel>();
            if (infoList == null)
            {
                infoList = UICreate.createGameObject(parent, 0, 0).AddComponent<ChatInfoList>();
                infoList.name = "ChatInfoList";
                // Adds the message row's offset to the scroll panel's offset, so the popup follows
                // the current scroll, then shifts it 60 units down.
                int y = (int)msgPanel.transform.localPosition.y + (int)panel.transform.localPosition.y - 60;
                if (type==1)
                {
                    infoList.setLocation(-25,y, 0);
                }else
                {
                    infoList.setLocation(220, y, 0);
                }
                infoList.setData(vo);
            }
        }
    }
    /// <summary>
    /// 申请加入队伍
    /// </summary>
    /// <param name="roleID"></param>
    public void teamApply(string roleID)
    {
        AppFacade.getInstance().SendNotification("S_TEAM_APPLYIN", roleID);
    }
    /// <summary>
    /// 语音
    /// </summary>
    /// <param name="voiceID"></param>
    public void getVoice(string voiceID)
    {
        // A second click on the voice that is already playing toggles playORstop. When it turns
        // true, the id is recorded once as not needing to be saved and AudioManager.msgHandler is
        // called. When it turns false, the code falls through and requests the voice again.
        if (AudioManager.isPlayingVioce  &&  tempVoiceID == voiceID)
        {
            playORstop = !playORstop;
            if (playORstop)
            {
                if (chatMsgData.noNeedSaveVoiceIDList.IndexOf(voiceID) == -1)
                {
                    chatMsgData.noNeedSaveVoiceIDList.Add(voiceID);
                }
                AudioManager.msgHandler();
                return;
            }
        }
        // New voice, nothing playing, or the toggle turned off: reset the flag and remember this
        // id so the next click can be compared.
        playORstop = false;
        tempVoiceID = voiceID;
        // Expects "voiceId/channel"; both parts are converted to numbers before the sVoiceMsg
        // request.
        string[] datas = voiceID.Split('/');
        Hashtable data = new Hashtable();

        data.Add("voice_id", System.Convert.ToInt64(datas[0]));
        data.Add("channel", System.Convert.ToInt32(datas[1]));

        AppFacade.getInstance().SendNotification("sVoiceMsg",data);
    }
    /// <summary>
    /// Voice toggle state kept between clicks on this component.
    /// </summary>
    string tempVoiceID = "";
    bool playORstop = false;
    /// <summary>
    /// 炫耀
    /// </summary>
    /// <param name="flauntID"></param>
    public void getFlaunt(string flauntID)
    {
        // Opens the flaunt window first, then asks for its content by numeric id.
        AppFacade.getInstance().SendNotification("menuOpen", new ModuleParam("flaunt",0,0));
        AppFacade.getInstance().SendNotification("sGetFlauntInfo", System.Convert.ToInt64(flauntID));
    }

    public void JoinFaction(long factionId)
    {
        // Closes chat before sending the join request; the faction id is wrapped in a one-item
        // list for the notification.
        ChatManager.GetInstance().CloseChatUI();
        List<object> li = new List<object>();
        li.Add(factionId);
        AppFacade.getInstance().SendNotification("sJoinInFaction", li);
    }

    public void UnifHistoryMsg(string type)
    {
        if (type == "Unif") //合服
        {
        }
    }
    /// <summary>
    /// Only activity 1031 has a handler; any other id is ignored.
    /// </summary>
    void GotoActivity(int Activityid)
    {
        switch (Activityid)
        {
            case 1031://抢礼物
                ChatManager.GetInstance().CloseChatUI();
                AppFacade.getInstance().SendNotification("menuOpen", new ModuleParam("RestrictedgiftWindow"));
                break;
        }
    }
    /// <summary>
    /// Auto-routes to a point in a scene from string coordinates, parsed with int.Parse, which
    /// throws on non-numeric text.
    /// </summary>
    void GotoNow(string senceid, string x, string y)
    {
        // Scene ids in the 1085xxx and 4002xxx ranges are first checked against their feature
        // unlocks, and the route stops with a warning when the feature is closed.
        if (isfuben(senceid))
        {
            if (int.Parse(senceid) / 1000 == 1085 && !FunctionManager.GetInstance().IsOpenedFunction("LingShouDaBao"))
            {
                FunctionManager.GetInstance().ShowWarn("LingShouDaBao");
                return;
            }else if (int.Parse(senceid) / 1000 == 4002 && !FunctionManager.GetInstance().IsOpenedFunction("LingshouCross"))
            {
                FunctionManager.GetInstance().ShowWarn("LingshouCross");
                return;
            }
            // When the target instance scene is not the current one, an enter request is sent and
            // a delayed timer shows a centre text. Routing below still runs in both cases.
            if (MapConfig.currSceneId != int.Parse(senceid))
            {               
                AppFacade.getInstance().SendNotification("sEnter_Obtain_Treasure_Scene",new List<object>{ senceid,x,y});
                FrameTimerManager.getTimer("default").add(3,1, delegate()
                {
                    FloatTextControl.addCenterMulti(LanUtil.getValue(265021));

                },null);
            }               
        }
        // Routes with the HOOK action, stores the point as the world map end point, then closes
        // chat and every popup window.
        AutoRouteVO autoRouteVO = new AutoRouteVO();
        autoRouteVO.action = RolePlayer.HOOK;
        autoRouteVO.sceneId = int.Parse(senceid);
        autoRouteVO.absolute = new Vector2(int.Parse(x), int.Parse(y));
        WorldMapUtil.endPoint = autoRouteVO;
        WorldMapUtil.moveTo(autoRouteVO);
        ChatManager.GetInstance().CloseChatUI();
        PopupUtil.closeAllWin();
    }
    /// <summary>
    /// True when the scene id divided by 1000 is 4002, 1085 or 1090, e.g. 1090015 / 1000 = 1090.
    /// </summary>
    bool isfuben(string senceid)
    {
        int id = int.Parse(senceid);
        if (id / 1000 == 4002)
        {
            return true;
        }
        else if (id / 1000 == 1085)
        {
            return true;
        }else if(id/1000==1090)
        {
           return true;
        }
        return false;
    }
    /// <summary>
    /// Closes chat and opens the default item detail view for the tool looked up by id.
    /// </summary>
    void getItemDetail(string id)
    {
        ChatManager.GetInstance().CloseChatUI();
        ToolVO vo = MoreUtil.getVoById(id);
		ItemDetailUtil.openDetail(PackConfig.cellClickType.DEFAULT, vo);
    }
    void getItemDetailById(string id)
    {
        ChatManager.GetInstance().CloseChatUI();
        ToolVO vo = MoreUtil.getVoById(id);
		ItemDetailUtil.openDetail(PackConfig.cellClickType.DEFAULT, vo);
    }
    /// <summary>
    /// 链接事件
    /// </summary>
    void OnClick()
    {
        //点击UISprite播放语音
        UISprite sprite = GetComponent<UISprite>();
        // The label and sprite checks are independent: an object with both runs the link handler
        // and then the voice request.
        UILabel label = GetComponent<UILabel>();

        if (label != null)
        {
            // Gets the link text at the last NGUI hit point; clicks outside any link give an empty
            // string and skip the link handlers.
            string url = label.GetUrlAtPosition(UICamera.lastHit.point);
            if (!string.IsNullOrEmpty(url))
            {
                string UrlValue = url.Replace("\n", "");
                // Newlines are removed before splitting on commas; field 0 is the action code and
                // the following fields are its arguments.
                string[] strArr = UrlValue.Split(',');
                switch (strArr[0])
                {
                    //装备详情
                    case "5":
                        {
                            ChatManager.GetInstance().CloseChatUI();
                            AppFacade.getInstance().SendNotification("sgetEquipInfo", strArr[1]);
                            break;
                        }
                    //玩家详情
                    case "1":
                        {
                            // Looking up your own role id is skipped.
                            if (strArr[1] != PlayerData.getInstance().data.roleId.ToString())
                            {
                                OtherPlayerData.GetOtherPlayerInfo(strArr[1]);
                            }
                            break;
                        }
                    //道具详情
                    case "2":
                        {
                            // A first type of 1 sends the equipment request with the third field;
                            // any other type opens the item detail with the second.
                            int back = ToolUtil.getFirstType(strArr[1]);
						if (back == 1)
						{
                                AppFacade.getInstance().SendNotification("sgetEquipInfo", strArr[2]);
						}
						else
						{
                                getItemDetail(strArr[1]);
						}
                            break;
                        }
                    //传送
                    case "3":
                        {
                            // Fields 1–3 are scene id, x and y.
                            GotoNow(strArr[1], strArr[2], strArr[3]);
                            break;
                        }
                    //活动传送
                    case "4":
                        {
                            GotoActivity(int.Parse(strArr[1]));
                            break;
                        }
                    //队伍申请
                    case "10":
                        {
                            AppFacade.getInstance().SendNotification("sApplyToTeam", strArr[1]);
                            break;
                        }
                    //mvp助威
                    case "11":
                        {
                            // Dig state 0 and 2 each show a text and stop; any other state tries
                            // to travel to the dig point.
                            if (ObtainTreasureManager.getinstance().getDaoBaoState()!=0)
                            {
                                if (ObtainTreasureManager.getinstance().getDaoBaoState() == 2)
                                {
                                    FloatTextControl.addCenterMulti(LanUtil.getValue(115073));
                                }
                                else
                                {                                   
                                    // When ItemCommand.OnClickYun returns false, an alert offers
                                    // to buy an item through openShopUI; the confirm callback buys
                                    // it and then travels.
                                    if (ItemCommand.OnClickYun())//部分地图不能召唤云
                                    {
                                        StartUseItem();
                                    }
                                    else
                                    {
                                        MyAlert.cancelEnable = true;
                                        MyAlert.getInstance().showWindow(LanUtil.getValue(116007), () => {
                                            openShopUI();
                                        },"");

                                    }
                                    
                                }
                            }
                            else
                            {
                                FloatTextControl.addCenterMulti(LanUtil.getValue(115072));
                            }
                            break;
                        }
                    //查看玩家位置
                    case "13":
                        {
                            // Field 4 is the role id of the shared position; your own position is
                            // not located.
                            if (strArr[4] != PlayerData.getInstance().data.roleId.ToString())
                            {
                                ChatManager.GetInstance().goPostion(strArr[1], strArr[2], strArr[3]);
                            }
                            break;
                        }
                    case "goldEquip":
                        {
                            AppFacade.getInstance().SendNotification("sGetEquip", strArr[1]);
                            break;
                        }
                    case "getItemDetail":
                        {
                            getItemDetail(strArr[1]);
                            break;
                        }
                    case "getItemDetailById":
                        {
                            getItemDetailById(strArr[1]);
                            break;
                        }
                    case "getFlaunt":
                        {
                            getFlaunt(strArr[1]);
                            break;
                        }
                    case "nameClick":
                        {
                            nameClick(strArr[1]);
                            break;
                        }
                    case "teamApply":
                        {
                            teamApply(strArr[1]);
                            break;
                        }
                    //加入帮派
                    case "recruit":
                        {
                            // A player already in a faction only sees an alert and no join request
                            // is sent.
                            if (PlayerData.getInstance().data.factionVo.hasFaction)
                            {
                                OperateAlert.getInstance().show(LanUtil.getValue(100689));
                                break;
                            }
                            JoinFaction(long.Parse(strArr[1]));
                            break;
                        }
                    case "locate":
                        {
                            // Closes chat through a notification, then moves to the scene and
                            // point with no route action set, unlike GotoNow.
                            AppFacade.getInstance().SendNotification("chatOpenClose", 0);
                            WorldMapUtil.endPoint = new AutoRouteVO()
                            {
                                sceneId = int.Parse(strArr[1]),
                                absolute = new Vector2(int.Parse(strArr[2]), int.Parse(strArr[3])),
                            };
                            WorldMapUtil.moveTo(WorldMapUtil.endPoint);
                            break;
                        }
                }
            }
        }
        //语音
        if (sprite!=null)
        {
            // The sprite's name is used as the voice id and the channel is fixed to 6.
            getVoice(sprite.name + "/6");
        }
    }
    private void openShopUI()
    {
        // Fast-buys one of ItemCommand.shoeID[1] and calls StartUseItem after the purchase.
        MallConfig.fastBuyGood(ItemCommand.shoeID[1], 1,StartUseItem);
    }
    private void StartUseItem()
    {
        // Asks to change scene to the dig map at the dig coordinates reported by
        // ObtainTreasureManager.
        AppFacade.getInstance().SendNotification("sChangeSceneOfFree",new BaseVo(){ sceneId= ObtainTreasureManager.getinstance().getDaoBaoMapID(),
            posX= ObtainTreasureManager.getinstance().getDaoBaoPosX(),
            posY= ObtainTreasureManager.getinstance().getDaoBaoPosY()
        });
    }
}
