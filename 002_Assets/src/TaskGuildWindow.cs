/*
 * Builds and refreshes the guild task window: reward preview, description, tracking text, a
 * rolling silver counter and the finish, path, give-up and lucky-draw buttons. OnStart builds the
 * widgets, registers a mediator and requests guild info, and replies arrive through the mediator
 * as UpdateInfo, UpdateLotteryState and ShowExtraAward. Task changes reported by
 * TaskListenerManager call UpdateData. UpdateData and UpdateButton read the guild task from
 * TaskManager each time rather than caching it. Button clicks are routed by GameObject name
 * through OnClick.
 */
using System.Collections.Generic;
using UnityEngine;
using AssemblyCSharp;

public class TaskGuildWindow : Window
{
    /// <summary>
    /// Created in OnStart with this window as its view component and registered with the facade.
    /// </summary>
    private TaskGuildMediator mediator;

    private UILabel labToday;

    private GameObject containerRight;
    private UIGrid awardGrid;
    private List<ToolImage> awardItems;

    private UILabel labDesc;
    private UILabel labTrack;

    private Button btnFinish;
    private Button btnPath;
    private Button btnLucky;
    private Button btnGiveUp;

    /// <summary>
    /// Marker sprite beside the tracking text; shown only when that text is non-empty.
    /// </summary>
    private UISprite dian;

    /// <summary>
    /// Rolling digit display for the extra silver award, always fed seven-digit zero-padded
    /// strings.
    /// </summary>
    private ScrollNumberImage numImg;

    /// <summary>
    /// Holds the last extra-award amount so the delayed ShowExtraAwardTips call can read it.
    /// </summary>
    private int silver;

    protected override void OnStart()
    {
        base.OnStart();
        // The UI is built first because initUI ends with UpdateData, which reads the buttons and
        // labels; the mediator and the info request come after, so anything they trigger finds the
        // widgets already in place.
        initUI();
        this.mediator = new TaskGuildMediator(this);
        AppFacade.getInstance().RegisterMediator(mediator);
        AppFacade.getInstance().SendNotification("sTaskGuildInfo");
        TaskListenerManager.GetInstance().addEventListener(OnTaskChange);
    }

    /// <summary>
    /// Runs for any task change, not only guild ones; UpdateData rereads the guild task, so an
    /// unrelated change just redraws the same data.
    /// </summary>
    private void OnTaskChange(TaskUpdateVO evt)
    {
        UpdateData();
        AppFacade.getInstance().SendNotification("sTaskGuildInfo");
    }

    public override void destroy()
    {
        base.destroy();
        AppFacade.getInstance().RemoveMediator("TaskBountyMediator");
        // Passing the same method group removes the listener added in OnStart, because delegates
        // with the same target and method compare equal.
        TaskListenerManager.GetInstance().removeEventListener(OnTaskChange);
    }

    protected void initUI()
    {
        setSize(870, 530);
        gameObject.name = "TaskGuildWindow";

        SimpleBg bgC = UICreate.createSimpleBg(content, UrlManager.GetImagesPath("bg/bg_shangjin.png"), 244, -254, 444, 386, 0.0f);
        bgC.depth = -1;

        GameObject tabs = new GameObject();
        LuaButtonList buttonList = tabs.AddComponent<LuaButtonList>();
        tabs.transform.name = "ButtonList";
        tabs.layer = content.layer;
        tabs.transform.parent = content.transform;
        buttonList.setType(16, "TaskGuildWindow", "ButtonSwitch");

        //右边
        var containerRightbg = UICreate.createGameObject(content.gameObject, 435, -235);
        var myWidgetUIWidget = containerRightbg.AddComponent<UIWidget>();
        myWidgetUIWidget.name = "myWidget";
        myWidgetUIWidget.SetDimensions(900, 550);
        myWidgetUIWidget.depth = -1;

        UISprite boardSprite = UICreate.createUISprite(myWidgetUIWidget.gameObject, "board2", 0, 7);
        boardSprite.SetDimensions(830, 440);
        boardSprite.depth = myWidgetUIWidget.depth + 1;

        UISprite spriteLine = UICreate.createUISprite(boardSprite.gameObject, "window_jiange", 48.8f, 0);
        spriteLine.SetDimensions(40, 440);
        // A 180-degree turn around Y mirrors the divider sprite horizontally.
        spriteLine.transform.localRotation = Quaternion.Euler(0, -180, 0);
        spriteLine.depth = boardSprite.depth + 1;

        // Stays empty until UpdateData fills in the chain progress.
        this.labToday = UICreate.createLabelType(this.content, "", 124, 22, -480, 150, 40, 20);

        //左边文字部分
        UICreate.createLabelType(bgC.gameObject, LanUtil.getValue(131006), 127022, 0, 218, 1, 1, 20);
        string countStr = string.Format(LanUtil.getValue(131039), 10);
        UILabel bodyLabel = UICreate.createLabelType(bgC.gameObject, countStr, 132024, 0, -175, 1, 1, 20);

        //右边文字部分
        containerRight = UICreate.createGameObject(content, 650, 0);
        containerRight.transform.name = "ContainerRight";

        UISprite spriteBoard = UICreate.createUISprite(containerRight, "board2", 0, -45, null, MyUISettings.atlas4);
        spriteBoard.SetDimensions(216, 50);
        UICreate.createLabelType(spriteBoard.gameObject, LanUtil.getValue(131008), 124, 0, 0, 1, 1, 24);

        this.labDesc = UICreate.createLabelType(spriteBoard.gameObject, LanUtil.getValue(""), 106, 0, 0, 380, 80, 20);
        // The TopLeft pivot anchors the description at (-185, -25), so longer text grows downward
        // instead of spreading around its centre.
        labDesc.pivot = UIWidget.Pivot.TopLeft;
        this.labDesc.spacingY = 5;
        this.labDesc.transform.localPosition = new Vector3(-185, -25, 0);

        UISprite spriteBoard2 = UICreate.createUISprite(containerRight, "board2", 0, -185, null, MyUISettings.atlas4);
        spriteBoard2.SetDimensions(216, 50);
        UICreate.createLabelType(spriteBoard2.gameObject, LanUtil.getValue(131009), 124, 0, 0, 1, 1, 24);

        this.dian = UICreate.createUISprite(spriteBoard2.gameObject, "dian_biaoshi1", -175, -40);
        dian.gameObject.SetActive(false);

        this.labTrack = UICreate.createLabelType(dian.gameObject, LanUtil.getValue(""), 101, 10, 0, 380, 42, 20);


        UISprite spriteBoard3 = UICreate.createUISprite(containerRight, "board2", 0, -310, null, MyUISettings.atlas4);
        spriteBoard3.SetDimensions(216, 50);
        UICreate.createLabelType(spriteBoard3.gameObject, LanUtil.getValue(131010), 124, 0, 0, 1, 1, 24);

        //奖励物品栏
        labDesc.depth = 2;
        labTrack.depth = 2;
        spriteBoard.depth = 1;
        spriteBoard2.depth = 1;
        spriteBoard3.depth = 1;

        awardItems = new List<ToolImage>();
        GameObject awardContainer = UICreate.createGameObject(containerRight, -130, -390);
        awardContainer.transform.name = "ContainerAward";
        // Six reward slots are laid out 90 units apart (x = 0, 90, ... 450); each starts hidden
        // with a preset packed value until SetAward fills it.
        for (int j = 0; j < 6; j++)
        {
            ToolImage image = UICreate.create<ToolImage>(awardContainer);
            image.Value = MoreUtil.PackVo("3990040010004");
            image.cellType = PackConfig.cellClickType.DEFAULT;
            image.gameObject.SetActive(false);
            image.setLocation(90 * j, 0);
            this.awardItems.Add(image);
        }

        btnLucky = UICreate.createButton(content, LanUtil.getValue(131011), 250, -482, 154, 56, 28);
        btnLucky.name = "BtnLucky";
        // Every button shares OnClick, which tells them apart by the name set just above, so
        // renaming a button object means changing the matching string in OnClick.
        btnLucky.onClick = OnClick;
        btnLucky.styleName = "ButtonOrange";
        btnLucky.SetRedPointName("TaskExtraAwardGuild");

        GameObject container = UICreate.createGameObject(content, 616, -482);

        btnFinish = UICreate.createButton(container, LanUtil.getValue(131012));
        btnFinish.name = "BtnFinish";
        btnFinish.styleName = "ButtonOrange";
        btnFinish.onClick = OnClick;

        btnPath = UICreate.createButton(container, LanUtil.getValue(131013), 165);
        btnPath.name = "BtnPath";
        btnPath.styleName = "ButtonOrange";
        btnPath.onClick = OnClick;

        btnGiveUp = UICreate.createButton(container, LanUtil.getValue(131046), -165);
        btnGiveUp.name = "BtnGiveUp";
        btnGiveUp.styleName = "ButtonOrange";
        btnGiveUp.onClick = OnClick;

        //弹出钱数

        this.numImg = UICreate.create<ScrollNumberImage>(content, 390, -250);
        numImg.prefix = "Renwu_b";
        numImg.spacingX = 8f;
        numImg.size = new Vector2(41, 53);

        // "{0:D7}" pads to seven digits, so the counter starts as "0000000".
        string countResult = string.Format("{0:D7}", 0);
        numImg.SetShowNum(countResult);

        UpdateData();
    }

    private void OnClick(GameObject go)
    {
        string name = go.transform.name;
        if ("BtnFinish" == name)
        {
            TaskVO task = TaskManager.GetInstance().GetTaskVO(TaskType.GUILD);
            TaskManager.GetInstance().QuickFinish(task);
        }
        else if ("BtnPath" == name)
        {
            TaskVO task = TaskManager.GetInstance().GetTaskVO(TaskType.GUILD);
            // A task already in progress sends "sTaskHook"; any other state asks TaskManager to
            // start the task by its id.
            if (task.state == TaskState.PROCESSING)
            {
                AppFacade.getInstance().SendNotification("sTaskHook");
            }
            else
            {
                TaskManager.GetInstance().DoTask(task.id);
            }
        }
        else if ("BtnLucky" == name)
        {
			// A draw is requested only in lottery state 1; states 0 and 2 each show their own
			// float message, and any other state does nothing.
			if (CanLottery())
            {
                AppFacade.getInstance().SendNotification("sTaskGuildExtraAward");
            }
            else if (TaskManager.GetInstance().GuildData.state == 0)
            {
                FloatTextControl.Show(LanUtil.getValue(131048));
            }
            else if (TaskManager.GetInstance().GuildData.state == 2)
            {
                FloatTextControl.Show(LanUtil.getValue(131049));
            }
        }
        else if ("BtnGiveUp" == name)
        {
            CostAlert alert = CostAlert.GetInstance();
            // The confirm button calls GiveUpTask, which looks up the guild task at the moment of
            // confirming rather than when the alert opened.
            alert.SetBtn1(GiveUpTask, "", true);
            string message = string.Format(LanUtil.getValue(131050));
            alert.Show(CostAlertType.TASK_QUICK_FINISH, message, false, 150, 24);
        }
    }

    private void GiveUpTask(GameObject go)
    {
        TaskVO vo = TaskManager.GetInstance().GetTaskVO(TaskType.GUILD);
        AppFacade.getInstance().SendNotification("sGiveUpTask", vo.id);
    }

    private bool CanLottery()
    {
        // State 1 is the only one that allows a draw; UpdateLotteryState uses the same values to
        // style btnLucky.
        return TaskManager.GetInstance().GuildData.state == 1;
    }

    private void SetAward(TaskVO task)
    {
        // Hides every slot first so slots left over from a previous task with more rewards do not
        // stay visible.
        awardItems.ForEach(i =>
        {
            i.gameObject.SetActive(false);
        });

        // Next free slot. Rewards fill slots in the fixed order experience, silver, gold, then
        // goods, and a zero amount takes no slot; for example exp 500, silver 0, gold 20 and one
        // good use slots 0, 1 and 2.
        int index = 0;

        //经验
        long exps = task.awardVO.exp;
        if (exps > 0)
        {
            awardItems[index].Value = MoreUtil.PackVo("3990040000004");
            awardItems[index].counts = exps;
            awardItems[index].gameObject.SetActive(true);
            index++;
        }
        int silver = task.awardVO.silver;//银币
        if (silver > 0)
        {
            awardItems[index].Value = MoreUtil.PackVo("3990040000001");
            awardItems[index].counts = silver;
            awardItems[index].gameObject.SetActive(true);
            index++;
        }
        //元宝
        int gold = task.awardVO.gold;
        if (gold > 0)
        {
            awardItems[index].Value = MoreUtil.PackVo("3990040010002");
            awardItems[index].counts = gold;
            awardItems[index].gameObject.SetActive(true);
            index++;
        }
        //物品
        List<TaskGoodVO> goods = task.awardVO.goods;
        // The loop advances index together with i, continuing after the currency slots.
        for (int i = 0; i < goods.Count; i++, index++)
        {
            awardItems[index].Value = MoreUtil.PackVo(goods[i].id + "");
            awardItems[index].counts = goods[i].count;
            awardItems[index].gameObject.SetActive(true);
        }


    }

    public void UpdateData()
    {
        // Buttons are updated before the null check so they are disabled even when there is no
        // guild task.
        UpdateButton();

        TaskVO task = TaskManager.GetInstance().GetTaskVO(TaskType.GUILD);

        if (task == null) return;

        // A curStep of 0 clears the progress line; UpdateButton also hides finish and give-up in
        // that case.
        if (task.curStep == 0)
            labToday.text = "";
        else
        { //连续商会任务数
            // The chain counts as completed when curStep has reached totalStep and the task is
            // neither PROCESSING nor FINISH; otherwise the line shows curStep out of totalStep.
            if (task.curStep >= task.totalStep && task.state != TaskState.PROCESSING && task.state != TaskState.FINISH)
            {//连环商会任务完成
                // nonstopStep / 10 is integer division, so 35 shows as 3.
                string result = LanUtil.getValue(LanUtil.getValue(310756)) + "[41ff00]" + task.nonstopStep / 10 + "[-]" +
                     LanUtil.getValue(LanUtil.getValue(310154)) + "\n";
                labToday.text = result + string.Format(LanUtil.getValue(131052), task.totalStep);
            }
            else
            {
                string result = LanUtil.getValue(LanUtil.getValue(310757)) + "[41ff00]" +
                    task.nonstopStep / 10 + "[-]" + LanUtil.getValue(LanUtil.getValue(310154)) + "\n";
                labToday.text = result + string.Format(LanUtil.getValue(131053), task.curStep, task.totalStep);
            }
        }


        labDesc.text = task.desc;

        // An ended task shows its accepted-track text and any other state the current track text;
        // the marker dot follows whichever text is used.
        if (task.state == TaskState.END)
        {
            labTrack.text = task.trackAcceptedVO.trackText;
            dian.gameObject.SetActive(task.trackAcceptedVO.trackText != "");
        }
        else
        {
            labTrack.text = task.CurTrackTaskVO.trackText;
            dian.gameObject.SetActive(task.CurTrackTaskVO.trackText != "");
        }


        SetAward(task);
    }

    public void UpdateButton()
    {
        // enable drops to false when there is no guild task or it has ended, and then finish, path
        // and give-up are all disabled and greyed.
        bool enable = true;
        int oneKeyState = TaskManager.GetInstance().GetOneKeyState();
        btnFinish.SetBtnGray(oneKeyState == 1);
        TaskVO vo = TaskManager.GetInstance().GetTaskVO(TaskType.GUILD);
        if (vo == null || vo.state == TaskState.END)
        {
            enable = false;
            btnFinish.enable = enable;
        }
        btnPath.enable = enable;
        btnGiveUp.enable = enable;
        btnFinish.enable = enable;

        btnFinish.SetBtnGray(!enable);
        btnPath.SetBtnGray(!enable);
        btnGiveUp.SetBtnGray(!enable);

        // Visibility of finish and give-up depends only on curStep, separately from their enabled
        // state; with no task, visibility is left as it was.
        if (vo != null)
        {
            if (vo.curStep == 0)
            {
                btnFinish.gameObject.SetActive(false);
                btnGiveUp.gameObject.SetActive(false);

            }
            else
            {
                btnFinish.gameObject.SetActive(true);
                btnGiveUp.gameObject.SetActive(true);
            }
        }
    }

    internal void ShowExtraAward(int silver)
    {
        // Zero-pads to seven digits, e.g. 1234 becomes "0001234", to match the counter's fixed
        // width.
        string result = string.Format("{0:D7}", silver);
        numImg.Play(result);
        this.silver = silver;

        // Invoke finds the method by its name string, so renaming ShowExtraAwardTips breaks this
        // call without a compile error.
        this.Invoke("ShowExtraAwardTips", 2.3f);

    }

    public void ShowExtraAwardTips()
    {
        // Formats the stored silver with NumberUtil and shows it as a centred float message,
        // passing the colour tag as the first format argument.
        string silverResult = NumberUtil.FormatCount(silver);
        string message = string.Format(LanUtil.getValue(310758), "[41ff00]", silverResult);
        FloatTextControl.addCenterMulti(message);
    }

    internal void UpdateInfo()
    {
        int count = TaskManager.GetInstance().GuildData.silver;
        // Unlike ShowExtraAward, this sets the digits directly without the Play animation.
        string result = string.Format("{0:D7}", count);
        numImg.SetShowNum(result);
        UpdateLotteryState();
    }

    internal void UpdateLotteryState()
    {
        TaskVO task = TaskManager.GetInstance().GetTaskVO(TaskType.GUILD);
        if (task == null) return;
        // Each of the three states sets the button's grey look, text and click handler: state 2
        // swaps the handler to ShowLotteryTips, states 1 and 0 restore OnClick, and any other
        // value leaves the button unchanged.
        int lotteryState = TaskManager.GetInstance().GuildData.state;
        if (lotteryState == 2)
        {
            btnLucky.SetBtnGray(true);
            btnLucky.onClick = ShowLotteryTips;
            btnLucky.setText(LanUtil.getValue(131019));
        }
        else if (lotteryState == 1)
        {
            btnLucky.SetBtnGray(false);
            btnLucky.onClick = OnClick;
            btnLucky.setText(LanUtil.getValue(131020));
        }
        else if (lotteryState == 0)
        {
            btnLucky.SetBtnGray(true);
            btnLucky.onClick = OnClick;
            btnLucky.setText(LanUtil.getValue(131021));
        }
    }

    private void ShowLotteryTips(GameObject go)
    {
        FloatTextControl.Show(LanUtil.getValue(131057), 2);
    }
}
