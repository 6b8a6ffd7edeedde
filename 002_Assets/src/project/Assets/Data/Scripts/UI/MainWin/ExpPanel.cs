/*
 * Builds and drives a pop-out menu of function icons over the main window: a lazily created
 * singleton whose Awake builds a full-screen click catcher, a backdrop mask and seventeen icon
 * buttons in left, right and bottom columns. refreshPos places only the active icons, slot by slot
 * in iconList order, and wires each one to btnClick, which sends a "menuOpen" notification naming
 * the module to open. callShow slides the columns in and schedules a hide after five seconds.
 * hide, reached from that timer, a backdrop click or onFrame, slides them out again. While a
 * newbie guide holds an icon through GetIcon, isAutoHide is false and hide does nothing until a
 * button click sets it back.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using AssemblyCSharp;

public class ExpPanel : MonoBehaviour
{
    /// <summary>
    /// Pairs an icon button with the column it belongs to, plus the lock overlay sprite that
    /// UpdateFunctionState adds or removes.
    /// </summary>
    private class MainButton
    {
        public enum MainButtonDir
        {
            LEFT,
            RIGHT,
            DOWN
        }
        public MainButtonDir dir;
        public CustomInlayButton btn;
        /// <summary>
        /// Null while the button's function is open; set to the lock sprite while it is locked.
        /// </summary>
        public UISprite sprSuolian;
        public MainButton(CustomInlayButton btn, MainButtonDir dir)
        {
            this.btn = btn;
            this.dir = dir;

        }
    }
    NumTextInput glodInput;
    /// <summary>
    /// Lazily created by getInstance and never cleared here, so every caller shares one panel.
    /// </summary>
    private static ExpPanel instance = null;
    /// <summary>
    /// The order of entries sets the slot order within each column, so for the right column it is
    /// Bag, Skill, Guild, Compound, WTF, not the order of creation.
    /// </summary>
    private List<ExpPanel.MainButton> iconList;

    private UIPanel uipanel;
    public static bool isShow = false;
    public static bool isCallBackShow = false;
    BoxCollider boxC;
    UIEventListener listener;

    GameObject bgGo;
    GameObject buttomGo;
    GameObject leftGo;
    GameObject rightGo;

    /// <summary>
    /// Guards updateOpenIconData against running before initUI has filled iconList.
    /// </summary>
    bool isInitComplete = false;
    /// <summary>
    /// Whether the task trace arrow was visible when the panel opened, so hide can hand that state
    /// back.
    /// </summary>
    bool showArrow = false;
    /// <summary>
    /// While false, hide and the hide half of showEverything return at once; GetIcon clears it and
    /// btnClick sets it again.
    /// </summary>
    bool isAutoHide = true;

    /// <summary>
    /// Maps a button name to the function key checked for the lock overlay; buttons with no entry,
    /// such as ExpRank, ExpEquip and ExpWTF, are never locked.
    /// </summary>
    Dictionary<string, string> dicFunction;

    UISprite sprMask;

    public ExpPanel()
    {
    }
    // Use this for initialization
    void Start()
    {

    }
    void Awake()
    {
        // Runs during AddComponent in getInstance, so the buttons exist before the panel is
        // parented under the window.
        initUI();
    }
    /// <summary>
    /// Must run after the MainPanel anchors exist, since it reads their positions for the close
    /// sprite, label and bottom column.
    /// </summary>
    protected void initUI()
    {
        iconList = new List<ExpPanel.MainButton>();

        if (bgGo == null)
        {
            bgGo = UICreate.createGameObject(gameObject, 0, 0, 0);
            bgGo.name = "ExpPanel";
        }

        if (boxC == null)
        {
            boxC = gameObject.AddComponent<BoxCollider>();
            boxC.center = new Vector3(0, 0, 0);
            // A full-screen collider, so a click anywhere that misses an icon lands on the panel
            // and closes it through onClick.
            boxC.size = new Vector3(GlobalVar.fullScreenWidth, GlobalVar.fullScreenHeight, 0);
            listener = UIEventListener.Get(gameObject);
            listener.onClick = onClick;
        }

        if (sprMask == null)
        {
            sprMask = UICreate.createUISprite(gameObject, "board10", 0, 0);
            sprMask.transform.localPosition = new Vector3(0, 0, 0);
            sprMask.SetDimensions((int)GlobalVar.fullScreenWidth, (int)GlobalVar.fullScreenHeight + 400);
            // Depth -1 keeps the mask behind the buttons, which use depths 1 and 3.
            sprMask.depth = -1;

            // Only a sprite, 50 units in from the top-right anchor; a click on it is caught by the
            // panel's collider like any other backdrop click.
            UICreate.createUISprite(sprMask.gameObject, "btn_close",
                            MainPanel.topRight.transform.localPosition.x-50,
                            MainPanel.topRight.transform.localPosition.y-50);

            UICreate.createLabelType(sprMask.gameObject, LanUtil.getValue(273000), 101, 0,
                            (int)MainPanel.bottomMiddle.transform.localPosition.y+140,1,1,25);
        }

        if (uipanel == null)
        {
            uipanel = gameObject.AddComponent<UIPanel>();
        }
        // Created without null checks, so initUI is meant to run once; leftGo and rightGo start at
        // the origin and are moved only by showEverything's tweens.
        buttomGo = new GameObject("ButtomGo");
        leftGo = new GameObject("LeftGo");
        rightGo = new GameObject("RightGo");

        buttomGo.transform.parent = transform;
        buttomGo.transform.localPosition = new Vector3(0, MainPanel.bottomMiddle.transform.localPosition.y, 0);
        leftGo.transform.parent = transform;

        rightGo.transform.parent = transform;

        // Each column is filled in iconList order by refreshPos, not by the order of these calls.
        MainButton expRole = createMainBtn( "ExpRole", "main_role", MainButton.MainButtonDir.LEFT);
        MainButton expPet = createMainBtn( "ExpPet", "main_pet", MainButton.MainButtonDir.LEFT);
        MainButton expStrengthen = createMainBtn( "ExpStrengthen", "main_qianghua", MainButton.MainButtonDir.LEFT);
        MainButton expFayin = createMainBtn( "ExpFayin", "main_fayin", MainButton.MainButtonDir.LEFT);
        MainButton expLingShou = createMainBtn( "ExpLingShou", "main_lingshou", MainButton.MainButtonDir.LEFT);

        MainButton expBag = createMainBtn( "ExpBag", "main_bag", MainButton.MainButtonDir.RIGHT);
        MainButton expCompound = createMainBtn( "ExpCompound", "main_hecheng", MainButton.MainButtonDir.RIGHT);
        MainButton expSkill = createMainBtn( "ExpSkill", "main_skill", MainButton.MainButtonDir.RIGHT);

        MainButton expGuild = createMainBtn( "ExpGuild", "main_guild", MainButton.MainButtonDir.RIGHT);

        MainButton expWTF = createMainBtn( "ExpWTF", "main_wtf", MainButton.MainButtonDir.RIGHT);
        
        MainButton expFriend = createMainBtn( "ExpFriend", "main_friend", MainButton.MainButtonDir.DOWN);
        MainButton expRenwu = createMainBtn( "ExpRenwu", "main_task", MainButton.MainButtonDir.DOWN);
        MainButton expAchievement = createMainBtn( "ExpAchievement", "main_chengjiu", MainButton.MainButtonDir.DOWN);
        MainButton expTeam = createMainBtn( "ExpTeam", "main_duiwu", MainButton.MainButtonDir.DOWN);
        MainButton expSeting = createMainBtn( "ExpSetting", "main_setting", MainButton.MainButtonDir.DOWN);
        MainButton expRank = createMainBtn( "ExpRank", "main_rank", MainButton.MainButtonDir.DOWN);
        MainButton expEquip = createMainBtn( "ExpEquip", "main_equip", MainButton.MainButtonDir.DOWN);
        
        iconList.Add(expRole);
        iconList.Add(expPet);
        iconList.Add(expStrengthen);
        iconList.Add(expFayin);
        iconList.Add(expLingShou);

        iconList.Add(expBag);
        iconList.Add(expSkill);
        iconList.Add(expGuild);
        iconList.Add(expCompound);
        iconList.Add(expWTF);

        iconList.Add(expFriend);
        iconList.Add(expRenwu);
        iconList.Add(expAchievement);
        iconList.Add(expTeam);
        iconList.Add(expSeting);
        iconList.Add(expRank);
        iconList.Add(expEquip);

        // Keys must match the iconName strings above, because UpdateFunctionState looks buttons up
        // by name.
        dicFunction = new Dictionary<string, string>();
        dicFunction.Add("ExpRole", "Role");
        dicFunction.Add("ExpPet", "Pet");
        dicFunction.Add("ExpStrengthen", "Wing");
        dicFunction.Add("ExpFayin", "Fayin");
        dicFunction.Add("ExpBag", "Bag");
        dicFunction.Add("ExpCompound", "HeCheng");
        dicFunction.Add("ExpSkill", "Skill");
        dicFunction.Add("ExpGuild", "Xianmeng");
        dicFunction.Add("ExpFriend", "Friend");
        dicFunction.Add("ExpRenwu", "Task");
        dicFunction.Add("ExpTeam", "Team");
        dicFunction.Add("ExpSetting", "Setting");
        dicFunction.Add("ExpAchievement", "Chengjiu");
        dicFunction.Add("ExpLingShou", "Beast");

        // Set before the call below, which would otherwise return without laying out the buttons.
        isInitComplete = true;
        updateOpenIconData();
    }
    /// <summary>
    /// Picks the factory for the column and parents the button under that column's container;
    /// btnText is passed along but not used by the factories.
    /// </summary>
    private MainButton createMainBtn(string iconName, string spriteName, MainButton.MainButtonDir dir, string btnText="")
    {
        CustomInlayButton temp = null;
        switch (dir)
        {
            case MainButton.MainButtonDir.LEFT:
                temp = CreateLeftBtn(leftGo,iconName, spriteName, btnText);
                break;
            case MainButton.MainButtonDir.RIGHT:
                temp = CreateRightBtn(rightGo,iconName, spriteName, btnText);
                break;
            case MainButton.MainButtonDir.DOWN:
                temp = CreateBtn(buttomGo,iconName, spriteName, btnText);
                break;
        }
        
        // Scales each button by the global window scale on top of the panel's own scale.
        temp.transform.localScale = Vector3.one * GlobalVar.winScale;
        return new MainButton(temp, dir);
    }

    /// <summary>
    /// Bottom-column icons are 71 by 81, with the red point offset to their upper right.
    /// </summary>
    private CustomInlayButton CreateBtn(GameObject gameObject , string iconName, string spriteName, string btnText="")
    {
        CustomInlayButton btn = MainWinUtil.getInlayIcon(gameObject, iconName, spriteName, "click_Mask", "", 71, 81, 0, 0, true);
        btn.setDepth(1);
        RedPoint redPoint = UICreate.createRedPoint(btn.gameObject, iconName, 20, 28);
        redPoint.depth = 5;
        return btn;
    }
    /// <summary>
    /// Side icons are 222 by 80; the red point sits at x +83 here and at -83 in CreateRightBtn,
    /// mirroring the two columns.
    /// </summary>
    private CustomInlayButton CreateLeftBtn(GameObject gameObject, string iconName, string spriteName, string btnText="")
    {
        CustomInlayButton btn = MainWinUtil.getInlayIcon(gameObject, iconName, spriteName, "click_Mask", "", 222, 80, 0, 0, true);
        btn.setDepth(1);

        btn.transform.localRotation = Quaternion.Euler(new Vector3(0, 0, 0));
        RedPoint redPoint = UICreate.createRedPoint(btn.gameObject, iconName, 83, 38);
        // Depth 5 draws the red point above the button, which gets depth 3 from refreshPos.
        redPoint.depth = 5;

        return btn;
    }
    private CustomInlayButton CreateRightBtn(GameObject gameObject, string iconName, string spriteName, string btnText = "")
    {
        CustomInlayButton btn = MainWinUtil.getInlayIcon(gameObject, iconName, spriteName, "click_Mask", "", 222, 80, 0, 0, true);

        btn.setDepth(1);

        RedPoint redPoint = UICreate.createRedPoint(btn.gameObject, iconName, -83, 38);
        redPoint.depth = 5;
        return btn;
    }
    /// <summary>
    /// On a left-button press, casts a ray from the UI camera up to 100 units; a hit on an object
    /// named "ExpPanel" closes the panel, and any other hit clears isClick so the next press is
    /// checked again.
    /// </summary>
    public void onFrame()
    {
        if (Input.GetMouseButton(0) && !isClick)
        {
            isClick = true;
            Ray ray = UICamera.mainCamera.ScreenPointToRay(Input.mousePosition);
            if (Physics.Raycast(ray, out hit, 100.0f))
            {

                // Because && binds tighter than ||, this reads as the first three checks together
                // or the collider's name alone.
                if (hit.collider != null && hit.transform.parent != null && hit.transform.name == "ExpPanel" || hit.collider.name == "ExpPanel")
                {
                    hide();
                    clickAgain();
                }
                else
                {
                    isClick = false;
                }

            }
        }
    }
    void clickAgain()
    {
    }
    /// <summary>
    /// Set on the first frame of a press so onFrame casts one ray per press; hide clears it.
    /// </summary>
    bool isClick = false;
    RaycastHit hit;
	void Update () {
       
	}
    /// <summary>
    /// Fires for any click on the full-screen collider that no icon took.
    /// </summary>
    void onClick(GameObject go)
    {
        hide();
        clickAgain();
    }

    //打开按钮更新
    public void updateOpenIconData()
    {
        // Has no effect until initUI has finished.
        if (!isInitComplete) return;
        refreshPos();
    }

    /// <summary>
    /// Keeps one counter per column, indexed by the enum value, and gives each active button the
    /// next free slot in its column, so hidden buttons leave no gaps. For example, with all seven
    /// bottom buttons active, Friend takes slot 0 at x -240 and Equip takes slot 6 at x 480.
    /// </summary>
    void refreshPos()
    {
        int count = iconList.Count;
        int[] btnCountArray = new int[] { 0, 0, 0 };
        for (int i = 0; i < count; i++)
        {
            CustomInlayButton btn = iconList[i].btn;
            MainButton.MainButtonDir dir = iconList[i].dir;

            if (btn.gameObject.activeSelf) //根据按钮是否可见确定按钮偏移坐标
            {
                Vector3 pos = getPos(iconList[i].dir, btnCountArray[(int)dir]);
                iconList[i].btn.setLocation(pos.x, pos.y, pos.z);
                btnCountArray[(int)dir]++;
            }

            // Wired for hidden buttons too, so they respond once AddNewIcon reveals them.
            iconList[i].btn.onClick = btnClick;
            iconList[i].btn.setDepth(3);
        }
    }

    /// <summary>
    /// Counts active buttons across all columns up to and including the named one, giving a
    /// zero-based index. A hidden target is counted as if it were active. An unknown name returns
    /// 0.
    /// </summary>
    int getBtnIndexByName(string name)
    {
        int count = iconList.Count;
        int result = 0;
        int indexTemp = -1;
        for (int i = 0; i < count; i++)
        {
            if (iconList[i].btn.gameObject.activeSelf)
            {
                indexTemp++;
            }
            if (iconList[i].btn.name == name)
            {
                if (!iconList[i].btn.gameObject.activeSelf)//处理隐藏的情况下没有加过
                    indexTemp++;
                result = indexTemp;
                break;
            }
        }
        return result;
    }

    /// <summary>
    /// Linear search by object name; returns null when no button matches.
    /// </summary>
    public CustomInlayButton getBtnByName(string name)
    {
        int count = iconList.Count;
        CustomInlayButton result = null;
        for (int i = 0; i < count; i++)
        {
            if (iconList[i].btn.name == name)
            {

                result = iconList[i].btn;
                break;
            }
        }
        return result;
    }

    private int getPosXByIndex(int index) //根据图片偏差获取坐标
    {
        float startX = -450f;
        return (int)(startX + 115 * index);
    }

    /// <summary>
    /// Bottom slots step 120 units with slot 2 at x 0. Side slots step 100 units down from y 150,
    /// for example slot 2 at y -50, and sit 111 units in from the bottom-left or bottom-right
    /// anchor. The 10000 defaults only survive if dir matches no case.
    /// </summary>
    private Vector3 getPos(MainButton.MainButtonDir dir, int index) //获取图片坐标
    {
        float tempX = 10000;
        float tempY = 10000;

        switch (dir)
        {
            case ExpPanel.MainButton.MainButtonDir.DOWN:
                tempX = 120*(index-2);
                tempY = 60;
                break;
            case ExpPanel.MainButton.MainButtonDir.LEFT:
                tempX = MainPanel.bottomLeft.transform.localPosition.x + 111;
                tempY = 150 + -100 * index;
                break;
            case ExpPanel.MainButton.MainButtonDir.RIGHT:
                tempX = MainPanel.bottomRight.transform.localPosition.x - 111;
                tempY = 150 + -100 * index;
                break;
        }

        return new Vector3(tempX, tempY, -10);
    }

    /// <summary>
    /// Does not close the panel itself; it re-enables auto-hide and cancels the pending timer
    /// before choosing a module by button name.
    /// </summary>
    void btnClick(GameObject btn)
    {
        isCallBackShow = true;
        isAutoHide = true;
        CancelInvoke("hide");
        CustomInlayButton button = btn.GetComponent<CustomInlayButton>();
        // The button's position in window space, passed in the ModuleParam of the branches that
        // take it.
        MyVector command = MainWinUtil.getGoPosInWindow(button.gameObject);//解决秒消息问题 先引导 改变父物体地址 再消除消息
        if (button.name == "ExpMagic")
        {
            AppFacade.getInstance().SendNotification("menuOpen", new ModuleParam("PetInfomationsPanel", 0, 1, command));
        }
        else if (button.name == "ExpRole")
        {
            AppFacade.getInstance().SendNotification("menuOpen", new ModuleParam("playerInfo", 0, 1, command));
        }
        else if (button.name == "ExpBag")
        {
            AppFacade.getInstance().SendNotification("menuOpen", new ModuleParam("pack", 0, 1, command));
        }
        else if (button.name == "ExpEquip")
        {
            AppFacade.getInstance().SendNotification("menuOpen", new ModuleParam("equipintensify", 0, 1, command));
        }
        else if (button.name == "ExpPet")
        {
            AppFacade.getInstance().SendNotification("menuOpen", new ModuleParam("PetInfomationsPanel", 0, 0));
        }
        else if (button.name == "ExpSetting")
        {
            AppFacade.getInstance().SendNotification("menuOpen", new ModuleParam("SettingWindow", 0, 0));
        }
        else if (button.name == "ExpTeam")
        {
            AppFacade.getInstance().SendNotification("menuOpen", new ModuleParam("TeamWindow", 0, 0, null, "CreatTeamPanel"));
        }
        else if (button.name == "ExpRank")
        {
            // Falls back to the achievement module while the ranking function is not open.
            if(MainWinUtil.IsOpenedFunction("ranking", false))
                AppFacade.getInstance().SendNotification("menuOpen", new ModuleParam("ranking", 0, 1, command));
            else
                AppFacade.getInstance().SendNotification("menuOpen", new ModuleParam("achievement", 0, 1, command));
        }
        else if (button.name == "ExpFayin")
        {
            AppFacade.getInstance().SendNotification("menuOpen", new ModuleParam("FayinInlayWindow", 0, 1, command));
        }
        else if (button.name == "ExpSkill")
        {
            AppFacade.getInstance().SendNotification("menuOpen", new ModuleParam("skillActive", 0, 1, command));
        }
        else if (button.name == "ExpRenwu")
        {
            AppFacade.getInstance().SendNotification("menuOpen", new ModuleParam("TaskWindow", 0, 1, command));
        }
        else if (button.name == "ExpCompound")
        {
            AppFacade.getInstance().SendNotification("menuOpen", new ModuleParam("SuitWindow", 0, 0));
        }
        else if (button.name == "ExpStrengthen")
        {
            AppFacade.getInstance().SendNotification("menuOpen", new ModuleParam("Lua_WingMainWindow", 0, 0));
        }
        else if (button.name == "ExpGuild")
        {
            AppFacade.getInstance().SendNotification("menuOpen", new ModuleParam("faction", 0, 0));
        }
        else if (button.name == "ExpFriend")
        {
            AppFacade.getInstance().SendNotification("menuOpen", new ModuleParam("friend", 0, 0));
        }
        else if (button.name == "ExpAchievement")
        {
            AppFacade.getInstance().SendNotification("menuOpen", new ModuleParam("achievement", 0, 0));
        }
        else if (button.name == "ExpLingShou")
        {
            AppFacade.getInstance().SendNotification("menuOpen", new ModuleParam("BeastWindow", 0, 0));
        }
    }

    /// <summary>
    /// z is the depth of the calling panel; depth z + 1 draws this panel above it.
    /// </summary>
    public void callShow(int z)
    {
        // Resets the scale to 1, replacing the winScale that getInstance set.
        gameObject.transform.localScale = new Vector3(1, 1, 1);
        gameObject.SetActive(true);
        isShow = true;
        if (uipanel == null)
        {
            uipanel = gameObject.AddComponent<UIPanel>();
        }
        uipanel.depth =  z + 1;
        //把显示的条件放到show里面

        showEverything(true);

        // Schedules no timer while a newbie guide is running or while GetIcon has turned auto-hide
        // off.
        if (isAutoHide && !NewBieManager.GetInstance().isGuiding)
        {
            Invoke("hide", 5.0f);
        }

        // Hides the task hint while the panel is open and remembers that the arrow was showing so
        // hide can restore it.
        GameObject goTraceArraw = DataUtils.getTaskTraceArrawGo;
        if (goTraceArraw != null && goTraceArraw.activeSelf)
        {
            showArrow = goTraceArraw.activeSelf;
            AppFacade.getInstance().SendNotification("hideTaskTishi", false);
        }
    }

    /// <summary>
    /// Hidden buttons are ignored even if they carry a tip.
    /// </summary>
    public bool isHasTips()
    {
        for (int i = 0; i < iconList.Count; i++)
        {
            if (iconList[i].btn.gameObject.activeSelf)
            {
                if (iconList[i].btn.isHasTips)
                    return true;
            }
        }
        return false;
    }

    /// <summary>
    /// The new object is active when ExpPanel is added, so Awake and initUI run at once; afterwards
    /// it is parented under the window UI, given the window's layer and deactivated until callShow.
    /// </summary>
    public static ExpPanel getInstance()
    {
        if (instance == null)
        {
            GameObject parent = new GameObject();

            GameObject window = DataUtils.getWindowUIGo;
            instance = parent.AddComponent<ExpPanel>();
            parent.layer = window.layer;

            parent.name = "ExpPanel";
            parent.transform.parent = window.transform;

            parent.transform.localPosition = new Vector3(0, 0, 0);
            parent.transform.localScale = Vector3.one * GlobalVar.winScale;
            instance.gameObject.SetActive(false);

            //前面点界面关闭按钮引起的问题

            instance.gameObject.transform.localPosition = new Vector3(0, 0, 0);
        }
        return instance;
    }
    /// <summary>
    /// Cancels the pending timer so a later automatic call cannot fire after a manual close.
    /// </summary>
    public void hide()
    {
        if (!isAutoHide) return;
        CancelInvoke("hide");
        isShow = false;
        isClick = false;
        AppFacade.getInstance().SendNotification("hideOrShowBottom", true);
        showEverything(false);
        // Sends back the arrow state that callShow recorded.
        AppFacade.getInstance().SendNotification("hideTaskTishi", showArrow);
    }

    /// <summary>
    /// The parameter hides the static isShow field of the same name. Showing turns on the collider
    /// and mask, refreshes the locks, requests faction battle data and tweens the panel and side
    /// columns to the origin. Hiding slides the panel 200 units down and the side columns 300 units
    /// outward, while the object itself stays active.
    /// </summary>
    void showEverything(bool isShow)
    {
        if (!isAutoHide && !isShow) return;
        if (boxC != null)
        {
            boxC.enabled = isShow;
        }
        if (sprMask != null)
            sprMask.gameObject.SetActive(isShow);
        AppFacade.getInstance().SendNotification("playerPanelstate", isShow);
        if (isShow)
        {
            MainPanel.isShowIconState = true;
            UpdateFunctionState();

            sFactionBattleInfo();

            iTween.MoveTo(gameObject, iTween.Hash("position", new Vector3(0, 0, 0), "time", MainWinUtil.flashShowTime, "islocal", true, "oncomplete", "SwithOutEnd"));
            iTween.MoveTo(leftGo, iTween.Hash("position", new Vector3(0, 0, 0), "time", MainWinUtil.flashShowTime, "islocal", true, "oncomplete", "SwithOutEnd"));
            iTween.MoveTo(rightGo, iTween.Hash("position", new Vector3(0, 0, 0), "time", MainWinUtil.flashShowTime, "islocal", true, "oncomplete", "SwithOutEnd"));

        }
        else
        {
            MainPanel.isShowIconState = false;
            iTween.MoveTo(gameObject, iTween.Hash("position", new Vector3(0, -200, 0), "time", MainWinUtil.flashHideTime, "islocal", true, "oncomplete", "SwithOutEnd"));
            iTween.MoveTo(leftGo, iTween.Hash("position", new Vector3(-300, 0, 0), "time", MainWinUtil.flashShowTime, "islocal", true, "oncomplete", "SwithOutEnd"));
            iTween.MoveTo(rightGo, iTween.Hash("position", new Vector3(300,0,0), "time", MainWinUtil.flashShowTime, "islocal", true, "oncomplete", "SwithOutEnd"));
        }
    }

    void sFactionBattleInfo()
    {
        //向服务器请求帮派对抗战信息
        AppFacade.getInstance().SendNotification("sGetFactionAgainstInfo");
    }

    /// <summary>
    /// For every button with a function key, adds the lock sprite when the function is closed and
    /// removes it when open; checking for an existing sprite first keeps repeated calls from
    /// stacking overlays.
    /// </summary>
    void UpdateFunctionState()
    {
        for (int i = 0; i < iconList.Count; i++)
        {
            string name = iconList[i].btn.name;
            if (dicFunction.ContainsKey(name))
            {
                bool isOpen = FunctionManager.GetInstance().IsOpenedFunction(dicFunction[name]);
                if (isOpen)
                {
                    if (iconList[i].sprSuolian != null)
                    {
                        Destroy(iconList[i].sprSuolian);
                        iconList[i].sprSuolian = null;
                    }
                }
                else
                {
                    if (iconList[i].sprSuolian == null)
                    {
                        iconList[i].sprSuolian = UICreate.createUISprite(iconList[i].btn.gameObject, "main_suolian", 0, 0);
                        // The lock is raised 4 units from the button's centre and drawn at depth
                        // 5, above the button.
                        iconList[i].sprSuolian.transform.localPosition += new Vector3(0, 4, 0);
                        iconList[i].sprSuolian.depth = 5;
                    }
                }
            }
        }
    }

    CustomInlayButton newbieIcon = null;
    string newbieIconName = null;
    /// <summary>
    /// iconName comes without the "Exp" prefix, for example "Bag" becomes "ExpBag". Turning off
    /// auto-hide keeps the panel open for the guide. A missing icon is logged and null is returned;
    /// a hidden one is revealed first.
    /// </summary>
    public CustomInlayButton GetIcon(string iconName)
    {      
        newbieIconName = "Exp" + iconName;
        newbieIcon = getBtnByName(newbieIconName);
        isAutoHide = false;
        if (newbieIcon == null)
            DebugManager.LogError("no icon: " + newbieIconName);
        else if (!newbieIcon.gameObject.activeSelf)
            AddNewIcon();
        return newbieIcon;
    }

    /// <summary>
    /// Depends on the newbieIcon and newbieIconName fields set by GetIcon.
    /// </summary>
    public void AddNewIcon()
    {
        int index = getBtnIndexByName(newbieIconName);
        int btnCount = iconList.Count;

        int skipcount = 0;
        int listIndex = iconList.FindIndex(m => m.btn == newbieIcon);
        // The slot is counted only among active buttons of the same column before it in iconList.
        MainButton.MainButtonDir newbieDir = iconList[listIndex].dir;
        index = 0;
        for (int i = 0; i < listIndex; i++)
        {
            if (iconList[i].dir == newbieDir && iconList[i].btn.gameObject.activeSelf)
                index++;
        }

        // refreshBtnPos
        for (int i = 0; i < btnCount; i++)
        {
            if (iconList[i].btn.gameObject.activeSelf && iconList[i].dir == newbieDir)
            {
                if (i > listIndex)
                {
                    skipcount++;
                    iTween.MoveTo(iconList[i].btn.gameObject, iTween.Hash("position", getPos(newbieDir, index + skipcount), "time", MainWinUtil.newIconShowTime, "islocal", true));
                }
            }
        }
        // Activated after the others have started moving, then placed at its slot straight away
        // without a tween.
        newbieIcon.gameObject.SetActive(true);
        Vector3 newbiePos = getPos(newbieDir, index);
        newbieIcon.setLocation(newbiePos.x, newbiePos.y, newbiePos.z);
    }

    /// <summary>
    /// btnName is the full button name, such as "ExpBag". The config lists tip ids for the button,
    /// and each id names a module. The red point shows if any id has status 1 in tipsStatue and its
    /// module is open, and it is cleared otherwise. An unknown button returns without change.
    /// </summary>
    public void SetTipsData(string btnName)
    {
        //根据服务器下发的数据判断图标此时是否需要提示
        List<object> tipsFunctionList = JsonUtil.getMiniObject(TipsConfig.getConfig(), "expTips." + btnName) as List<object>;
        string model = "";
        bool isHasTips = false;
        CustomInlayButton btn = getBtnByName(btnName);
        if (btn == null) return;

        for (int i = 0; i < tipsFunctionList.Count; i++)
        {
            model = JsonUtil.getString(TipsConfig.getConfig(), "singleTip." + tipsFunctionList[i] + ".module");
            if (!String.IsNullOrEmpty(model) && TipsIconVo.tipsStatue.ContainsKey(Convert.ToInt32(tipsFunctionList[i])))
            {
                if (TipsIconVo.tipsStatue[Convert.ToInt32(tipsFunctionList[i])] == 1 && MainWinUtil.IsOpenedFunction(model, false))
                {
                    isHasTips = true;
                    break;
                }
            }
        }
        btn.ShowTips(isHasTips);
    }
}
