/*
 * Shows the level awards as a scrolling list of LevelAwardItem cells. OnStart registers the
 * mediator, builds the list and then requests the data. SetData fills the list, and when the list
 * finishes it scrolls to the first useful row. rGetAward updates the row the server reports as
 * claimed.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Proto;

public class LevelAwardWindow : Window
{
    LevelAwardMediator mediator;
    List<ProtoLvlReward> awardList;
    DragList draglist;
    protected override void OnStart()
    {
        awardList = new List<ProtoLvlReward>();
        mediator = new LevelAwardMediator(this);
        // The mediator is registered before the request goes out, so the reply can reach SetData.
        AppFacade.getInstance().RegisterMediator(mediator);
        setSize(488, 480);
        setBGStyle("cellbg1");
        InItUI();
        AppFacade.getInstance().SendNotification("s_GetLvAwardInfo");
    }

    void InItUI()
    {
        if (draglist == null)
        {
            draglist = new DragList(content, new Vector4(111, -140, 472, 428), DragList.Horizontal,"dragList");
            draglist.setCell<LevelAwardItem>(130, 310, 1, 1, 40f, 15);
            draglist.setBarVisible(false);
            draglist.setLocation(130, -50, 0);
            draglist.depth = PopupUtil.getNewDepth();
            draglist.onComplete=AutoToCurrent;
        }
    }

    public override void show()
    {
        base.show();
    }

    public override void destroy()
    {
        // Does nothing unless the window is shown, so a repeat call does not remove the mediator
        // or free the list twice.
        if (!isShow) return;
        AppFacade.getInstance().RemoveMediator(mediator.MediatorName);
        if (draglist != null)
        {
            draglist.dispose();
            draglist = null;
        }
        LoadManager.getInstance().removeResource(UrlManager.ModelPath("shizhuang", "uiatlas"));
        base.destroy();
    }

    internal void SetData(object body)
    {
        // The body must be a List<ProtoLvlReward>; anything else makes it null, and the Count read
        // throws.
        awardList = body as List<ProtoLvlReward>;
        int len=awardList.Count;
        List<object> obj=new List<object>();
        for (int i = 0; i < len; i++)
        {
            obj.Add(awardList[i]);
        }
        draglist.setListData(obj);
    }

    void AutoToCurrent(GameObject go)
    {
        // Picks the first row that can be claimed now (level at or below the player's, validate 1)
        // or the first row not yet reached (level at or above, validate 0). With no match, the
        // index stays 0. A null cell or cell data stops the method without scrolling.
        int lvl = PlayerData.getInstance().data.lvl;
        int count = draglist.getTileList.cellList.Count;
        int num = 0;
        for (int i = 0; i < count; i++)
        {
            LevelAwardItem item = draglist.getTileList.cellList[i] as LevelAwardItem;
            if (item == null || item.bc == null)
                return;
            if (item.bc.level <= lvl && item.bc.validate == 1)
            {
                num = i;
                break;
            }
            if (item.bc.level >= lvl && item.bc.validate == 0)
            {
                num = i;
                break;
            }
        }
        // Scrolls 130 per index, so index 3 gives 390. From index 7 on, it uses the fixed offset
        // 866 with a spring strength of 25 instead of 15.
        if (num >= 7)
            SpringPanel.Begin(draglist.uiPanel.gameObject, new Vector3(1, 866, 0), 25);
        else SpringPanel.Begin(draglist.uiPanel.gameObject, new Vector3(1, num * 130, 0), 15);
    }

    internal void rGetAward(int p)
    {
        for (int i = draglist.getTileList.cellList.Count, j = 0; j < i; j++)
        {
            LevelAwardItem item = draglist.getTileList.cellList[j] as LevelAwardItem;
            // Every row whose level equals the claimed level is marked, not just the first.
            if (item.bc.level == p)
                item.rGetAward();
        }
    }
}
