/*
 * Client side of chat traffic: the constructor binds RPC response and push handlers, and the
 * public methods send chat, GM and equipment requests. sChatContent fills a ChatContent from
 * ChatManager's channel and player data. It then sends the message directly, sends a filtered
 * copy, or keeps it local and requests a ban, and after any of these it calls chatExtend_async.
 * Chat limit entries, requested or pushed, all go through Setbantalkdata into CommonConfig.
 */
using UnityEngine;
using System.Collections;
using PureMVC.Patterns;
using PureMVC.Core;
using msg;
using PureMVC.Interfaces;
using MiniJSON;
using System.Collections.Generic;
using idlrpc;
using rpc;
using AssemblyCSharp;

public class ChatViewProxy: Proxy
{
    public new static string NAME = "ChatViewProxy";
	 IComparer con;
	
	RPCC2tChat RPCC2tChat = null;

	RPCT2cChat RPCT2cChat = null;
	
	RPCCUHuman RPCCUHuman = null;
   
	/// <summary>
	/// The registry must already hold "C2tChat", "CUHuman" and "T2cChat". Handlers are assigned
	/// with '=', which replaces any delegate set earlier on the same object.
	/// </summary>
	public ChatViewProxy() : base(NAME)
	{
		RPCC2tChat = rpc.ObjectMgr.getRegisterBy("C2tChat") as RPCC2tChat;
		RPCCUHuman = rpc.ObjectMgr.getRegisterBy("CUHuman") as RPCCUHuman;
        RPCC2tChat.chat_response = rChatContent;
        RPCC2tChat.getEquipInfo_response = getEquipInforesponse;
        RPCC2tChat.sendEquipInfo_response = sendEquipInforesponse;
        RPCC2tChat.getChatLimitLevel_response = getChatLimitLevelresponse;

		RPCT2cChat = rpc.ObjectMgr.getRegisterBy("T2cChat") as RPCT2cChat;
		RPCT2cChat.updateChatLimitLevel = rupdateChatLimitLevel;
	}

    void rChatContent(RetCode msg)
    {
        // A zero code means success and shows nothing; any other code is shown as a localized
        // alert.
        if (msg.code != 0)
        {
            OperateAlert.getInstance().show(LanUtil.getValue(msg.code));
        }

    }

    public void sChatContent(object body)
    {

        ChatContent data = new ChatContent();
        data.type = ChatManager.GetInstance().Chattype;
        // Channel fields: 3 carries the team id and 4 the faction id. 9 carries the faction id,
        // the server id and a name prefixed with the server name, and 10 the current map id plus
        // the same server fields. Other types send only the common fields below.
        if (data.type == 3)
        {
            data.uuid = TeamManager.GetInstance().GetMyTeamid();
        }
        else if (data.type == 4)
        {
            data.uuid = FactionManager.GetInstance().GetMyfactionid();
        }
        else if (data.type == 9)
        {
            data.sourName = SpanManager.GetInstance().GetNameBypsid(ServerConfig.psId) + "-" + PlayerData.getInstance().data.nickname;
            data.uuid = FactionManager.GetInstance().GetMyfactionid();
            data.psId = ServerConfig.psId;
        }
        else if (data.type == 10)
        {
            data.sourName = SpanManager.GetInstance().GetNameBypsid(ServerConfig.psId) + "-" + PlayerData.getInstance().data.nickname;
            data.mapId = MapConfig.currSceneId;

            data.psId = ServerConfig.psId;
        }
        data.content = body.ToString();
        data.sourLevel = PlayerData.getInstance().data.level;
        data.sourTitle = PlayerData.getInstance().data.titleid;
        data.sourVip = PlayerData.getInstance().data.vipType;
        data.sourOcc = PlayerData.getInstance().data.occCareer;
        
        // When isNeedBan is unset, or for type 1, the message goes straight to the server. That
        // path also sets isNeedBan, so later messages of other types pass through the filter.
        if (ChatManager.GetInstance().isNeedBan && data.type != 1)
        {
            if (FilterText.GetInstance().IsInvalid(data.content, false, 3))
            {
                // Content that fails both checks is not sent to the server: it is echoed locally
                // as the player's own message. If no ban is recorded yet, the ban URL is requested
                // with the server flag and user id. Content that fails only the first check is
                // sent as the filtered string.
                if (FilterText.GetInstance().IsInvalid(data.content, false, 1))
                {
                    data.sourObjId = PlayerData.getInstance().data.roleId;
                    data.sourName = PlayerData.getInstance().data.nickname;
                    if (ChatManager.GetInstance().GetIsNeedshow(data))//消息是否本需要发送
                    {
                        if (ChatManager.GetInstance().ChatUI == null)
                        {
                            ChatManager.GetInstance().tosave(data);
                        }
                        AppFacade.getInstance().SendNotification("rChatContent", data);
                    }
                    if (!ChatManager.GetInstance().isban)
                        LoadManager.getInstance().LoadJson(string.Format(UrlManager.FIX_HTTP + ServerConfig.center_server + ServerConfig.BanURL, ServerConfig.flag, ServerConfig.userID), GetBanComplete, null,null,null,2);
                }
                else
                {
                    data.content = FilterText.GetInstance().GetFilterStr(data.content, 0);
                    RPCC2tChat.chat_async(data);
                }
            }
            else
            {
                RPCC2tChat.chat_async(data);
            }
        }
        else
        {
            RPCC2tChat.chat_async(data);
            ChatManager.GetInstance().isNeedBan = true;
        }
        // Runs after every branch above, including the one that skipped chat_async.
        RPCC2tChat.chatExtend_async(data);
        if (SDKPlatform.CUR_PLATFORM == SDKPlatformType.dorledex1 ||
            SDKPlatform.CUR_PLATFORM == SDKPlatformType.dorledex3)
        {
            // The text is the type, a space, the content and a trailing space: type 2 and "hi"
            // give "2 hi ".
            SDKInterface.SendMessage("ChatContent", data.type + " " + data.content + " ");
        }
    }

    void GetBanComplete(LoadParam param)
    {
        if (param != null)
        {
            if (param.text != null)
            {
                Dictionary<string, object> dict = MiniJSON.Json.Deserialize(param.text) as Dictionary<string, object>;
                string code = JsonUtil.getString(dict, "msg");
                // Only a "msg" of "success" sets isban, which stops sChatContent from requesting
                // the ban URL again; a null result or null text leaves it unchanged.
                if (code == "success")
                {
                    ChatManager.GetInstance().isban = true;
                }
            }
        }
    }

	public void sToTeamChatContent(ChatContent body)
    {
        // Sends the caller's ChatContent unchanged, without the filter or chatExtend_async.
        RPCC2tChat.chat_async(body);
	}

    public void sGMCommand(string content)
    {
        GMCommand data = new GMCommand();
        data.command = content;
        RPCCUHuman.gMCommand_async(data);
    }

    public void ssendEquipInfo(string uuid)
    {
        MyString data = new MyString();
        data.val = uuid;
        RPCC2tChat.sendEquipInfo_async(data);
    }

    public void sendEquipInforesponse(RetCode msg)
    {
        if (msg.code == 0)
        {
        }
    }

    public void sgetEquipInfo(string uuid)
    {
        MyString data = new MyString();
        data.val = uuid;
        RPCC2tChat.getEquipInfo_async(data);
    }
    void getEquipInforesponse(msg.ChatEquip msg)
    {
        EquipVO vo = MoreUtil.equip(msg.item.itemId.ToString()) as EquipVO;
        if (vo != null)
        {
            vo.SetEquipInfo(msg.item.iMsg);
        }
        ItemDetailUtil.openDetail(PackConfig.cellClickType.DEFAULT, vo);
    }



    public void sgetChatLimitLevel()
    {
        RPCC2tChat.getChatLimitLevel_async();
    }

    void getChatLimitLevelresponse(ChatLimitInfo msg)
    {
        // Entries apply in list order, so a later entry overwrites values an earlier one set: type
        // 0 then type 4 leaves FactionbanTalklevel from the type 4 entry.
        for (int i = 0; i < msg.list.Count; i++)
        {
            Setbantalkdata(msg.list[i] );
        }
    }

    void rupdateChatLimitLevel(Context cont, ChatLimit msg)
    {
        Setbantalkdata(msg);
    }

    static private void Setbantalkdata(ChatLimit msg)
    {
        switch (msg.type)
        {
            case 0:
                CommonConfig.banTalklevel = msg.level;
                CommonConfig.talkCD = msg.cd;
                CommonConfig.FactionbanTalklevel = msg.level;
                CommonConfig.PrivatebanTalklevel = msg.level;
                CommonConfig.privatevipTalklevel = msg.vipHLevel;
                CommonConfig.privatevipTalknum = msg.vipLevel;
                break;
            case 2:
                CommonConfig.banTalklevel = msg.level;
                CommonConfig.talkCD = msg.cd;
                break;
            case 4:
                CommonConfig.FactionbanTalklevel = msg.level;
                break;
            case 11:
                CommonConfig.PrivatebanTalklevel = msg.level;
                CommonConfig.privatevipTalklevel = msg.vipHLevel;
                CommonConfig.privatevipTalknum = msg.vipLevel;
                break;
            case 1:
                break;
            case 3:
                break;
        }
    }
}
