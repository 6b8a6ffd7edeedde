/*
 * Builds one row of the limited-task list from a config dictionary: a background that opens tips
 * and scrolls the list, a title, usage and activity progress labels, a finish marker, a red dot,
 * opening-time texts, a level-gated button and an icon. `initUI` must run first. `RefreshData`
 * then applies the server state (`msg.LimitTask`) to choose which parts are visible and to update
 * the progress text. The button dispatches `menuOpen` and reads `m_msgData`, which `RefreshData`
 * stores.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using AssemblyCSharp;

public class TaskLimiteListCell : MonoBehaviour
{
	Dictionary<string,object> config;
	GameObject parent;
    Button goBtn;
	FinishLabel icon_yiwancheng;
	UILabel OpenTime;

	UILabel activeTime;

    UISprite tipsIcon;
    /// <summary>
    /// Localized day names, indexed by the same week numbers that `initUI` compares with
    /// `(int)DayOfWeek`, where 0 is Sunday.
    /// </summary>
    string[] day = new string[] { LanUtil.getValue(310764),LanUtil.getValue(310355), LanUtil.getValue(310765), LanUtil.getValue(310766), LanUtil.getValue(310767), LanUtil.getValue(310768), LanUtil.getValue(310769) };
    UILabel number1;
    /// <summary>
    /// Suffix "/max" placed after the current count; `sActive` works the same way for activity.
    /// </summary>
    string sNumber;
    UILabel active1;
    string sActive;
    msg.LimitTask m_msgData = null;
    UILabel labScore;
    int m_depth = 0;
    UILabel Spanmes = null;
    /// <summary>
    /// Set from the level check in `initUI`, then overwritten by each `RefreshData` branch
    /// according to the task state.
    /// </summary>
    public bool isAchieveLevel = false;    //等级是否达标
    public bool isComplete = false; //是否完成

	void Start ()
	{
	
	}
	
	void Update ()
	{
	
	}

    /// <summary>
    /// Caps read from config. When a cap is 0 or less, its label is never created and `RefreshData`
    /// skips it.
    /// </summary>
    int maxNumbaer = 0;
    int maxActivel = 0;
	public void initUI(object jConfig,GameObject tipsParent,UIScrollView uiSv,UIAtlas uiAtlas,int depth)
	{
        TimeUtil.getNow();
        m_depth = depth;
        config = jConfig as Dictionary<string,object>;
        parent = tipsParent;
		// Clicking the background opens the task tips; the drag component lets a drag on the cell
		// scroll the list.
		UISprite sprIcon=UICreate.createUISprite(gameObject,"board6",0,0,showTips);
        sprIcon.SetDimensions(402, 106);
        sprIcon.gameObject.AddComponent<UIDragScrollView>().scrollView = uiSv;
		
		UILabel labTitle= UICreate.createLabelType(sprIcon.gameObject,JsonUtil.getString(config,"name"),107,0,0,1,1,24);
        labTitle.pivot = UIWidget.Pivot.Left;
        labTitle.effectStyle = UILabel.Effect.Outline;
        labTitle.transform.localPosition = new Vector3(-105, 31);

        maxNumbaer = JsonUtil.getInt(config, "number");
        if (maxNumbaer > 0)
        {
            UILabel ll = UICreate.createLabelType(sprIcon.gameObject, LanUtil.getValue(102112), 101, 0, 0, 1, 1, 20);
            ll.pivot = UIWidget.Pivot.Left;
            ll.transform.localPosition = new Vector3(-104, -4);
            // With number 3 this is "/3", which `RefreshData` prefixes to show for example "1/3".
            sNumber = "/" + maxNumbaer.ToString();
            number1 = UICreate.createLabelType(sprIcon.gameObject, sNumber, 2, 0, 0, 1, 1, 20);
            number1.pivot = UIWidget.Pivot.Left;
            number1.transform.localPosition = new Vector3(-16, -4);
        }
		maxActivel = JsonUtil.getInt(config,"active");
        if (maxActivel > 0)
        {
            UILabel ll2 = UICreate.createLabelType(sprIcon.gameObject, LanUtil.getValue(102113), 101, 0, 0, 1, 1, 20);
            ll2.transform.localPosition = new Vector3(-104, -28);
            ll2.pivot = UIWidget.Pivot.Left;
            sActive = "/" + maxActivel;
            active1 = UICreate.createLabelType(sprIcon.gameObject, sActive, 2, 0, 0, 1, 1, 20);
            active1.transform.localPosition = new Vector3(-35, -28);
            active1.pivot = UIWidget.Pivot.Left;
        }

        icon_yiwancheng = UICreate.createfinishlabel(sprIcon.gameObject, 14, 130, 0f, -0.01f);
		icon_yiwancheng.gameObject.SetActive(false);

        tipsIcon = UICreate.createUISprite(sprIcon.gameObject, "hongdian", -113, 37, null, null);
        tipsIcon.depth = 5;
        tipsIcon.gameObject.SetActive(false);

        // `OpenTime` and `activeTime` share one position; each `RefreshData` branch that sets them
        // shows at most one.
        OpenTime = UICreate.createLabelType(sprIcon.gameObject, JsonUtil.getString(config, "lockStr"), 104, 0, 0, 1, 1, 20);
        OpenTime.pivot = UIWidget.Pivot.Right;
        OpenTime.effectStyle = UILabel.Effect.Outline;
        OpenTime.transform.localPosition = new Vector3(194, 35, 0);

        // If today's weekday is in the config week list, the text is `openTime` plus a suffix.
        // Otherwise it is a prefix, the name of every listed day, then the suffix. With week
        // [1,3], a Wednesday gives the `openTime` text and a Tuesday gives prefix + `day[1]` +
        // `day[3]` + suffix.
        string srtActiveTime = "";
        bool isOpenToadayTime = false;
        DateTime currNow = TimeUtil.getNow();
        List<object> srtWeek = config["week"] as List<object>;
        for (int i = 0; i < srtWeek.Count; i++)
        {
            int week = int.Parse(srtWeek[i].ToString());
            if (week == (int)currNow.DayOfWeek)
            {
                srtActiveTime = JsonUtil.getString(config, "openTime") + LanUtil.getValue(102119);
                isOpenToadayTime = true;
                break;
            }
        }
        if (!isOpenToadayTime)
        {
            srtActiveTime = LanUtil.getValue(102120);
            for (int i = 0; i < srtWeek.Count; i++)
            {
                srtActiveTime += day[int.Parse(srtWeek[i].ToString())];
            }
            srtActiveTime += LanUtil.getValue(102119);
        }
        activeTime = UICreate.createLabelType(sprIcon.gameObject, srtActiveTime, 104, 0, 0, 1, 1, 20);
        activeTime.pivot = UIWidget.Pivot.Right;
        activeTime.effectStyle = UILabel.Effect.Outline;
        activeTime.transform.localPosition = new Vector3(194, 35, 0);


        labScore = UICreate.createLabelType(sprIcon.gameObject, LanUtil.getValue(102164), 2, 130, -37, 1, 1, 20);
        Spanmes = UICreate.createLabelType(sprIcon.gameObject, LanUtil.getValue(102167), 2, 130, 37, 1, 1, 20);

		// If `openLevel` exceeds the player's level, the button shows the required level and only
		// raises an alert; otherwise it leads to the task.
		if(JsonUtil.getInt(config,"openLevel")>PlayerData.getInstance().data.level)
		{
            goBtn = UICreate.createButton(sprIcon.gameObject, JsonUtil.getInt(config, "openLevel") + LanUtil.getValue(102116), 130, 0, 116, 50, 28);
            goBtn.setDepth(2);
            goBtn.styleName = "MiniButton2";
			goBtn.onClick=onLevelOutBtn;
            isAchieveLevel = false;
		}
		else
		{
            goBtn = UICreate.createButton(sprIcon.gameObject, LanUtil.getValue(102114), 130, 0, 116, 50, 28);
            goBtn.setDepth(2);
            goBtn.styleName = "MiniButton2";
			goBtn.onClick=onTaskBtn;
            isAchieveLevel = true;
		}

        // The task icon is for display only: `enable` is false and its count and bind marks are
        // hidden.
        ToolImage backAward = UICreate.create<ToolImage>(gameObject, 0, 0, 0);
        ToolVO backVo = MoreUtil.PackVo(JsonUtil.getString(config, "iconID"));
        backAward.Value = backVo;
        backAward.transform.localPosition = new Vector3(-150, 0);
        backAward.isCountLabelShow = false;
        backAward.isBindImageShow = false;
        backAward.enable = false;
        backAward.setPackImageDepth(2);
	}
	
	private void onLevelOutBtn(GameObject go)
	{
        OperateAlert.getInstance().show(LanUtil.getValue(102117));
	}

	/// <summary>
	/// Nothing happens without `uiID`. `copyData` is passed along when present. `openType` 4 needs
	/// faction membership and otherwise shows a float message instead of opening.
	/// </summary>
	private void onTaskBtn(GameObject go)
	{        
        if (config.ContainsKey("uiID"))
        {
            if (config.ContainsKey("copyData"))
            {
                if(JsonUtil.getInt(config, "openType") == 4)
                {
                    if(FactionManager.GetInstance().Isinfaction())
                    {
                        AppFacade.getInstance().SendNotification("menuOpen", new ModuleParam(config["uiID"].ToString(), 0, 0, null, config["copyData"]));
                    }
                    else
                    {
                         FloatTextControl.Show(LanUtil.getValue(108134));
                    }
                }
                else
                    AppFacade.getInstance().SendNotification("menuOpen", new ModuleParam(config["uiID"].ToString(), 0, 0, null, config["copyData"]));
            }
            else
            {
                if (JsonUtil.getInt(config, "openType") == 4)
                {
                    if (FactionManager.GetInstance().Isinfaction())
                    {
                        AppFacade.getInstance().SendNotification("menuOpen", new ModuleParam(config["uiID"].ToString(), 0, 0, null, null));
                    }
                    else
                    {
                        FloatTextControl.Show(LanUtil.getValue(108134));
                    }
                }
                else
					AppFacade.getInstance().SendNotification("menuOpen", new ModuleParam(config["uiID"].ToString(), 0, 0, null, null));
            }

            // After the open attempt, if uses have reached the cap and the task supports assist
            // fights, a cost alert is shown at depth 1000.
            if (m_msgData.useTimes >= maxNumbaer)
            {
                if (getAssitFlag() == 1)
                {
                    CostAlert alert = CostAlert.GetInstance();
                    alert.depth = 1000;
                    alert.SetBtn1(OnAlertBtn, "", true);
                    string content = LanUtil.getValue(104160);
                    alert.Show(CostAlertType.TASK_AWARD, content, false, 150, 24);
                }
            }
        }

        
	}

    private void OnAlertBtn(GameObject go)
    {
    }

    public void showTips(GameObject go)
    {        
        if (parent != null && config != null)
        {
            TaskDailyManager.GetInstance().showTips(parent, config, m_depth+5);
        }
    }

    /// <summary>
    /// Turns the button into the assist entry: relabelled and shown, with the finish marker and red
    /// dot hidden.
    /// </summary>
    private void handleAssitTimesOut()
    {
        icon_yiwancheng.gameObject.SetActive(false);
        goBtn.setText(LanUtil.getValue(280009));
        goBtn.gameObject.SetActive(true);
        tipsIcon.gameObject.SetActive(false);
    }

    /// <summary>
    /// Returns 0 when the config is null or has no `assistFight` key.
    /// </summary>
    public int getAssitFlag()
    {
        return config != null && config.ContainsKey("assistFight") ? JsonUtil.getInt(config, "assistFight") : 0;
    }

    /// <summary>
    /// The states take priority in this order: locked, then `open` 0 (shows the lock text), then
    /// `open` 1. Under `open` 1, `active` 0 shows only the time text. Otherwise the button shows,
    /// with a red dot while `useTimes` is below the cap; at the cap, assist tasks switch to the
    /// assist button and show `assistScore`.
    /// </summary>
    internal void RefreshData(msg.LimitTask LimitTask)
    {
        m_msgData = LimitTask;

        Spanmes.gameObject.SetActive(LimitTask.isLock);
        if (LimitTask.isLock)
        {
            OpenTime.gameObject.SetActive(false);
            labScore.gameObject.SetActive(false);
            goBtn.gameObject.SetActive(false);
            activeTime.gameObject.SetActive(false);
            isAchieveLevel = false;
        }
        else if (LimitTask.open == 0)
        {
            OpenTime.gameObject.SetActive(true);
            labScore.gameObject.SetActive(false);
            goBtn.gameObject.SetActive(false);
            activeTime.gameObject.SetActive(false);
            isAchieveLevel = false;
        }
        else if (LimitTask.open == 1)
        {
            OpenTime.gameObject.SetActive(false);
            labScore.gameObject.SetActive(false);
            if (LimitTask.active == 0)
            {
                activeTime.gameObject.SetActive(true);
                goBtn.gameObject.SetActive(false);

				isAchieveLevel = false;
                tipsIcon.gameObject.SetActive(false);
            }
            else
            {
                activeTime.gameObject.SetActive(false);
                goBtn.gameObject.SetActive(true);
                isAchieveLevel = true;

                if (LimitTask.useTimes >= maxNumbaer)
                {
                    if (getAssitFlag() == 1)
                    {
                        handleAssitTimesOut();

                        if (config.ContainsKey("assistScore"))
                        {
                            labScore.text = string.Format(LanUtil.getValue(102164), JsonUtil.getInt(config, "assistScore"));
                            labScore.gameObject.SetActive(true);
                        }
                    }
                    else
                    {
                        tipsIcon.gameObject.SetActive(false);
                    }
                }
                else
                {
                    tipsIcon.gameObject.SetActive(true);
                }
            }
        }

        // At or over the cap, the label shows the cap itself in NGUI colour markup, so 5 uses with
        // a cap of 3 reads as 3/3.
        if (maxNumbaer > 0)
        {
            if (LimitTask.useTimes >= maxNumbaer)
            {
                number1.text = "[41ff00]" + maxNumbaer + sNumber;
            }
            else
            {
                number1.text = LimitTask.useTimes + sNumber;
            }
        }
        // Activity follows the same rule: once `score` reaches `maxActivel`, the cap is shown
        // coloured instead of the score.
        if (maxActivel > 0)
        {
            if (LimitTask.score >= maxActivel)
            {
                active1.text = "[41ff00]" + maxActivel + sActive;
            }
            else
                active1.text = LimitTask.score + sActive;
        }
    }
}
