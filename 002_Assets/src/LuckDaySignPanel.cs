/*
 * Shows the daily sign-in page as one panel of the holiday window, with a PureMVC mediator that
 * links it to claim results. OnStart registers the mediator and builds the backgrounds and a
 * horizontal DragList of LuckDaySignCell rows. It fills the list at once if LuckDayManger already
 * holds a day list. Each "rLoginAward " notification re-sorts the manager's list into the
 * DragList, refreshes the countdown and red point, and opens the reward popup. OnDestroy
 * unregisters the mediator.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using AssemblyCSharp;
using PureMVC.Patterns;
using UnityEngine;
using msg;

class LuckDaySignMediator : Mediator
{
    public const string NAME = "LuckDaySignMediator";

    public LuckDaySignMediator(object viewComponent)
        : base(NAME, viewComponent)
    {
    }

    public LuckDaySignPanel getView()
    {
        return ViewComponent as LuckDaySignPanel;
    }

    public override IList<string> ListNotificationInterests()
    {
        // Names are compared exactly, so the trailing space in "rLoginAward " is part of the name.
        // "R_SingleRechargeF" is received but its case does nothing.
        return new List<string>{            
            "R_SingleRechargeF", "rLoginAward "    
        };
    }

    public override void HandleNotification(PureMVC.Interfaces.INotification notification)
    {
        string name = notification.Name;
        object body = notification.Body;
        switch (name)
        {  
            case "R_SingleRechargeF":
                break;
            case "rLoginAward ":
                getView().UpdataAllData();
                getView().GetBigAwardBack();        
                break;
        }
    }
}

public class LuckDaySignPanel : HoliDayBasePanel
{
    public static LuckDaySignPanel instance;

    SimpleBg activityBG;
    UISprite currentBG;
    GameObject nullGo;

    UILabel timeLabel;

    DragList dragList;

    List<ShakingBoxCell> cellList;

    LuckDaySignMediator mediator;

    SimpleBg frontSprite;
    int _timer = 0;

    protected override void OnStart()
    {
        type = HoliDayActivity_Enum.Daysingin;
        base.OnStart();
        // The static instance and the mediator exist before OnInitUI runs, so a later claim result
        // can reach this panel.
        instance = this;
        mediator = new LuckDaySignMediator(this);
        AppFacade.getInstance().RegisterMediator(mediator);
        OnInitUI();
    }

    private void OnInitUI()
    {
        currentBG = UICreate.createUISprite(this.gameObject, "board2_cheng", 615, -267);
        currentBG.depth = 0;
        currentBG.SetDimensions(740, 510);

        activityBG = UICreate.createSimpleBg(currentBG.gameObject, UrlManager.GetImagesPath("holiDay/xybx_tu.png"), 0, 203, 741, 101, 0);
        activityBG.depth = currentBG.depth + 1;

        frontSprite = UICreate.createSimpleBg(currentBG.gameObject, UrlManager.GetImagesPath("holiDay/xybx_tm.png"), -94, 187, 552, 70, 0);
        frontSprite.depth = currentBG.depth + 2;
        frontSprite.name = "frontSprite";

        nullGo = UICreate.createGameObject(activityBG.gameObject, 0, 0, 0);

        simpleMsg.pivot = UIWidget.Pivot.Left;
        simpleMsg.transform.localPosition = new Vector3(490, -473, 0);
        simpleMsg.color = new Color32(60, 100, 110, 255);
        simpleMsg.depth = currentBG.depth + 3;

        dragList = new DragList(this.gameObject, new Vector4(0, -127, 734, 422), DragList.Horizontal, "dragList");
        dragList.setLocation(615, -100, 0);
        dragList.depth = BaseHoliDayWindow.instance.getParentDepth() + 1;

        dragList.setCell<LuckDaySignCell>(163, 725, 1, 1, 0);
        dragList.setBarVisible(false);
        dragList.onComplete = OnComplete;

        // Skipped when the manager has no day list yet; a later "rLoginAward " notification still
        // calls UpdataAllData.
        if (LuckDayManger.getInstance().GetDateList() != null)
        {
            UpdataAllData();
        }        
    }

    public void UpdataAllData()
    {
        UpdateActivityTime(LuckDayManger.getInstance().activityBase);
        // ahk and simpleMsg are not declared in this class. ahk is placed at the bottom left,
        // three depths above the board, the same depth as simpleMsg.
        ahk.transform.localPosition = new Vector2(20, -473);
        ahk.fontSize = 24;
        ahk.depth = currentBG.depth + 3;

        // The countdown above is refreshed even when this returns early.
        if (LuckDayManger.getInstance().GetDateList() == null)
        {            
            return;
        }

        // Copying into a new List<object> lets the sort run without reordering the manager's own
        // list.
        List<object> signDateList = new List<object>();
        foreach (object data in LuckDayManger.getInstance().GetDateList())
        {
            signDateList.Add(data);
        }
        signDateList.Sort(GradeSort);
        
        if (dragList != null)
        {
            dragList.setListData(signDateList);
        }


        // The red point is on when any entry has state 1.
        BaseHoliDayWindow.instance.UpdateRedPoint(HoliDayActivity_Enum.Daysingin, LuckDayManger.getInstance().HaveRedPot());

    }

    private void OnComplete(GameObject go)
    {
    }

    int GradeSort(object a, object b)
    {
        // Sorts ascending by id: comparing 3 with 1 returns 1, so day 1 is placed before day 3.
        if ((a as ActivityLoginCommon).id > (b as ActivityLoginCommon).id)
        {
            return 1;
        }
        else if ((a as ActivityLoginCommon).id == (b as ActivityLoginCommon).id)
        {
            return 0;
        }
        else
        {
            return -1;
        }
    }

    public void GetBigAwardBack()
    {
        FloprewardView.getInstance().SetData(LuckDayManger.instance.ActivityAward);
    }

    public void dispose()
    {
        // The guard keeps a second call from removing the mediator twice; instance is cleared
        // either way.
        if (mediator != null)
        {
            AppFacade.getInstance().RemoveMediator(LuckDaySignMediator.NAME);
            mediator = null;
        }
        instance = null;
    }

    void OnDestroy()
    {
        dispose();
    }
}
