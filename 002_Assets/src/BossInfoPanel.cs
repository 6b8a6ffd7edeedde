/*
 * Builds a slide-out side panel for the special boss floors and keeps its boss list and countdowns
 * current. Start runs InitUI, publishes the static instance and registers OnSecondTimer once with
 * the default frame timer. InitUI moves the task and team panels into its own content object and,
 * only on floor 3 or 4, adds a background, a slide toggle, a draggable list of TaskItem cells fed
 * from InfoVO.Instance.SpecialList, and a scroll container whose onComplete callback, InitBtn,
 * makes the four tab buttons. updateBossInfo rebuilds the list when Judge sees a boss change;
 * Clean and OnDestroy tear down the timer, list and shared state.
 */
using UnityEngine;
using System.Collections.Generic;
using System;
using AssemblyCSharp;

public class BossInfoPanel : MonoBehaviour
{

    private bool isInit = false;
    /// <summary>
    /// Starts true so the first updateBossInfo rebuilds the list; afterwards it holds the last
    /// Judge result, and keeps that value on any call that finds cacheList empty.
    /// </summary>
    private bool isRefresh = true;
    /// <summary>
    /// Boss list from the previous updateBossInfo call, compared against the new one by Judge;
    /// empty until the first update.
    /// </summary>
    private List<ProtoBossVO> cacheList = new List<ProtoBossVO>();
    /// <summary>
    /// Read by InitBtn to decide whether the tips icon appears once the tab buttons exist.
    /// </summary>
    public static bool isTip;
    /// <summary>
    /// Set in Start after InitUI and cleared in OnDestroy.
    /// </summary>
    public static BossInfoPanel instance;
    private NpcHeadPanel headPanel;
    private UISprite bossBg;
    private UISprite openCloseBtn;
    private UISprite bossBtn;
    private UISprite teamBtn;
    private UISprite taskBtn;
    private UISprite peopleBtn;
    private UISprite exitSprite;
    private UISprite tipsSprite;

    public TaskPanel taskPanel;
    public GameObject teamPanel;

    /// <summary>
    /// Original parent and local position of the team panel, saved by GetTeam(true) and put back by
    /// GetTeam(false).
    /// </summary>
    private Transform teamTransfer;
    private Vector3 teamPosttion;
    /// <summary>
    /// Original parent and local position of the task panel, saved by GetTask(true) and put back by
    /// GetTask(false).
    /// </summary>
    private Transform taskTransform;
    private Vector3 taskPosition;
    private Transform peopleTransform;
    private Vector3 peoplePosition;

    private GameObject content;
    private ScrollContainer btnContainer;

    private List<ProtoBossVO> updateList;
    private DragList dragList;
    private List<object> objList;

    private List<TaskBossVO> taskBossList;
    private bool isCreate = false;
    /// <summary>
    /// Scroll offset of the button row saved when the panel slides closed, restored by Finish after
    /// it slides open again.
    /// </summary>
    private Vector3 containerPos = new Vector3(0, 0, 0);
    /// <summary>
    /// Call counter for RefreshBtn only; the loops elsewhere declare their own local i and leave
    /// this field alone.
    /// </summary>
    private int i = 0;
    private enum BtnType { BossBtn, TaskBtn, PeopleBtn, TeamBtn }

    //-------------------------------------------------F: Unity monobihavior-------------------------//
    void Start()
    {
        // InitUI runs before instance is set, so the static reference only points here once the UI
        // has been built.
        InitUI();

        instance = this;
        // isCreate keeps this component from registering the timer callback twice.
        if (!isCreate)
        {
            isCreate = true;
            FrameTimerManager.getTimer("default").add(1, 0, this.OnSecondTimer, null);
        }
    }
    /// <summary>
    /// Counts every list cell's remaining time down by one per call and redraws its label; without
    /// a list (floors other than 3 and 4) it does nothing. A cell at 5 goes to 4; one at 1 goes to
    /// 0, and SetTimeLabel then shows the fixed localized text instead of a time.
    /// </summary>
    private void OnSecondTimer()
    {
        if (dragList == null) return;
        for (int i = 0; i < dragList.getTileList.cellList.Count; i++)
        {
            TaskItem item = dragList.getTileList.cellList[i] as TaskItem;
            int time = item.time;
            time -= 1;
            item.SetTimeLabel(time);
        }
        
    }
    //-------------------------------------------------I: Inner methods-------------------------------//
    //------------------init--------//
    private void InitUI()
    {
        taskBossList = new List<TaskBossVO>();
        objList = new List<object>();
        // The saved floor is only the default: scenes 40103 and 40113 force floor 3 and scene
        // 40104 forces floor 4.
        InfoVO.now_floor = PlayerPrefs.GetInt("floor");
        if (PlayerData.getInstance().data.sceneId == 40103 || PlayerData.getInstance().data.sceneId == 40113)  //弱 中  
        {
            InfoVO.now_floor = 3;
            // Only these two scenes get an exit button, handled by ClickExitBtn.
            exitSprite = UICreate.createUISprite(MainPanel.topRight, "btn_exit", -44, -164, ClickExitBtn);
            exitSprite.depth = 7;
        }
        if (PlayerData.getInstance().data.sceneId == 40104) //魔界
        {
            InfoVO.now_floor = 4;
        }

        //---------UI-------//

        //-----container-----//
        content = UICreate.createGameObject(this.gameObject, 0, 0, 0);
        content.name = "content";

        teamPanel = TeamPanel.content;

        // The task and team panels are moved into content on every floor, including those that
        // later hide the task panel; GetPeople does nothing.
        GetTask(true);
        GetPeople(true);
        GetTeam(true);

        // Everything in this branch exists only on floors 3 and 4; other floors just hide the task
        // panel, leaving bossBg, btnContainer and dragList null.
        if (InfoVO.now_floor == 3 || InfoVO.now_floor == 4)
        {
            //---------bg---------//
            bossBg = UICreate.createUISprite(this.content, "task_bg", -5, 0);
            bossBg.gameObject.transform.localPosition = new Vector3(39, -25, 0);
            bossBg.depth = -10;
            bossBg.SetDimensions(276, 224);

            //-----container-----//
            btnContainer = UICreate.createScrollContainer(this.content);
            btnContainer.setSize(228, 100);
            btnContainer.setLocation(20, 103, 0);
            btnContainer.dragable = true;
            btnContainer.setDepth(0);
            // The tab buttons are built later, when the container reports completion, so bossBtn
            // and the other button fields stay null until InitBtn runs.
            btnContainer.onComplete = this.InitBtn;
            //------------------按钮------------------//
            openCloseBtn = UICreate.createUISprite(this.gameObject, "arrow2_1", -320, 85);
            openCloseBtn.SetDimensions(60, 60);
            openCloseBtn.depth = 3;
            openCloseBtn.type = UISprite.Type.Sliced;
            BoxCollider boxopen = openCloseBtn.gameObject.AddComponent<BoxCollider>();
            boxopen.size = new Vector3(openCloseBtn.width, openCloseBtn.height, 1);
            // The arrow sprite is chosen from content's current x before the next step forces
            // content to -473, the open position.
            if (content.transform.localPosition.x == -473)
            {
                openCloseBtn.spriteName = "arrow2_0";
            }
            else
            {
                openCloseBtn.spriteName = "arrow2_1";
            }
            content.gameObject.transform.localPosition = new Vector3(-473, -18, 0);
            // An exact x of -746 means closed, so it tweens back to -473 and Finish restores the
            // saved scroll. Any other x, including a tween still in flight, closes the panel 273
            // units further left, moves the arrow from -320 to -538 and saves the button row's
            // scroll offset into containerPos.
            openCloseBtn.gameObject.AddComponent<UIEventListener>().onClick = delegate(GameObject go)
            {
                if (content.transform.localPosition.x == -746)
                {
                    TweenPosition pos = TweenPosition.Begin(content.gameObject, 0.1f, new Vector3(-473, -18, 0));
                    pos.method = UITweener.Method.EaseIn;
                    EventDelegate.Add(pos.onFinished, new EventDelegate.Callback(this.Finish));
                    openCloseBtn.spriteName = "arrow2_1";
                    openCloseBtn.transform.localPosition = new Vector3(-320, 85, 0);
                }
                else
                {

                    openCloseBtn.spriteName = "arrow2_0";
                    TweenPosition pos = TweenPosition.Begin(content.gameObject, 0.1f, new Vector3(-746, -18, 0));
                    pos.method = UITweener.Method.EaseIn;
                    openCloseBtn.transform.localPosition = new Vector3(-538, 85, 0);
                    containerPos = btnContainer.content.gameObject.transform.localPosition;
                }
            };

            dragList = new DragList(content, new Vector4(0, -80, 291, 190), DragList.Horizontal, "dragList");
            dragList.setCell<TaskItem>(31, 74, 1, 1, 83);
            dragList.setLocation(51, 56, -1);
            dragList.setBarLocation(179, -259, -1);
            dragList.setBarVisible(false);
            dragList.isNeedToLoadNextData = false;
            dragList.depth = 2;
            dragList.isHorizontalPage = false;
            //----List----//
            List<ProtoBossVO> list = InfoVO.Instance.SpecialList[InfoVO.now_floor + 1];

            for (int i = 0; i < list.Count; i++)
            {
                // Each boss is copied into a TaskBossVO and then into objList as object, the form
                // DragList.setListData takes.
                ProtoBossVO protoboss = list[i];
                taskBossList.Add(new TaskBossVO(protoboss.BossName, protoboss.born_time, new Vector2(protoboss.vec2pos.pixel_x, protoboss.vec2pos.pixel_y), protoboss.scene_id, protoboss.BossLevel));

            }


            for (int i = 0; i < taskBossList.Count; i++)
            {
                objList.Add(taskBossList[i]);
            }

            dragList.setListData(objList);
            dragList.refresh();

            // Dragging is enabled only past six entries: seven bosses scroll, six stay fixed.
            if (taskBossList.Count > 6)
            {
                dragList.dragable(true);
            }
            else
            {
                dragList.dragable(false);
            }
        }
        else { taskPanel.gameObject.SetActive(false); }

    }

    /// <summary>
    /// Springs the button row back to the scroll offset saved when the panel was closed; it runs
    /// when the open tween finishes.
    /// </summary>
    public void Finish()
    {
        SpringPanel.Begin(this.btnContainer.content.gameObject, containerPos, 100);
    }
    /// <summary>
    /// Alternates the tab buttons between two layouts one unit apart: odd calls use -76, 0, 76 and
    /// 152 (the InitBtn layout), even calls -75, 1, 77 and 153. InitBtn must have run first, as all
    /// four buttons are dereferenced.
    /// </summary>
    public void RefreshBtn()
    {
        i++;
        if (i % 2 == 0)
        {
            peopleBtn.gameObject.transform.localPosition = new Vector3(1,0,0);
            bossBtn.gameObject.transform.localPosition = new Vector3(-75, 0, 0);
            teamBtn.gameObject.transform.localPosition = new Vector3(153, 0, 0);
            taskBtn.gameObject.transform.localPosition = new Vector3(77, 0, 0);
        }
        else 
        {
            peopleBtn.gameObject.transform.localPosition = new Vector3(0, 0, 0);
            bossBtn.gameObject.transform.localPosition = new Vector3(-76, 0, 0);
            teamBtn.gameObject.transform.localPosition = new Vector3(152, 0, 0);
            taskBtn.gameObject.transform.localPosition = new Vector3(76, 0, 0);
        }
 
    }
    /// <summary>
    /// Clips the row to 230 by 100, disables the container's own collider and creates the buttons
    /// left to right as boss (-76), people (0), task (76) and team (152). Each gets a collider
    /// sized to its sprite, a click handler into BtnCallback and UIDragPanelContents so a drag
    /// starting on a button still scrolls the row. Only the boss button keeps full alpha and the
    /// task and team panels are hidden, which makes the boss tab the first selection.
    /// </summary>
    public void InitBtn(GameObject btn)
    {
        btnContainer.content.GetComponent<UIPanel>().baseClipRegion = new Vector4(0, 0, 230, 100);
        btnContainer.dragPanel.scale = new Vector3(1, 0, 0);
        btnContainer.content.GetComponent<BoxCollider>().enabled = false;
        UIDraggablePanel container = btnContainer.content.GetComponent<UIDraggablePanel>();

        bossBtn = UICreate.createUISprite(btnContainer.content.gameObject, "btn_boss", -76, 0);
        bossBtn.SetDimensions(76, 34);
        bossBtn.depth = 5;
        bossBtn.type = UISprite.Type.Sliced;
        BoxCollider boxbtn1 = bossBtn.gameObject.AddComponent<BoxCollider>();
        boxbtn1.size = new Vector3(bossBtn.width, bossBtn.height, 1);
        bossBtn.gameObject.AddComponent<UIEventListener>().onClick = delegate(GameObject go)
        {
            BtnCallback(BtnType.BossBtn);
        };
        bossBtn.gameObject.AddComponent<UIDragPanelContents>().draggablePanel = container;

        taskBtn = UICreate.createUISprite(btnContainer.content.gameObject, "task_btn_icon", 76, 0);
        taskBtn.SetDimensions(76, 34);
        taskBtn.depth = 5;
        taskBtn.type = UISprite.Type.Sliced;
        BoxCollider boxbtn2 = taskBtn.gameObject.AddComponent<BoxCollider>();
        boxbtn2.size = new Vector3(taskBtn.width, taskBtn.height, 1);
        taskBtn.gameObject.AddComponent<UIEventListener>().onClick = delegate(GameObject go)
        {
            BtnCallback(BtnType.TaskBtn);
        };
        taskBtn.alpha = 100 / 255f;
        taskPanel.gameObject.SetActive(false);
        taskBtn.gameObject.AddComponent<UIDragPanelContents>().draggablePanel = container;

        peopleBtn = UICreate.createUISprite(btnContainer.content.gameObject, "activity_btn_icon", 0, 0);
        peopleBtn.SetDimensions(76, 34);
        peopleBtn.depth = 5;
        peopleBtn.type = UISprite.Type.Sliced;
        BoxCollider boxbtn3 = peopleBtn.gameObject.AddComponent<BoxCollider>();
        boxbtn3.size = new Vector3(peopleBtn.width, peopleBtn.height, 1);
        peopleBtn.gameObject.AddComponent<UIEventListener>().onClick = delegate(GameObject go)
        {
            BtnCallback(BtnType.PeopleBtn);
        };
        peopleBtn.alpha = 100 / 255f;
        peopleBtn.gameObject.AddComponent<UIDragPanelContents>().draggablePanel = container;


        teamBtn = UICreate.createUISprite(btnContainer.content.gameObject, "team_btn_icon", 0, 0);
        teamBtn.SetDimensions(76, 34);
        // teamBtn is created at 0 like peopleBtn and then moved to 152.
        teamBtn.transform.localPosition = new Vector3(152, 0, 0);
        teamBtn.depth = 5;
        teamBtn.type = UISprite.Type.Sliced;
        BoxCollider boxbtn4 = teamBtn.gameObject.AddComponent<BoxCollider>();
        boxbtn4.size = new Vector3(teamBtn.width, teamBtn.height, 1);
        teamBtn.gameObject.AddComponent<UIEventListener>().onClick = delegate(GameObject go)
        {
            BtnCallback(BtnType.TeamBtn);
        };
        teamBtn.alpha = 100 / 255f;
        teamPanel.gameObject.SetActive(false);
        teamBtn.gameObject.AddComponent<UIDragPanelContents>().draggablePanel = container;


        // Tips come last because ShowTips places its icon relative to taskBtn, created above.
        ShowTips(isTip);
    }
    /// <summary>
    /// Shows only the content tied to the chosen tab and dims the other buttons to 0.39 alpha,
    /// about the 100/255 used in InitBtn. The people tab has no panel here, so choosing it hides
    /// the list, background, team and task panels alike.
    /// </summary>
    private void BtnCallback(BtnType type)
    {
        bossBg.gameObject.SetActive(type == BtnType.BossBtn);
        dragList.myDragScrollList.gameObject.SetActive(type == BtnType.BossBtn);
        teamPanel.SetActive(type == BtnType.TeamBtn);
        taskPanel.gameObject.SetActive(type == BtnType.TaskBtn);

        bossBtn.alpha = type == BtnType.BossBtn ? 255/255f: 0.39f;
        teamBtn.alpha = type == BtnType.TeamBtn ? 255 / 255f : 0.39f;
        taskBtn.alpha = type == BtnType.TaskBtn ? 255 / 255f : 0.39f;
        peopleBtn.alpha = type == BtnType.PeopleBtn ? 255 / 255f : 0.39f;
    }
    //----------------------以下事件---------//
    public void ClickExitBtn(GameObject go)
    {
        // While auto-hooking, stops it and polls JudgeSkillOver through the default timer so the
        // exit waits for the current action; otherwise leaves at once.
        if (GlobalVar.hooking)
        {
            HookControl.Instance.Stop();
            FrameTimerManager.getTimer("default").add(1, 6, this.JudgeSkillOver, null);
        }
        else
            GoToExit();
    }
    /// <summary>
    /// Timer callback: once the player's actionState is 0 it starts the exit and unregisters
    /// itself; until then each call does nothing.
    /// </summary>
    public void JudgeSkillOver()
    {

        if (GlobalVar.player.actionState == 0)
        {
            GoToExit();
            FrameTimerManager.getTimer("default").remove(this.JudgeSkillOver);
        }
    }
    /// <summary>
    /// Routes the player to the fixed point (9275, 811) in scene 10400 by setting the shared
    /// WorldMapUtil.endPoint and moving to it.
    /// </summary>
    public void GoToExit()
    {
        Vector2 pos = new Vector2(9275, 811);
        WorldMapUtil.endPoint = new AutoRouteVO()
        {
            action = RolePlayer.SCENE,
            sceneId = 10400,
            absolute = new Vector2(pos.x, pos.y),
        };

        WorldMapUtil.moveTo(WorldMapUtil.endPoint);
    }

    /// <summary>
    /// True when an entry in updateList and one in cacheList share a BossSort but differ in BossId.
    /// Cached sort 1 with id 10 against new sort 1 with id 11 gives true; a sort present in only
    /// one list is ignored, and an empty updateList gives false. updateList must be set first, as
    /// updateBossInfo does.
    /// </summary>
    public bool Judge()
    {

        for (int j = 0; j < updateList.Count; j++)//此次更新list
        {
            for (int i = 0; i < cacheList.Count; i++)//之前更新list
            {
                ProtoBossVO now = updateList[j];
                ProtoBossVO before = cacheList[i];
                if (before.BossSort == now.BossSort)
                {
                    if (now.BossId != before.BossId)
                    {
                        return true;
                    }
                }
            }
        }
        return false;
    }

    public void updateBossInfo()
    {
        // Only floors 3 and 4 have a list to update; on other floors dragList is null.
        if (InfoVO.now_floor != 3 && InfoVO.now_floor != 4)
        {
            return;
        }

        taskBossList = new List<TaskBossVO>();
        objList = new List<object>();
        updateList = InfoVO.Instance.SpecialList[InfoVO.now_floor + 1];
        // The new list becomes the next baseline whether or not it differs; the first call only
        // stores it and rebuilds according to isRefresh.
        if (cacheList.Count == 0)
        {
            cacheList = updateList;
        }
        else
        {
            isRefresh = Judge();
            cacheList = updateList;
        }
        // When nothing changed, dragList keeps its old data and the freshly emptied taskBossList
        // and objList go unused.
        if (isRefresh)
        {
            for (int i = 0; i < updateList.Count; i++)
            {
                ProtoBossVO protoboss = updateList[i];
                taskBossList.Add(new TaskBossVO(protoboss.BossName, protoboss.born_time, new Vector2(protoboss.vec2pos.pixel_x, protoboss.vec2pos.pixel_y), protoboss.scene_id, protoboss.BossLevel));
            }
            for (int i = 0; i < taskBossList.Count; i++)
            {
                objList.Add(taskBossList[i]);
            }
            dragList.setListData(objList);
            dragList.refresh();
        }
        // The drag setting follows updateList's count even when the list itself was not rebuilt.
        if (updateList.Count > 6)
        {
            dragList.dragable(true);
        }
        else
        {
            dragList.dragable(false);
        }

    }

    /// <summary>
    /// true saves the task panel's parent and position, then moves it into content at (-86, 50);
    /// false puts it back. A false call relies on a prior true call having saved the values.
    /// </summary>
    public void GetTask(bool isChange)
    {
        if (isChange)
        {
            taskPosition = this.taskPanel.transform.localPosition;
            taskTransform = this.taskPanel.gameObject.transform.parent;
            this.taskPanel.gameObject.transform.parent = this.content.transform;
            this.taskPanel.gameObject.transform.localPosition = new Vector3(-86, 50, 0);
        }
        else
        {
            this.taskPanel.gameObject.transform.parent = taskTransform;
            this.taskPanel.gameObject.transform.localPosition = taskPosition;
        }
    }
    public void GetPeople(bool isChange)
    {
    }
    /// <summary>
    /// Same save-and-move pattern as GetTask for the team panel, placed at (0, 42) inside content.
    /// </summary>
    public void GetTeam(bool isChange)
    {
        if (isChange)
        {
            teamTransfer = this.teamPanel.transform.parent;
            teamPosttion = this.teamPanel.transform.localPosition;
            this.teamPanel.transform.parent = this.content.transform;
            this.teamPanel.transform.localPosition = new Vector3(0, 42, 0);
        }
        else
        {
            this.teamPanel.transform.parent = teamTransfer;
            this.teamPanel.transform.localPosition = teamPosttion;
        }
    }

    /// <summary>
    /// Creates the tips icon at most once, 26 right and 6 up from the task button, and only when
    /// bossBg exists, so floors other than 3 and 4 get none. Hiding destroys it and clears the
    /// field so a later show builds it again.
    /// </summary>
    public void ShowTips(bool isShow)
    {
        if (isShow)
        {
            if (tipsSprite == null && this.bossBg != null)
            {
                tipsSprite = UICreate.createUISprite(taskBtn.gameObject.transform.parent.gameObject, "tipsIcon", 26, 6);
                this.tipsSprite.transform.localPosition = taskBtn.gameObject.transform.localPosition + new Vector3(26, 6, 0);
                tipsSprite.name = "tipsSprite";
                tipsSprite.depth = 7;
                this.tipsSprite.SetDimensions(15, 15);
            }
        }
        else {
            if (tipsSprite != null)
            {
                Destroy(tipsSprite.gameObject);
                tipsSprite = null;
            }
        }
    }

    void OnDestroy()
    {

        // Clears the shared SpecialList along with the static instance, so both read as null after
        // this panel is destroyed.
        InfoVO.Instance.SpecialList = null;
        if (headPanel != null)
        {
            Destroy(headPanel.content);
            this.headPanel = null;
        }
        instance = null;
    }

    /// <summary>
    /// Within this class, this is the only place the timer callback is removed, the list disposed
    /// and the exit button destroyed; OnDestroy does none of these.
    /// </summary>
    public void Clean()
    {

        if (dragList != null)
            dragList.dispose();
        if (exitSprite!=null)
       Destroy(exitSprite.gameObject);
        FrameTimerManager.getTimer("default").remove(this.OnSecondTimer);
    }
}
