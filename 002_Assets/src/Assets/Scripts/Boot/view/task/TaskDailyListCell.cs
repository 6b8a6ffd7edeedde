/*
 * Builds and updates one row of a daily task list from a config dictionary and a server DailyTask
 * message. initUI creates every child widget (background, name, lock text, optional progress and
 * activity counters, finished marker, red dot, go button and item icon), so it must run before
 * RefreshData, which only toggles and fills those widgets. RefreshData stores the message and,
 * based on open state, use counts, assist flag and config taskState, sets button text and style,
 * visibility, the public flags and a cooldown countdown. Clicking the button goes through
 * onTaskBtn, which either sends a "menuOpen" notification via toOpenDailyFuncPanel or starts a
 * bounty, guild or love task. Clicking the background calls showTips.
 */
using System.Collections.Generic;
using AssemblyCSharp;
using UnityEngine;
using System;

public class TaskDailyListCell : MonoBehaviour
{
    /// <summary>
    /// Row config; stays null when jConfig is not a Dictionary&lt;string, object&gt;. showTips and
    /// getAssitFlag check for null, but the other methods use it directly.
    /// </summary>
    private Dictionary<string, System.Object> config;
    /// <summary>
    /// Set in initUI from openLevel against the player level, then overwritten by RefreshData from
    /// dailyTask.open.
    /// </summary>
    public bool isAchieveLevel = false;
    /// <summary>
    /// Set to true by handleNormalTimesOut (taskState 1) or handleAssitTimesOut; the code shown
    /// never sets it back to false.
    /// </summary>
    public bool isComplete = false;
    public int shorId = 0;
    /// <summary>
    /// Config "number". When it is above 0, initUI creates the progress labels and RefreshData
    /// fills number1; when it is 0, number1 stays null and both blocks are skipped.
    /// </summary>
    private int maxNumbaer = 0;
    /// <summary>
    /// Read only when maxNumbaer is above 0, so otherwise it stays 0 and no activity labels exist.
    /// </summary>
    private int maxActivel = 0;
    private GameObject parent;

    private Button goBtn;
    private FinishLabel icon_yiwancheng;
    private UISprite tipsIcon;
    private UILabel lockStr;
    /// <summary>
    /// Lays out the row; depth is kept so showTips can place its popup above the row, and
    /// tipsParent is where that popup goes.
    /// </summary>
    public void initUI(System.Object jConfig, GameObject tipsParent, UIScrollView uiSv, UIAtlas uiAtlas, int depth)
    {
        config = jConfig as Dictionary<string, System.Object>;
        m_depth = depth;
        parent = tipsParent;
        //背景
        BG = UICreate.createUISprite(this.gameObject, "board6", 0, 0, showTips);
        BG.SetDimensions(402, 106);
        // Lets a drag that starts on a row scroll the enclosing list.
        BG.gameObject.AddComponent<UIDragScrollView>().scrollView = uiSv;

        UILabel nameLabel = UICreate.createLabelType(BG.gameObject, JsonUtil.getString(config, "name"), 107, 0, 0, 1, 1, 24);
        nameLabel.pivot = UIWidget.Pivot.Left;
        nameLabel.effectStyle = UILabel.Effect.Outline;
        nameLabel.transform.localPosition = new Vector3(-105,31);

        // Starts visible; RefreshData hides it whenever dailyTask.open is not 0.
        lockStr = UICreate.createLabelType(BG.gameObject, JsonUtil.getString(config, "lockStr"), 104, 0, 0, 1, 1, 20);
        lockStr.pivot = UIWidget.Pivot.Right;
        lockStr.effectStyle = UILabel.Effect.Outline;
        lockStr.transform.localPosition = new Vector3(191,32);

        maxNumbaer = JsonUtil.getInt(config, "number");
        if (maxNumbaer > 0)
        {
            UILabel tip0 = UICreate.createLabelType(BG.gameObject, LanUtil.getValue(102112), 101, 0, 0, 1, 1, 20);
            tip0.pivot = UIWidget.Pivot.Left;
            tip0.transform.localPosition = new Vector3(-104, -4);
            // Holds the "/max" suffix, e.g. "/5" for number 5, shown alone until RefreshData
            // writes "useTimes/totalTimes".
            number2 = "/" + maxNumbaer;
            number1 = UICreate.createLabelType(BG.gameObject, number2, 2, 0, 0, 1, 1, 20);
            number1.pivot = UIWidget.Pivot.Left;
            number1.transform.localPosition = new Vector3(-16,-4);

            maxActivel = JsonUtil.getInt(config, "active");
            if (maxActivel > 0)
            {
                UILabel tip1 = UICreate.createLabelType(BG.gameObject, LanUtil.getValue(102113), 101, 0, 0, 1, 1, 20);
                tip1.pivot = UIWidget.Pivot.Left;
                tip1.transform.localPosition = new Vector3(-104, -28);
                active2 = "/" + maxActivel;
                active1 = UICreate.createLabelType(BG.gameObject, active2, 2, 0, 0, 1, 1, 20);
                active1.pivot = UIWidget.Pivot.Left;
                active1.transform.localPosition = new Vector3(-35, -28);
            }
        }

        // Created with the raw format text; RefreshData hides it on every call and shows it only
        // in the assist branch with assistScore filled in.
        labScore= UICreate.createLabelType(BG.gameObject, LanUtil.getValue(102164), 2, 130, -37, 1, 1, 20);
        //完成
        icon_yiwancheng = UICreate.createfinishlabel(BG.gameObject, 14, 130, 0);
        icon_yiwancheng.gameObject.SetActive(false);
        tipsIcon = UICreate.createUISprite(BG.gameObject, "hongdian", -113, 37, null);
        tipsIcon.depth = 5;
        tipsIcon.gameObject.SetActive(false);
        
        //领取按钮容器
        GameObject btnContainer = UICreate.createGameObject(BG.gameObject, 130, 0, 0);
        string goButtonName = JsonUtil.getString(config, "buttonName");
        // An empty buttonName falls back to the fixed container name "aaa".
        if (goButtonName == "")
        {
            btnContainer.name = "aaa";
        }
        else
        {
            btnContainer.name = goButtonName;
        }
        // Both branches build the same button with the same handler; they differ only in the
        // isAchieveLevel value.
        if (JsonUtil.getInt(config, "openLevel") > PlayerData.getInstance().data.level)
        {
            goBtn = UICreate.createButton(btnContainer, LanUtil.getValue(102114), 0, 0, 116, 50, 28);
            goBtn.setDepth(2);
            goBtn.styleName = "MiniButton2";      
            goBtn.onClick = onTaskBtn;
            isAchieveLevel = false;
        }
        else
        {
            goBtn = UICreate.createButton(btnContainer, LanUtil.getValue(102114), 0, 0, 116, 50, 28);
            goBtn.setDepth(2);
            goBtn.styleName = "MiniButton2";
            goBtn.onClick = onTaskBtn;
            isAchieveLevel = true;
        }

        //物品
        ToolImage image = UICreate.create<ToolImage>(this.gameObject, 0, 0, 0);
        // The icon is built from config iconID, with count and bind markers hidden.
        ToolVO itemVO = MoreUtil.PackVo(JsonUtil.getString(config, "iconID"));
        image.Value = itemVO;
        image.transform.localPosition=new Vector3(-150,0);
        image.isCountLabelShow = false;
        image.isBindImageShow = false;
        image.enable = false;
        image.setPackImageDepth(2);

        shorId = JsonUtil.getInt(config, "sortId");

        // Keeps the row's x and y but forces local z to 0.
        this.gameObject.transform.localPosition = new Vector3(this.gameObject.transform.localPosition.x, this.gameObject.transform.localPosition.y, 0);
    }





    private void onLevelOutBtn(GameObject go)
    {
        OperateAlert.getInstance().show(LanUtil.getValue(102117));
    }
    
    
    /// <summary>
    /// Needs config "uiID" (the indexer throws without it) and reads m_msgData, so RefreshData must
    /// have run first.
    /// </summary>
    void toOpenDailyFuncPanel()
    {
        // copyData, when present, is passed as the last ModuleParam argument; otherwise null is
        // passed.
        if (config.ContainsKey("copyData"))
        {
            AppFacade.getInstance().SendNotification("menuOpen", new ModuleParam(config["uiID"].ToString(), 0, 0, null, config["copyData"]));
        }
        else
        {
            AppFacade.getInstance().SendNotification("menuOpen", new ModuleParam(config["uiID"].ToString(), 0, 0, null, null));
        }
        
        //是否开启次数过多提示
        if (m_msgData.useTimes >= m_msgData.totalTimes)
        {
            if (getAssitFlag() == 1)
            {
                CostAlert costAlert = CostAlert.GetInstance();
                costAlert.depth = 1000;
                // 关闭按钮
                costAlert.SetBtn1(OnAlertBtn);
                string content = LanUtil.getValue(104160);
                costAlert.Show(CostAlertType.TASK_AWARD, content, false, 150, 24);
            }            
        }        
    }
    /// <summary>
    /// Given to the alert as its first button callback; it does nothing, so pressing that button
    /// only closes the alert.
    /// </summary>
    private void OnAlertBtn(GameObject go)
    {
    }
    
    private void onTaskBtn(GameObject go)
    {
        // handleAssitTimesOut sets exactly this text, so an assist task with no uses left goes
        // straight to the panel.
        if (goBtn.getText() == LanUtil.getValue(280009))
        {
            toOpenDailyFuncPanel();
        }
        else
        {
            if (config.ContainsKey("uiID"))
            {
                // The world map gets the recommend-hang flag before it is opened.
                if (JsonUtil.getString(config, "uiID") == "mapWorld")
                {
                    WorldMapManager.GetInstance().showRecommendHang = true;
                }

                toOpenDailyFuncPanel();
            }
            else if (config.ContainsKey("Mission"))
            {
                // Mission 0 runs the bounty task, 1 the guild task (only while in a faction), and
                // 2 the love task (only after marriage). A task is only run when the manager
                // returns a TaskVO for that type.
                switch (JsonUtil.getInt(config, "Mission"))
                { 
                    case 0:
                        {
                            TaskVO taskVO = TaskManager.GetInstance().GetTaskVO(TaskType.BOUNTY);
                            if (taskVO != null)
                            {
                                TaskManager.GetInstance().DoTask(taskVO.id);
                            }                                                     
                        }
                        break;
                    case 1:
                        {
                            if (!FactionManager.GetInstance().Isinfaction())
                            {
                                FloatTextControl.Show(LanUtil.getValue(108134));
                                // Returning here skips closeAllWin, so the windows stay open while
                                // the float text shows.
                                return;
                            }
                            TaskVO taskVO = TaskManager.GetInstance().GetTaskVO(TaskType.GUILD);
                            if (taskVO != null)
                            {
                                TaskManager.GetInstance().DoTask(taskVO.id);
                            }                                                        
                        }
                        break;
                    case 2:
                        {
                            if (!MarryManager.GetInstance().isfinishmarry())
                            {
                                FloatTextControl.Show(LanUtil.getValue(108306));
                                return;
                            }
                            TaskVO taskVO = TaskManager.GetInstance().GetTaskVO(TaskType.LOVE);
                            if (taskVO != null)
                            {
                                TaskManager.GetInstance().DoTask(taskVO.id);
                            }                                                        
                        }
                        break;                        
                }                
                // Runs after any Mission value, including values that match no case.
                PopupUtil.closeAllWin();               
            }
        }
    }
    /// <summary>
    /// Bound as the background click callback. For example, row depth 10 opens the tips at depth
    /// 15.
    /// </summary>
    public void showTips(GameObject go)
    {
        if (parent != null && config != null)
        {
            TaskDailyManager.GetInstance().showTips(parent, config, m_depth+5);
        }
    }

    private TimeCountDown m_time;
    private UISprite BG;
    /// <summary>
    /// Handles used-up uses for non-assist tasks by config taskState. 0 restores the go button, 1
    /// shows the finished marker, hides the button and marks the row complete, and 2 switches to
    /// text 102118 with the MiniButton style. Any other value changes nothing.
    /// </summary>
    private void handleNormalTimesOut()
    {
        switch (JsonUtil.getInt(config, "taskState"))
        {
            case 0:
                goBtn.setText(LanUtil.getValue(102114));
                goBtn.styleName = "MiniButton2";
                icon_yiwancheng.gameObject.SetActive(false);
                break;
            case 1:
                icon_yiwancheng.gameObject.SetActive(true);
                goBtn.gameObject.SetActive(false);
                isComplete = true;
                tipsIcon.gameObject.SetActive(false);
                break;
            case 2:
                goBtn.setText(LanUtil.getValue(102118));
                goBtn.styleName = "MiniButton";
                icon_yiwancheng.gameObject.SetActive(false);
                tipsIcon.gameObject.SetActive(false);
                break;
        }
    }

    /// <summary>
    /// Keeps the button visible so an assist task can still be entered after its uses run out. The
    /// text set here is what onTaskBtn checks.
    /// </summary>
    private void handleAssitTimesOut()
    {
        icon_yiwancheng.gameObject.SetActive(false);
        goBtn.setText(LanUtil.getValue(280009));
        goBtn.gameObject.SetActive(true);       
        isComplete = true;
        tipsIcon.gameObject.SetActive(false);     
    }

    /// <summary>
    /// Returns 0 when config is null or has no assistFight key.
    /// </summary>
    public int getAssitFlag()
    {
        if (config != null && config.ContainsKey("assistFight"))
        {
            return JsonUtil.getInt(config,"assistFight");
        }
        return 0;
    }

    private int m_depth;
    private msg.DailyTask m_msgData;
    /// <summary>
    /// Can be called repeatedly; each call recomputes visibility from the message, and the stored
    /// message is later read by toOpenDailyFuncPanel.
    /// </summary>
    internal void RefreshData(msg.DailyTask dailyTask)
    {
        m_msgData = dailyTask;
        labScore.gameObject.SetActive(false);
        // A locked row hides the button and finished marker and shows the lock text; the red dot
        // is left as it was.
        if (dailyTask.open == 0)
        {
            icon_yiwancheng.gameObject.SetActive(false);
            goBtn.gameObject.SetActive(false);
            lockStr.gameObject.SetActive(true);
            isAchieveLevel = false;
        }
        else
        {
            lockStr.gameObject.SetActive(false);
            goBtn.gameObject.SetActive(true);
            isAchieveLevel = true;
            if (dailyTask.useTimes >= dailyTask.totalTimes)
            {
                if (getAssitFlag() == 1)
                {
                    handleAssitTimesOut();
                    //活动任务加分
                    if (config.ContainsKey("assistScore"))
                    {
                        // Fills the 102164 format with the assistScore value.
                        labScore.text = string.Format(LanUtil.getValue(102164), JsonUtil.getInt(config, "assistScore"));
                        labScore.gameObject.SetActive(true);
                    }                    
                }
                else
                {
                    handleNormalTimesOut();
                }
            }
            else
            {
                // The red dot is never turned on for task11, only while in a faction for task12,
                // and only after marriage for task17. For task12 and task17, a failed check leaves
                // its previous state unchanged.
                if (dailyTask.key == "task11")
                {
                    tipsIcon.gameObject.SetActive(false);
                }
                else if (dailyTask.key == "task12")
                {
                    if (FactionManager.GetInstance().Isinfaction())
                    {
                        tipsIcon.gameObject.SetActive(true);
                    }
                }
                else if (dailyTask.key == "task17")
                {
                    if (MarryManager.GetInstance().isfinishmarry())
                    {
                        tipsIcon.gameObject.SetActive(true);
                    }
                }
                else
                {
                    tipsIcon.gameObject.SetActive(true);
                }

                // State 1 is not handled here, so the button keeps its current text and style.
                switch (JsonUtil.getInt(config, "taskState"))
                {
                    case 0:
                    case 2:
                        goBtn.setText(LanUtil.getValue(102114));
                        goBtn.styleName = "MiniButton2";
                        break;
                }
            }
        }


        // For example, useTimes 3 and totalTimes 5 gives "3/5". useTimes 6 with totalTimes 5 gives
        // "5/5", clamped and prefixed with an NGUI colour tag.
        if (maxNumbaer > 0)
        {
            if (dailyTask.useTimes >= dailyTask.totalTimes)
            {
                number1.text = string.Format("[41ff00]{0}/{1}", dailyTask.totalTimes, dailyTask.totalTimes);        
            }
            else
            {
                number1.text = string.Format("{0}/{1}", dailyTask.useTimes, dailyTask.totalTimes);                   
            }
        }
        // For example, with maxActivel 50, score 30 gives "30/50", and score 60 gives the
        // colour-tagged "50/50".
        if (maxActivel > 0)
        {
            if (dailyTask.score >= maxActivel)
            {
                active1.text = "[41ff00]" + maxActivel + active2;    
            }
            else
            {
                active1.text = dailyTask.score + active2;    
            }
        }

        // cdTm is compared with TimeUtil.getNowTick() divided by 1000. For example, cdTm 1000100
        // and a tick of 1000000000 leave 100 seconds.
        long cdEndTime = (long)dailyTask.cdTm;
        if (cdEndTime > 0)
        {
            long seconds = cdEndTime - TimeUtil.getNowTick() / 1000;
            if (seconds > 0)
            {
                // The countdown is a child of m_leng and calls doEndTime when it finishes.
                m_leng = UICreate.createLabelType(BG.gameObject, LanUtil.getValue(102159), 105, 69, 37, 1, 1, 20);
                m_leng.depth = 5;
                m_time = UICreate.CreateTimeCountDowm(m_leng.gameObject, "time", (int)seconds, 0, 0, 1, 20, doEndTime);
                m_time.setFont(23);
                m_time.setLabelEffect(UIWidget.Pivot.BottomRight);
                m_time.setDeth(5);
                m_time.setLocation(48, 0);
                m_time.setColor(Color.red);
            }
        }
        else
        {
            // With no cooldown, any earlier countdown label is hidden. A cdTm that has already
            // passed (seconds at or below 0) changes nothing.
            if (m_leng != null)
            {
                m_leng.gameObject.SetActive(false);
            }
        }
    }

    private UILabel m_leng;
    /// <summary>
    /// 当倒计时结束回调方法
    /// </summary>
    private void doEndTime()
    {
        // Hiding the label also hides the countdown, which was created as its child.
        if (m_leng != null)
        {
            m_leng.gameObject.SetActive(false);
        }
    }

    private UILabel active1;
    private string active2;
    private UILabel number1;
    private string number2;
    private UISprite suoIcon;

    private UILabel labScore;
}
