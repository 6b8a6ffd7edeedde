/*
 * A collapsible header row for one friend category in a drag list, picked by the integer passed as
 * data: 0 contacts, 1 friends, 2 enemies, 3 blacklist, 4 strangers. When data arrives it re-sorts
 * that category's dictionary inside FriendsManager and shows an offline/total count. When expanded
 * it spawns one FriendSubItem per entry under subParent. The FriendsManager singleton holds the
 * shared state: NowFriendWithSubCell is the expanded header, NowContactWithSubCell is the header
 * to reopen after a refresh, and openListIndex is the category that should claim that role. Every
 * expand or collapse broadcasts "CLICK_CompoundMAINTYPE" with a select flag and an entry count.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using msg;
using AssemblyCSharp;

public class FriendWithSubCell : DragListCell
{
    
    /// <summary>
    /// Cached when the cell is created; after FriendsManager.ClearData a later GetInstance returns
    /// a new object, but this field still points at the old one.
    /// </summary>
    private FriendsManager FM = FriendsManager.GetInstance();

    UILabel indexLabel;
    UILabel nameLabel;
    UILabel scoreLabel;
    UISprite boadSprite;
    List<FriendSubItem> subItemList; 
    /// <summary>
    /// Holds a reference to one of the manager's dictionaries, not a copy, so the Clear and Add in
    /// updataSub rewrite the manager's own list.
    /// </summary>
    Dictionary<double, personCommonInfo> subDataList;


    protected override void createChildren()
    {
        transform.localScale = Vector3.one;
        onClick = onAllClick;
        base.createChildren();

        subItemList = new List<FriendSubItem>();
        boadSprite = UICreate.createUISprite(this.gameObject, "board1", 0, 0);
        boadSprite.GetComponent<UISprite>().SetDimensions(355, 50, 1);

        boadSprite.name = "itemBg";

        nameLabel = UICreate.createLabelType(this.gameObject, "", 109022, 0, 0, 1, 1, 20);
        nameLabel.pivot = UIWidget.Pivot.Center;
        nameLabel.name = "nameLabel";
        nameLabel.depth = 2;

        // Arrow that shows the open state: selected() sets it to 0 degrees when expanded and back
        // to 90 when collapsed.
        selectedSprite = UICreate.createUISprite(this.gameObject, "hy_jiantou1", -155, 0, null, ChatManager.GetInstance().uiAtlas);
        selectedSprite.depth = 2;
        selectedSprite.transform.localEulerAngles = new Vector3(0, 0, 90);

        // Rows are placed inside this container, which sits 58 units below the header.
        subParent = UICreate.createGameObject(this.gameObject, 0, -58, 0);
        subParent.name = "subParent";
    }

    /// <summary>
    /// Keeps at most one header open. With nothing open, a tap opens this one. Otherwise the open
    /// header is closed first; if it was a different cell, this one opens, and if it was this cell,
    /// nothing stays open. Only in that second case does the window's type list jump back to page
    /// 1. Example: tap A opens A; tap B closes A, opens B and scrolls to page 1; tap B again leaves
    /// none open.
    /// </summary>
    void onAllClick(GameObject go)
    {
        if (FM.NowFriendWithSubCell == null)
        {
            FM.NowFriendWithSubCell = this;
            selected(true);
        }
        else
        {
            FM.NowFriendWithSubCell.selected(false);
            if (FM.NowFriendWithSubCell != this)
            {
                FM.NowFriendWithSubCell = this;
                selected(true);
            }
            else
            {
                FM.NowFriendWithSubCell=null;
            }

            if (FriendWindow.instance != null)
            {
                FriendWindow.instance.TypedragList.jumpToPage(1, true);
            }
        }
    }
    //被点击选中的监听
    public void selected(bool s)
    {

        selectedSprite.transform.localEulerAngles = (s == true ? new Vector3(0, 0, 0) : new Vector3(0, 0, 90));
        this.isOpen = s;
        Hashtable ht = new Hashtable();
        // The notification carries 1 or 0 for the state, plus the entry count from the last
        // updataSub.
        ht.Add("select", (s == true ? 1 : 0));
        ht.Add("count", count);

        AppFacade.getInstance().SendNotification("CLICK_CompoundMAINTYPE", ht);
        if (s == true)
        {
            CreateSubTypeBtn();
        }
        else
        {
            // Collapsing cleans every row and empties the list, so the next expand builds the rows
            // again from the current subDataList.
            int li = subItemList.Count;
            for (int i = 0; i < li; i++)
            {
                if (subItemList[i] != null)
                {
                    subItemList[i].Clean();
                    subItemList[i] = null;
                }
            }
            subItemList.Clear();
        }
    }

    /// <summary>
    /// Indexed by Mtype, so its five entries line up with the five switch cases in updataSub.
    /// </summary>
    private string[] typename = new string[5] { LanUtil.getValue(263037), LanUtil.getValue(263038), LanUtil.getValue(263039), LanUtil.getValue(263040), LanUtil.getValue(310377) };

    private object data;
    public int Mtype;
    UISprite selectedSprite;
    UISprite unSelectedSprite;
    bool isOpen = false;
    /// <summary>
    /// Number of entries after the last re-sort; selected() sends it as "count".
    /// </summary>
    int count;
    protected override void setData(object v)
    {
        this.data = v;
        initData();
    }

    void initData()
    {
        // The data's string form both names the GameObject and is parsed as the category, so
        // non-numeric data makes int.Parse throw.
        this.name = data.ToString();
        Mtype = int.Parse(data.ToString());
        updataSub(Mtype, true);
    }

    public void updataSub(int type, bool isfrist=false)
    {

            // If this header is currently expanded, its rows are removed first; selected(true)
            // below then rebuilds them, which avoids duplicate rows.
            if (FM.NowFriendWithSubCell != null)
            {
                if (FM.NowFriendWithSubCell == this)
                {
                    deleC();
                }
            }

         switch (type)
            {
                case 0:
                 // The header whose category equals openListIndex becomes NowContactWithSubCell.
                 // Types 1–4 reset the index to 0 after claiming it, which hands the role back to
                 // contacts on later refreshes.
                 if(FM.openListIndex==0)
                 {
                 FM.NowContactWithSubCell = this;
                 }
                 subDataList = FM.contactList;
                 
                break;
            case 1:
                 if (FM.openListIndex == 1) { FM.NowContactWithSubCell = this; FM.openListIndex = 0; }
                 subDataList = FM.friendList;
                 
                break;
            case 2:
                 if (FM.openListIndex == 2) { FM.NowContactWithSubCell = this; FM.openListIndex = 0; }
                 subDataList = FM.enemyList;
                 
                break;
            case 3:
                 if (FM.openListIndex == 3) { FM.NowContactWithSubCell = this; FM.openListIndex = 0; }
                 subDataList = FM.blackList;
                 
                break;
            case 4:
                 if (FM.openListIndex == 4) { FM.NowContactWithSubCell = this; FM.openListIndex = 0; }
                 subDataList = FM.strangerList;
                break;
        }

        // Splits entries into offline (isOnline == 0) and online. Offline entries are sorted by
        // time descending and come first; online entries, sorted ascending, follow. The dictionary
        // is then cleared and refilled in that order. Example: offline times 5 and 9, online 3 and
        // 7, give the order 9, 5, 3, 7.
        int lioffOnline = 0;
                 IDictionaryEnumerator id = subDataList.GetEnumerator();
        List<personCommonInfo> listno = new List<personCommonInfo>();
        List<personCommonInfo> listyes = new List<personCommonInfo>();
        while (id.MoveNext())
        {
            personCommonInfo PI = id.Value as personCommonInfo  ;
            if (PI.isOnline == 0)
            {
                  lioffOnline++;
                  listno.Add(PI);
            }
            else 
            {
                listyes.Add(PI);
            }
        }

        listno.Sort(timeSort);
        listno.Reverse();
        listyes.Sort(timeSort);

        listno.AddRange(listyes);
        subDataList.Clear();
        foreach (personCommonInfo di in listno)
        {
            subDataList.Add(di.objId,di);
        }

        if (type == 0)
        {
            // The label reads "name offline/total"; for example, 2 offline out of 4 entries gives
            // "name 2/4".
            nameLabel.text = typename[type] + " " + lioffOnline + "/" + subDataList.Count;
        }
        else
        {
            nameLabel.text = typename[type] + " " + lioffOnline + "/" + subDataList.Count;
        }

        count = subDataList.Count;

        // Re-expands this header if it was the open one, rebuilding the rows that deleC removed at
        // the top and rebroadcasting the new count.
        if (FM.NowFriendWithSubCell != null)
        {
            if (FM.NowFriendWithSubCell == this)
            {
                selected(true);
            }
        }

        // Runs only on refreshes, not on the first setData, and only while this header is closed.
        // It reopens NowContactWithSubCell by calling its click handler, which toggles, through
        // onAllClick. For the contacts header this is skipped when the expanded header is itself a
        // contacts header.
        if (!isfrist && !isOpen)
        {
            if (type == 0)
            {
                if (FM.NowFriendWithSubCell != null)
                {
                    if (FM.NowFriendWithSubCell.Mtype != 0)
                    {
                        if (FM.NowContactWithSubCell != null) FM.NowContactWithSubCell.onClick(FM.NowContactWithSubCell.gameObject);
                    }
                }
                else
                {
                    if (FM.NowContactWithSubCell != null) FM.NowContactWithSubCell.onClick(FM.NowContactWithSubCell.gameObject);
                }
            }
            else
            {
                if (FM.NowContactWithSubCell != null) FM.NowContactWithSubCell.onClick(FM.NowContactWithSubCell.gameObject);
            }
        }
    }

    /// <summary>
    /// Ascending comparison on the time field, returning 1, 0 or -1; the Reverse after sorting
    /// turns the offline list into descending order.
    /// </summary>
    private int timeSort(object a, object b)
    {
        if ((a as personCommonInfo).time > (b as personCommonInfo).time)
        {
            return 1;
        }
        else if ((a as personCommonInfo).time == (b as personCommonInfo).time)
        {
            return 0;
        }
        return -1;
    }

    /// <summary>
    /// Removes the rows like a collapse but leaves isOpen and the arrow unchanged. It broadcasts
    /// select 0 with the number of rows removed, not the count field.
    /// </summary>
    public void deleC()
    {
        int li = subItemList.Count;
        for (int i = 0; i < li; i++)
        {
            if (subItemList[i] != null)
            {
                subItemList[i].Clean();
                subItemList[i] = null;
            }
        }
        subItemList.Clear();

        Hashtable ht = new Hashtable();
        ht.Add("select", 0);
        ht.Add("count", li);

        AppFacade.getInstance().SendNotification("CLICK_CompoundMAINTYPE", ht);
    }



    public override void clean()
    {
        if (boadSprite != null)
        {
            boadSprite = null;
        }
        base.clean();
    }

    FriendSubItem subItem;
    GameObject subParent;
    /// <summary>
    /// One row per dictionary entry, named by objId and spaced 88 units apart starting at -20: row
    /// 0 at -20, row 1 at -108, row 2 at -196. The subItem field ends up holding only the last row
    /// created.
    /// </summary>
    void CreateSubTypeBtn()
    {
        IDictionaryEnumerator id = subDataList.GetEnumerator();
        int lisubcount = 0;

        while (id.MoveNext())
        {
            personCommonInfo pd = id.Value as personCommonInfo  ;
            subItem = UICreate.create<FriendSubItem>(subParent.gameObject, 0, -20 -lisubcount*88, 0);
            subItem.name =pd.objId.ToString();
            subItem.SetData(pd);

            subItemList.Add(subItem);
            lisubcount++;
        }
    }
}
