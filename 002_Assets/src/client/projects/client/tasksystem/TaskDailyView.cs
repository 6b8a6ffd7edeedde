/*
 * Runs a four-tab window for daily, limited, resource and festival-buff tasks. `OnStart` loads the
 * module atlas asynchronously and registers the mediator. Only the atlas callback runs `initUI`,
 * which builds the tab buttons and the hidden panels and then sends the data requests. Server
 * replies reach the `Refresh` methods. `RefreshTaskDailyInfo` fills every panel once and picks the
 * visible ones from the tab that `SetOpenData` chose. Later clicks go through `onChangeBtn`, which
 * keeps the daily-activity panel visible on every tab except the resource tab.
 */
using UnityEngine;
using System.Collections.Generic;
using System;
using msg;
using AssemblyCSharp;

public class TaskDailyView : Window
{
	/// <summary>
	/// Shared parent of all content panels, created in `initUI`.
	/// </summary>
	GameObject parentObj;
	UIAtlas uiAtals;
	TaskDailyActivity TDActivity;
    TaskDailyData TDData;
    TaskLimitedData TLData;
    TaskDailyResources TDRData;
    FestivalBuff FeBuffPanel;
    /// <summary>
    /// Label colour for unselected tabs; the selected tab uses white.
    /// </summary>
    Color colorNoSelect = new Color(0, 190/255.0f, 1);
    /// <summary>
    /// This and the next three arrays are parallel and indexed by tab position. Tab i (0-based) is
    /// named `"tab" + (i + 1)`.
    /// </summary>
    string[] redPointName = new string[]{ 
        "TaskDaliy",
        "TaskLimite",
        "TaskResource",
        "FestivalBuff"
    };
	int[] buttonName = new int[]{102101,102102,102103,102137};
	bool[] arrIsTabOpen = new bool[]{true,true,false,true};
    string[] styleNameArr = new string[] { "ButtonSwitch", "ButtonSwitch", "ButtonSwitch", "ButtonRed"};
	/// <summary>
	/// 1-based tab to preselect, set by `SetOpenData`; `RefreshTaskDailyInfo` reads
	/// `list_titleBtn[m_tabType - 1]`.
	/// </summary>
	int m_tabType = 0;
    /// <summary>
    /// Counts `RefreshTaskDailyInfo` calls since `initUI`; only the first one is applied.
    /// </summary>
    int proxyCount = 0;
    UISprite m_loadSpr;
    UILabel tipLa;
    List<Button> list_titleBtn;
	
	protected override void OnStart ()
	{
		base.OnStart ();
		setSize(869,521);
		// The panels and `list_titleBtn` exist only after the `loadAtlas` callback has run
		// `initUI`.
		LoadManager.getInstance().LoadModuleResource(UrlManager.ModuleAtlasPath("dailyTask","").Replace("?",""),loadAtlas,null,null,null,2);
        AppFacade.getInstance().RegisterMediator(new TaskDailyMediator(this));
	}
	
	
	public override void destroy()
	{
		base.destroy();
        TaskDailyManager.GetInstance().m_bubbleData.m_isStopPanel = false;
        AppFacade.getInstance().RemoveMediator("DailyTaskMediator");
	}
	
	private void loadAtlas(LoadParam param)
	{
		uiAtals=param.uiatlas;
		initUI();
	}

    /// <summary>
    /// Null or empty data falls back to tab 1; anything else must parse as an integer or
    /// `int.Parse` throws. For example, "3" preselects the resource tab at the first refresh.
    /// </summary>
    public override void SetOpenData(object data)
    {
        if (data == null)
        {
            int tab = 1;
            data = tab;
        }

        if (data.ToString() == "")
        {
            int tab = 1;
            data = tab;
        }
        m_tabType = int.Parse(data.ToString());
    }

	public void initUI()
	{
        // Reset so that the next `RefreshTaskDailyInfo` counts as the first one.
        proxyCount = 0;
		parentObj=new GameObject();
		parentObj.name = "parentObj";
		parentObj.transform.parent=gameObject.transform;
		parentObj.transform.localPosition=Vector3.zero;
		parentObj.transform.localScale=Vector3.one;

        list_titleBtn = new List<Button>();
        TaskDailyManager.GetInstance().PanelSubble();
        // A full-screen label with its own panel at depth 100 and a screen-sized collider, so it
        // covers and blocks the window until `RefreshTaskDailyInfo` hides it.
        tipLa = UICreate.createLabelType(gameObject,LanUtil.getValue(103025),101,0,0,1,1,30);
        tipLa.pivot = UIWidget.Pivot.Center;
        tipLa.gameObject.AddComponent<UIPanel>().depth = 100;
        tipLa.gameObject.AddComponent<BoxCollider>().size = new Vector3(MainWinUtil.fullScreenWidth, MainWinUtil.fullScreenHeight, 0);
        tipLa.transform.localPosition = new Vector3(430, -308, 2f);
        // Tabs are 130 px apart, starting at x=228 (228, 358, 488, 618). The names tab1 to tab4
        // are what `onChangeBtn` switches on.
        for (int i = 0; i < buttonName.Length; i++)
        {
            Button titleBtn = UICreate.createButton(gameObject, LanUtil.getValue(buttonName[i]), 0, 0, 154, 56, 28);
            titleBtn.effectStyle(UILabel.Effect.None, Color.white);
            titleBtn.styleName = styleNameArr[i];
            titleBtn.setSize(129,48);
            titleBtn.setLocation(228 + i * 130, -49, -10);
            titleBtn.onClick = onChangeBtn;
            titleBtn.name = "tab" + (i + 1);
            RedPoint redPoint = UICreate.createRedPoint(titleBtn.gameObject, redPointName[i], 59, 19);
            redPoint.depth = 5;
            list_titleBtn.Add(titleBtn);
        }

        // Each panel is created under `parentObj` one level above the window depth, set up with
        // the loaded atlas, and hidden until a refresh or tab click shows it.
        TDData = UICreate.create<TaskDailyData>(parentObj, 0f, 0f, 0f);
        TDData.depth = getParentDepth() + 1;
        TDData.initUI(uiAtals, getParentDepth() + 1);
        TDData.gameObject.SetActive(false);

        TLData = UICreate.create<TaskLimitedData>(parentObj, 0f, 0f, 0f);
        TLData.depth = getParentDepth() + 1;
        TLData.initUI(uiAtals, getParentDepth() + 1);
        TLData.gameObject.SetActive(false);

        TDActivity = UICreate.create<TaskDailyActivity>(parentObj, 0, 0, 0);
        TDData.depth = getParentDepth() + 1;
        TDActivity.initUI(uiAtals);
        TDActivity.gameObject.SetActive(false);



        TDRData = UICreate.create<TaskDailyResources>(parentObj, 0f, 0f, 0f);
        TDRData.depth = getParentDepth() + 1;
        TDRData.initUI(uiAtals);
        TDRData.gameObject.SetActive(false);


        FeBuffPanel = UICreate.create<FestivalBuff>(parentObj, 0, 0, 0);
        FeBuffPanel.depth = getParentDepth() + 1;
        FeBuffPanel.initUI(uiAtals, getParentDepth() + 1);
        FeBuffPanel.gameObject.SetActive(false);
        // Festival info is requested only when the manager has not already sent it; otherwise the
        // cached data refreshes the panel directly.
        if (TaskDailyManager.GetInstance().isSendFestival)
        {
            UpdateFestivalInfo();
        }
        else
        {
            AppFacade.getInstance().SendNotification("sGetFestivalInfo");
        }
        
        AppFacade.getInstance().SendNotification("SGetDailyTaskInfo");
	}

	/// <summary>
	/// The button's name, set in `initUI`, selects the case. Only the resource tab hides the
	/// activity panel, and it also sets the manager's `IsClick`.
	/// </summary>
	void onChangeBtn(GameObject go)
	{
        switch (go.name)
        {
            case "tab1":
                {
                    TDData.gameObject.SetActive(true);
                    TLData.gameObject.SetActive(false);
                    TDRData.gameObject.SetActive(false);
                    TDActivity.gameObject.SetActive(true);
                    FeBuffPanel.gameObject.SetActive(false);
                    SetSelectButton(0);
                    
                    break;
                }
            case "tab2":
                {
                    TDData.gameObject.SetActive(false);
                    TLData.gameObject.SetActive(true);
                    TDRData.gameObject.SetActive(false);
                    TDActivity.gameObject.SetActive(true);
                    FeBuffPanel.gameObject.SetActive(false);
                    SetSelectButton(1);
                    
                    break;
                }

            case "tab3":
                {
                    TDData.gameObject.SetActive(false);
                    TLData.gameObject.SetActive(false);
                    TDActivity.gameObject.SetActive(false);
                    TDRData.gameObject.SetActive(true);
                    FeBuffPanel.gameObject.SetActive(false);
                    SetSelectButton(2);
                    TaskDailyManager.GetInstance().IsClick = true;
                    break;
                }
            case "tab4":
                {
                    TDData.gameObject.SetActive(false);
                    TLData.gameObject.SetActive(false);
                    TDRData.gameObject.SetActive(false);
                    TDActivity.gameObject.SetActive(true);
                    FeBuffPanel.gameObject.SetActive(true);
                    SetSelectButton(3);
                    break;
                }              
        }
	}

    /// <summary>
    /// Sets both the `Selected` state and the label colour. `SetSelectColor` below changes only
    /// colours and is used once `Selected` has already been set.
    /// </summary>
    private void SetSelectButton(int i)
    {
        for (int j = 0; j < list_titleBtn.Count; j++)
        {
            if (j == i)
            {
                list_titleBtn[j].Selected = true;
                list_titleBtn[j].changeLabelColor(Color.white);
            }
            else
            {
                list_titleBtn[j].Selected = false;
                list_titleBtn[j].changeLabelColor(colorNoSelect);
            }
        }
    }

    private void SetSelectColor(int i)
    {
        for (int j = 0; j < list_titleBtn.Count; j++)
        {
            if (j == i)
            {               
                list_titleBtn[j].changeLabelColor(Color.white);
            } 
            else
            {               
                list_titleBtn[j].changeLabelColor(colorNoSelect);
            }
        }
    }

    /// <summary>
    /// Returns once `proxyCount` reaches 2, so only the first call after `initUI` is applied; later
    /// changes arrive through the targeted `Refresh` methods. With `m_tabType` 2, button index 1 is
    /// marked selected.
    /// </summary>
    internal void RefreshTaskDailyInfo(object body)
    {
        proxyCount++;
        if (proxyCount >= 2)
            return;
        tipLa.gameObject.SetActive(false);
        NewBieManager.GetInstance().ShowWindow("TaskDailyWindow");
        list_titleBtn[m_tabType - 1].Selected = true;
        DailyInfo dailyInfo = body as DailyInfo;

        TDData.RefreshUI(dailyInfo.dailyTask);
        TLData.RefreshUI(dailyInfo.limitTask);
        TDActivity.RefreshUI(dailyInfo.score, dailyInfo.dailyAward.activeAwards, dailyInfo.dailyTime); //显示每日活跃UI

        // The resource panel is filled only when something can be retrieved or experience was
        // lost; otherwise it shows its empty-state tip.
        if (dailyInfo.retrieves.Count > 0 || dailyInfo.income.lossExp > 0)
        {
            TDRData.RefreshUI();
        }
        else
            TDRData.ShowTip(true);

        // Checks the buttons in order 0 to 3 and uses the first selected one, with the same panel
        // visibility as `onChangeBtn`.
        if (list_titleBtn[0].Selected == true)
        {
            TDData.gameObject.SetActive(true);
            TLData.gameObject.SetActive(false);
            TDActivity.gameObject.SetActive(true);
            TDRData.gameObject.SetActive(false);
            FeBuffPanel.gameObject.SetActive(false);
            SetSelectColor(0);
        }
        else if (list_titleBtn[1].Selected == true)
        {
            TDData.gameObject.SetActive(false);
            TLData.gameObject.SetActive(true);
            TDActivity.gameObject.SetActive(true);
            TDRData.gameObject.SetActive(false);
            FeBuffPanel.gameObject.SetActive(false);
            SetSelectColor(1);
        }
        else if (list_titleBtn[2].Selected == true)
        {
            TaskDailyManager.GetInstance().IsClick = true;
            TDData.gameObject.SetActive(false);
            TLData.gameObject.SetActive(false);
            TDActivity.gameObject.SetActive(false);
            FeBuffPanel.gameObject.SetActive(false);
            SetSelectColor(2);
            TDRData.gameObject.SetActive(true);
        }
        else if (list_titleBtn[3].Selected == true)
        {
            TDData.gameObject.SetActive(false);
            TLData.gameObject.SetActive(false);
            TDActivity.gameObject.SetActive(true);
            TDRData.gameObject.SetActive(false);
            FeBuffPanel.gameObject.SetActive(true);
            SetSelectColor(3);
        }
    }

    /// <summary>
    /// Each of these handlers casts the notification body to its message type and forwards it to
    /// the single panel that owns that data.
    /// </summary>
    public void RefreshCells(object body)
    {
        DailyTask dailyTask = body as DailyTask;
        TDData.RefreshCells(dailyTask);
    }

    public void RefreshScore(object body)
    {
        Int int1 = body as Int;
        TDActivity.RefreshScore(int1.val);
    }

    public void RefreshRemainingTime(object body)
    {
        msg.Double double1 = body as msg.Double;
        // The value is converted to a double through its string form.
        double l = double.Parse(double1.val.ToString());
        TDActivity.RefreshRemainingTime(l);
    }

    public void RefreshActiveAwards(object body)
    {
        DailyAward dailyAward = body as DailyAward;
        TDActivity.RefreshActiveAwards(dailyAward.activeAwards);
    }

    internal void RefreshLimitCell(object body)
    {
        msg.LimitTask limitTask = body as msg.LimitTask;
        TLData.RefreshCells(limitTask);
    }

    internal void RefreshGetCell(object body)
    {
        RetrieveInfo retrieveInfo = body as RetrieveInfo;
        TDRData.RefreshResourseCell(retrieveInfo);
    }

    internal void RefreshHookCell()
    {
        FloatTextControl.Show(LanUtil.getValue(102163));
        TDRData.UpdataHookInfo();
    }

    internal void RefreshFestivalCell()
    {
        UpdateFestivalInfo();
    }

    internal void ToShowFestivalTip(object body)
    {
        FestivalBuffData festivalData = body as FestivalBuffData;
        // Festival tips open two levels above the window depth.
        TaskDailyManager.GetInstance().showFestivalTips(gameObject, festivalData, getParentDepth() + 2);
    }

    internal void RefreshRed()
    {
    }

    /// <summary>
    /// With cached festival data, updates the festival red point and refreshes the panel; with
    /// none, the fourth tab button is hidden.
    /// </summary>
    void UpdateFestivalInfo()
    {
        if (TaskDailyManager.GetInstance().m_festivalData.Count > 0)
        {
            TaskDailyManager.GetInstance().UpdateFestivalRed();
            FeBuffPanel.RefreshUi();
        }
        else
        {
            list_titleBtn[3].gameObject.SetActive(false);
        }
    }
}
