/*
 * Builds a Unity window for inlaying items: eight slots sit on an arc beside a rotating player
 * model, and selecting a slot shows its current and next-level properties, upgrade cost and
 * red-dot hints. OnStart registers a mediator and builds every widget in InitUI. It then either
 * requests the data through notifications or, if the manager already sent it, invokes UpdateData
 * 0.1 seconds later. UpdateData redraws all slots from FayinManager data and then reselects the
 * stored index, which shows or hides the detail panel. The button handlers act on that same shared
 * index, and the nested row component renders one "current → next" property line.
 */
using UnityEngine;
using System.Collections.Generic;
using AssemblyCSharp;

/// <summary>
/// 法印镶嵌
/// </summary>
public class FayinInlayWindow : Window {

    /// <summary>
    /// Selected slot index, starting at 0. It is shared by the click handlers, the buttons and the
    /// detail refresh, and is used both as the key into FayinManager data and as the index into
    /// fayinItems.
    /// </summary>
    private int index = 0;
    /// <summary>
    /// Depth of abu, read in InitUI; the divider and backboard sprites are drawn at this value plus
    /// 2 and plus 1.
    /// </summary>
    private int deth = 0;

    /// <summary>
    /// Read by FayinProperty.Start to choose label type 129 (true) or 107 (false). Start sets it to
    /// true, and nothing shown resets it, so only a row started while it is still false uses 107.
    /// </summary>
    public static bool isColor=false;
    /// <summary>
    /// Type of the VO in the selected slot, or -1 when the slot is empty. InitUI and destroy reset
    /// it, and SelectFayinItem sets it.
    /// </summary>
    public static int m_chooseType = -1;
    /// <summary>
    /// One property row: a left-pivoted first label, then an arrow and a second label positioned
    /// after the first label's width. SetData may run before Start; the strings are cached and
    /// applied once the widgets exist.
    /// </summary>
    class FayinProperty : MonoBehaviour
    {

        public void Start()
        {
            labDesc1 = UICreate.createLabelType(gameObject, "", isColor ? 129 : 107,0, 0, 1, 1, 22);
            labDesc1.overflowMethod = UILabel.Overflow.ResizeFreely;
            labDesc1.pivot =UIWidget.Pivot.Left;

            // The second label and the arrow are children of the first label, so the positions set
            // in UpdateData are relative to its left edge.
            labDesc2 = UICreate.createLabelType(labDesc1.gameObject, "", 101, 190, 0, 1, 1, 22);
            labDesc2.overflowMethod = UILabel.Overflow.ResizeFreely;
            labDesc2.pivot = UIWidget.Pivot.Left;

            sprArrow = UICreate.createUISprite(labDesc1.gameObject,"jiantou",154,0,null,null);
            sprArrow.pivot = UIWidget.Pivot.Left;
            sprArrow.depth = 3;

            isColor = true;
            sprArrow.SetDimensions(51,35);

            // UpdateData does nothing until this flag is set, so values passed to SetData before
            // Start are applied by the UpdateData call that follows.
            isCreated = true;
            UpdateData();
        }

        /// <summary>
        /// Colour tags: index 0 (green) is used when the next value is positive, and index 1 (red)
        /// when it is zero or negative.
        /// </summary>
        private string[] colors = new string[] { "[007819]", "[e61e1e]" };

        private UILabel labDesc1;
        private UILabel labDesc2;
        private UISprite sprArrow;

        bool isCreated = false;

        string desc1 = "";
        string desc2 = "";
        bool m_isShowUp;
        float m_x, m_y;

        /// <summary>
        /// Text overload. The next value is always prefixed with the green tag. When isShowUp is
        /// false, the arrow is hidden and the second label sits 2 units after the first instead of
        /// 63.
        /// </summary>
        public void SetData(string property, string nextProperty, bool isShowUp = true, float x = 190, float y = 0)
        {
            desc1 = property;
            desc2 = "[007819]" + nextProperty;
            this.m_isShowUp = isShowUp;
            this.m_x = x;
            this.m_y = y;
            if (isCreated)
            {
                UpdateData();
            }

        }

        /// <summary>
        /// Integer overload. For example, name "Atk", property 10 and next 5 give "Atk+10" and
        /// "[007819]+5"; a next value of 0 uses the red tag and also calls FullState.
        /// </summary>
        public void SetData(string name, int property, int nextProperty)
        {
            string color = nextProperty > 0 ? colors[0] : colors[1];
            desc1 = name + "+" + property;
            desc2 = string.Format("{0}+{1}",color, nextProperty);

            if (nextProperty == 0) FullState();
            if (isCreated)
            {
                UpdateData();
            }
        }

        public void SetData(string name, float property, float nextProperty)
        {
            desc1 = name + "+" + property;
            string color = nextProperty > 0 ? colors[0] : colors[1];
            // The "0%" format multiplies by 100, so 0.15 shows as "+15%". The first label uses the
            // float's default text, so it shows "+0.15".
            desc2 = string.Format("{0}+{1:0%}", color,nextProperty);
            if (nextProperty == 0) FullState();
            if (isCreated)
            {
                UpdateData();
            }
        }

        /// <summary>
        /// Pushes the cached strings to the labels. The arrow is shown only when the second text is
        /// non-empty and isShowUp is set. With a first-label width of 120, the arrow (51 wide) sits
        /// at 127 and the second label at 183, or at 122 without the arrow.
        /// </summary>
        private void UpdateData()
        {
            if (isCreated)
            {
                labDesc1.text = desc1;
                labDesc2.text = desc2;  bool isnullO2 = string.IsNullOrEmpty(labDesc2.text);
                sprArrow.gameObject.SetActive(!isnullO2);
                if (!m_isShowUp )
                {
                    sprArrow.gameObject.SetActive(false);   
                }
                labDesc2.transform.localPosition = new Vector3(m_isShowUp ?labDesc1.width+63 : labDesc1.width + 2,0, 0);
                sprArrow.transform.localPosition = new Vector3(labDesc1.width + 7,0,0);
            }
        }

        /// <summary>
        /// Hides the arrow and clears the second label directly; it is used by the numeric
        /// overloads when the next value is 0.
        /// </summary>
        private void FullState()
        {
            sprArrow.gameObject.SetActive(false);
            labDesc2.text = "";
        }
    }

    FayinInlayMediator fayinInlayMediator;

    LuaButtonList buttonList;

    /// <summary>
    /// Clears the static selection, unloads unused assets and removes the mediator by its
    /// registered name. It then calls base.destroy and, last, destroys the rotating model.
    /// </summary>
    public override void destroy()
    {
        m_chooseType = -1;
        LoadManager.UnloadUnusedAssets();
        AppFacade.getInstance().RemoveMediator("FayinInlayMediator");
        base.destroy();
        rotationPlayer.destroy();
    }

    public override void onClose(GameObject gameobject)
    {
        base.onClose(gameobject);
        // Clears the FuBenManager flag isFailPopUpStop whenever the window closes.
        FuBenManager.getInstance().isFailPopUpStop = false;
    }

    protected override void OnStart()
    {
        // The mediator is built around this window and registered before any notification below is
        // sent.
        fayinInlayMediator = new FayinInlayMediator(this);
        AppFacade.getInstance().RegisterMediator(fayinInlayMediator);

        InitUI();

        // Tower info is requested every time. Full slot info is requested only when the manager's
        // m_isSendProxy flag is false. Otherwise the data is already present and UpdateData runs
        // after 0.1s through Invoke, which looks the method up by its name string, so renaming
        // UpdateData would break this call.
        AppFacade.getInstance().SendNotification("sFayinTowerInfo");
        if (!FayinManager.GetInstance().m_isSendProxy)
            AppFacade.getInstance().SendNotification("sFayinInfo");
        else
            Invoke("UpdateData",0.1f);
    }



    // 法印物品
    FayinItem[] fayinItems;

    // 属性信息
    UILabel labName, labCost;
    /// <summary>
    /// Parent of the name label, cost label, tip and both property rows, so SetFayinDescState can
    /// toggle them together.
    /// </summary>
    GameObject propertyContainer;
    // 按钮
    Button btnLevelUp, btnReplace, m_btnAllFayin;

    // 属性
    FayinInlayWindow.FayinProperty[] propertys;

    //红点
    UISprite sprRed;

    UIEffect levelUpeffect;
    UISprite replaceRed;

    RotationPlayer rotationPlayer;
    DragList rightPanel;
    UISprite spPower;
    GameObject m_bgGui;

    UIGrid gridI;
    UILabel labLevelUpTxt1;
    UISprite spPower1;
    /// <summary>
    /// Large, non-clickable icon beside the panel that shows the selected slot's VO id.
    /// </summary>
    FayinItem fayinItem;
    UIAtlasImage imaspr;



    /**
   * @方法描述:初始化界面
   * @方法名:
   * @参数:
   * @return:
   * @时间:2015年9月9日 下午11:00:53  
   **/
    protected void InitUI()
    {
        m_chooseType = -1;
        // Depth is captured before any widget is created, so the sprites below can be layered
        // relative to it.
        deth = this.abu.depth;
        setSize(1000, 524);
        gameObject.name = "FayinInlayWindow";

        // Switch-button list placed at the window's upper left and configured with type 21.
        buttonList = UICreate.create<LuaButtonList>(content, -140, 30);
        buttonList.setType(21, "FayinInlayWindow", "ButtonSwitch");

        //法印信息
        propertyContainer = UICreate.createGameObject(content, 631, -125);
        labName = UICreate.createLabelType(propertyContainer, "", 101, 13, -30, 300, 24, 24);
        labName.effectStyle = UILabel.Effect.None;
        labName.pivot = UIWidget.Pivot.Center;

        //模型显示

    if (rotationPlayer == null)
    {
        UsData usd = new UsData();
        usd.occCareer = PlayerData.getInstance().data.occCareer;
        usd.cid = PlayerData.getInstance().data.cid;
        usd.srcCid = PlayerData.getInstance().data.srcCid;
        usd.category = PlayerData.getInstance().data.category;
        usd.nickname = "";
        usd.hp = 1;
        usd.kind = AnKind.USER;
        usd.fashionList = PlayerData.getInstance().data.fashionList;
        usd.isShowFahion = PlayerData.getInstance().data.isShowFahion;
        usd.equipList = new Dictionary<int, EquipVO>(PlayerData.getInstance().data.equipList);
        if (usd.equipList.ContainsKey(ToolUtil.PART_WING))
        {
            usd.equipList.Remove(ToolUtil.PART_WING);
        }
        usd.talismanId = PlayerData.getInstance().data.talismanId;
        usd.talismanGrade = PlayerData.getInstance().data.talismanGrade;
        usd.IsUI = true;
        usd.dir = 0;
        rotationPlayer = new RotationPlayer(gameObject, "", usd);
        //外观初始化之后才能设置位置
        rotationPlayer.setLocation(320, -440, -200);
        rotationPlayer.setLocalScale(1.18f,1.18f,1.18f);

        rotationPlayer.setColliderCenter(-15, 80, -10);
        rotationPlayer.setColliderSize(300,135);
    }
        // Rebuilds the model's appearance from current player data through updateModel.
        changeModel();

        labLevelUpTxt1 = UICreate.createLabelType(content, LanUtil.getValue(151037), 107, 763, -240, 200, 28, 28);

        UILabel tip = UICreate.createLabelType(propertyContainer, LanUtil.getValue(151014), 107, 0, -282, 100, 24, 22);
        tip.effectStyle = UILabel.Effect.None;

        labCost = UICreate.createLabelType(propertyContainer, "", 116, 100, -282, 200, 24, 22);
        labCost.overflowMethod = UILabel.Overflow.ResizeFreely;
        labCost.pivot = UIWidget.Pivot.Left;

        // Two property rows: row 0 near the cost line and row 1 higher up. UpdateSelectData fills
        // both.
        propertys = new FayinProperty[2];
        propertys[0] = UICreate.create<FayinInlayWindow.FayinProperty>(propertyContainer, -5, -227);
        propertys[1] = UICreate.create<FayinInlayWindow.FayinProperty>(propertyContainer, 65, -73);


        spPower1 = UICreate.createUISprite(content, "toolBG_1", 803, -85, null, MyUISettings.atlas);
        spPower1.depth = 2;
        spPower1.SetDimensions(88, 88);
        fayinItem = UICreate.create<FayinItem>(spPower1.gameObject, 0, 0);
        fayinItem.isCanClick = false;
        fayinItem.SetSize(40);
        fayinItem.setIconSize(125, 125);
        fayinItem.fayinID = 0;
        fayinItem.depth = 6;


        GameObject container = UICreate.createGameObject(content, 797F, -263.6f);

        UISprite sp1 = UICreate.createUISprite(container, "window_jiange", -202, 33, null, null);
        sp1.SetDimensions(20, 434);
        sp1.depth = deth + 2;
        UISprite sp2 = UICreate.createUISprite(container, "board2", -297, 31, null, null);
        sp2.SetDimensions(968, 434);
        sp2.depth = deth + 1;

        spPower = UICreate.createUISprite(content, "board2", 803, -273, null, MyUISettings.atlas4);
        spPower.depth = 2;
        spPower.SetDimensions(208, 50);
        UILabel txt1 = UICreate.createLabelType(spPower.gameObject, LanUtil.getValue(151036), 107024, 22, 0, 1, 1, 20);
        txt1.depth = 3;
        txt1.effectStyle = UILabel.Effect.None;


        //法印入口格子
        GameObject parent = UICreate.createGameObject(content, 313.6f, -301);
        parent.transform.name = "FayinItemsContainer";
        // Eight slots on an arc of radius 250. The angle starts at -2° and drops 25° per slot down
        // to -177°, and each position is (cos·-250, sin·-250). Slot 0 lands near (-250, 9), slot 3
        // (-77°) near (-56, 244), and slot 7 near (250, 13).
        fayinItems = new FayinItem[8];
        int angleDelta = -2;
        for (int i = 0; i < 8; i++)
        {
            float angle = Mathf.Deg2Rad * angleDelta;
            Vector3 v = new Vector3(Mathf.Cos(angle) * -250f, Mathf.Sin(angle) * -250f, 0);
            fayinItems[i] = UICreate.create<FayinItem>(parent, v.x, v.y, v.z);
            // Each slot gets three callbacks: one for a filled slot, one for an empty slot, and
            // one for a locked slot that shows tips.
            fayinItems[i].clickFayin = OnClickFayin;
            fayinItems[i].clickNull = OnClickFayinNull;
            fayinItems[i].clickLock = ShowFayinTips;
            fayinItems[i].hasRedPoint = true;

            // A placeholder image at depth -1 sits behind each slot's icon.
            UIAtlasImage image = UICreate.createUIAtlasImage(fayinItems[i].gameObject, UrlManager.ModuleAtlasPath("fayin", "fayin_null"), 0, 0, 72, 72);
            image.setDepth(-1);

            angleDelta -= 25;
        }

        //背景和里面的分割
        Image back1 = UICreate.createImage(content, UrlManager.GetImagesPath("bg/fayin_bg.png"), 309, -235, 580 , 431);
        back1.setDepth(-1);
        back1.setEnable(false, false);
        GameObject back = UICreate.createGameObject(content, 313f, -232);
        back.transform.localPosition = new Vector3(313, -235);
        Image backn = UICreate.createImage(back.gameObject, UrlManager.GetImagesPath("bg/bgdb_3.png"),14,-135,292,73);
        backn.depth = 4;

        UIAtlasImage atlasImage = UICreate.createUIAtlasImage(content, UrlManager.ModuleAtlasPath("fayin", "fayin_icon"), 75, -395, 82, 79);
        atlasImage.setDepth(4);
        UIAtlasImage atlasImagerigth = UICreate.createUIAtlasImage(content, UrlManager.ModuleAtlasPath("fayin", "fayin_icon0"), 555, -395, 82, 79);
        atlasImagerigth.setDepth(4);
        // Both icons need a BoxCollider to receive clicks. Each collider is sized from the left
        // icon, and both icons are 82×79.
        atlasImage.gameObject.AddComponent<BoxCollider>().size = new Vector2(atlasImage.width, atlasImage.height);
        atlasImage.onClick = OnTotleReadClick;
        atlasImagerigth.gameObject.AddComponent<BoxCollider>().size= new Vector2(atlasImage.width,atlasImage.height);
        atlasImagerigth.onClick = OnTotleReadTClick;

        imaspr = UICreate.createUIAtlasImage(labCost.gameObject, UrlManager.ModuleAtlasPath("fayin", "fayin_jinghua"), 0, 0, 30, 36);
        imaspr.setPivot(UIWidget.Pivot.Left);


        //升级等按钮
        btnLevelUp = UICreate.createButton(content, LanUtil.getValue("151015"), 879, -482, 153, 55, 28);
        btnLevelUp.gameObject.name = "BtnLevelUp";
        btnLevelUp.styleName = "ButtonOrange";
        // Both buttons share OnBtnClick, which tells them apart by gameObject name. The names
        // "BtnLevelUp" and "BtnReplace" must match the strings tested there.
        btnLevelUp.onClick = OnBtnClick;

        sprRed = UICreate.createUISprite(btnLevelUp.gameObject, "hongdian", 67, 20, null, null);
        sprRed.depth = 2;

        btnLevelUp.effectStyle(UILabel.Effect.None);

        btnReplace = UICreate.createButton(content, LanUtil.getValue("151016"), 708, -482, 153, 55, 28);
        btnReplace.styleName = "ButtonAutono";
        btnReplace.gameObject.name = "BtnReplace";
        btnReplace.onClick = OnBtnClick;

        btnReplace.effectStyle(UILabel.Effect.None);
        btnReplace.labelColor = new Color32(60,100,110,255);

        replaceRed = UICreate.createUISprite(btnReplace.gameObject, "hongdian", 67, 20, null, null);

        replaceRed.depth = 2;



        m_btnAllFayin = UICreate.createButton(content, LanUtil.getValue("151033"),  329, -482, 153, 55, 24);
        m_btnAllFayin.gameObject.name = "BtnAllLook";
        m_btnAllFayin.styleName = "ButtonOrange";
        // Opens the treasure window module through the "menuOpen" notification.
        m_btnAllFayin.onClick = OnEnterTreasureClick;
        m_btnAllFayin.effectStyle(UILabel.Effect.None);

        SetFayinDescState(false);//默认关闭法印属性显示
    }

    private void OnTotleReadTClick(GameObject go)
    {
        // Opens the "fayinsubfayin" module through the same "menuOpen" notification.
        AppFacade.getInstance().SendNotification("menuOpen", new ModuleParam("fayinsubfayin", 0, 0,null,null));
       
    }

    private void HideName()
    {
        // Relies on this exact child path inside the rotating model's hierarchy.
        base.gameObject.transform.FindChild("rotationPlayer/0/0/root/root_zhixing/name").gameObject.SetActive(false);
    }
   

    //=============================================================================================

    public void UpdateFayinTower(object data) {
        msg.FayinTowerCopyInfo info = data as msg.FayinTowerCopyInfo;
        int chapter = info.layer / 8;
        int level = info.layer % 8;
    }
    private void OnEnterTreasureClick(GameObject go){
        AppFacade.getInstance().SendNotification("menuOpen", new ModuleParam("FayinTreasureWindow",0,0,null,null));
    }
    private void OnTotleReadClick(GameObject go) {
        // Hides the model while the all-look window is open. HideAndShow is passed to that window
        // as its doclose callback so the model can be shown again.
        HideAndShow(false);
        FayinAllLookWindow.getInstance().doclose = HideAndShow;
        FayinAllLookWindow.getInstance().showthisWindow();
    }
    public void HideAndShow(bool isShow) {
        // Both the player and its content object are null-checked, so this is harmless before the
        // model exists or after it is gone.
        if (rotationPlayer != null) {
            if (rotationPlayer.content != null) {
                rotationPlayer.content.SetActive(isShow);
            }
        }
    }
    /**
   * @方法描述：点击法印
   * @方法名：OnClickFayinNull
   * @参数：GameObject
   * @返回值：void
   * @创建时间：2015/9/12 16:40:03
   **/
    private void OnClickFayinNull(GameObject go)
    {

        // Selecting an empty slot hides the detail panel, because its VO is null. The bag window
        // is then opened with the slot index as its parameter.
        FayinItem fayinItem = go.GetComponent<FayinItem>();
        index = IndexOfFayinItems(fayinItem);
        SelectFayinItem(index);
        AppFacade.getInstance().SendNotification("menuOpen", new ModuleParam("FayinBagWindow", 0, 1,null, index));
    }

    /// <summary>
    /// Linear scan that returns the last matching position, or -1 when the item is not one of the
    /// eight slots.
    /// </summary>
    private int IndexOfFayinItems(FayinItem fayinItem) {
        int index = -1;
        for (int i = 0; i < fayinItems.Length; i++) {
            if (fayinItems[i] == fayinItem) {
                index = i;
            }
        }
        return index;
    }

    private void ShowFayinTips(GameObject go)
    {
        FayinItem fayinItem = go.GetComponent<FayinItem>();
        int index = IndexOfFayinItems(fayinItem);
        // Joins the first three strings returned for this cell index into one floating message, so
        // the array must hold at least three entries.
        string[] data = FayinManager.GetInstance().GetCellTips(index);
        FloatTextControl.Show(data[0] + data[1] + data[2]);
    }

    private void OnClickFayin(GameObject go) {
        FayinItem fayinItem = go.GetComponent<FayinItem>();
        index = IndexOfFayinItems(fayinItem);
        SelectFayinItem(index);
    }

    /// <summary>
    /// The detail widgets follow isShow, while the level-up hint label does the opposite. The two
    /// red dots are recomputed only when showing: the level-up dot from IsCanUp, and the replace
    /// dot when a replacement is available.
    /// </summary>
    private void SetFayinDescState(bool isShow) {
        propertyContainer.gameObject.SetActive(isShow);
        btnLevelUp.gameObject.SetActive(isShow);
        btnReplace.gameObject.SetActive(isShow);
        labLevelUpTxt1.gameObject.SetActive(!isShow);
        spPower.gameObject.SetActive(isShow);
        spPower1.gameObject.SetActive(isShow);

        FayinVO fayinVO = FayinManager.GetInstance().data.GetData(index);
        if (isShow) {
            if (IsCanUp(fayinVO)) {
                sprRed.gameObject.SetActive(true);
            }
            else {
                sprRed.gameObject.SetActive(false);
            }

            if (FayinManager.GetInstance().data.IsHaveReplaceFayin(fayinVO))
            {
                replaceRed.gameObject.SetActive(true);
            }
            else
            {
                 replaceRed.gameObject.SetActive(false);
            }
        }
    }

    /// <summary>
    /// Acts on the stored index. The VO comes from manager data, not from the slot component.
    /// </summary>
    private void OnBtnClick(GameObject go) {
        string btnName = go.transform.name;
        FayinVO fayinVO = FayinManager.GetInstance().data.GetData(index);
        if (btnName == "BtnLevelUp") {
            if (IsFull(fayinVO)) {
                FloatTextControl.Show(LanUtil.getValue(151027));
            }
            else {

                bool isR = IsCanUp(fayinVO);
                if (isR)
                {
                    msg.Int msgInt = new msg.Int();
                    msgInt.val = index;
                    AppFacade.getInstance().SendNotification("sFayinLevelUp", msgInt);
                    // The success effect plays as soon as the request is sent, without waiting for
                    // any reply.
                    PlayLevelUpEffect();
                }
                else {
                    //精灵炫彩不足，去前往获得
                    ItemDetailUtil.openDetail(PackConfig.cellClickType.GETURL, MoreUtil.getVoById("3990040000006"));
                }
               
            }
        }
        else if (btnName == "BtnReplace") {
            // Same bag-window call as an empty-slot click, so a filled slot's item can be swapped.
            AppFacade.getInstance().SendNotification("menuOpen", new ModuleParam("FayinBagWindow", 0, 1, null, index));
          
        }
    }

    /// <summary>
    /// Marks only the slot equal to index as selected. An empty slot gives type -1 and hides the
    /// panel; a filled one stores its type, shows the panel and refreshes the cost and property
    /// rows.
    /// </summary>
    private void SelectFayinItem(int index) {
        
        for (int i = 0; i < fayinItems.Length; i++) {
            fayinItems[i].isSelected = index == i;
        }
        FayinVO fayinVO =fayinItems[index].fayinVO;
        if (fayinVO == null) {

            m_chooseType =-1;
            SetFayinDescState(false);
        }
        else {
            m_chooseType = fayinVO.type;
            SetFayinDescState(true);
            UpdateSelectData();
        }
    }
    /// <summary>
    /// Same appearance data as the first build in InitUI, applied to the existing model. The wing
    /// is again removed from a copied equipment dictionary.
    /// </summary>
    public void changeModel()
    {
        UsData usd = new UsData();
        usd.cid = PlayerData.getInstance().data.cid;
        usd.srcCid = PlayerData.getInstance().data.srcCid;
        usd.category = PlayerData.getInstance().data.category;
        usd.occCareer = PlayerData.getInstance().data.occCareer;
        usd.nickname = "";
        usd.hp = 1;
        usd.kind = AnKind.USER;
        usd.fashionList = PlayerData.getInstance().data.fashionList;
        usd.equipList = new Dictionary<int, EquipVO>(PlayerData.getInstance().data.equipList);
        if (usd.equipList.ContainsKey(ToolUtil.PART_WING))
        {
            usd.equipList.Remove(ToolUtil.PART_WING);
        }
        usd.talismanId = PlayerData.getInstance().data.talismanId;
        usd.talismanGrade = PlayerData.getInstance().data.talismanGrade;
        rotationPlayer.updateModel(usd);
    }
    /// <summary>
    /// Cells are refreshed first so that each slot's fayinVO is current before SelectFayinItem
    /// reads it.
    /// </summary>
    public void UpdateData() {
        UpdateCell();
        UpdateCurSelectData();
    }

    public void UpdateCurSelectData() {
        SelectFayinItem(index);
    }

    /// <summary>
    /// Returns early for an empty slot after updating the cost line. Rows with an index at or above
    /// propertys.Count are hidden before being filled.
    /// </summary>
    public void UpdateSelectData() {
        UpdateJinghua();
        FayinVO fayinVO = FayinManager.GetInstance().data.GetData(index);
        if (fayinVO == null)
            return;
        fayinItem.fayinID = fayinVO.id;

        int level = fayinVO.level;
        int fullLevel = fayinVO.fullLevel;
        int count = fayinVO.propertys.Count;

        for (int i = 0; i < propertys.Length; i++)
        {
            propertys[i].gameObject.SetActive(i <= count - 1);

        }

         for (int i = 0; i < 2; i++) {
            if (fayinVO.curPropertys.Count > i) {


                if (fullLevel == level)//已满级
                {
                    // At full level, the row shows only the current description with no next
                    // value.
                    FayinPropertyVO vo = fayinVO.propertys[level][i];
                    propertys[i].SetData(vo.desc, "", true,190,0);
                }
                else
                {
                    // Below full level, the next values come from level + 1. For example, at level
                    // 3 of 10 the row shows the level-3 description and the level-4 formatted
                    // value.
                    FayinPropertyVO vo = fayinVO.propertys[level][i];
                    FayinPropertyVO vo1 = fayinVO.propertys[level + 1][i];
                    propertys[i].SetData(vo.desc, vo1.formatValue, true, 190, 0);
                }
               
            }
            else {
                propertys[i].SetData("", "",true,190,0);
            }
        }

        // With exactly one current property, the second row is reused as a single label (text
        // 151019) with no arrow and a 43-unit offset.
        if(fayinVO.curPropertys.Count==1)
        {
            propertys[1].gameObject.SetActive(true);
            propertys[1].SetData(LanUtil.getValue(151019), fayinVO.propertys[count][0].formatValue, false,43,0);
        }


        // Text 151018 is a format string that receives the colour tag, the level and the name.
        labName.text = string.Format(LanUtil.getValue(151018), fayinVO.colorStr, fayinVO.level,fayinVO.name);
    }

    /// <summary>
    /// Sets each slot's red dot. A filled slot gets one when IsOneLeve holds or a replacement
    /// exists. An empty slot gets one only when its fayinID is 0 and the manager's m_isIndestyRed
    /// is true.
    /// </summary>
    public void GeRedPoid() {
        double jinghua = FayinManager.GetInstance().telvarelHua;
        for (int i = 0; i < fayinItems.Length; i++) {
            bool isShowDesc = false;
            if (fayinItems[i].fayinVO!=null) {
                if (FayinManager.GetInstance().data.IsOneLeve(fayinItems[i].fayinVO)) {
                    isShowDesc = true;
                }
                if (FayinManager.GetInstance().data.IsHaveReplaceFayin(fayinItems[i].fayinVO))
                {
                    isShowDesc = true;
                }
            }
            else {
                if (fayinItems[i].fayinID == 0)
                {
                    if (FayinManager.GetInstance().m_isIndestyRed())
                    {
                        isShowDesc = true;
                    }
                }
            }
           
            fayinItems[i].SetRedPoid(isShowDesc);
        }
    }

    /// <summary>
    /// Writes one slot per entry of manager.data.size into the eight-slot array. A null VO becomes
    /// id 0, and id 0 takes its red flag from m_isIndestyRed. Id -1 never shows red, and any other
    /// id shows red when IsOneLeve holds.
    /// </summary>
    public void UpdateCell() {
        FayinManager manager = FayinManager.GetInstance();
        int size = manager.data.size;
        for (int i = 0; i < size; i++) {
            FayinVO fayinVO = manager.data.GetData(i);
            int fayinID = 0;
            if (fayinVO != null) {
                fayinID = fayinVO.id;
            }
            switch (fayinID) {
                case 0:
                    fayinItems[i].IsShowRed = manager.m_isIndestyRed();
                    break;
                case -1:
                    fayinItems[i].IsShowRed = false;
                    break;
                default:
                    if (manager.data.IsOneLeve(fayinVO))
                    {
                        fayinItems[i].IsShowRed = true;
                    }
                    else
                    {
                        fayinItems[i].IsShowRed = false;
                    }
                    break;

            }
            fayinItems[i].fayinID = fayinID;
            fayinItems[i].SetFayinVO(fayinVO);
        }
    }

    /// <summary>
    /// Cost line, in the form "owned/cost". With 120 owned and a cost of 100 it reads
    /// "[007819]120[-][3c646e]/100"; with 80 owned it starts with "[e61e1e]80". The level-up dot
    /// turns on only when the cost is affordable and the item is below full level. The icon is then
    /// placed 55 units past the resized label's width.
    /// </summary>
    public void UpdateJinghua() {
        double has = FayinManager.GetInstance().telvarelHua;
        FayinVO fayinVO = fayinItems[index].fayinVO;
        if (fayinVO == null) {
            labCost.text = "";
            
            imaspr.transform.localPosition = new Vector3(labCost.width + 55, 0, 0);
        }
        else {
            double cost = fayinVO.levelExp;
            string cs = "[e61e1e]";
            sprRed.gameObject.SetActive(false);
            replaceRed.gameObject.SetActive(false);
            if (has >=cost ) {
                cs = "[007819]";
                if (fayinVO.fullLevel > fayinVO.level) {
                    sprRed.gameObject.SetActive(true);
                }
                
            }

            if (FayinManager.GetInstance().data.IsHaveReplaceFayin(fayinVO))
            {
                replaceRed.gameObject.SetActive(true);
            }

            // Also refreshes every slot's red dot, so selecting a slot updates the arc as well.
            GeRedPoid();
            labCost.text = string.Format("{0}{1}[-][3c646e]/{2}", cs, has, cost);
            imaspr.transform.localPosition = new Vector3(labCost.width + 55, 0, 0);
        }
    }


    /// <summary>
    /// Any previous effect is destroyed first, so at most one exists. The effect is placed at world
    /// origin and then moved -500 on local z.
    /// </summary>
    public void PlayLevelUpEffect() {
        DelLevelUpEffect();
        levelUpeffect = UICreate.createEffect(this.content, UrlManager.ModelPath("GUI_fayin_shengjichenggong", "effects/mainUI"), 0, 0, 0, SetQueue);

        levelUpeffect.transform.position = Vector3.zero;
        levelUpeffect.transform.localPosition += new Vector3(0, 0, -500);
    }
    private void SetQueue(GameObject go) {
        // The loading callback sets the render queue of the effect's hierarchy to 3450.
        EffectUtil.SetRenderQueue(go.transform, 3450);
    }

    /// <summary>
    /// Full means level is not below fullLevel; for example, level 10 with fullLevel 10 counts as
    /// full.
    /// </summary>
    public bool IsFull(FayinVO fayinVO) {
        if (fayinVO.fullLevel> fayinVO.level) {
            return false;
        }
        return true;
    }

    /// <summary>
    /// True only for a non-null VO that is below full level and whose levelExp does not exceed the
    /// owned amount. With 150 owned and a levelExp of 150, it returns true.
    /// </summary>
    public bool IsCanUp(FayinVO fayinVO) {
        if (fayinVO != null)
        {
            double has = FayinManager.GetInstance().telvarelHua;
            if (!IsFull(fayinVO))
            {
                if (fayinVO.levelExp <= has)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            else {
                return false;
            }
        }
        else {
            return false;
        }
    }

    private void DelLevelUpEffect() {
        // Unity's bool conversion is false for both null and destroyed objects, so a repeat call
        // after destruction is skipped.
        if (levelUpeffect) {
            Destroy(levelUpeffect.gameObject);
            levelUpeffect = null;
        }
    }
}
