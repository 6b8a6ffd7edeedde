/*
 * Runs the dialogue window shown when the player talks to an NPC about a task. Show creates the
 * object, and Start builds the widgets over several frames in initUI. initUI ends in SetTaskTalk,
 * which picks a task, and SetTask then loads its lines into speakList. PlayNextTalking steps
 * dramaIndex through speakList and hands each line to a TypeWord. When a line finishes typing,
 * OnOver starts a one-second countdown; the countdown or a click advances to the next line. After
 * the last line, EndTalking sends a notification that depends on the task state and usually ends
 * in Close. The static instance, speakList, dramaIndex, curTask and isPause are shared by all of
 * these steps.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Obj = System.Object;
using System.Collections;
using AssemblyCSharp;

public class NpcTalkPopup : MonoBehaviour
{
    private const int BG_HEIGHT = 170;
    /// <summary>
    /// Z coordinates for local positions: LAYER_2 holds the name, the speech and the award row,
    /// LAYER_3 the 3D models, and LAYER_4 the talk background and the name glow.
    /// </summary>
    private const int LAYER_1 = -470;
    private const int LAYER_2 = -450;
    private const int LAYER_3 = -100;
    private const int LAYER_4 = 200;
    private const int REMAIN_TIME_SHORT = 5;
    /// <summary>
    /// SetTask assigns REMAIN_TIME_LONG to remainTime for a finished task whose awardType is
    /// nonzero.
    /// </summary>
    private const int REMAIN_TIME_LONG = 15;

    /// <summary>
    /// Set only by Show and cleared by Close and OnDestroy. Click, SetTask and loadNpcComplete test
    /// it to know whether the window still exists.
    /// </summary>
    public static NpcTalkPopup instance;

    /// <summary>
    /// Found on the UI root by LaterLoad. OnDestroy disables it, and ActiveClick re-enables it
    /// later from a frame timer.
    /// </summary>
    private static UICamera uiCamera;

    private NpcTalkMediator mediator;

    private UIPanel panelTalk;
    private UISprite talkBg;
    private SimpleBg bgTalkName;
    /// <summary>
    /// 名字
    /// </summary>
    private UILabel talkTitle;

    #region 对话板

    private TypeWord lblNpcSpeak;
    private GameObject mouse;
    #endregion

    #region 模型
    private GameObject player;
    private GameObject npcPlayer;
    private LoadParam npcLoadParam;
    #endregion

    private bool isGotData = false;
    /// <summary>
    /// -1 means no line has been shown yet. PlayNextTalking increments before indexing, so the
    /// first line shown is index 0.
    /// </summary>
    private int dramaIndex = -1;
    /// <summary>
    /// Seconds left before the current line auto-advances. PlayRemainTime counts it down.
    /// </summary>
    private int remainTime = 5;
    /// <summary>
    /// True while the double-claim CostAlert is open. PlayRemainTime still refreshes the labels but
    /// neither decrements nor advances.
    /// </summary>
    private bool isPause = false;
    /// <summary>
    /// Set by ShowAward once at least one reward icon is created. It decides whether the pointer
    /// effect is shown.
    /// </summary>
    private bool isShowAward = false;

    protected void Start()
    {
        // StartCoroutine runs initUI synchronously up to its first yield, so content and the
        // background sprites exist before the mediator is registered.
        StartCoroutine(initUI());
        mediator = new NpcTalkMediator("NpcTalkMediator", this);
        AppFacade.getInstance().RegisterMediator(mediator);

        transform.localScale = Vector3.one;
        transform.localPosition = new Vector3(0f, 0f, -850f);

        StartCoroutine(LaterLoad());
    }

    #region UI
    private GameObject timeContainer;
    private UILabel labTime;
    private GameObject content;
    /// <summary>
    /// Builds one group of widgets per frame. SetTaskTalk is called only at the end, so every
    /// button and label that PlayNextTalking, ShowAward and PlayRemainTime touch exists before any
    /// dialogue starts.
    /// </summary>
    protected IEnumerator initUI()
    {
        //评价界面
        content = UICreate.createGameObject(gameObject, 0, -GlobalVar.fullScreenHeight / 2 + 85-2, 0);
        
        panelTalk = gameObject.AddComponent<UIPanel>();
        panelTalk.depth = PopupUtil.getNewDepth();
		panelTalk.renderQueue = UIPanel.RenderQueue.StartAt;
        // The panel's render queue starts at 3719. The effects added later are set to 3600 and
        // 3610 through EffectUtil.SetRenderQueue.
        panelTalk.startingRenderQueue = 3719;
        //地板
        var bgDown = UICreate.createUISprite(gameObject, "black_bg", 0, 0, null, null);
        bgDown.SetDimensions((int)GlobalVar.fullScreenWidth, (int)GlobalVar.fullScreenHeight);
        bgDown.depth = -2;
        bgDown.alpha = 0.5f;
		var bc = bgDown.gameObject.AddComponent<BoxCollider>();
		bc.size = new Vector3(GlobalVar.fullScreenWidth, GlobalVar.fullScreenHeight);
        talkBg = UICreate.createUISprite(content, "jqchat_bg", 0, 0, null, null);
        talkBg.transform.localPosition = new Vector3(0, 10, LAYER_4);
        talkBg.SetDimensions((int)(GlobalVar.fullScreenWidth + 2), 182);
        talkBg.depth = -1;
        yield return null;

        // Pins the countdown to the right side of the talk bar. With talkBg 182 high, y = -91 + 30
        // = -61.
        timeContainer = UICreate.createGameObject(talkBg.gameObject, talkBg.width / 2 - 110, -talkBg.height / 2+30, 0);
        var timeImage1 = UICreate.createUISprite(timeContainer, "duihua_1", 40, 0, null, null);
        timeImage1.depth = 2;
        yield return null;

        var timeImage2 = UICreate.createUISprite(timeContainer, "duihua_2", -30, 0, null, null);
        timeImage2.depth = 2;
        yield return null;

#region talkContent

        bgTalkName = UICreate.createSimpleBg(content, UrlManager.GetImagesPath("bg/jqchat_bg_guang.png"), 180, -44, 570, 180, 0);
        bgTalkName.transform.localPosition = new Vector3(25, 10, LAYER_4);
        bgTalkName.depth = 2;
        yield return null;

        talkTitle = UICreate.createLabelType(content, "", 101, 0, 0, 190, 30, 24);
        talkTitle.transform.localPosition = new Vector3(-120 + 36, 30 + 50, LAYER_2);
        talkTitle.depth = 3;
        yield return null;

        // Shows the countdown as "(Ns)" and is refreshed by PlayRemainTime.
        labTime = UICreate.createLabelType(timeContainer, "", 107, 0, 0, LAYER_4, 30, 24);
        labTime.depth = 3;
        yield return null;

        // TypeWord types the line out. Its onOver callback (OnOver) fires when typing completes
        // and starts the countdown.
        lblNpcSpeak = UICreate.create<TypeWord>(content, 0, 0, 0);
        lblNpcSpeak.labSize = 1.2f;
        lblNpcSpeak.name = "TalkContent";
        lblNpcSpeak.transform.localPosition = new Vector3(-135, 45, LAYER_2);
        lblNpcSpeak.SetContentSize(talkBg.width / 2 - 155, 53);
        lblNpcSpeak.onOver = OnOver;
        lblNpcSpeak.setType("horizontal");
        lblNpcSpeak.setTextColor(new Color(70f / 255, 80f / 255, 90f / 255, 1));
        lblNpcSpeak.setTextSize(18);

        yield return null;
#endregion
#region 按钮1
        // Each claim or accept button is placed at x = talkBg.width/2 - 110, the countdown's x.
        // With a height of 182, y = 91 - 130 = -39; btnExp2 sits 68 higher at 29. btnExp1 and
        // btnAccept share the same spot.
        var x = talkBg.width / 2 - 110;
        var y = talkBg.height / 2 - 130;
		btnExp2 = UICreate.createButton(content, LanUtil.getValue(131000)/*双倍领取 */,x, y + 68, 185, 65, 28);
		btnExp2.name = "BtnExp2";
		btnExp2.styleName = "ButtonOrange";
		btnExp2.FontSize = 24;
		// Every button routes to OnClick, which branches on the GameObject name set just above.
		// Renaming a button breaks its dispatch.
		btnExp2.onClick = OnClick;
		btnExp2.gameObject.SetActive(false);
        yield return null;
        btnExp1 = UICreate.createButton(content,LanUtil.getValue(131001) /*领取*/,x, y, 185, 65, 28);
        btnExp1.name = "BtnExp1";
        btnExp1.styleName = "ButtonOrange";
        btnExp1.FontSize = 24;
        btnExp1.onClick = OnClick;
        btnExp1.gameObject.SetActive(false);
        yield return null;
        btnAccept = UICreate.createButton(content, LanUtil.getValue(131002)/*我接受 */, x, y, 185, 65, 28);
        btnAccept.name = "BtnAccept";
        btnAccept.styleName = "ButtonOrange";
        btnAccept.onClick = OnClick;
        btnAccept.FontSize = 24;
        btnAccept.gameObject.SetActive(false);
        yield return null;
        
#endregion
        time = Time.time;
        // SetShader uses this shader when it dims the model that is not speaking.
        lightShader = Shader.Find("Custom/TaskModel");

        UIEventListener.Get(bgDown.gameObject).onClick = Click;
        yield return null;

        // Starts the task lookup and the first line only after all widgets exist.
        SetTaskTalk();
    }
    #endregion

    /// <summary>
    /// Runs when TypeWord finishes a line and also when Click completes a line early. The pointer
    /// is shown only for a main task with awardType 2, an award on screen and getFirstLogin() == 1.
    /// The countdown is then reset from config and ticks once a second, starting immediately.
    /// </summary>
    public void OnOver(GameObject g)
    {
        var isShow = TaskManager.GetInstance().getFirstLogin() == 1;
        if (mouse != null)
        {
            if (isShowAward && curTask != null && curTask.awardType == 2 && curTask.type == TaskType.MAIN && isShow)
            {
                mouse.SetActive(true);
                AppFacade.getInstance().SendNotification("sChangeTaskpoint");
            }
            else mouse.SetActive(false);
        }

        remainTime = CommonConfig.getTalkremainTime(); 

        InvokeRepeating("PlayRemainTime", 0f, 1f);
    }

    /// <summary>
    /// 每一秒进行倒数
    /// </summary>
    private void PlayRemainTime()
    {
        labTime.text = string.Format("({0}s)", remainTime);

        btnExp1.setText(LanUtil.getValue(131003) + remainTime + "s)");
        btnAccept.setText(LanUtil.getValue(131004) + remainTime + "s)");

        // btnEnterFuben exists only when SetTask created it for a dungeon task in progress.
        if (btnEnterFuben != null) btnEnterFuben.setText(LanUtil.getValue(LanUtil.getValue(310419)) + "(" + remainTime + "s)");

        if (isPause) return;
        if (remainTime == 0)
        {
            CancelInvoke("PlayRemainTime");
            PlayNextTalking();
        }
        remainTime--;
    }

    private void check()
    {
        if (lblNpcSpeak.isPlaying())
        {
            CancelInvoke();
            Invoke("check", 1);
        }
        else
        {
            PlayNextTalking();
        }
    }

    /// <summary>
    /// A first tap completes the current line at once and starts the countdown through OnOver. A
    /// tap after the line has ended cancels the pending timer and the countdown, then advances. The
    /// claim, accept and enter buttons also end up here, so claiming is the same as advancing;
    /// EndTalking sends the task command after the last line.
    /// </summary>
    public void Click(GameObject go)
    {
        if (instance == null)
        {
            return;
        }
        if (speakList == null)
        {
            Close();
        }
        else
        {
            if (lblNpcSpeak.isEnd)
            {
                // Removes any PlayNextTalking queued on the frame timer, so the line does not
                // advance twice.
                FrameTimerManager.getTimer("default").remove(PlayNextTalking);
                CancelInvoke("PlayRemainTime");
                PlayNextTalking();
            }
            else
            {
                lblNpcSpeak.setText(speakList[dramaIndex].speak);
                lblNpcSpeak.isEnd = true;
                OnOver(null);
            }
        }
    }

    /// <summary>
    /// Example: with three lines and dramaIndex 2, 2 + 1 == 3, so EndTalking runs instead of
    /// indexing past the end.
    /// </summary>
    private void PlayNextTalking()
    {
        if (dramaIndex + 1 == speakList.Length)
        {
            EndTalking();
        }
        else if (speakList[dramaIndex + 1].speak == "" && DramaPopup.instance != null)
        {
            dramaIndex++;
            SwitchModel();
            PlayNextTalking();
        }
        else
        {
            // The assignment inside the index both advances dramaIndex and selects the new line.
            lblNpcSpeak.setData(speakList[dramaIndex = dramaIndex + 1], true);
            // ShowAward returns early after its first run, so calling it for every line of a
            // finished task builds the reward row only once.
            if (curTask != null && curTask.state == TaskState.FINISH)
            {
                ShowAward();
            }
            // A bounty task waiting to be accepted swaps the countdown for the accept button. A
            // dungeon task in progress hides the countdown because btnEnterFuben, created in
            // SetTask, stands there.
            if (curTask != null && curTask.type == TaskType.BOUNTY && curTask.state == TaskState.ACCEPT)
            {
                timeContainer.gameObject.SetActive(false);
                btnAccept.gameObject.SetActive(true);
            }
            else if (curTask != null && curTask.kind == TaskKind.FUBEN && curTask.state == TaskState.PROCESSING)
            {
                timeContainer.gameObject.SetActive(false);
            }

            SwitchModel();

            if (mouse != null)
                mouse.SetActive(isShowAward);
        }
    }

    private void EnterFuben()
    {
        // The task value holds the dungeon type under key "0" and the dungeon ID under key "1".
        // Both are sent together with "sExchallengeFuben".
        Obj value = curTask.value;
        int fubenType = JsonUtil.getInt(value, "0");
        int fubenID = JsonUtil.getInt(value, "1");
        TaskManager.GetInstance().lastEnterFubenID = curTask.id;
        WorldMapUtil.endPoint = null;
        AppFacade.getInstance().SendNotification("sExchallengeFuben", new List<int> { fubenType, fubenID });
    }

    /// <summary>
    /// Acts on the task state: ACCEPT sends "sAcceptTask", and PROCESSING enters a dungeon, commits
    /// a bounty, or sends "dramaTaskFinish". FINISH commits and closes at once, returning before
    /// the block below.
    /// </summary>
    private void EndTalking()
    {
        if (curTask != null)
        {
            switch (curTask.state)
            {
                case TaskState.ACCEPT:
                    AppFacade.getInstance().SendNotification("sAcceptTask", curTask.id);
                    break;
                case TaskState.FINISH:
                    // Clearing speakList first means a later Click finds no dialogue and just
                    // closes.
                    speakList = null;
                    msg.TaskID cmd = new msg.TaskID();
                    cmd.taskId = curTask.id;
                    AppFacade.getInstance().SendNotification("sCommitTask", cmd);
                    Close();
                    return;
                case TaskState.PROCESSING:
                    if (curTask.kind == TaskKind.FUBEN)
                    {
                        EnterFuben();
                    }
                    else if (curTask.type == TaskType.BOUNTY)
                    {
                        msg.TaskID bountyCmd = new msg.TaskID();
                        bountyCmd.taskId = curTask.id;
                        AppFacade.getInstance().SendNotification("sCommitTask", bountyCmd);
                    }
                    else
                        AppFacade.getInstance().SendNotification("dramaTaskFinish", curTask.id);

                    break;
            }
        }

        // When the last line is empty and a DramaPopup with an end callback is active, the window
        // stays open with its texts cleared. It calls its own onPlayEnd once instead of closing.
        if (speakList[speakList.Length - 1].speak == "" && DramaPopup.instance != null && DramaPopup.instance.onPlayEnd != null)
        {
            lblNpcSpeak.label.text = "";
            talkTitle.text = "";
            if (mouse != null)
                mouse.SetActive(false);
            if (onPlayEnd != null)
            {
                onPlayEnd(null);
                onPlayEnd = null;
            }
        }
        else
            Close();
    }
    private TaskVO curTask;

    /// <summary>
    /// Maps the task state to the config key that fillData expects: ACCEPT and any other state give
    /// 1, FINISH gives 2, PROCESSING gives 3. If no lines come out of that, a single line is built
    /// from the NPC's description. The dialogue then starts only if instance is set.
    /// </summary>
    public void SetTask(TaskVO taskVO)
    {
        isGotData = true;
        if (taskVO != null)
        {
            curTask = taskVO;
            
            int showBtn = 1;
            if (taskVO.state == TaskState.ACCEPT)
            {
                showBtn = 1;
            }
            else if (taskVO.state == TaskState.PROCESSING)
            {
                showBtn = 3;
            }
            else if (taskVO.state == TaskState.FINISH)
            {
                showBtn = 2;
            }


            if (curTask != null && curTask.awardType != 0 && curTask.state == TaskState.FINISH)
            {
                remainTime = REMAIN_TIME_LONG;
            }
            if (taskVO.kind == TaskKind.FUBEN && taskVO.state == TaskState.PROCESSING)
            {
                // Placed on btnAccept's position and, unlike the other buttons, left visible from
                // creation.
                btnEnterFuben = UICreate.createButton(content, LanUtil.getValue(LanUtil.getValue(310419)), (int)btnAccept.transform.localPosition.x, (int)btnAccept.transform.localPosition.y, 185, 65, 28);
                btnEnterFuben.name = "BtnEnterFuben";
                btnEnterFuben.FontSize = 24;
                btnEnterFuben.styleName = "ButtonOrange";
                btnEnterFuben.onClick = this.OnClick;
            }
            fillData(taskVO.id.ToString(), showBtn);
        }

        if (speakList == null)
        {
            // Reads "<selectNpcId>.desc" from the NPC table of the player's current scene.
            Dictionary<string, object> dict = MapUtil.getNpcs(PlayerData.getInstance().data.sceneId) as Dictionary<string, object>;
            SetSingleSpeak(JsonUtil.getString(dict, NpcTalkConfig.selectNpcId + ".desc"));
        }

        if (instance != null)
        {
            if (speakList == null)
                Close();
            else
                PlayNextTalking();
        }
    }

    /// <summary>
    /// Builds a one-line dialogue. When no NPC is selected it falls back to a fixed NPC ID, and the
    /// speaker name comes from "&lt;id&gt;.name" in the "robot" config.
    /// </summary>
    private void SetSingleSpeak(string speakText)
    {
        int npcId = NpcTalkConfig.selectNpcId;
        if (npcId == 0) npcId = 801010006;

        speakList = new DramaVO[1];
        speakList[0] = new DramaVO();
        speakList[0].npcId = npcId.ToString();
        speakList[0].speak = speakText;
        speakList[0].npcName = JsonUtil.getString(ConfigManager.getInstance().getMiniJson("robot"), npcId + ".name");
    }

    /// <summary>
    /// 奖励界面
    /// </summary>
    private void ShowAward()
    {
        if (award != null) return;

        award = UICreate.createGameObject(content, btnExp1.transform.localPosition.x - 200, -38, LAYER_2);
        award.name = "award";
        award.AddComponent<UIPanel>().depth = PopupUtil.getNewDepth() + 2;
        award.transform.localScale = new Vector3(0.85f, 0.85f, 0.85f);

        ToolImage image;
        int count = 0;
        int len = curTask.awardVO.goods.Count;
        for (int i = 0; i < len; i++)
        {
            TaskGoodVO good = curTask.awardVO.goods[i];
            ToolVO toolVo = new ToolVO();
            toolVo = MoreUtil.PackVo(good.id.ToString());

            ToolImage tool = UICreate.create<ToolImage>(award, 0, 0, 0);
            tool.Value = toolVo;
            tool.setSize(PackUtil.packImageWidth, PackUtil.packImageHeight);
            tool.counts = good.count;
            tool.cellType = PackConfig.cellClickType.DEFAULT;
            tool.ShowSingleGrid = true;
            count++;
            this.isShowAward = true;
        }

        if (curTask.awardVO.silver != 0)
        {
            image = UICreate.create<ToolImage>(award, 0, 0, 0);
            image.Value = MoreUtil.PackVo("3990040000001");
            image.setSize(PackUtil.packImageWidth, PackUtil.packImageHeight);
            image.counts = curTask.awardVO.silver;
            image.ShowSingleGrid = true;
            count++;
            this.isShowAward = true;
        }
        if (curTask.awardVO.exp != 0)
        {
            image = UICreate.create<ToolImage>(award, 0, 0, 0);
            image.Value = MoreUtil.PackVo("3990040000004");
            image.setSize(PackUtil.packImageWidth, PackUtil.packImageHeight);
            image.counts = curTask.awardVO.exp;
            image.ShowSingleGrid = true;
            count++;
            this.isShowAward = true;
        }

        if (isShowAward)
        {
            timeContainer.gameObject.SetActive(false);
            btnExp1.gameObject.SetActive(true);

            bool isMainTask = curTask.type == TaskType.MAIN;//是主线
            bool isLvl = PlayerData.getInstance().data.lvl >= 70;//需要大于70
            bool isTime = TaskManager.GetInstance().getFirstLogin() == 1;//一天一次

            btnExp2.gameObject.SetActive(isMainTask && isLvl);//符合条件的的才显示

            // A main task with a nonzero awardType gets the orange style and an extra label on the
            // double-claim button. Otherwise the button is grey, and OnClick then refuses the
            // double claim.
            if (isMainTask && curTask.awardType != 0)
            {
                btnExp2.SetStyleName("ButtonOrange");
                var x = UICreate.createUISprite(btnExp2.gameObject, "z-xuanz5",-35,80,null,null);
                x.SetDimensions(280,96);
                x.transform.localEulerAngles = new Vector3(0, 0, 180);
                var label = UICreate.createLabelType(btnExp2.gameObject, "", 101, -145, 90, 230, 30, 20);
                label.text = LanUtil.getValue(131074);//一天首次,双倍积分
            }
            else
            {
                btnExp2.SetStyleName("ButtonGray");
            }
            // The pointer and the glow effect on the double-claim button require awardType 2,
            // level 70 or higher, and getFirstLogin() == 1.
            if (isMainTask && curTask.awardType == 2 && isLvl == true && isTime)
            {
                if (mouse != null)
                {
                    mouse.SetActive(true);
                    mouse.transform.position = btnExp2.transform.position;
                }
		        UICreate.createEffect(btnExp2.gameObject, UrlManager.ModelPath("GUI_anTY", "effects/mainUI"), 0, 0, 0, (g) =>
                {
                    EffectUtil.SetRenderQueue(g.transform, 3600);
                }).SetScale(1.232f,1.232f,1);
            }
            lblNpcSpeak.SetContentSize(talkBg.width/2-150, 53);
        }

        // The grid is added after the icons exist. It lays them out in a horizontal row 90 apart,
        // pivoted on its right edge.
        UIGrid uiGrid = award.AddComponent<UIGrid>();
        uiGrid.arrangement = UIGrid.Arrangement.Horizontal;
        uiGrid.pivot = UIWidget.Pivot.Right;
        uiGrid.cellWidth = 90;
    }

    GameObject award;
    Button btnAccept;
    Button btnExp2;
    Button btnExp1;
    Button btnEnterFuben;
    /// <summary>
    /// Holds the NPC whose model is being loaded. loadNpcComplete reads its modelSrc and material.
    /// </summary>
    ThingData thingData;

    /// <summary>
    /// For the double claim: a zero awardType only shows a floating hint. With less than 10 gold,
    /// the charge prompt opens and this window is destroyed. Otherwise the countdown is paused and
    /// a CostAlert asks for confirmation; confirm leads to OnClickDoubleExp, while cancel and close
    /// lead to OnResume.
    /// </summary>
    void OnClick(GameObject go)
    {
        string name = go.transform.name;
        if (name == "BtnExp2")
        {
            if (curTask.awardType == 0)
            {
                FloatTextControl.Show(LanUtil.getValue(131075));//通过增加积分每周活动次数才能获得双倍领取的机会
                return;
            }
            if (!MoneyConfig.isEnoughGold(10))
            {
                ChargePromptWindow.getInstance().ShowWindow(10, 3);
                destroy();
                return;
            }
            isPause = true;

            CostAlert window = CostAlert.GetInstance();
            window.depth = 1000;
            window.SetBtn1(OnClickDoubleExp, "", true);
            window.SetBtn2(OnResume, "", true);
            window.SetBtnClose(OnResume);
            string content = LanUtil.getValue(131005);
            window.Show(CostAlertType.TASK_AWARD,content,false,150,24);
        }
        else if (name == "BtnExp1" || name == "BtnAccept")
        {
            Click(go);
        }
        else if (name == "BtnEnterFuben")
        {
            Click(go);
        }
    }

    /// <summary>
    /// Resumes the countdown that isPause froze.
    /// </summary>
    void OnResume(GameObject go)
    {
        isPause = false;
    }

    /// <summary>
    /// 双倍领取
    /// </summary>
    /// <param name="go"></param>
    void OnClickDoubleExp(GameObject go)
	{
        if (curTask == null) return;//奇葩的bug
        isPause = false;
		msg.TaskID cmd = new msg.TaskID();
		cmd.taskId = curTask.id;
		cmd.doubleExp = true;
        AppFacade.getInstance().SendNotification("sCommitTask", cmd);
	}

    /// <summary>
    /// Uses the tracked task when its current step targets the selected NPC. Otherwise it sorts
    /// that NPC's task list and takes the first entry. With no tasks the result is null, and
    /// SetTask falls back to the NPC's description.
    /// </summary>
    private void SetTaskTalk()
    {
        string taskId = TaskManager.GetInstance().lastTrackTaskID;
        TaskVO taskVO = TaskManager.GetInstance().GetTaskVO(taskId);
        if (taskVO != null && taskVO.CurTrackTaskVO != null && taskVO.CurTrackTaskVO.routeVO.thingId == NpcTalkConfig.selectNpcId)
        {
            //当前选择及当前任务（追踪）
        }
        else
        {
            List<TaskVO> taskListNPC = TaskManager.GetInstance().GetTaskListNPC(NpcTalkConfig.selectNpcId);
            if (taskListNPC.Count > 0)
            {
                taskListNPC.Sort();
                taskVO = taskListNPC[0]; //返回最适合的任务（可接、进行中、可完成）
            }
            else
            {
                taskVO = null;
            }
        }

        SetTask(taskVO);
    }

    /// <summary>
    /// Clears the static state and fires any pending onPlayEnd once, together with closing the
    /// DramaPopup. The UI camera is disabled here and switched back on later by ActiveClick through
    /// the frame timer.
    /// </summary>
    public void OnDestroy()
    {
        instance = null;
        speakList = null;
        if (onPlayEnd != null)
        {
            onPlayEnd(null);
            DramaPopup.Destory();
            onPlayEnd = null;
        }
        DramaPopup.instance = null;
        FrameTimerManager.getTimer("default").remove(PlayNextTalking);
        AppFacade.getInstance().RemoveMediator("NpcTalkMediator");
        if (uiCamera != null)
        {
            uiCamera.enabled = false;
            FrameTimerManager.getInstance().add(20, 1, ActiveClick, null);
        }
        curTask = null;
    }

    /// <summary>
    /// Static, so it still works after the window has been destroyed.
    /// </summary>
    public static void ActiveClick()
    {
        if (uiCamera != null)
            uiCamera.enabled = true;
    }
    /// <summary>
    /// The asset loads asynchronously. Unity's overloaded == makes this == null true once the
    /// component is destroyed, so a late callback does nothing.
    /// </summary>
    void LoadedMouse(LoadParam param)
    {
		if (this == null)return;
        if (mouse == null)
            mouse = UnityEngine.Object.Instantiate(param.assetbundle.Load("GUI_xinshou_zhiyin")) as GameObject;
        mouse.transform.parent = content.transform;
        mouse.name = "direction";
        mouse.transform.localScale = Vector3.one;
        mouse.transform.localRotation = Quaternion.Euler(0, -180, -10);
		mouse.transform.localPosition = new Vector3(GlobalVar.fullScreenWidth/GlobalVar.winScale*.5f - 130,  2, -470);
        EffectUtil.SetRenderQueue(mouse.transform, 3610);
        EffectUtil.resetShader(mouse.transform,false,true);
        mouse.SetActive(false);
    }

    /// <summary>
    /// Keeps the UICamera so OnDestroy can toggle it, sets the UI camera's near clip to -5, and
    /// starts loading the pointer effect.
    /// </summary>
    private IEnumerator LaterLoad()
    {
		var uiRoot = DataUtils.getUIRootCamera;
		if(uiRoot!=null)
		{
			uiCamera = uiRoot.GetComponent<UICamera>();
			UnityEngine.Camera camera = uiRoot.GetComponent<Camera>();
			camera.nearClipPlane = -5;
		}
        LoadManager.getInstance().LoadSceneUnity3d(UrlManager.ModelPath("GUI_xinshou_zhiyin", "effects"), LoadedMouse);

        yield return 1;
    }

    #region 加载npc

    /// <summary>
    /// Builds a UI-only model copying the local player's appearance. For an "u2" line it copies the
    /// scene player whose nickname equals the line's npcName, falling back to the local player if
    /// none matches. The model stands at (350, -185) facing the camera, and playerModel is
    /// overwritten on each call.
    /// </summary>
    private GameObject LoadPlayer()
    {
        UsData usData = PlayerData.getInstance().data;
        var vo = speakList[dramaIndex];

        if (vo.npcId == "u2")
        {
            var dict = ThingUtil.things();
            foreach (var d in dict)
            {
                var player = d.Value as UserPlayer;
                if (player != null && player.data.nickname == vo.npcName)
                {
                    usData = player.usData;
                    break;
                }
            }
        }

        UsData data = new UsData();
        data.occCareer = usData.occCareer;
        data.cid = usData.cid;
        data.srcCid = usData.srcCid;
        data.category = usData.category;
        data.nickname = "";
        data.hp = 1;
        data.kind = AnKind.USER;
        data.fashionList = usData.fashionList;
        data.equipList = usData.equipList;
        data.wingId = usData.wingId;
        data.wingLvl = usData.wingLvl;
        data.IsUI = true;
        data.dir = 0;
        playerModel = new ModelPlayer();
        playerModel.init(content, new Vector3(350, -185, LAYER_3), new Vector3(10, 180, 0), data, null, 2);

        playerModel.updateBody(data);

        return playerModel.Avatar.gameObject;
    }

    /// <summary>
    /// Frees the previous NPC model and pending load first. The material and model_src come from
    /// the "robot" config, and modelSrc falls back to thingData.srcCid when model_src is absent.
    /// </summary>
    private void loadNpc(string npcId)
    {
        clearNpcLoadParam();

        thingData = new ThingData();
        thingData.cid = npcId;

        var mObj = JsonUtil.getMiniObject(ConfigManager.getInstance().getMiniJson("robot"), thingData.cid + ".material");
        if (mObj != null) thingData.material = mObj.ToString();
        
        mObj = JsonUtil.getMiniObject(ConfigManager.getInstance().getMiniJson("robot"), thingData.cid + ".model_src");
        thingData.modelSrc = mObj != null ? mObj.ToString() : thingData.srcCid;
        
        LoadManager.getInstance().LoadSceneUnity3d(UrlManager.ModelPath(thingData.srcCid, thingData.category), loadNpcComplete);
    }

    /// <summary>
    /// Splits the path at the last '/', so "a/b/fx" gives the file "fx" in the folder "a/b". The
    /// effect is then placed with modelOffset(fileName).
    /// </summary>
    private void loadEffect(string effectSrc)
    {
        if (String.IsNullOrEmpty(effectSrc)) return;

        string fileName = effectSrc.Substring(effectSrc.LastIndexOf("/") + 1);
        string uiUrl = effectSrc.Substring(0, effectSrc.LastIndexOf("/"));

        npcPlayer = UICreate.createEffect(content, UrlManager.ModelPath(fileName, uiUrl), 0, 0, 0, null).gameObject;
        npcPlayer.transform.localPosition = modelOffset(fileName);
    }

    /// <summary>
    /// Stores param so that clearNpcLoadParam can release the bundle later. The prefab named
    /// modelSrc is instantiated, the optional texture goes onto its first child's material, and the
    /// model is scaled by modelScale and tilted 15 degrees toward the camera.
    /// </summary>
    private void loadNpcComplete(LoadParam param)
    {
        //如果已经是空的了就不用加载
        if (NpcTalkPopup.instance == null || thingData == null || thingData.modelSrc == null)
        {
            LoadManager.Instance.RemoveResource(param.url, loadNpcComplete);
            return;
        }
        npcLoadParam = param;
        npcPlayer = UnityEngine.Object.Instantiate(param.assetbundle.Load(thingData.modelSrc, typeof(GameObject))) as GameObject;
        if (!String.IsNullOrEmpty(thingData.material))
        {
            npcPlayer.transform.GetChild(0).renderer.material.mainTexture = param.assetbundle.Load(thingData.material, typeof(Texture)) as Texture;
        }


        npcPlayer.transform.parent = content.transform;

        npcPlayer.transform.localScale = Vector3.one * modelScale(thingData.modelSrc);
        npcPlayer.transform.localEulerAngles = new Vector3(15, 180, 0);
        npcPlayer.transform.localPosition = modelOffset(thingData.modelSrc);
    }

    /// <summary>
    /// Uses "&lt;name&gt;.scale" from the "taskModel" config when the entry exists and is nonzero,
    /// otherwise 2.
    /// </summary>
    private float modelScale(string name)
    {
        Dictionary<string, object> data = ConfigManager.getInstance().getMiniJson("taskModel") as Dictionary<string, object>;
        if (data.ContainsKey(name) && JsonUtil.getFloat(data, name + ".scale") != 0)
        {
            return JsonUtil.getFloat(data, name + ".scale");
        }
        else
        {
            return 2f;
        }
    }

    /// <summary>
    /// The default position is (-388, -115) on LAYER_3. A config entry replaces x, y and z
    /// together, and one model name is forced to y = -60.
    /// </summary>
    private Vector3 modelOffset(string name)
    {
        Dictionary<string, object> data = ConfigManager.getInstance().getMiniJson("taskModel") as Dictionary<string, object>;
        Vector3 vec3 = new Vector3(-388, -115, LAYER_3);
        if (data.ContainsKey(name))
        {
            vec3 = new Vector3(JsonUtil.getInt(data, name + ".x"), JsonUtil.getInt(data, name + ".y"), JsonUtil.getInt(data, name + ".z"));
        }

        if (name == "505030100")
        {
            vec3 = new Vector3(-388, -60, LAYER_3);
        }

        return vec3;

    }
    #endregion


    #region 数据处理
    /// <summary>
    /// 得到对话数据
    /// </summary>
    /// <param name="id">剧情ID</param>
    /// <param name="index">1-接,2-完成,3-进行</param>
    /// <returns></returns>
    private DramaVO[] fillData(string id, int index)
    {
        if (speakList == null)
        {
            List<Obj> dramaList = JsonUtil.getMiniObject(ConfigManager.getInstance().getMiniJson("taskTalk"), id + "." + index) as List<Obj>;
            if (dramaList == null) return null;
            speakList = new DramaVO[dramaList.Count];

            for (int i = 0; i < dramaList.Count; i++)
            {
                speakList[i] = new DramaVO();
                speakList[i].npcId = JsonUtil.getString(dramaList, i + ".npcId");
                speakList[i].npcName = JsonUtil.getString(ConfigManager.getInstance().getMiniJson("robot"), speakList[i].npcId + ".name");
                speakList[i].speak = JsonUtil.getString(dramaList, i + ".speak");
                speakList[i].speak = speakList[i].speak.Replace("(u)", PlayerData.getInstance().data.nickname);
                var audioList = JsonUtil.getMiniObject(dramaList, i + ".audio") as List<object>;
                if (audioList != null)
                {
                    if (audioList.Count == 2)
                        speakList[i].audio = audioList[PlayerData.getInstance().data.gender - 1].ToString();
                    else
                        speakList[i].audio = audioList[0].ToString();
                }
            }
        }
        return speakList;
    }

    public DramaVO[] getSpeakList()
    {
        return speakList;
    }
    #endregion

    /// <summary>
    /// Null means there is no dialogue, and Click then only closes the window.
    /// </summary>
    private DramaVO[] speakList;
    /// <summary>
    /// Invoked at most once, either in EndTalking or in OnDestroy, and cleared after the call.
    /// </summary>
    private UIEventListener.VoidDelegate onPlayEnd;

    private ModelPlayer playerModel;

    private float time;

    /// <summary>
    /// ID of the NPC whose model is on the left. It starts empty, so the first NPC line always
    /// loads a model.
    /// </summary>
    private string lastNpcID = "";

    /// <summary>
    /// 切换模型
    /// </summary>
    private void SwitchModel()
    {
        if (DramaPopup.instance != null && !DramaPopup.instance.isShowModel) return;
        DramaVO vo = speakList[dramaIndex];
        if (vo.npcId.Equals("u"))//玩家自身
        {
            talkTitle.text = PlayerData.getInstance().data.nickname;
            if (player == null)
            {
                player = LoadPlayer();
            }
            else
            {
                Darken(player, false);
            }

            //判断是否有牵着某个npc 加亮该npc
            if (npcPlayer != null)
            {
                Darken(npcPlayer, true);
            }
        }
        else//小NPC
        {
            talkTitle.text = vo.npcName;

            if (npcPlayer != null && vo.npcId != lastNpcID)
            {
                UnityEngine.Object.Destroy(npcPlayer);
                npcPlayer = null;
            }

            if (vo.npcId == lastNpcID)
            {
                Darken(npcPlayer, false);
            }
            else if (vo.npcId == "u2")
            {
                npcPlayer = LoadPlayer();
                npcPlayer.transform.localPosition = new Vector3(-388, -185, LAYER_3);
            }
            else if (vo.effectSrc != null)
                loadEffect(vo.effectSrc);
            else
                loadNpc(vo.npcId);

            //判断是否有牵着玩家 加亮玩家
            if (player != null)
            {
                Darken(player, true);
            }
            lastNpcID = vo.npcId;
        }
    }

    //加亮与变暗
    void Darken(GameObject model, bool isDark)
    {
        if (model == null) return;
        if (model.name == "0")//小Npc
            SetShader(GetMainRender(model), isDark);
        else//玩家
            SetShader(model.transform.GetChild(0), isDark);

        string[] _weapon_hand_path = GlobalVar.player._weapon_hand_path;
        for (int j = PlayerData.getInstance().data.career - 1; j < _weapon_hand_path.Length; j++)
        {
            Transform t = model.transform.Find("avatar/" + _weapon_hand_path[j]);
            if (t != null && t.transform.childCount != 0)
            {
                SetShader(t.transform.GetChild(0), isDark);
                break;
            }
        }
    }
    Shader lightShader;
    /// <summary>
    /// Dimming greys the colour and swaps in lightShader, with the main texture saved and restored
    /// around the swap. Lighting only resets the colour to white, so the swapped shader stays in
    /// place.
    /// </summary>
    void SetShader(Transform t, bool isDark)
    {
        if (t.renderer != null && t.renderer.material != null)
        {
            Material material = t.renderer.material;
            if (isDark)
            {
                material.color = new Color(0.5f, 0.5f, 0.5f, 1);
                var texture = material.mainTexture;
                material.shader = lightShader;
                material.mainTexture = texture;
            }
            else
            {
                material.color = Color.white;
            }
        }
    }

    /// <summary>
    /// Returns the object itself when it has no "avatar" child, otherwise the first avatar child
    /// not named "root". It returns null if every child is "root".
    /// </summary>
    public Transform GetMainRender(GameObject obj)
    {
        Transform avatar = obj.transform.FindChild("avatar");

        if (avatar == null) return obj.transform;
        for (int i = 0; i < avatar.childCount; i++)
        {
            if (avatar.GetChild(i).name != "root")
                return avatar.GetChild(i);
        }
        return null;
    }

    #region Static
    /// <summary>
    /// Does nothing unless an NPC is selected. A new window runs Start and initUI; an existing one
    /// is only reactivated, and Unity does not run Start again, so its dialogue is not reloaded.
    /// </summary>
    public static void Show()
    {
        MainWinUtil.isWaitTalk = false;
        if (NpcTalkConfig.selectNpcId == 0)
        {
            return;
        }
        if (instance == null)
        {
            GameObject go = UICreate.createGameObject(DataUtils.getMainPanelGo, 0, 0, 0);
            go.name = "NpcTalkPopup";

            instance = go.AddComponent<NpcTalkPopup>();
        }
        else
        {
            instance.gameObject.SetActive(true);
        }
    }

    public void destroy()
    {
        Close();
        clearNpcLoadParam();
    }

    /// <summary>
    /// Destroys the left-side model and unregisters loadNpcComplete from the bundle it loaded.
    /// </summary>
    public void clearNpcLoadParam()
    {
        if (npcPlayer != null)
        {
            UnityEngine.Object.Destroy(npcPlayer);
            npcPlayer = null;
        }

        if (npcLoadParam != null)
        {
            LoadManager.Instance.RemoveResource(npcLoadParam.url, loadNpcComplete);
            npcLoadParam = null;
        }
    }

    /// <summary>
    /// DestroyImmediate runs OnDestroy during this call. The menu restore below runs even when no
    /// window exists: a queued menu is opened and cleared, and main panels are hidden unless that
    /// menu type includes the exp panel.
    /// </summary>
    public static void Close()
    {
        if (instance != null)
        {
            
            instance.clearNpcLoadParam();
            UnityEngine.Object.DestroyImmediate(instance.gameObject);
            instance = null;
        }
        if (!MainWinUtil.HasPanelExp())
        {
            MainWinUtil.isWaitTalk = false;
            if (MainWinUtil.openMenuParams != null)
            {
                AppFacade.getInstance().SendNotification("menuOpen", MainWinUtil.openMenuParams);
                if (!MainWinUtil.isContainExpPanel(MainWinUtil.openMenuParams.type))
                    AppFacade.getInstance().SendNotification("hideAllMainPanel", 1);
                MainWinUtil.openMenuParams = null;
            }
            else
                AppFacade.getInstance().SendNotification("hideAllMainPanel", 1);
        }
    }

    #endregion
}
