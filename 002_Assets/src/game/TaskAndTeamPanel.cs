/*
 * Builds and runs the left-hand task and team sidebar of the main screen. initUI creates the icon
 * sprites, a content area that can slide away, several sub-panels stacked at taskPanelPos, and one
 * tab button for each MainWinConst entry. Tab clicks go through OnClickTab, which recolours and
 * shows or hides the tabs, moves the task panels on or off screen, and toggles the other panels by
 * the clicked object's name. refreshInfoPanel reads the current scene's panelInfo config and picks
 * one of three modes: hidden, treasure tabs or dungeon info. A timer that runs once a second,
 * AutoDoMainTask, uses the static freeTime idle clock to start the main task after eight idle
 * seconds.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class TaskAndTeamPanel : BasePanel
{

    /// <summary>
    /// Tab buttons in creation order, so btnList[i] matches ARR_MAIN_LEFT_PANEL_BTN_NAMES[i];
    /// OnClickTab and refreshInfoPanel rely on that pairing.
    /// </summary>
    List<CustomInlayButton> btnList = new List<CustomInlayButton>();
    private GameObject contaier;
    private GameObject content;
	private TaskPanel taskPanel;
	public HellProgressPanel hellProgressPanel;
	private TreasureMainHurtPanel bossHurtPanel;
	private MainTeamPanel teamPanel;
    private GameObject taskContainer;
	private ObtainTreasureMainPanel OtPanel;
	private GameCopyInfoPanel GcPanel;
    private SpaninvadePanel SpaninvadePanel;
    private BossKindPanel BossKindPanel;

    private DownloadIcon iconDownload;
    public UISprite btnExpand;
    private UISprite titleSpr;
    private UILabel titleLabel;
    private GameObject tabContainer;
    private CustomInlayButton btnTask;
    private CustomInlayButton btnTeam;
    private CustomInlayButton btnOt;
    private UISprite FirstChargetext;
    private List<object> panelBtn;

    bool isForceHide = false;

    private Vector3 position;
    public Vector3 pos;

    /// <summary>
    /// Shared idle clock holding the last moment activity was seen. Update resets it on a left
    /// click, and every busy check in AutoDoMainTask resets it as well.
    /// </summary>
    public static float freeTime = Time.time;

    Vector3 btnTaskPos = new Vector2(-53, 0);
    /// <summary>
    /// Shared slot for taskPanel and SpaninvadePanel. A panel counts as visible only while its
    /// localPosition equals this value; otherwise it is parked at (-1000,-1000,-1000) rather than
    /// deactivated.
    /// </summary>
    Vector3 taskPanelPos = new Vector2(30, 70);

    public static TaskAndTeamPanel instance;
	protected override void OnStart(){
        initUI();
		// Starts immediately and repeats every second for the life of the component.
		InvokeRepeating("AutoDoMainTask", 0, 1);

	}

    /// <summary>
    /// X coordinate given to each tab button that refreshInfoPanel places, and the resting X of the
    /// expand arrow.
    /// </summary>
    int btnHideX = -90;
    UISprite FirstCharge;
    UISprite AccumulaBtn;
    /// <summary>
    /// Index into btnList of the tab that stays visible when no other tab is selected;
    /// changeViewByIndex and refreshInfoPanel set it.
    /// </summary>
    public int curfristindex =0;
    public int startindex = 0;
    public void ChangeFirstChargeText() {
        if (FirstChargetext != null) {
            string str = "iconx_theFirstCharge_txt";
            // The label swaps at a total of 60 or more: 59 keeps the first-charge text, while 60
            // shows the other sprite.
            if (VipInfoVO.getInstance().chargeGoldTotal >= 60) {
                str = "iconx_jinjiehaoli";
            }
            FirstChargetext.spriteName = str;
        }
    }

	protected void initUI() {
        name = "TaskAndTeam";
        transform.localScale = GlobalVar.winScale * Vector3.one;
        instance = this;
        // contaier is the outer node that showEverything slides, and content is the inner node
        // that onArrowChange slides. Both must exist before any child below is created.
        contaier = UICreate.createGameObject(gameObject, 0, 0, 0);
        content = UICreate.createGameObject(contaier, 0, 0, 0);
        content.name = "Content";
        content.gameObject.transform.localScale = new Vector3(1, 1, 1);


        // content must already exist because the accumulate button is parented to it. The button
        // must also exist before its red point is added at the AccumulaBtn red-point line.
        getAccumulaBtn();

        if (ServerConfig.rvtype == 0)
        {
            iconDownload = UICreate.create<DownloadIcon>(content, -153, 98, -10);
        }
        FirstCharge = UICreate.createUISprite(content, "icon_theFirstCharge", 73, 96, OnClickIcon);
        FirstCharge.name = "FirstPayAward";
        FirstCharge.SetDimensions(108, 94);
        TaskAndTeamManager.GetInstance().setfristspr(FirstCharge.gameObject);
        FirstChargetext = UICreate.createUISprite(FirstCharge.gameObject, "iconx_theFirstCharge_txt", 0, -25);
        FirstChargetext.SetDimensions(84, 29);
        FirstChargetext.depth = FirstCharge.depth+1;
        UIEffect firsteffect = UICreate.createEffect(FirstCharge.gameObject, UrlManager.ModelPath("xinshouchong","effects/mainUI"), 0, 0, 0, LoadFinish2,true);
        firsteffect.transform.localScale = new Vector3(0.8f, 0.8f, 0.8f);
        RedPoint firstred=UICreate.createRedPoint(FirstCharge.gameObject, "QuickFirstPayAward", FirstCharge.width / 2 - 10, FirstCharge.height / 2 - 10);
        firstred.depth = 2;
        firstred.transform.localScale = new Vector3(0.6f,0.6f,0.6f);
        titleSpr = UICreate.createUISprite(content, "rwl", 23, 0);
        titleLabel = UICreate.createLabelType(titleSpr.gameObject, "", 101, 0, 0, 1, 1, 20);
        hellProgressPanel = UICreate.create<HellProgressPanel>(content, 23, -60);

        // When rvtype is positive, no download icon is made and the first-charge icon is hidden,
        // so both depend on the same setting.
        if (ServerConfig.rvtype > 0)
        {
            HideFirstCharge();
        }
        RedPoint red = UICreate.createRedPoint(AccumulaBtn.gameObject, "AccumuladayRed", AccumulaBtn.width / 2 - 10, AccumulaBtn.height / 2 - 10);
        red.depth = 2;
        red.transform.localScale = 0.8f * Vector3.one;

        tabContainer = UICreate.createGameObject(content,0,0);
        tabContainer.name="TabContainer";
        UIPanel panel = tabContainer.AddComponent<UIPanel>();
        panel.depth = 2;
        // Parented to contaier, not content, so the arrow stays in place while onArrowChange
        // slides content away.
        btnExpand = UICreate.createUISprite(contaier, "renwulan_Btn1", btnHideX, 40, onArrowChange);
        btnExpand.depth = 1;
        btnExpand.SetDimensions(30, 50);
        taskContainer = UICreate.createGameObject(content,0,0);
        teamPanel = UICreate.create<MainTeamPanel>(taskContainer, 58, 20);
        teamPanel.gameObject.SetActive(false);
        SpaninvadePanel = UICreate.create<SpaninvadePanel>(taskContainer, taskPanelPos.x, taskPanelPos.y);
        // Parked off screen. OnClickTab and updateSpanTaskPanel move it to taskPanelPos when
        // needed.
        SpaninvadePanel.transform.localPosition = new Vector3(-1000,-1000,-1000);
        taskPanel = UICreate.create<TaskPanel>(taskContainer,taskPanelPos.x,taskPanelPos.y);
        OtPanel = UICreate.create<ObtainTreasureMainPanel>(taskContainer, taskPanelPos.x, taskPanelPos.y);
        OtPanel.gameObject.SetActive(false);
        GcPanel = UICreate.create<GameCopyInfoPanel>(taskContainer, taskPanelPos.x, 0);
        GcPanel.gameObject.SetActive(false);
        bossHurtPanel = UICreate.create<TreasureMainHurtPanel>(taskContainer, taskPanelPos.x, 25);
        bossHurtPanel.gameObject.SetActive(false);
        BossKindPanel = UICreate.create<BossKindPanel>(taskContainer, taskPanelPos.x, 25);
        BossKindPanel.gameObject.SetActive(false);
        // Creates the tabs in index order after tabContainer exists, which fills btnList in the
        // order that the name arrays expect.
        for (int i=0;i<MainWinConst.ARR_MAIN_LEFT_PANEL_BTN_IDS.Length;i++ ){
            createTabBtn(i);
        }

    }


    /// <summary>
    /// Creates the button only on the first call and starts it hidden; later calls return the same
    /// object without changing its visibility.
    /// </summary>
    public GameObject getAccumulaBtn() {

        if (AccumulaBtn==null){
        AccumulaBtn = UICreate.createUISprite(content, "icon_meirileichong", -38, 90, OnClickAcc);
        AccumulaBtn.SetDimensions(65, 65);
            AccumulaBtn.gameObject.SetActive(false);
            TaskAndTeamManager.GetInstance().setaccspr(AccumulaBtn.gameObject);
        }
      


            return AccumulaBtn.gameObject;
    }

    UISprite designation;
    UIEffect designationEffect;
    /// <summary>
    /// The sprite and effect are created only once, but every call, including the first, leaves the
    /// sprite deactivated.
    /// </summary>
    public GameObject getDesignationBtn() {
        if (designation == null)
        {
            designation = UICreate.createUISprite(content, "user_icon_juebanchenghao", 185, 135, onDesignationClick);
            designationEffect = UICreate.createEffect(designation.gameObject,
                UrlManager.ModelPath("GUI_zjmSG", "effects/mainUI"), 0, 0, -500, SetQueue, true);
        }
        designation.gameObject.SetActive(false);
        return designation.gameObject;
    }

    private void SetQueue(GameObject go)
    {
        // Render queue 3350 together with the clip rectangle controls how the particle effect
        // draws over the UI.
        EffectUtil.SetRenderQueue(go.transform, 3350);
        EffectUtil.SetClip(go, new Vector4(-1.77f, -1f, 1.77f, 1f));
    }

    private void onDesignationClick(GameObject go)
    {
        // The effect is destroyed on the first click only; the null check makes later clicks just
        // open the window.
        if (designationEffect != null)
        {
            GameObject.Destroy(designationEffect.gameObject);
            designationEffect = null;
        }
        AppFacade.getInstance().SendNotification("menuOpen", 
            new ModuleParam("GoldInrestWindow", (int)WindowType.Window, 0));
    }

    private void OnClickAcc(GameObject go)
    {
        AppFacade.getInstance().SendNotification("menuOpen", new ModuleParam("Lua_EverydayCzWindow", (int)WindowType.Window, 0,null,null));
    }

    public void changeViewByIndex(int index) {
        // Index 0 stands for the scene's start tab. For example, with startindex 2, index 0
        // selects btnList[2] and index 3 selects btnList[3]. Any index must be below
        // btnList.Count.
        curfristindex = index == 0 ? startindex : index;
        OnClickBtnTab(btnList[curfristindex].gameObject);
    }


    private void LoadFinish2(GameObject go)
    {	
        EffectUtil.SetRenderQueue(go.transform, 3350);
    }

    void OnClickIcon(GameObject go)
    {
        // The clicked object's name is the function key, so the first-charge icon dispatches
        // "FirstPayAward".
        FunctionManager.GetInstance().DoFunction(go.name);
    }

	void createTabBtn(int index){
        CustomInlayButton btn;
        // Tab 1 uses a different sprite pair and a taller height, 97 instead of 83.
        if(index == 1)
        btn = UICreate.createCustomInlayButton(tabContainer, MainWinConst.ARR_MAIN_LEFT_PANEL_BTN_NAMES[index], "renwulan_Btn3", "renwulan_Btn3_1", "",
            0, 0, OnClickBtnTab, "MyUISettings", false);
        else
            btn = UICreate.createCustomInlayButton(tabContainer, MainWinConst.ARR_MAIN_LEFT_PANEL_BTN_NAMES[index], "renwulan_Btn2", 
                "renwulan_Btn2_1", "",
            0, 0, OnClickBtnTab, "MyUISettings", false);
		btn.setText(LanUtil.getValue(MainWinConst.ARR_MAIN_LEFT_PANEL_BTN_IDS[index]),false);
		btn.needBold = false;
		btn.setTextlabelColor(new Color(0.23529f, 0.39215f, 0.43137f)); 
		btn.initState = "click";
		btn.SettextAotuScale(40, 80);
		btn.plabelEffect = UILabel.Effect.None;
		btn.width = 30;
		btn.height = index == 1 ? 97 : 83;

		btnList.Add(btn);
		// Keeps direct references to the first three tabs for changeTaskPanel and
		// updateSpanTaskPanel; tab 3 only gets a red point.
		switch(index){
		case 0:
			btnTask = btn;
			break;
		case 1:
			btnTeam = btn;
			break;
		case 2:
			btnOt = btn;
			break;
		case 3:
			UICreate.createRedPoint(btn.gameObject, "RedMainBossHurt", 40, 20);
			break;
		}
	}
    void onTestUpdateAll(GameObject go)
    {
        TaskManager.GetInstance().TestUpdateAll();
    }
    void OnClickTab(GameObject go, bool isClick = false)
    {
        string btnName = "";
        // A null go leaves btnName empty, so no tab is selected and each sub-panel toggled by name
        // below is hidden.
        if (go)
        {
            btnName = go.transform.name;
        }
        Color btnNorColor = new Color(0.23529f, 0.39215f, 0.43137f);
        Color btnSelColor = new Color(0.50980f, 0.27450f, 0.03921f);
        // Assumes btnList has no more entries than the names array.
        for (int i = 0;i<btnList.Count;i++){
            Color textcolor = btnName == MainWinConst.ARR_MAIN_LEFT_PANEL_BTN_NAMES[i] ? btnSelColor : btnNorColor;
            btnList[i].setTextlabelColor(textcolor);
            btnList[i].Selected = (btnName == MainWinConst.ARR_MAIN_LEFT_PANEL_BTN_NAMES[i] );
			// Tab 1 keeps its visibility unchanged. Every other tab is shown only if it was
			// clicked or is the current first tab.
			if(btnList[i].name!=MainWinConst.ARR_MAIN_LEFT_PANEL_BTN_NAMES[1]){
				btnList[i].gameObject.SetActive(btnList[i].name==btnName || i == curfristindex);
			}
        }
        // These checks run before the panels are moved. A first click on a tab only reveals its
        // panel, and a click while that panel is already showing opens the full window instead.
        if (btnName == "BtnTeam" && teamPanel.gameObject.activeSelf && isClick)
        {
            AppFacade.getInstance().SendNotification("menuOpen", new ModuleParam("TeamWindow", (int)WindowType.Window, 0, null,"CreatTeamPanel"));

        }
        else if (btnName == "BtnTask" && 
            taskPanel.transform.localPosition == taskPanelPos && isClick)
        {
            if (!FuBenUtil.isSpanvade())
            {
                AppFacade.getInstance().SendNotification("menuOpen", new ModuleParam("TaskWindow", (int)WindowType.Window, 0));
            }
        }

        if (btnName == "BtnTask")
        {
            // Task tab selection positions whichever panel is current: SpaninvadePanel during the
            // isSpanvade state, taskPanel otherwise.
            if (FuBenUtil.isSpanvade())
            {
                SpaninvadePanel.transform.localPosition = taskPanelPos;
            }
            else {
                taskPanel.transform.localPosition = taskPanelPos;
            }
        }
        else {
            if (FuBenUtil.isSpanvade())
            {
                SpaninvadePanel.transform.localPosition = new Vector3(-1000, -1000, -1000);
            }
            else {
                taskPanel.transform.localPosition = new Vector3(-1000, -1000, -1000);
            }
        }
        // The remaining panels are matched by literal object names, so renaming a tab button must
        // keep these strings in step.
        teamPanel.gameObject.SetActive(btnName == "BtnTeam");
        OtPanel.gameObject.SetActive(btnName == "btnOt");
        bossHurtPanel.gameObject.SetActive(btnName == "btnBoss");
        BossKindPanel.gameObject.SetActive(btnName == "bossking");
    }

    public void rekingdata()
    {
        if (BossKindPanel != null)
        {
            BossKindPanel.setdata();
        }
    }

    void OnClickBtnTab(GameObject go)
    {

        // Passes isClick true so that a repeated click can open the full window.
        OnClickTab(go, true);

    }
    bool ishide = false;
    void onArrowChange(GameObject g)
    {
        if (ishide)
        {
            // While hiding, the arrow becomes the right-pointing sprite only if it currently shows
            // renwulan_Btn1.
            if (btnExpand.spriteName == "renwulan_Btn1")
            {
                btnExpand.spriteName = "renwulan_Btn4right";
            }
            (TweenPosition.Begin(content,0.1f,position + new Vector3(-650,0,0))).method = UITweener.Method.EaseIn;
        }
        else {
            btnExpand.spriteName = "renwulan_Btn1";
            (TweenPosition.Begin(content, 0.1f, position)).method = UITweener.Method.EaseIn;
        }
        // Toggled after the tween, so ishide states which action the next click performs.
        ishide = !ishide;
    }
    public void showIconsShow(bool isShow) {
    }
    public void showEverything(bool isShow) {
        if (content == null) return;
        // When forced hidden, the move happens at once without a tween.
        if (isForceHide)
        {
            showEverythingNow(isShow);
        }
        else {
            if (!isShow)
            {
                (TweenPosition.Begin(contaier, 0.1f, new Vector3( - 700, 0, 0))).method = UITweener.Method.EaseIn;
            }
            else {
                (TweenPosition.Begin(contaier, 0.1f,new Vector3(0,0,0))).method = UITweener.Method.EaseIn;
            }
        }

    }

	/// <summary>
	/// 聚魂界面出入场动画
	/// </summary>
	/// <param name="isShow"></param>
	public void showEverythingNew(bool isShow){
        if (SpaninvadePanel != null) {
            // global:: is required because the field named SpaninvadePanel hides the type of the
            // same name; the call reaches the type's static _instance.
            global::SpaninvadePanel._instance.showEverything(isShow);
        }
	}

    public void showEverythingNow(bool isShow)
    {
        if(isShow)
            contaier.transform.localPosition = new Vector3(0, 0, 0);
        else
            contaier.transform.localPosition = new Vector3(-700,0,0);
    }

	/// <summary>
	/// 是否显示进度条
	/// </summary>
	/// <param name="isShow"></param>
	public void SetActiveHellProgress(bool isShow)
	{
		if(hellProgressPanel == null) return;
		
		hellProgressPanel.SetActive(isShow);
	}

	/// <summary>
	/// 显示进度条动画
	/// </summary>
	public void ShowHellProgressEffect()
	{
		if(hellProgressPanel == null) return;
		
		hellProgressPanel.ShowEffect();
	}
	
    public void Hide(bool b){

        // Setting this makes later showEverything calls skip tweening. Clearing it restores the
        // position stored in px, py and pz.
        isForceHide = b;
        
        if (b)
            transform.localPosition = new Vector3(-1000,-1000, -1000);
        else
            transform.localPosition = new Vector3(px,py,pz);

    }

    public void SetPosition(float x, float y, float z = 0)
    {
        setLocation(x, y, z);
    }

    public override void dispose()
    {
        base.dispose();
		// Releases the task panel and the task UI atlas before the game object is destroyed.
		if(taskPanel) 
			taskPanel.dispose();

        LoadManager.getInstance().removeResource(UrlManager.ModelPath("task", "uiatlas"));

        UnityEngine.Object.Destroy(this.gameObject);
    }
    public void Update() {

        // A left click resets the idle clock that AutoDoMainTask checks.
        if (Input.GetMouseButtonDown(0))
            freeTime = Time.time;
        

    }
    public void AutoDoMainTask()
    {
        // Every bail-out resets freeTime, so a full eight seconds of quiet must pass after the
        // last busy moment.
        if (GlobalVar.player == null || ServerConfig.rvtype > 0)
        {
            freeTime = Time.time;
            return;
        }

        if (GlobalVar.player.actionState != ActionState.IDLE)
        {
            freeTime = Time.time;
            return;
        }
        TipOption tipop = WarmTip.GetInstance().GetCurretnTipType();
        if (tipop != TipOption.None)
        {
            freeTime = Time.time;
            return;
        }
        if (MainWinUtil.IsBusying())
        {
            freeTime = Time.time;
            return;
        }

        float x = Joystick.position.x;
        float y = Joystick.position.y;

        // A joystick offset with positive x or y counts as activity.
        if (x > 0 || y > 0)
        {
            freeTime = Time.time;
            return;
        }



        // Example: if activity last happened at t=100, ticks up to 107 return here. At 108 the
        // method proceeds and resets freeTime to 108, so the earliest next attempt is at 116.
        if (Time.time - freeTime < 8f)
        {
            return;
        }

        freeTime = Time.time;

        TaskVO vo = TaskManager.GetInstance().GetTaskVO(TaskType.MAIN);
        
        // Scene ids are compared in groups of 1000. Scene 3005 gives 3 and entry 2010 gives 2, so
        // the player is past the task's area and nothing runs.
        int nowScece = MapConfig.currSceneId / 1000;
        int voScece = vo.entryId / 1000;
        if (nowScece > voScece)
        {
            freeTime = Time.time;
            return;
        }

        TaskState s = TaskManager.GetInstance().GetMainTaskState("m_0_40500");

        // Auto-running stops for good once this main task reports END.
        if (s == TaskState.END)
            return;
        // Any running auto task is cancelled before a new one starts. PROCESSING and FINISH tasks
        // run directly; other states raise sTaskHook.
        TaskManager.GetInstance().CancelAutoDoTask();
        if (vo.state == TaskState.PROCESSING || vo.state == TaskState.FINISH)
            TaskManager.GetInstance().AutoDoTask(vo.id);
        else
            AppFacade.getInstance().SendNotification("sTaskHook");

    }


    internal void changeTaskPanel(bool isHide)
    {
        // Hiding parks the task tab and panel off screen with z set to +1000. It shows the
        // treasure tab and panel, and selects that tab without isClick, so no window opens.
        if(isHide)
            btnTask.transform.localPosition = new Vector3(-1000,-1000,1000);
        else
            btnTask.transform.localPosition = btnTaskPos;
        if (isHide)
            taskPanel.transform.localPosition = new Vector3(-1000, -1000, 1000);
        else
            taskPanel.transform.localPosition =taskPanelPos;
		btnOt.gameObject.SetActive(isHide);
		OtPanel.gameObject.SetActive(isHide);
        if (isHide)
        {
            OnClickTab(btnOt.gameObject);
        }
        else {
            OnClickTab(btnTask.gameObject);
        }
    }
	public void refreshOTinfo(object body)
	{
		OtPanel.refreshDate(body);
		// The same body also feeds the boss damage panel when it exists.
		if(bossHurtPanel != null) bossHurtPanel.refreshDate(body);
	}
	


    public void refreshInfoPanel()
    {
        Dictionary<string, object> sceneConfig = MapUtil.getSceneConfig(MapConfig.currSceneId);
        // Without a panelInfo entry the panel keeps its current state.
        if (sceneConfig.ContainsKey("panelInfo"))
        {
            Dictionary<string, object> panelConfig = sceneConfig["panelInfo"] as Dictionary<string, object>;
            int type = JsonUtil.getInt(panelConfig, "panelType");
            panelBtn = panelConfig["panelBtn"] as List<object>;
            switch (type)
            {
                case 0://主世界不显示
                    Hide(true);
                    break;
                case 1://探宝界面
                   titleSpr.gameObject.SetActive(false);
                    tabContainer.gameObject.SetActive(true);
                    GcPanel.gameObject.SetActive(false);
                    ObtainTreasureManager.getinstance().strForbideen = JsonUtil.getString(sceneConfig, "tips");
					OtPanel.refreshContent(JsonUtil.getString(sceneConfig, "tips"));
                    if (panelBtn != null)
                    {
                        // panelBtn holds tab numbers counted from 1. For example, with ["3","4"],
                        // startindex becomes 2 and buttons 2 and 3 are placed at x -90, y -13;
                        // only button 1 would use y -92. int.Parse throws on any value that is not
                        // numeric.
                        startindex = int.Parse(panelBtn[0].ToString()) - 1;
                        int curindex;
                        for (int i = 0; i < panelBtn.Count; i++)
                        {
                            curindex = int.Parse(panelBtn[i].ToString()) - 1;
                            btnList[curindex].setLocation(btnHideX, curindex==1 ? -92 : -13, -10);
                        }
                        for (int i = 0; i < btnList.Count; i++)
                        {
                            // Only the first two tabs can be shown here, and only when listed.
                            // OnClickTab then reveals the start tab as well, since its index
                            // equals curfristindex.
                            btnList[i].gameObject.SetActive(isBtnShow(i + 1) && i < 2);
                        }
                        curfristindex = startindex;
                        OnClickTab(btnList[startindex].gameObject);
                    }
                    break;
                case 2://副本界面
                    tabContainer.gameObject.SetActive(false);
                    // Clears the tab selection so that every sub-panel toggled by name hides
                    // before the dungeon info panel shows.
                    OnClickTab(null);
                    titleSpr.gameObject.SetActive(true);
                    GcPanel.gameObject.SetActive(true);
                    GcPanel.refreshUI(JsonUtil.getString(sceneConfig, "tips"));
                    titleLabel.text = JsonUtil.getString(sceneConfig, "name");
                    break;
            }
        }
    }

    private bool isBtnShow(int index)
    {
        // Compares as strings, so "3" matches index 3. panelBtn must already be set by
        // refreshInfoPanel.
        for (int i = 0; i < panelBtn.Count; i++)
        {
            if (panelBtn[i].ToString() == index.ToString())
            {
                return true;
            }
        }
        return false;
    }

    public void SetFingerState(bool isShow)
    {
        taskPanel.SetFingerState(isShow);
    }

    public void ForceSetFinerState(bool isShow) {
        taskPanel.ForceSetFinerState(isShow);
    }

    public void rUpdateBossHurt()
    {
        if (bossHurtPanel != null)
        {
            bossHurtPanel.rUpdateInfo();
        }
    }
    public void rUpdateBossBeAttack(int id)
    {
        if (bossHurtPanel != null)
        {
            bossHurtPanel.rUpdateBossBeAttack(id);
        }
    }

    public void updatePlayerLevel()
    {

    }

    public void updateSpanTaskPanel(bool isshow)
    {
        if (isshow)
        {
            // When the task tab is selected, taskPanel and SpaninvadePanel swap places in the
            // shared slot.
            if (btnTask.Selected && taskPanel.transform.localPosition != new Vector3(-1000, -1000, -1000))
            {
                taskPanel.transform.localPosition = new Vector3(-1000, -1000, -1000);
            }
        }
        else {
            if (btnTask.Selected)
            {
                taskPanel.transform.localPosition = taskPanelPos;
            }
        }
        SpaninvadePanel.transform.localPosition = isshow ? taskPanelPos : new Vector3(-1000, -1000, -1000);

        if (isshow)
        {
            // Showing the panel also raises rBattleMode and refreshes the panel's data; hiding it
            // resets CurpsId to 0.
            AppFacade.getInstance().SendNotification("rBattleMode");
            SpaninvadePanel.updatadata();
        }
        else {
            SpanManager.GetInstance().CurpsId = 0;
        }
    }

    public void HideLoadIcon() {
        if (iconDownload != null) {
            iconDownload.HideLoadIcon();
        }
    }

    public void HideFirstCharge() {
        if (FirstCharge != null) {
            FirstCharge.gameObject.SetActive(false);
            // The hidden object is registered again with the manager after deactivation.
            TaskAndTeamManager.GetInstance().setfristspr(FirstCharge.gameObject);
        }
    }

    public void UpdataLoadInfo()
    {
        if (iconDownload != null && ServerConfig.rvtype == 0)
        {
            iconDownload.UpdataLoadInfo();
        }
    }
    public bool getLoadIconisactive() {
        if (iconDownload != null)
        {
            return iconDownload.getisactive();
        }
        // Reports false when no download icon was created.
        return false;
    }
}
