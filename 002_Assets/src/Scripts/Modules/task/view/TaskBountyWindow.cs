/*
 * Bounty task window that builds its UI, then shows the current bounty task's progress,
 * description, tracking text and rewards, plus a seven-digit silver counter and a lottery button.
 * OnStart registers TaskBountyMediator before asking for bounty info, so the reply reaches
 * UpdateInfo through the mediator. Task changes re-request that info and redraw. The lottery
 * button sends the extra-award request only in state 1. The reply plays the number scroll and
 * shows a text tip 2.3 seconds later. destroy removes the mediator and the task listener added in
 * OnStart.
 */
using System;
using System.Collections.Generic;
using AssemblyCSharp;
using msg;
using UnityEngine;

public class TaskBountyWindow : Window
{
    private TaskBountyMediator mediator;
    private UILabel labToday;
    private GameObject containerRight;
    private UIGrid awardGrid;
    private List<ToolImage> awardItems;
    private UILabel labDesc;
    private UILabel labTrack;
    private Button btnFinish;
    private Button btnPath;
    private Button btnLucky;
    private ScrollNumberImage numImg;
    /// <summary>
    /// Holds the extra-award amount between ShowExtraAward and its delayed ShowExtraAwardTips call.
    /// </summary>
    private int silver;

    protected override void OnStart()
    {
        base.OnStart();
        initUI();
        // Registering first matters: the sTaskBountyInfo request below is answered by a
        // notification only this mediator handles.
        mediator = new TaskBountyMediator(this);
        AppFacade.getInstance().RegisterMediator(mediator);
        AppFacade.getInstance().SendNotification(MessageRes.sTaskBountyInfo);
        TaskListenerManager.GetInstance().addEventListener(OnTaskChange);
    }

    /// <summary>
    /// Redraws from local task data at once; the counter and lottery button update later when the
    /// info reply arrives.
    /// </summary>
    void OnTaskChange(TaskUpdateVO evt)
    {
        AppFacade.getInstance().SendNotification(MessageRes.sTaskBountyInfo);
        UpdateData();
    }

    public override void destroy()
    {
        base.destroy();
        // Removes by the same NAME used at registration; without this a later window would get a
        // second, stale mediator.
        AppFacade.getInstance().RemoveMediator(TaskBountyMediator.NAME);
        TaskListenerManager.GetInstance().removeEventListener(OnTaskChange);
    }

    protected  void initUI()
    {
        this.setSize(870, 530);
        gameObject.name = "Lua_TaskBountyWindow";
        SimpleBg simpleBg = UICreate.createSimpleBg(content, UrlManager.GetImagesPath("bg/bg_shangjin.png"), 244, -254, 444, 386, 0);
        simpleBg.depth = -1;
        GameObject btnListGo = new GameObject();

        LuaButtonList btnList = btnListGo.AddComponent<LuaButtonList>();
        btnListGo.transform.name = "ButtonList";
        btnListGo.layer = content.layer;
        btnListGo.transform.parent = content.transform;

        btnList.setType(16, "Lua_TaskBountyWindow", "ButtonSwitch");

        GameObject leftFrameGo = UICreate.createGameObject(content.gameObject, 435,  -235, 0);
        UIWidget leftFrame = leftFrameGo.AddComponent<UIWidget>();
        leftFrame.name = "myWidget";
        leftFrame.SetDimensions(900, 550);
        leftFrame.depth = -1;

        UISprite leftTop = UICreate.createUISprite(leftFrame.gameObject, "board2", 0, 7);
        leftTop.SetDimensions(830, 440);
        leftTop.depth = leftFrame.depth + 1;

        UISprite zhenghzong = UICreate.createUISprite(leftTop.gameObject, "window_jiange", 48.8f, 0);
        zhenghzong.SetDimensions(40, 440);
        zhenghzong.transform.localRotation = Quaternion.Euler(0, -180, 0);
        zhenghzong.depth = leftTop.depth+1;

        // Stays empty until UpdateData fills it from the bounty task's step counts.
        labToday = UICreate.createLabelType(content, "",124,22,-480, 150, 40, 20);



        UICreate.createLabelType(simpleBg.gameObject, LanUtil.getValue(131006), 127022, 0, 218, 1, 1, 20);

        string desc = string.Format(LanUtil.getValue(131007), 20);

        UILabel tip = UICreate.createLabelType(simpleBg.gameObject, desc, 132024, 0, -175, 1, 1, 20);

        containerRight = UICreate.createGameObject(content, 650, 0, 0);

        containerRight.transform.name = "ContainerRight";


        UISprite s1 = UICreate.createUISprite(containerRight, "board2", 0, -45, null, MyUISettings.atlas4);
        s1.SetDimensions(216, 50);
        UICreate.createLabelType(s1.gameObject, LanUtil.getValue(131008), 124, 0, 0, 1, 1, 24);
        labDesc = UICreate.createLabelType(s1.gameObject, LanUtil.getValue(""), 106, 0, 0, 380, 80, 20);
        labDesc.pivot = UIWidget.Pivot.TopLeft;
        labDesc.spacingY = 5;
        labDesc.transform.localPosition = new Vector3(-185, -25, 0);


        UISprite s2 = UICreate.createUISprite(containerRight, "board2", 0, -185, null, MyUISettings.atlas4);
        s2.SetDimensions(216, 50);
        UICreate.createLabelType(s2.gameObject, LanUtil.getValue(131009), 124, 0, 0, 1, 1, 24);
        UISprite biaoshi = UICreate.createUISprite(s2.gameObject, "dian_biaoshi1", -175, -40);
        labTrack = UICreate.createLabelType(biaoshi.gameObject, LanUtil.getValue(""), 101, 10, 0, 380, 42);

        UISprite s3 = UICreate.createUISprite(containerRight, "board2", 0, -310, null, MyUISettings.atlas4);
        s3.SetDimensions(216, 50);
        UICreate.createLabelType(s3.gameObject, LanUtil.getValue(131010), 124, 0, 0, 1, 1, 24);

        labDesc.depth = 2;
        labTrack.depth = 2;

        s1.depth = 1;
        s2.depth = 1;
        s3.depth = 1;
      
        awardItems = new List<ToolImage>();
        GameObject container = UICreate.createGameObject(containerRight, -130, -390, 0);
        container.transform.name = "ContainerAward";
        // Six hidden reward slots spaced 90 units apart; SetAward fills them in order and has only
        // these six to use.
        for (int i = 0; i < 6; i++)
        {
            ToolImage toolImage = UICreate.create<ToolImage>(container, 0, 0);
            toolImage.Value = MoreUtil.PackVo("3990040010004");
            toolImage.cellType = PackConfig.cellClickType.DEFAULT;
            toolImage.gameObject.SetActive(false);
            toolImage.setLocation(i * 90, 0, 0);
            awardItems.Add(toolImage);
        }


        // The click handler set here can be replaced by UpdateLotteryState depending on the bounty
        // state.
        btnLucky = UICreate.createButton(content, LanUtil.getValue(131011), 250, -482, 154, 56);
        btnLucky.transform.name = "BtnLucky";
        btnLucky.onClick = OnClick;
        btnLucky.styleName = "ButtonOrange";
        btnLucky.SetRedPointName("TaskExtraAwardBounty");


        GameObject bottomBtns = UICreate.createGameObject(content, 616, -497.74f);
        btnFinish = UICreate.createButton(bottomBtns, LanUtil.getValue(131012), 0, 15, 154, 56);
        btnFinish.transform.name = "BtnFinish";
        btnFinish.styleName = "ButtonOrange";
        btnFinish.onClick = OnClick;

        btnPath = UICreate.createButton(bottomBtns, LanUtil.getValue(131013), 165, 15, 154, 56);
        btnPath.transform.name = "BtnPath";
        btnPath.styleName = "ButtonOrange";
        btnPath.onClick = OnClick;

        numImg = UICreate.create<ScrollNumberImage>(content, 390, -250);
        numImg.prefix = "Renwu_a";
        numImg.spacingX = 8;
        numImg.size = new Vector2(41, 53);

        // D7 pads to seven digits for the digit images, e.g. 0 becomes "0000000" and 1234 becomes
        // "0001234".
        string str = string.Format("{0:D7}", 0);
        numImg.SetShowNum(str);

        // Runs last because UpdateData writes into labels and buttons created above.
        UpdateData();
    }
    private void OnClick(GameObject go)
    {    
        // Buttons are told apart by the transform names set in initUI, so renaming one there
        // breaks its branch here.
        string name = go.transform.name;
        if ("BtnFinish" == name)
        {
            TaskVO vo = TaskManager.GetInstance().GetTaskVO(TaskType.BOUNTY);
            TaskManager.GetInstance().QuickFinish(vo);
        }
        else if ("BtnPath" == name)
        {
            TaskVO vo = TaskManager.GetInstance().GetTaskVO(TaskType.BOUNTY);
            TaskManager.GetInstance().DoTask(vo.id);
        }
        else if ("BtnLucky" == name)
        {
            TaskVO vo = TaskManager.GetInstance().GetTaskVO(TaskType.BOUNTY);
            if (CanLottery())
            {
                AppFacade.getInstance().SendNotification(MessageRes.sTaskBountyExtraAward);
            }
            else
            {
                FloatTextControl.Show(LanUtil.getValue(131015));
            }
        }
    }

    /// <summary>
    /// State 1 is the only state in which the lottery request is sent.
    /// </summary>
    private bool CanLottery()
    {
        return TaskManager.GetInstance().BountyData.state == 1;
    }

    /// <summary>
    /// Hides every slot, then fills them in order: exp, silver, gold, then goods. For example, exp
    /// 500, silver 0, gold 10 and one good fill slot 0 with exp, slot 1 with gold and slot 2 with
    /// the good, leaving the rest hidden.
    /// </summary>
    private void SetAward(TaskVO task)
    {
        awardItems.ForEach(i => i.gameObject.SetActive(false));
        int index = 0;
        long exp = task.awardVO.exp;
        if (exp > 0)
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
        for (int i = 0; i < goods.Count; i++, index++)
        {
            awardItems[index].Value = MoreUtil.PackVo("" + goods[i].id);
            awardItems[index].counts = goods[i].count;
            awardItems[index].gameObject.SetActive(true);
        }
    }

    /// <summary>
    /// Buttons are refreshed before the null check, so they are greyed even when there is no bounty
    /// task.
    /// </summary>
    public void UpdateData()
    {
        UpdateButton();

        TaskVO vo = TaskManager.GetInstance().GetTaskVO(TaskType.BOUNTY);
        if (vo == null)
            return;
       
        // No text at step 0. Once curStep reaches totalStep outside PROCESSING or FINISH, the
        // completed text uses only totalStep. Otherwise, e.g. step 3 of 10, the progress text gets
        // 3 and 10.
        if (vo.curStep == 0)
            labToday.text = "";
        else if (vo.curStep >= vo.totalStep && (vo.state != TaskState.PROCESSING && vo.state != TaskState.FINISH))
            labToday.text = string.Format(LanUtil.getValue(131017), vo.totalStep);
        else
            labToday.text = string.Format(LanUtil.getValue(131018), vo.curStep, vo.totalStep);

        // Clears rows from the last call; Destroy is deferred to the end of the frame, so
        // childCount does not shrink while this loop runs.
        for (int i = 0; i < labDesc.transform.childCount; i++)
        {
            Transform child = labDesc.transform.GetChild(i);
            if (child != null)
            {
                GameObject.Destroy(child.gameObject);
            }
        }
        string desc = vo.desc;

        // One marker and label row per text line, 30 units apart: line i sits at y = -20 - 30i, so
        // the third line is at -80.
        string[] arr = desc.Split('\n');
        for (int i = 0; i < arr.Length; i++)
        {
            UISprite biaoshi = UICreate.createUISprite(labDesc.gameObject, "dian_biaoshi1",10,-20-i*30 );
            UILabel descLab = UICreate.createLabelType(biaoshi.gameObject, arr[i], 124, 12, 0, 370, 40);
            descLab.pivot = UIWidget.Pivot.TopLeft;
            descLab.transform.localPosition = new Vector3(12, 10, 0);
        }
        // A task in END state shows the accepted-step tracking text instead of the current step's.
        if(vo.state == TaskState.END)
            labTrack.text = vo.trackAcceptedVO.trackText;
        else
            labTrack.text = vo.CurTrackTaskVO.trackText;
        SetAward(vo);
    }

    /// <summary>
    /// The finish button is greyed when the one-key state is 1. With no task or an ended task, both
    /// buttons are disabled and greyed, and the finish button is hidden at step 0.
    /// </summary>
    public void UpdateButton()
    {
        int oneState = TaskManager.GetInstance().GetOneKeyState();
        btnFinish.SetBtnGray(oneState == 1);
        TaskVO vo = TaskManager.GetInstance().GetTaskVO(TaskType.BOUNTY);
        if (vo == null || vo.state == TaskState.END)
        {
            btnPath.enable = false;
            btnFinish.enable = false;
            btnFinish.SetBtnGray(true);
            btnPath.SetBtnGray(true);
        }

        if (vo != null)
        {

            if (vo.curStep == 0)
            {
                btnFinish.gameObject.SetActive(false);
            }
            else
            {
                btnFinish.gameObject.SetActive(true);
            }
        }
    }

    /// <summary>
    /// Called through the mediator with the lottery result; the counter scrolls to the new
    /// seven-digit value first.
    /// </summary>
    internal void ShowExtraAward(int silver)
    {
        string str = string.Format("{0:D7}", silver);
        numImg.Play(str);

        this.silver = silver;
        // Invoke looks up ShowExtraAwardTips by name, so renaming that method silently stops the
        // tip.
        Invoke("ShowExtraAwardTips", 2.3f);
    }

    public void ShowExtraAwardTips()
    {
        string format = NumberUtil.FormatCount(this.silver);
        string format2 = LanUtil.getValue(131076);
        // The localized format gets a colour code and the formatted silver count.
        string msg = string.Format(format2 , "[41ff00]", format);
        FloatTextControl.addCenterMulti(msg);
    }

    internal void UpdateInfo()
    {
        TaskBountyData data = TaskManager.GetInstance().BountyData;
        // The counter shows the stored silver amount without the scroll animation used by
        // ShowExtraAward.
        int silver = TaskManager.GetInstance().BountyData.silver;
        string str = string.Format("{0:D7}", silver);
        numImg.SetShowNum(str);
        UpdateLotteryState();
    }

    /// <summary>
    /// State 2 greys the button and switches its click to a tip. State 1 enables it with OnClick.
    /// State 0 greys it but keeps OnClick, where CanLottery fails and shows 131015. Other values
    /// leave the button as it was.
    /// </summary>
    internal void UpdateLotteryState()
    {
        int state = TaskManager.GetInstance().BountyData.state;
        if (state == 2)
        {
            btnLucky.SetBtnGray(true);
            btnLucky.onClick = ShowLotteryTips;
            btnLucky.setText(LanUtil.getValue(131019));
           
        }
        else if(state == 1)
        {
            btnLucky.SetBtnGray(false);
            btnLucky.onClick = OnClick;
            btnLucky.setText(LanUtil.getValue(131020));
            
        }
        else if(state == 0)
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
