/*
 * Shows the online-time rewards: a countdown, one row per reward tier and a level line. OnStart
 * registers the mediator, builds the UI and requests data; the reply reaches SetUIData through the
 * mediator. SetUIData starts or skips the countdown, builds one OnlineBonusVo per config entry
 * with the items for the player's level, copies states from the reply and calls CreateUIDate,
 * which orders rows as claimable, then unreached, then received, and rebuilds the OnlineUnitUI
 * rows. endTime is shared between SetUIData and the once-per-second UpdateOnlineUITime.
 */
using System.Collections.Generic;
using AssemblyCSharp;
using UnityEngine;
using System;
public class OnLineBounsWindow : Window
{
    DragList dragList;
    public static OnLineBounsWindow instance;
    public static bool isGift = false;
    private OnLineBounsMediator mediator;
    private UILabel timeMsg;
    private UISprite bg;
    private UILabel timeTxt;
    private UILabel getLv;
    /// <summary>
    /// Award config from "onlineReward": keys are award ids parsed with int.Parse, values hold
    /// "minute" and "reward".
    /// </summary>
    public Dictionary<string, object> configData;
    LuaButtonList buttonList;
    /// <summary>
    /// Remaining countdown seconds; set in SetUIData and decremented by one per UpdateOnlineUITime
    /// call.
    /// </summary>
    long endTime;
    public msg.OnlineAwardAllInfo s_data;

    List<OnlineBonusVo> configList;
    public int openLv;

    /// <summary>
    /// False until the first row build, so UpdateUIData only destroys old rows on later builds.
    /// </summary>
    private bool isCreate = false;
    private List<OnlineUnitUI> onLineAwardList = new List<OnlineUnitUI>();
    List<OnlineBonusVo> sortData;
    protected override void OnStart()
    {
        instance = this;
        mediator = new OnLineBounsMediator(this);
        // Registered before the request is sent, so the mediator is in place for the
        // "rGetOnLineData" reply.
        AppFacade.getInstance().RegisterMediator(mediator);
        this.transform.name = "OnLineBounsWindow";
        this.setSize(1000,530);
        InitUI();
        AppFacade.getInstance().SendNotification("sGetOnLineData");
    }

    private void InitUI()
    {
        GameObject buttonObj = new GameObject("ButtonList");
        buttonList = buttonObj.AddComponent<LuaButtonList>();
        buttonObj.layer = this.content.layer;
        buttonObj.transform.parent = this.content.transform;
        buttonList.setType(26, "OnLineBounsWindow", "ButtonSwitch");

        object root = ConfigManager.getInstance().getMiniJson("onlineReward");
        configData = JsonUtil.getMiniObject(root, "root") as Dictionary<string, object>;
        openLv = JsonUtil.getInt(root, "level");
        bg = UICreate.createUISprite(gameObject,"board2",0,0);
        bg.SetDimensions(970,440);
        bg.transform.localPosition = new Vector2(500,-300);

        UISprite sTitle = UICreate.createUISprite(gameObject, "board1", 500, -105);
        sTitle.SetDimensions(968, 45);
        sTitle.depth = bg.depth + 1;

        timeMsg = UICreate.createLabelType(bg.gameObject,LanUtil.getValue(267053),107025,-60,197,1,1,24);

        timeTxt = UICreate.createLabelType(timeMsg.gameObject,"00:00:00", 107025, 190, 0, 1, 1, 25);

        getLv = UICreate.createLabelType(gameObject,string.Format(LanUtil.getValue(267054), 0), 124022, 164, -558,1,1,22);

        dragList = new DragList(bg.gameObject,new Vector4(0,-125,970,380),DragList.Horizontal,"OnlineData");
        dragList.uiPanel.depth = getParentDepth() + 1;
        dragList.setLocation(3,103,0);
        // One cell per line at height 120, while UpdateUIData places rows itself at 110-unit
        // steps.
        dragList.getTileList.cellHeight = 120;
        dragList.getTileList.cellWidth =0;
        dragList.getTileList._maxPerLine = 1;
        dragList.isNeedRePostion =true;
    }
    protected override void OnLaterStart()
    {
        base.OnLaterStart();
        abv.gameObject.SetActive(true);
        ChangeSprTitleTxt(LanUtil.getValue(LanUtil.getValue(310844)));
    }
    public override void destroy()
    {
        AppFacade.getInstance().RemoveMediator(mediator.MediatorName);
        base.destroy();
    }
    public void SetUIData(object body)
    {
        s_data = body as msg.OnlineAwardAllInfo;

        // State 1 replaces the countdown with a fixed message and hides the time text; any other
        // state starts the countdown.
        if (s_data.state == 1)
        {
            timeMsg.text = LanUtil.getValue(267056);
            timeMsg.transform.localPosition = new Vector2(-235, 190);
            timeTxt.gameObject.SetActive(false);
        }else
        {
            // Server end time minus the current tick divided by 1000; e.g. endTime 5000 and tick
            // 4,000,000 leaves 1000.
            endTime = (long)s_data.endTime - TimeUtil.getNowTick()/1000 ;
            // Cancelling first keeps repeated replies from stacking a second repeating timer.
            CancelInvoke("UpdateOnlineUITime");
            InvokeRepeating("UpdateOnlineUITime",0, 1);
        }
        configList = new List<OnlineBonusVo>();
        foreach (KeyValuePair<string, object> info in configData)
        {
            OnlineBonusVo vo = new OnlineBonusVo();
            vo.awardID = int.Parse(info.Key);
            vo.time = JsonUtil.getInt(info.Value, "minute");
            vo.toolVoList = new List<ToolVO>();
            List<object> toolList = JsonUtil.getMiniObject(info.Value, "reward") as List<object>;
            // Scans reward tiers from last to first and takes the first whose levelRange start is
            // at or below the player level; e.g. starts 1, 30, 60 at level 45 picks the 30 tier.
            // If no tier matches, the award has no items.
            for (int i = toolList.Count - 1; i >= 0; i--)
            {
                List<object> rangelist = JsonUtil.getMiniObject(toolList[i], "levelRange") as List<object>;
                int level = int.Parse(rangelist[0].ToString());
                if (s_data.level >= level)
                {
                    List<object> itemList = JsonUtil.getMiniObject(toolList[i], "itemList") as List<object>;
                    for (int j = 0; j < itemList.Count; j++)
                    {
                        List<object> toolinfo = itemList[j] as List<object>;
                        ToolVO tool = MoreUtil.getVoById(toolinfo[0].ToString());
                        tool.counts = int.Parse(toolinfo[1].ToString());
                        vo.toolVoList.Add(tool);
                    }
                    break;
                }
            }
            configList.Add(vo);
        }
        // State is copied only where the award id at the same position matches; elsewhere the vo
        // keeps the state it was created with.
        for (int i = 0; i < s_data.infos.Count; i++)
        {
            if (configList[i].awardID == s_data.infos[i].awardId)
            {
                configList[i].state = s_data.infos[i].state;
            }
        }
        CreateUIDate();
        if (s_data.level >= openLv)
        {
            getLv.text = string.Format(LanUtil.getValue(267055), openLv);
        }else
        {
            getLv.text = string.Format(LanUtil.getValue(267055), openLv);
        }
    }
    private void CreateUIDate()
    {
        sortData = new List<OnlineBonusVo>();
        List<OnlineBonusVo> unreachedList = new List<OnlineBonusVo>();
        List<OnlineBonusVo> receivedList = new List<OnlineBonusVo>();
        //排序
        for (int i = 0; i < configList.Count; i++)
        {
            // State 1 rows keep config order; states 0 and 2 are collected separately and sorted,
            // and rows with any other state are left out.
            if (configList[i].state == 1)
            {
                sortData.Add(configList[i]);
            }else if (configList[i].state == 0)
            {
                unreachedList.Add(configList[i]);
            }else if (configList[i].state == 2)
            {
                receivedList.Add(configList[i]);
            }
        }
        // Exchange sort by ascending awardID; e.g. ids 5, 2, 4 become 2, 4, 5.
        for (int i = 0; i < unreachedList.Count; i++)
        {
            for (int j = i + 1; j < unreachedList.Count; j++)
            {
                if (unreachedList[i].awardID > unreachedList[j].awardID)
                {
                    OnlineBonusVo swap = unreachedList[i];
                    unreachedList[i] = unreachedList[j];
                    unreachedList[j] = swap;
                }
            }
        }
        for (int i = 0; i < receivedList.Count; i++)
        {
            for (int j = i + 1; j < receivedList.Count; j++)
            {
                if (receivedList[i].awardID > receivedList[j].awardID)
                {
                    OnlineBonusVo swap = receivedList[i];
                    receivedList[i] = receivedList[j];
                    receivedList[j] = swap;
                }
            }
        }
        sortData.AddRange(unreachedList);
        sortData.AddRange(receivedList);
        UpdateUIData(sortData);//刷新UI
        isCreate = true;
    }

    // 更新UI
    private void UpdateUIData(List<OnlineBonusVo> sortData)
    {
        // Old rows are destroyed before new ones are made, so a repeated reply does not double the
        // list.
        if (isCreate)
        {
            foreach(OnlineUnitUI awardUI in onLineAwardList)
            {
                Destroy(awardUI.gameObject);
            }
            onLineAwardList.Clear();

        }
        for (int i = 0; i < sortData.Count; i++)
        {
            // Rows are placed 110 units apart downward, in sortData order.
            GameObject go = UICreate.createGameObject(dragList.myDragScrollList, 0,-i*110,0);
            go.name = "OnlineUI";
            OnlineUnitUI unitUI = go.AddComponent<OnlineUnitUI>();
            unitUI.SetState(sortData[i], i);
            onLineAwardList.Add(unitUI);
        }
    }
    // 倒计时
    private void UpdateOnlineUITime()
    {
        // At or below zero the text shows zeros and the repeating call stops; otherwise each part
        // is padded to two digits, e.g. 1 hour 2 minutes 5 seconds gives "01:02:05".
        // TimeSpan.Hours runs 0 to 23, so whole days do not appear.
        if (endTime <= 0){
            timeTxt.text = "00:00:00";
            CancelInvoke("UpdateOnlineUITime");
        }else{
            // Set while any time is left and never reset here.
            isGift = true;
            TimeSpan ts = TimeUtil.getLimitTime(endTime);
            string time = "";
            if (ts.Hours > 0)
            {
                if (ts.Hours > 9)
                {
                    time = time + ts.Hours + ":";
                }else
                {
                    time = time + "0" + ts.Hours + ":";
                }
            }else
            {
                time += "00:";
            }
            if (ts.Minutes > 0)
            {
                if (ts.Minutes > 9)
                {
                    time = time + ts.Minutes + ":";
                }else
                {
                    time = time + "0" + ts.Minutes + ":";
                }
            }
            else
            {
                time += "00:";
            }
            if (ts.Seconds > 0)
            {
                if (ts.Seconds > 9)
                {
                    time += ts.Seconds;
                }else
                {
                    time = time + "0" + ts.Seconds;
                }
            }
            else
            {
                time += "00";
            }
            timeTxt.text = time;
            endTime -= 1;
        }
    }
}
