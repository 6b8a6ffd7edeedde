/*
 * Shows the pet slots in a horizontal drag list of PetImageItem cells. OnStart builds the list
 * once and reads the slot limits from the pet config. setData pads the server's pets with
 * placeholder entries up to the configured maximum, marking each with a beast_sort that depends on
 * how many slots the player's level opens. It then re-positions the list after a delay. setIndex
 * selects a cell by calling its click handler.
 */
using System;
using System.Collections.Generic;
using AssemblyCSharp;
using Proto;
using UnityEngine;

/// <summary>
///  式神Beast.提供相关方法。
/// </summary> 
public class PetListPanel : BasePanel
{
    /// <summary>
    /// The "petNumberLimit" section; it holds maxNumber plus the parallel arrays lvlArr and
    /// numberArr.
    /// </summary>
    private Dictionary<string, object> petlimitData;

    private DragList dragList;
    public PetListPanel()
    {

    }
    protected override void OnStart()
    {
        // Guards against rebuilding the list if OnStart runs again.
        if (dragList == null)
        {

            petlimitData = JsonUtil.getMiniObject(MountEvolutionConfig.getPetConfig(), "petNumberLimit") as Dictionary<string, object>;
            dragList = new DragList(gameObject, new Vector4(91f, -195f, 235f, 465), DragList.Horizontal, "dragList");
            dragList.setCell<PetImageItem>(100, 230, 1, 1, 65);
            dragList.setLocation(30, -74, 0);
            dragList.setBarLocation(240, -252, -1);
            dragList.depth = CutePetWindow.depth;
        }
    }



    public override void dispose()
    {
        if (dragList != null)
        {
            dragList.dispose();
            dragList = null;
        }
    }

    public void setIndex(int index)
    {
        List<ListCell> petImageItemList = dragList.getTileList.cellList;

        if (petImageItemList.Count == 0)
            return;

        // An out-of-range index falls back to the first cell; an empty list returns without
        // selecting anything.
        if (index >= petImageItemList.Count || index < 0)
        {
            index = 0;
        }
        (petImageItemList[index] as PetImageItem).onAllClick(null);
    }

    public override void setData(System.Object data)
    {
        if (data == null)
        {
            return;
        }

        // data must be a List<object>. Placeholders are appended to that same list, so the
        // caller's list grows.
        List<object> listdata = data as List<object>;
        int lvllen = (JsonUtil.getMiniObject(MountEvolutionConfig.getPetConfig(), "petNumberLimit.lvlArr") as List<object>).Count;
        int maxnum = JsonUtil.getInt(petlimitData, "maxNumber");
        int opennum = 1;
        int lvl = PlayerData.getInstance().data.lvl;
        // Scans thresholds from highest to lowest and takes the count for the first one the player
        // has reached. Example: lvlArr [1,30,50], numberArr [2,3,4], level 40 gives opennum 3. If
        // no threshold is reached, opennum stays 1.
        for (int k = lvllen-1; k>=0; k--)
        {
            if (lvl >= JsonUtil.getInt(petlimitData, "lvlArr." + k))
            {
                opennum = JsonUtil.getInt(petlimitData, "numberArr." + k);                
                break;
            }
        }

        // Slots 1..count(listdata) are taken by real entries. Each remaining slot i gets a
        // placeholder with beast_id i. Example: maxnum 5, 2 pets, opennum 3 gives slot 3
        // beast_sort 2, and slots 4 and 5 beast_sort 1.
        for (int i = 1; i <= maxnum; i++)
        {
            if ( listdata.Count >= i)
            {
                continue;
            }
            
            ProtoBaseBeastInfo hbeasetInfo = new ProtoBaseBeastInfo();

            if (i > opennum)
            {
                hbeasetInfo.beast_sort = 1;                
            }
            else
            {
                hbeasetInfo.beast_sort = 2;
            }
            hbeasetInfo.beast_id = i;
            listdata.Add(hbeasetInfo);
        }

        dragList.setListData(listdata);


        // Called by string name after 0.8 s; updatePos moves the list to z -10 and the bar to x
        // 238.
        Invoke("updatePos", 0.8f);
    }

    public void CheckNewbie()
    {

    }

    private void updatePos()
    {
        // Skips the move if dispose ran before the delayed call.
        if (dragList != null)
        {
            dragList.setLocation(30, -74, -10);
            dragList.setBarLocation(238, -252, -1);
        }
    }
}
