/*
 * Builds the newer sign-in page in the same way as LuckDaySignPanel, but backed by
 * LuckDayManegernew and LuckDaySignCellnew rows. OnStart registers LuckDaySignMediatornew and
 * builds the page. UpdataAllData refreshes the countdown from the manager's ActivityBase, fills
 * the DragList with the day list sorted by ascending id, and sets the Daysinginnew red point. A
 * "rLoginAward " notification runs that refresh and then opens the reward popup with the awards
 * stored by the manager's last single-entry update.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using AssemblyCSharp;
using PureMVC.Patterns;
using UnityEngine;
using msg;

class LuckDaySignMediatornew : Mediator
{
    public const string NAME = "LuckDaySignMediatornew";

    public LuckDaySignMediatornew(object viewComponent)
        : base(NAME, viewComponent)
    {
    }

    public LuckDaySignPanelnew getView()
    {
        return ViewComponent as LuckDaySignPanelnew;
    }

    public override IList<string> ListNotificationInterests()
    {
        return new List<string>{
            "R_SingleRechargeF", "rLoginAward "
        };
    }

    public override void HandleNotification(PureMVC.Interfaces.INotification notification)
    {
        // Only this exact name, trailing space included, does any work; "R_SingleRechargeF" is
        // subscribed but ignored.
        if (notification.Name == "rLoginAward ")
        {
            LuckDaySignPanelnew view = getView();
            view.UpdataAllData();
            view.GetBigAwardBack();
        }
    }
}

public class LuckDaySignPanelnew : HoliDayBasePanel
{
    public static LuckDaySignPanelnew instance;

    SimpleBg activityBG;
    UISprite currentBG;
    GameObject nullGo;

    UILabel timeLabel;

    DragList dragList;

    LuckDaySignMediatornew mediator;

    SimpleBg frontSprite;
    int _timer = 0;

    protected override void OnStart()
    {
        type = HoliDayActivity_Enum.Daysingin;
        base.OnStart();
        // The instance and the mediator registration are set up before the UI exists. OnInitUI
        // then fills the list only if the manager already holds one.
        instance = this;
        mediator = new LuckDaySignMediatornew(this);
        AppFacade.getInstance().RegisterMediator(mediator);
        OnInitUI();
    }

    private void OnInitUI()
    {
        currentBG = UICreate.createUISprite(this.gameObject, "board2_cheng", 615, -267);
        currentBG.depth = 0;
        currentBG.SetDimensions(740, 510);
        // Child widgets are stacked at depths 1 to 3 above the board's depth.
        int baseDepth = currentBG.depth;

        activityBG = UICreate.createSimpleBg(currentBG.gameObject, UrlManager.GetImagesPath("holiDay/xybx_tu.png"), 0, 203, 741, 101, 0);
        activityBG.depth = baseDepth + 1;

        frontSprite = UICreate.createSimpleBg(currentBG.gameObject, UrlManager.GetImagesPath("holiDay/xybx_tm.png"), -94, 187, 552, 70, 0);
        frontSprite.depth = baseDepth + 2;
        frontSprite.name = "frontSprite";

        nullGo = UICreate.createGameObject(activityBG.gameObject, 0, 0, 0);

        simpleMsg.pivot = UIWidget.Pivot.Left;
        simpleMsg.transform.localPosition = new Vector3(490, -473, 0);
        simpleMsg.color = new Color32(60, 100, 110, 255);
        simpleMsg.depth = baseDepth + 3;

        dragList = new DragList(this.gameObject, new Vector4(-4, -127, 714, 422), DragList.Horizontal, "dragList");
        dragList.setLocation(615, -100, 0);
        dragList.depth = BaseHoliDayWindow.instance.getParentDepth() + 1;

        dragList.setCell<LuckDaySignCellnew>(163, 725, 1, 1, 0);
        dragList.setBarVisible(false);
        dragList.onComplete = OnComplete;

        if (LuckDayManegernew.getInstance().GetDateList() != null)
        {
            UpdataAllData();
        }
    }

    public void UpdataAllData()
    {
        LuckDayManegernew manager = LuckDayManegernew.getInstance();
        // The countdown is refreshed before the null check, so it still updates when there is no
        // day list.
        UpdateActivityTime(manager.activityBase);
        ahk.transform.localPosition = new Vector2(20, -473);
        ahk.fontSize = 24;
        ahk.depth = currentBG.depth + 3;

        List<ActivityLoginCommon> dateList = manager.GetDateList();
        if (dateList == null)
        {
            return;
        }

        // The copy is sorted rather than the manager's list, so the manager keeps its own order.
        List<object> signDateList = new List<object>(dateList.Count);
        foreach (ActivityLoginCommon item in dateList)
        {
            signDateList.Add(item);
        }
        signDateList.Sort(GradeSort);

        if (dragList != null)
        {
            dragList.setListData(signDateList);
        }

        // The red point is reported under Daysinginnew. HaveRedPot is true when any entry has
        // state 1, and it also sets the manager's haveRedPot flag.
        BaseHoliDayWindow.instance.UpdateRedPoint(HoliDayActivity_Enum.Daysinginnew, manager.HaveRedPot());
    }

    private void OnComplete(GameObject go)
    {
    }

    int GradeSort(object a, object b)
    {
        // Orders ids ascending: comparing 2 with 5 gives -1, so 2 sorts first. Both items are read
        // through as-casts to ActivityLoginCommon.
        int idA = (a as ActivityLoginCommon).id;
        int idB = (b as ActivityLoginCommon).id;
        if (idA > idB)
        {
            return 1;
        }
        return idA == idB ? 0 : -1;
    }

    public void GetBigAwardBack()
    {
        // Shows the awards of the last entry passed to SetactivityUpdataLoginDailyList, or the
        // initial empty list if no entry has been passed.
        FloprewardView.getInstance().SetData(LuckDayManegernew.instance.ActivityAward);
    }

    public void dispose()
    {
        // The guard keeps a repeated dispose from removing the mediator twice; instance is cleared
        // either way.
        if (mediator != null)
        {
            AppFacade.getInstance().RemoveMediator(LuckDaySignMediatornew.NAME);
            mediator = null;
        }
        instance = null;
    }

    void OnDestroy()
    {
        dispose();
    }
}
