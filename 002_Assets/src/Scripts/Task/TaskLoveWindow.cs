/*
 * Builds and refreshes a task window for the LOVE task type, which shows the current step count, a
 * bulleted description, tracking text, reward icons, a scrolling seven-digit silver counter and a
 * lucky-draw button. OnStart builds the widgets first, then registers a TaskLoveMediator and
 * requests data with the "sTaskLoveInfo" notification. Task changes trigger another request and a
 * local redraw from TaskManager's LOVE task and LoveData. UpdateInfo, UpdateLotteryState and
 * ShowExtraAward are internal entry points for the mediator's responses, and destroy undoes the
 * registration and the listener.
 */
using System.Collections.Generic;
using AssemblyCSharp;
using UnityEngine;

public class TaskLoveWindow : Window
{
    private TaskLoveMediator mediator;
    private UILabel labToday;
    private GameObject containerRight;
    private UIGrid awardGrid;
    private List<ToolImage> awardItems;
    private UILabel labTitle;
    private UILabel labDesc;
    private UILabel labTrack;
    private Button btnFinish;
    private Button btnPath;
    private Button btnLucky;
    private UISprite dian;
    /// <summary>
    /// Shows seven zero-padded digits as images; value 1234 is shown as "0001234".
    /// </summary>
    private ScrollNumberImage numImg;
    /// <summary>
    /// Holds the amount passed to ShowExtraAward so the delayed tip, which takes no arguments, can
    /// read it.
    /// </summary>
    private int silver;

    protected override void OnStart()
    {
        base.OnStart();
        // The UI must exist before the mediator is registered, because the mediator's responses
        // write into these widgets.
        initUI();
        this.mediator = new TaskLoveMediator(this);
        AppFacade.getInstance().RegisterMediator(this.mediator);
        AppFacade.getInstance().SendNotification("sTaskLoveInfo");

        // Removed in destroy; each task update refreshes both the server-side info and the local
        // view.
        TaskListenerManager.GetInstance().addEventListener(OnTaskChange);
    }

    private void OnTaskChange(TaskUpdateVO evt)
    {
        AppFacade.getInstance().SendNotification("sTaskLoveInfo");
        UpdateData();
    }

    public override void destroy()
    {
        base.destroy();
        // Removes whatever mediator is registered under this name, so it must match the name the
        // mediator registers with.
        AppFacade.getInstance().RemoveMediator("TaskLoveMediator");
        TaskListenerManager.GetInstance().removeEventListener(OnTaskChange);
    }

    protected void initUI()
    {
        setSize(870, 530);
        this.gameObject.name = "TaskLoveWindow";
        SimpleBg taskBg = UICreate.createSimpleBg(content, UrlManager.GetImagesPath("bg/bg_shangjin.png"), 244, -254, 444, 386, 0);
        taskBg.depth = -1;
        GameObject buttonListgo = new GameObject();
        LuaButtonList buttonList = buttonListgo.AddComponent<LuaButtonList>();
        buttonListgo.transform.name = "ButtonList";
        buttonListgo.layer = content.layer;
        buttonListgo.transform.parent = content.transform;
        // Creates the window's button list under content; its type and names are passed straight
        // to LuaButtonList.
        buttonList.setType(16, "TaskLoveWindow", "ButtonSwitch");
        this.labToday = UICreate.createLabelType(content, "", 101, 22, -480, 150, 40, 20);
        UICreate.createLabelType(taskBg.gameObject, LanUtil.getValue(131006), 127022, 0, 218, 1, 1, 20);
        string tip = string.Format(LanUtil.getValue(131089), 10);
        UILabel descmMax = UICreate.createLabelType(taskBg.gameObject, tip, 132024, 0, -175, 1, 1, 20);

        containerRight = UICreate.createGameObject(this.content, 650, 0, 0);
        containerRight.transform.name = "ContainerRight";
        UISprite titleBg = UICreate.createUISprite(containerRight, "board2", 0, -45, null, MyUISettings.atlas4);

        titleBg.SetDimensions(216, 50);
        UICreate.createLabelType(titleBg.gameObject, LanUtil.getValue(131008), 124, 0, 0, 1, 1, 24);
        labDesc = UICreate.createLabelType(titleBg.gameObject, LanUtil.getValue(""), 106, 0, 0, 380, 80, 20);
        labDesc.pivot = UIWidget.Pivot.TopLeft;
        labDesc.spacingY = 5;
        labDesc.transform.localPosition = new Vector3(-178, -25, 0);

        UISprite tracktitleBg = UICreate.createUISprite(containerRight, "board2", 0, -185, null, MyUISettings.atlas4);
        tracktitleBg.SetDimensions(216, 50);
        UICreate.createLabelType(tracktitleBg.gameObject, LanUtil.getValue(131009), 124, 0, 0, 1, 1, 24);
        dian = UICreate.createUISprite(tracktitleBg.gameObject, "dian_biaoshi1", -170, -40);
        dian.gameObject.SetActive(false);
        labTrack = UICreate.createLabelType(dian.gameObject, LanUtil.getValue(""), 101, 10, 0, 380, 42, 20);
        UISprite awardtitle = UICreate.createUISprite(containerRight, "board2", 0, -310, null, MyUISettings.atlas4);
        awardtitle.SetDimensions(216, 50);
        UICreate.createLabelType(awardtitle.gameObject, LanUtil.getValue(131010), 124, 0, 0, 1, 1, 24);

        this.labDesc.depth = 2;
        this.labTrack.depth = 2;
        titleBg.depth = 1;
        tracktitleBg.depth = 1;
        awardtitle.depth = 1;
        awardItems = new List<ToolImage>();

        GameObject awardContainer = UICreate.createGameObject(containerRight, -130, -390, 0);
        awardContainer.transform.name = "ContainerAward";

        // Creates six hidden reward slots 90 units apart (x = 0, 90, ..., 450); SetAward fills
        // them from slot 0 in order.
        for (int i = 0; i < 6; i++)
        {
            ToolImage awardItem = UICreate.create<ToolImage>(awardContainer, 0, 0, 0);
            // Placeholder item until SetAward assigns real rewards.
            awardItem.Value = MoreUtil.PackVo("3990040010004");
            awardItem.cellType = PackConfig.cellClickType.DEFAULT;
            awardItem.gameObject.SetActive(false);
            awardItem.setLocation(90 * i, 0, 0);
            awardItems.Add(awardItem);
        }
        btnLucky = UICreate.createButton(content, LanUtil.getValue(131011), 250, -482, 154, 56, 28);
        btnLucky.name = "BtnLucky";
        btnLucky.onClick = OnClick;
        btnLucky.styleName = "ButtonOrange";
        // Links this button to the red-point indicator named "TaskExtraAwardLove".
        btnLucky.SetRedPointName("TaskExtraAwardLove");

        GameObject rightBtnContainer = UICreate.createGameObject(content, 616, -497.74f, 0);
        btnFinish = UICreate.createButton(rightBtnContainer, LanUtil.getValue(131012), 0, 18, 154, 56, 28);
        // OnClick dispatches on this GameObject name, so the names set here must match its string
        // checks.
        btnFinish.name = "BtnFinish";
        btnFinish.styleName = "ButtonOrange";
        btnFinish.onClick = OnClick;

        btnPath = UICreate.createButton(rightBtnContainer, LanUtil.getValue(131013), 165, 18, 154, 56, 28);
        btnPath.name = "BtnPath";
        btnPath.styleName = "ButtonOrange";
        btnPath.onClick = OnClick;
        numImg = UICreate.create<ScrollNumberImage>(content, 392, -250, 0);
        numImg.prefix = "Renwu_c";
        numImg.spacingX = 8;
        numImg.size = new Vector2(41, 53);

        // Starts the counter at "0000000" until UpdateInfo supplies LoveData.silver.
        string value = string.Format("{0:D7}", 0);
        numImg.SetShowNum(value);

        // Runs after every button and label exists, because UpdateButton and UpdateData use them.
        UpdateData();
    }

    private void OnClick(GameObject go)
    {
        string name = go.transform.name;
        if ("BtnFinish" == name)
        {
            // QuickFinish and DoTask are given the current LOVE task; neither branch checks for a
            // missing task.
            TaskVO task = TaskManager.GetInstance().GetTaskVO(TaskType.LOVE);
            TaskManager.GetInstance().QuickFinish(task);
        }
        else if ("BtnPath" == name)
        {
            TaskVO task = TaskManager.GetInstance().GetTaskVO(TaskType.LOVE);
            TaskManager.GetInstance().DoTask(task.id);
        }
        else if ("BtnLucky" == name)
        {
            // LoveData.state 1 sends the extra-award request; otherwise state 2 shows message
            // 131103 and any other state shows 131090.
            if (CanLottery())
            {
                AppFacade.getInstance().SendNotification("sTaskLoveExtraAward");
            }
            else
            {
                if (getLotteryFinish())
                {
                    FloatTextControl.Show(LanUtil.getValue(131103));
                }
                else
                {
                    FloatTextControl.Show(LanUtil.getValue(131090));
                }
            }
        }
    }

    private bool CanLottery()
    {
        return 1 == TaskManager.GetInstance().LoveData.state;
    }

    private bool getLotteryFinish()
    {
        return 2 == TaskManager.GetInstance().LoveData.state;
    }

    /// <summary>
    /// Fills slots in a fixed order: exp, silver, gold, then each goods entry, skipping zero
    /// amounts. With exp 0, silver 500, gold 0 and two goods, slot 0 holds silver, slots 1 and 2
    /// hold the goods, and slots 3 to 5 stay hidden.
    /// </summary>
    private void SetAward(TaskVO task)
    {
        // Hides every slot first so rewards from an earlier task don't remain visible.
        awardItems.ForEach(i => i.gameObject.SetActive(false));
        int index = 0;
        long exp = task.awardVO.exp;
        if (exp > 0L)
        {
            awardItems[index].Value = MoreUtil.PackVo("3990040000004");
            awardItems[index].counts = exp;
            awardItems[index].gameObject.SetActive(true);
            index++;
        }
        int silver = task.awardVO.silver;
        if (silver > 0)
        {
            awardItems[index].Value = MoreUtil.PackVo("3990040000001");
            awardItems[index].counts = silver;
            awardItems[index].gameObject.SetActive(true);
            index++;
        }
        int gold = task.awardVO.gold;
        if (gold > 0)
        {
            awardItems[index].Value = MoreUtil.PackVo("3990040010002");
            awardItems[index].counts = gold;
            awardItems[index].gameObject.SetActive(true);
            index++;
        }
        List<TaskGoodVO> goods = task.awardVO.goods;
        for (int i = 0; i < goods.Count; index++, i++)
        {
            awardItems[index].Value = MoreUtil.PackVo(goods[i].id + "");
            awardItems[index].counts = goods[i].count;
            awardItems[index].gameObject.SetActive(true);
        }
    }



    public void UpdateData()
    {
        UpdateButton();
        TaskVO task = TaskManager.GetInstance().GetTaskVO(TaskType.LOVE);
        // Returns when there is no LOVE task, after UpdateButton has already hidden both task
        // buttons.
        if (task == null) return;

        // Step 0 shows nothing. A reached step count while the task is neither PROCESSING nor
        // FINISH uses message 131092 with totalStep. Otherwise message 131018 shows progress, such
        // as 3 and 10.
        if (task.curStep == 0) this.labToday.text = "";
        else if (task.curStep >= task.totalStep && (task.state != TaskState.PROCESSING && task.state != TaskState.FINISH)) this.labToday.text = string.Format(LanUtil.getValue(131092), task.totalStep);
        else this.labToday.text = string.Format(LanUtil.getValue(131018), task.curStep, task.totalStep);

        // Clears the description rows from the previous refresh; Unity's Destroy takes effect at
        // the end of the frame, so childCount stays fixed while this loop runs.
        for (int i = 0; i < this.labDesc.transform.childCount; i++)
        {
            Transform child = labDesc.transform.GetChild(i);
            if (child != null)
            {
                GameObject.Destroy(child.gameObject);
            }
        }
        string desc = task.desc;
        string[] descs = desc.Split('\n');
        for (int j = 0; j < descs.Length; j++)
        {
            UISprite dot = UICreate.createUISprite(this.labDesc.gameObject, "dian_biaoshi1", 10, -20 - j * 30);
            UILabel lab = UICreate.createLabelType(dot.gameObject, descs[j], 124, 12, 0, 370, 40, 20);
            lab.pivot = UIWidget.Pivot.TopLeft;
            lab.transform.localPosition = new Vector3(12, 10, 0);

        }
        // A task in the END state shows its accepted-track text; any other state shows the current
        // track step's text.
        if (task.state == TaskState.END)
        {
            this.labTrack.text = task.trackAcceptedVO.trackText;
            // labTrack is a child of dian, so hiding the dot also hides the text when it is empty.
            this.dian.gameObject.SetActive(task.trackAcceptedVO.trackText != "");
        }
        else
        {
            this.labTrack.text = task.CurTrackTaskVO.trackText;
            this.dian.gameObject.SetActive(task.CurTrackTaskVO.trackText != "");
        }
        SetAward(task);
    }

    public void UpdateButton()
    {
        // One-key state 1 greys out the quick-finish button.
        int oneState = TaskManager.GetInstance().GetOneKeyState();
        this.btnFinish.SetBtnGray(oneState == 1);
        TaskVO task = TaskManager.GetInstance().GetTaskVO(TaskType.LOVE);
        if (task != null)
        {
            // Quick finish is hidden until the task has advanced past step 0.
            if (task.curStep == 0)
            {
                btnFinish.gameObject.SetActive(false);
            }
            else
            {
                btnFinish.gameObject.SetActive(true);
            }
        }
        
        // With no task or a task in the END state, both task buttons are disabled, greyed and
        // hidden.
        if (task == null || task.state == TaskState.END)
        {
            btnFinish.enable = false;
            btnFinish.SetBtnGray(true);
            btnFinish.gameObject.SetActive(false);

            btnPath.enable = false;
            btnPath.SetBtnGray(true);
            btnPath.gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// 转金币的动效
    /// </summary>
    /// <param name="silver"></param>
    internal void ShowExtraAward(int silver)
    {
        // Plays the counter's scroll animation to the padded value. The tip follows after 2.3
        // seconds, which Unity's Invoke finds by method name, so ShowExtraAwardTips must keep that
        // name.
        string value = string.Format("{0:D7}", silver);
        numImg.Play(value);
        this.silver = silver;
        Invoke("ShowExtraAwardTips", 2.3f);
    }

    /// <summary>
    /// 转金币的播报
    /// </summary>
    public void ShowExtraAwardTips()
    {
        string count = NumberUtil.FormatCount(silver);
        string text = LanUtil.getValue(131091);
        // The colour markup and the formatted count fill the two placeholders of message 131091.
        string tips = string.Format(text, "[41ff00]", count);
        FloatTextControl.addCenterMulti(tips);
    }

    internal void UpdateInfo()
    {
        TaskLoveData data = TaskManager.GetInstance().LoveData;
        // Sets the counter directly, with no animation, then syncs the lucky button to the same
        // LoveData.
        int silver = TaskManager.GetInstance().LoveData.silver;
        string value = string.Format("{0:D7}", silver);
        numImg.SetShowNum(value);
        UpdateLotteryState();

    }

    internal void UpdateLotteryState()
    {
        int state = TaskManager.GetInstance().LoveData.state;
        // State 2 greys the button, relabels it and redirects clicks to a fixed tip. State 1
        // enables the button with OnClick. State 0 greys it but keeps OnClick, which then shows
        // message 131090. Any other value leaves the button unchanged.
        if (state == 2)
        {
            this.btnLucky.SetBtnGray(true);
            // Replaces OnClick, so the 131103 branch in OnClick can't be reached from this button
            // while state is 2.
            btnLucky.onClick = ShowLotteryTips;
            btnLucky.setText(LanUtil.getValue(131019));
        }
        else if (state == 1)
        {
            btnLucky.SetBtnGray(false);
            btnLucky.onClick = OnClick;
            btnLucky.setText(LanUtil.getValue(131020));
        }
        else if (state == 0)
        {
            btnLucky.SetBtnGray(true);
            btnLucky.onClick = OnClick;
            btnLucky.setText(LanUtil.getValue(131021));
        }
    }

    private void ShowLotteryTips(GameObject go)
    {
        FloatTextControl.Show(LanUtil.getValue(131022), 2);
    }
}
