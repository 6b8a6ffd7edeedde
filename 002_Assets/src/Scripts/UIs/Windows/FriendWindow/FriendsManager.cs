/*
 * A lazily created singleton holding the friend window's shared state. It keeps five
 * personCommonInfo dictionaries keyed by objId, pending invites, private chat history per id, and
 * the header and row that are currently open. The constructor copies the player's roleId from
 * PlayerData into Tallwithid, so player data must be loaded before the first GetInstance.
 * ClearData only drops the static reference: the next GetInstance builds fresh empty collections,
 * while callers that cached the old instance keep using it.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using msg;

public class FriendsManager
{
    /// <summary>
    /// Values are 0–3 (enemy and black follow implicitly) and match cases 0–3 of
    /// FriendWithSubCell.updataSub; strangers (case 4) have no member here.
    /// </summary>
    public enum FriendsType
    {
        contact=0,  //联系人//
        friend=1,   //好友
        enemy, //仇人
        black, //黑名单
    }


    public static FriendsManager instance;
    /// <summary>
    /// The constructor is private by default, so instances come only from GetInstance.
    /// </summary>
    FriendsManager()
    {
        FriendsnotifyT = false;
        haveInviteFriend = false;
        _InviteFriendlist = new Dictionary<double, InviteFriend>();
        contactList = new Dictionary<double, personCommonInfo>();
        friendList = new Dictionary<double, personCommonInfo>();
        enemyList = new Dictionary<double, personCommonInfo>();
        blackList = new Dictionary<double, personCommonInfo>();
        strangerList = new Dictionary<double, personCommonInfo>();
        ChatData = new Dictionary<double, List<PrivateChatContent>>();

        Tallwithid = PlayerData.getInstance().data.roleId;
    }

    public static FriendsManager GetInstance()
    {
        if (instance == null)
            instance = new FriendsManager();

        return instance;
    }

    public FriendPanelAllInfo _FriendPanelAllInfo;


    public Dictionary<double, InviteFriend> _InviteFriendlist;
    public FriendWithSubCell NowFriendWithSubCell;

    public Dictionary<double, personCommonInfo> contactList;
    public Dictionary<double, personCommonInfo> friendList;
    public Dictionary<double, personCommonInfo> enemyList;
    public Dictionary<double, personCommonInfo> blackList;
    public Dictionary<double, personCommonInfo> strangerList;

   public Dictionary<double, List<PrivateChatContent>> ChatData;

    public FriendWithSubCell NowContactWithSubCell;
    public double Tallwithid;
    public personCommonInfo _personCommonInfo;
    public FriendSubItem NowFriendSubItem;
    /// <summary>
    /// Category index 0–4 whose header should become NowContactWithSubCell; headers for types 1–4
    /// set it back to 0 once they claim it.
    /// </summary>
    public int openListIndex = 0;
    public int openListType = 0;
    public bool FriendsnotifyT;
    public bool haveInviteFriend;
    public bool isneedband = true;//是否需要邦定弹窗
    public void ClearData()
    {
        instance = null;
    }

    /// <summary>
    /// Membership check by objId key in friendList; returns false when the list is null.
    /// </summary>
    public bool IsMyFriendbyid(double objid)
    {
        if (friendList == null)
        {
            return false;
        }

        if (friendList.ContainsKey(objid))
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// Linear scan with exact, case-sensitive name comparison; returns true on the first match, so
    /// duplicate names also count as a friend.
    /// </summary>
    public bool IsMyFriendbyName(string playerName)
    {
        IDictionaryEnumerator id = friendList.GetEnumerator();
        if (friendList == null) return false;
        while (id.MoveNext())
        {
            personCommonInfo pd = id.Value as personCommonInfo;
            if (pd.name == playerName)
            {
                return true;
            }
        }
        return false;
    }
}
