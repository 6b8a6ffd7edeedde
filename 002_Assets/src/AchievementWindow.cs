/*
 * Builds and drives an achievement window with three areas: a left list of main categories, an
 * overview panel with per-category point bars, and a right panel listing one item's
 * sub-achievements ordered by reward status. initUI creates every widget and the drag lists, and
 * OnStart then registers a mediator that calls back into the public methods (OnChangeMainType,
 * OnResetMainType, resetRightList, setItemList, setTypeData, updatePointInfo). OnLaterStart first
 * reads the per-category point totals from config, which getPoint stores in fields, and only then
 * shows earned points against those stored totals. The reward animation is a chain:
 * loadFlyEffectComplete, then OnMoveComplete half a second later, then loadPengEffect, then
 * removeEffect from a frame timer, which releases every effect and URL collected on the way.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using AssemblyCSharp;

/// <summary>
/// Window subclass; each construction overwrites the static instance, which the effect loaders use
/// to reach effectParent.
/// </summary>
public class AchievementWindow:Window {
    /// <summary>
    /// Cached manager; used here only to forward sub-category resets in OnResetMainType.
    /// </summary>
    private AchievementManager  AM = AchievementManager.GetInstance();

    /// <summary>
    /// Category ids by position: getPoint maps "102".."107" to indexes 1..6 (e.g. "104" reads
    /// cList[3], which is "104"); "101" is the overview, whose total is summed rather than read
    /// from config.
    /// </summary>
    private List<string> cList = new List<string>(){"101","102","103"
        ,"104","105","106","107"};

    private AssemblyCSharp.AchievementMediator mediator;

    private const string NAME_CELL = "Cell";

    /// <summary>
    /// List of achievements for the selected type; setListData empties it on every call and refills
    /// it only when asked to.
    /// </summary>
    private AssemblyCSharp.DragList  achieveList;
    /// <summary>
    /// Main-category list on the left; replaced by resetm_draglist and disposed in destroy.
    /// </summary>
    private AssemblyCSharp.DragList  m_draglist = null;
    /// <summary>
    /// Overview sub-list on the right; rebuilt by resetRightList("101") only when itemId changes.
    /// </summary>
    private AssemblyCSharp.DragList  zl_draglist = null;
    /// <summary>
    /// Sub-achievement list for the chosen item; emptied and recreated by setItemList.
    /// </summary>
    private AssemblyCSharp.DragList  child_draglist = null;
    private AssemblyCSharp.CustomInlayButton rightArrowsIcon,leftArrowsIcon;
    /// <summary>
    /// Base clip region of the ball panel; SetBallListPage adds the page offset to its x.
    /// </summary>
    private Vector4 ballListVec;
    /// <summary>
    /// Ball widgets in the same order as objData["achieve_type"], so setListData and setTypeData
    /// can index them by type position.
    /// </summary>
    private List<AchievementListBall> ballList;
    private GameObject BallPanel;
    private UIPanel  uiPanel;
    public static AchievementWindow instance;
    public GameObject effectParent;
    
    private System.Collections.Generic.Dictionary<string,object> objData;
    private System.Collections.Generic.Dictionary<string,object> objData1;
    private Color colorText = new Color(60.0f/255.0f, 100.0f/255.0f, 110.0f/255.0f);
    private UILabel.Effect labelEffect = UILabel.Effect.Outline;
    private Color effectColor1 = new Color(50.0f/255.0f,160.0f/255.0f,50.0f/255.0f);
    private System.Collections.Generic.Dictionary<string,object> allObjData;
    private List<object> currList;
    private UILabel proText,currproText,proTipText;
    private UISprite zlprogress;
    private UISlider sliderzlpro;
    private UILabel  zlLab;
    private UISprite expBg,bgImage;
    private UIAtlasSimpleBg  processBgImage;
    private UIAtlasSimpleBg  processBgKuangImage;
    private UIAtlasUIFilledSprite  processImage;
    private UILabel allpointlab,growlab,pylab,equiplab,hdlab,sjlab,lclab;
    protected GameObject LeftPanel;
    protected GameObject RightPanel;
    protected GameObject zlPanel;
    private StyleProgressBar  progressBar;
    private StyleProgressBar  growPro;
    private StyleProgressBar  pyPro;
    private StyleProgressBar  equipPro;
    private StyleProgressBar  hdPro;
    private StyleProgressBar  sjPro;
    private StyleProgressBar  lcPro;
    private System.Collections.Generic.Dictionary<string,int> curObtainPoint;
    /// <summary>
    /// Item config keyed by item id; setItemList reads the "subcell" list of itemData[itemid], so
    /// the key must exist.
    /// </summary>
    public Dictionary<String,object> itemData;
    private List<object> subDataList;
    /// <summary>
    /// Last id shown on the right; shared by resetRightList and setItemList, so choosing "101"
    /// after another item rebuilds the overview list.
    /// </summary>
    public string itemId;
    /// <summary>
    /// Effect resource URLs loaded during a reward animation; removeEffect releases and clears
    /// them.
    /// </summary>
    public List<string> UrlList = new List<string>();
    /// <summary>
    /// Per-category point totals filled as a side effect of getPoint; zlpoint is their sum and is
    /// only right after the six others are set.
    /// </summary>
    private int zlpoint,growpoint,pypoint,equippoint,hdpoint,sjpoint,lcpoint;
    private AchievementWithSubCell cell;
    private UILabel tipLa;
    /// <summary>
    /// Vertical shift applied to category cells below an expanded one: count * 55 pixels.
    /// </summary>
    private int tweenHeight;

    public AchievementWindow() {
        AchievementWindow.instance = this;
    }

    /// <summary>
    /// initUI runs before the mediator is registered, so callbacks arriving through it always find
    /// the widgets built.
    /// </summary>
    protected override void OnStart() {
        this.initUI();
        this.mediator = new AssemblyCSharp.AchievementMediator(this);
        AssemblyCSharp.AppFacade.getInstance().RegisterMediator(mediator);
    }

    /// <summary>
    /// Disposes the three drag lists, releases the achievement atlas, unloads unused assets and
    /// removes the mediator by name, so that string has to match the name under which
    /// AchievementMediator registers.
    /// </summary>
    public override void destroy() {
        if(m_draglist != null) {
            m_draglist.dispose();
            m_draglist = null;
        }

        if(zl_draglist != null) {
            zl_draglist.dispose();
            zl_draglist = null;
        }

        if(child_draglist != null) {
            child_draglist.dispose();
            child_draglist = null;
        }
        AssemblyCSharp.LoadManager.getInstance().removeResource(UrlManager.ModelPath("achievement","uiatlas"));
        AssemblyCSharp.LoadManager.UnloadUnusedAssets();
        AssemblyCSharp.AppFacade.getInstance().RemoveMediator("AchievementMediator");
        base.destroy();
    }

    protected void initUI() {
        this.setSize(870,570);
        base.gameObject.name = "achievement";
        this.setBglistbgActive(false);
        //左边
        this.LeftPanel = UICreate.createGameObject(content,0,0,0);
        this.LeftPanel.name = "LeftPanel";
        //右边
        this.RightPanel = UICreate.createGameObject(content,0,0,0);
        this.RightPanel.name = "RightPanel";
        //总览
        this.zlPanel = UICreate.createGameObject(content,0,0,0);
        this.zlPanel.name = "zonglanPanel";
        // Centered label with its own UIPanel at depth 100 and a full-screen BoxCollider, so while
        // active it draws on top and takes clicks across the screen; resetRightList hides it.
        this.tipLa = UICreate.createLabelType(base.gameObject, LanUtil.getValue(103025), 101, 0, 0, 1, 1, 30);
        this.tipLa.pivot = UIWidget.Pivot.Center;
        this.tipLa.gameObject.AddComponent<UIPanel>().depth = 100;
        this.tipLa.gameObject.AddComponent<BoxCollider>().size = new Vector3(MainWinUtil.fullScreenWidth, MainWinUtil.fullScreenHeight, 0);
        this.tipLa.transform.localPosition = new Vector3(533,-308,2);
        //左右分隔线
        UISprite  LeftSplitLine = UICreate.createUISprite(this.LeftPanel,"window_jiange",242,-230);
        LeftSplitLine.SetDimensions(20,546);
        //总览背景
        UISprite  bg = UICreate.createUISprite(this.zlPanel,"board2",432,-230);
        bg.SetDimensions(836,548);
        UISprite  line1 = UICreate.createUISprite(this.zlPanel,"Line2_1",440,-10);
        line1.SetDimensions(250,13);
        UISprite  line2 = UICreate.createUISprite(this.zlPanel,"Line2_1",680,-10);
        line2.SetDimensions(250,13);
        UISprite  line3 = UICreate.createUISprite(this.zlPanel,"Line2_1",440,-162);
        line3.SetDimensions(250,13);
        UISprite  line4 = UICreate.createUISprite(this.zlPanel,"Line2_1",680,-162);
        line4.SetDimensions(250,13);
        // Rotating the right-hand halves by 180 degrees mirrors line1 and line3, giving a
        // symmetric divider above and below the bars.
        line2.transform.localEulerAngles = new Vector3(0,0,180);
        line4.transform.localEulerAngles = new Vector3(0,0,180);
        this.allpointlab = UICreate.createLabel(this.zlPanel, LanUtil.getValue(251001),0,0,100,30,20);
        this.allpointlab.name = "allPoint";
        this.allpointlab.depth = 1;
        this.allpointlab.fontSize = 22;
        this.allpointlab.transform.localPosition = new Vector3(276,18,0);
        this.allpointlab.overflowMethod = UILabel.Overflow.ShrinkContent;
        this.allpointlab.SetDimensions(76,44);
        this.allpointlab.color = new Color(130f/255,70f/255,10f/255);
        this.allpointlab.effectStyle = UILabel.Effect.None;
        UISprite zlbg = UICreate.createUISprite(this.zlPanel,"jinducao",372,33);
        zlbg.pivot = UIWidget.Pivot.TopLeft;
        zlbg.SetDimensions(475,26);
        zlbg.depth = 0;
        zlbg.transform.localPosition = new Vector3(370,33,1);
        // Overall progress sprite stays hidden until updatePointInfo sees a nonzero earned total;
        // the UISlider added below drives its fill through foregroundWidget.
        zlprogress = UICreate.createUISprite(this.zlPanel,"jindutiao1",0,0);
        zlprogress.SetDimensions(475f,22f,1f);
        zlprogress.name = "zlprogress";
        zlprogress.pivot = UIWidget.Pivot.TopLeft;
        zlprogress.transform.localPosition = new Vector3(378,31,1);
        zlprogress.depth = 1;
        zlprogress.gameObject.SetActive(false);
        this.sliderzlpro = zlprogress.gameObject.AddComponent<UISlider>();
        sliderzlpro.foregroundWidget = zlprogress;
        this.zlLab = UICreate.createLabel(this.zlPanel, "label",0,0,100,30,20);
        this.zlLab.overflowMethod = UILabel.Overflow.ShrinkContent;
        zlLab.SetDimensions(475,26);
        // Next free depth under content, so the "earned/total" text draws above the bar sprites
        // created before it.
        this.zlLab.depth = NGUITools.CalculateNextDepth(this.content);
        this.zlLab.name = "zlLab";
        this.zlLab.pivot = UIWidget.Pivot.Center;
        zlLab.transform.localPosition = new Vector3(607,20,0);
        this.zlLab.text = "";
        this.zlLab.effectStyle = this.labelEffect;
        this.zlLab.effectColor = this.effectColor1;
        UISprite  jifen2 = UICreate.createUISprite(this.zlPanel,"chengjiudianshu",364,18,null,MyUISettings.atlas2);
        jifen2.SetDimensions(36,36);
        jifen2.depth = 1;
        //label
        this.growlab = UICreate.createLabel(this.zlPanel, LanUtil.getValue(251002),0,0,100,30,20);
        this.growlab.name = "growlab";
        this.growlab.depth = 1;
        this.growlab.fontSize = 20;
        this.growlab.transform.localPosition = new Vector3(260,-46,0);
        this.growlab.color = colorText;
        this.growlab.effectStyle = UILabel.Effect.None;
        this.pylab = UICreate.createLabel(this.zlPanel, LanUtil.getValue(251003),0,0,100,30,20);
        this.pylab.name = "pylab";
        this.pylab.depth = 1;
        this.pylab.fontSize = 20;
        this.pylab.transform.localPosition = new Vector3(565,-46,0);
        this.pylab.color = colorText;
        this.pylab.effectStyle = UILabel.Effect.None;
        this.equiplab = UICreate.createLabel(this.zlPanel, LanUtil.getValue(251004),0,0,100,30,20);
        this.equiplab.name = "equiplab";
        this.equiplab.depth = 1;
        this.equiplab.fontSize = 20;
        this.equiplab.transform.localPosition = new Vector3(260,-88,0);
        this.equiplab.color = colorText;
        this.equiplab.effectStyle = UILabel.Effect.None;
        this.hdlab = UICreate.createLabel(this.zlPanel, LanUtil.getValue(251005),0,0,100,30,20);
        this.hdlab.name = "hdlab";
        this.hdlab.depth = 1;
        this.hdlab.fontSize = 20;
        this.hdlab.transform.localPosition = new Vector3(565,-88,0);
        this.hdlab.color = colorText;
        this.hdlab.effectStyle = UILabel.Effect.None;
        this.sjlab = UICreate.createLabel(this.zlPanel, LanUtil.getValue(251006),0,0,100,30,20);
        this.sjlab.name = "sjlab";
        this.sjlab.depth = 1;
        this.sjlab.fontSize = 20;
        this.sjlab.transform.localPosition = new Vector3(260,-129,0);
        this.sjlab.color = colorText;
        this.sjlab.effectStyle = UILabel.Effect.None;
        this.lclab = UICreate.createLabel(this.zlPanel, LanUtil.getValue(251007),0,0,100,30,20);
        this.lclab.name = "lclab";
        this.lclab.depth = 1;
        this.lclab.fontSize = 20;
        this.lclab.transform.localPosition = new Vector3(565,-129,0);
        this.lclab.color = colorText;
        this.lclab.effectStyle = UILabel.Effect.None;
        //部分进度条
        this.growPro = UICreate.create<StyleProgressBar>(this.zlPanel,441,-46,0);
        this.growPro.styleName = "ProgressBarBlue";
        this.growPro.setDepth(NGUITools.CalculateNextDepth(base.gameObject));
        this.growPro.setBgSize(189,28);
        this.growPro.setFgSize(184,22);
        this.growPro.setFgPosition(-92,0);
        this.growPro.setValue(1);
        this.pyPro = UICreate.create<StyleProgressBar>(this.zlPanel,748,-46,0);
        this.pyPro.styleName = "ProgressBarBlue";
        this.pyPro.setDepth(NGUITools.CalculateNextDepth(base.gameObject));
        this.pyPro.setBgSize(189,28);
        this.pyPro.setFgSize(184,22);
        this.pyPro.setFgPosition(-92,0);
        this.pyPro.setValue(1);
        this.equipPro = UICreate.create<StyleProgressBar>(this.zlPanel,441,-88,0);
        this.equipPro.styleName = "ProgressBarBlue";
        this.equipPro.setDepth(NGUITools.CalculateNextDepth(base.gameObject));
        this.equipPro.setBgSize(189,28);
        this.equipPro.setFgSize(184,22);
        this.equipPro.setFgPosition(-92,0);
        this.equipPro.setValue(1);
        this.hdPro = UICreate.create<StyleProgressBar>(this.zlPanel,748,-88,0);
        this.hdPro.styleName = "ProgressBarBlue";
        this.hdPro.setDepth(NGUITools.CalculateNextDepth(base.gameObject));
        this.hdPro.setBgSize(189,28);
        this.hdPro.setFgSize(184,22);
        this.hdPro.setFgPosition(-92,0);
        this.hdPro.setValue(1);
        this.sjPro = UICreate.create<StyleProgressBar>(this.zlPanel,441,-129,0);
        this.sjPro.styleName = "ProgressBarBlue";
        this.sjPro.setDepth(NGUITools.CalculateNextDepth(base.gameObject));
        this.sjPro.setBgSize(189,28);
        this.sjPro.setFgSize(184,22);
        this.sjPro.setFgPosition(-92,0);
        this.sjPro.setValue(1);
        // Only this bar gets an initial "0/0" text; the others receive text in updateAllPoint.
        this.sjPro.setText(0 + "/" + 0);
        this.lcPro = UICreate.create<StyleProgressBar>(this.zlPanel,748,-129,0);
        this.lcPro.styleName = "ProgressBarBlue";
        this.lcPro.setDepth(NGUITools.CalculateNextDepth(base.gameObject));
        this.lcPro.setBgSize(189,28);
        this.lcPro.setFgSize(184,22);
        this.lcPro.setFgPosition(-92,0);
        this.lcPro.setValue(1);
        // Main categories come from the config key "allachievement"; resetm_draglist reads the
        // same key.
        List<object> listData = JsonUtil.getMiniObject(AchievementConfig.getConfig(),"allachievement") as List<object>;
        //左边列表--成就主类别
        this.m_draglist = new DragList (LeftPanel, new Vector4 (3, -244, 262, 544), DragList.Horizontal,"dragList");
        this.m_draglist.setLocation (132, 10,0);
        this.m_draglist.setCell<AchievementWithSubCell>(67, 230 , 1, 1, 5, -4);
        // The flag is set before the list data is assigned here and cleared by resetm_draglist
        // before it rebuilds, which is how the first build and later rebuilds differ.
        AchievementManager.GetInstance().isFirstOpen = true;
        this.m_draglist.setBarVisible (false);
        this.m_draglist.depth = this.getParentDepth() + 1;
        this.m_draglist.setListData (listData);
       
        //右边列表
        this.RightPanel.SetActive(false);
        this.zlPanel.SetActive(false);
        //右侧容器
        UISprite  bg1 = UICreate.createUISprite(this.RightPanel,"board2",430,-230);
        bg1.SetDimensions(836,548);
        // Start on the overview: the overview panel is shown, the right panel hidden, and itemId
        // becomes "101".
        this.resetRightList("101");
    }

    /// <summary>
    /// obj is a Hashtable with "count" (rows in the expanded category) and "select" (expand or
    /// collapse); every cell after the selected one moves down on expand and up on collapse by
    /// count * 55, e.g. count 3 moves a cell at y -300 to -465.
    /// </summary>
    public void OnChangeMainType(object obj)
    {
        Hashtable objH = obj as Hashtable;
        //找按钮索引
        int totalCount = this.m_draglist.getTileList.cellList.Count;
        int currCount = 0;
        for(int i = 0;i<totalCount;i++)
        {
            cell = this.m_draglist.getTileList.cellList[i] as AchievementWithSubCell;
            if(cell.gameObject.name == AchievementCenter.NowSelectwithSubCell.gameObject.name)
            {
                currCount = i;
                break;
            }
        }
        tweenHeight = Convert.ToInt32(objH["count"])*55;
        for(int i = currCount+1;i<totalCount;i++)
        {
            cell = this.m_draglist.getTileList.cellList[i] as AchievementWithSubCell;
            if(Convert.ToBoolean(objH["select"]))
            {
                cell.transform.localPosition = new Vector3(0,cell.transform.localPosition.y-tweenHeight,0);
            }else{
                cell.transform.localPosition = new Vector3(0,cell.transform.localPosition.y+tweenHeight,0);
            }
        }
    }

    public void OnResetMainType(object obj)
    {
        // obj is a boxed int: 0 rebuilds the main list, any other value is passed to the
        // sub-item's resetItemList when one exists.
        if((int)obj == 0)   //主类别
        {
            this.resetm_draglist();
        }else{      //子类别
            if(AM.AchievementSubItem != null)
                AM.AchievementSubItem.resetItemList((int)obj);
        }
    }

    /// <summary>
    /// Empties the current main list, then builds a fresh one with different geometry than initUI
    /// (clip 12,-211,244,490 and 63x207 cells instead of 3,-244,262,544 and 67x230).
    /// </summary>
    private void resetm_draglist()
    {
        AchievementManager.GetInstance().isFirstOpen = false;
        if(this.m_draglist != null)
            this.m_draglist.setListData(new List<object>());
        List<object> listData = JsonUtil.getMiniObject(AchievementConfig.getConfig(),"allachievement") as List<object>;
        //左边列表
        this.m_draglist = new DragList (LeftPanel, new Vector4 (12, -211, 244, 490), DragList.Horizontal,"dragList");
        this.m_draglist.setLocation (132, 9,0);
        this.m_draglist.setCell<AchievementWithSubCell>(63, 207 , 1, 1, 0,0);
        this.m_draglist.setBarVisible (false);
        this.m_draglist.depth = this.getParentDepth() + 1;
        this.m_draglist.setListData (listData);
    }

    /// <summary>
    /// updateAllPoint has to run first: it fills growpoint..lcpoint and zlpoint, which
    /// updatePointInfo then uses as maxima and divisor.
    /// </summary>
    protected override void OnLaterStart()
    {
        base.OnLaterStart();
        abv.gameObject.SetActive(true);
        this.updateAllPoint();
        this.updatePointInfo();
    }

    /// <summary>
    /// "101" shows the overview panel and rebuilds its list from "101.subcell" unless it is already
    /// showing; any other id only switches to the right panel, whose contents setItemList fills.
    /// </summary>
    public void resetRightList(string id){
        this.tipLa.gameObject.SetActive(false);
        if(id == "101")
        {
            zlPanel.SetActive(true);
            RightPanel.SetActive(false);
            if(this.itemId == id.ToString())
                return;
            if(this.zl_draglist != null)
                this.zl_draglist.setListData(new List<object>());
            this.itemId = id.ToString();
            List<object> listData = JsonUtil.getMiniObject(AchievementConfig.getConfig(),id.ToString() + ".subcell") as List<object>;
            this.zl_draglist = new AssemblyCSharp.DragList (zlPanel, new Vector4 (0, -102, 593, 314), DragList.Horizontal,"dragList");
            this.zl_draglist.setLocation (552, -233,0);
            this.zl_draglist.setCell<global::AchievementListItem>(109, 588 ,1, 1, 0,0);
            this.zl_draglist.setBarVisible (false);
            this.zl_draglist.depth = this.getParentDepth() + 1;
            this.zl_draglist.setListData (listData);
        }else{
            zlPanel.SetActive(false);
            RightPanel.SetActive(true);
        }
    }

    /// <summary>
    /// True when the id is in the manager's list of rewards that can be claimed.
    /// </summary>
    private bool findStatus(string id) {
        if(AchievementManager.GetInstance().totalCanGetRewardList.Contains(id))
            return true;
        return false;
    }

    /// <summary>
    /// Orders the item's sub ids into claimable first, then unfinished sorted ascending, then
    /// finished in config order; e.g. subcell [5,3,9,7] with 9 claimable and 7 finished becomes
    /// [9,3,5,7].
    /// </summary>
    public void setItemList(string itemid) {
        if(itemid == "0")
            return;
        // An id of "0" is ignored before this point, so the manager only records real item ids.
        AchievementManager.GetInstance().ItemRewardId = itemid;
        if(this.child_draglist != null)
            this.child_draglist.setListData(new List<object>());
        itemId = itemid;
        objData1 = itemData[itemid] as Dictionary<String,object>;
        subDataList = objData1["subcell"] as List<object>;
        /********排序**********/
        List<object> saveData = new System.Collections.Generic.List<object>();
        List<object> canGetId = new System.Collections.Generic.List<object>();
        List<object> finishId = new System.Collections.Generic.List<object>();
        List<object> unFinishId = new System.Collections.Generic.List<object>();
        for(int i =0;i<subDataList.Count;i++)
        {
            // Claimable is tested before finished, so an id in both manager lists is placed with
            // the claimable ones; ids are compared through ToString.
            if(AchievementManager.GetInstance().totalCanGetRewardList.Contains(subDataList[i].ToString()))
                canGetId.Add(subDataList[i]);
            else if(AchievementManager.GetInstance().totalFinishIdList.Contains(subDataList[i].ToString()))
                finishId.Add(subDataList[i]);
            else
                unFinishId.Add(subDataList[i]);
        }
        // Sort uses the default comparer on the boxed ids, so the unfinished entries must all be
        // of one comparable type.
        unFinishId.Sort();
        for(int i =0;i<canGetId.Count;i++)
        {
            saveData.Add(canGetId[i]);
        }
        for(int i = 0;i<unFinishId.Count;i++)
        {
            saveData.Add(unFinishId[i]);
        }
        for(int i = 0;i<finishId.Count;i++)
        {
            saveData.Add(finishId[i]);
        }
        /********排序**********/
        this.child_draglist = new AssemblyCSharp.DragList (RightPanel, new Vector4 (0, -214, 606, 538), DragList.Horizontal,"dragList");
        this.child_draglist.setLocation (552, -20,0);
        this.child_draglist.setCell<global::AchievementListItem>(109, 588, 1, 1, 0,0);
        this.child_draglist.setBarVisible (false);
        this.child_draglist.depth = this.getParentDepth() + 1;
        child_draglist.setListData (saveData);
        // The sorting mode is set after the data is assigned.
        child_draglist.getTileList.sorting = UIGrid.Sorting.Horizontal;//排序方式
        // uiDPanel is enabled only when there are more than three entries.
        if(saveData.Count<= 3)
            child_draglist.uiDPanel.enabled = false;
        else
            child_draglist.uiDPanel.enabled = true;
    }

    /// <summary>
    /// Shows "0/total" on every bar and stores each category total via getPoint; "101" must come
    /// last because it sums the six stored totals, e.g. totals 10,20,30,40,50,60 give "0/210".
    /// </summary>
    private void updateAllPoint(){
        this.growPro.setText (0 + "/" + this.getPoint("102"));
        this.pyPro.setText (0 + "/" + this.getPoint("103"));
        this.equipPro.setText (0 + "/" + this.getPoint("104"));
        this.hdPro.setText (0 + "/" + this.getPoint("105"));
        this.sjPro.setText (0 + "/" + this.getPoint("106"));
        this.lcPro.setText (0 + "/" + this.getPoint("107"));
        this.zlLab.text = 0 + "/" + this.getPoint("101");
            this.zlprogress.fillAmount = 0;
    }

    /// <summary>
    /// Sums "obtainpoint" over every entry of every child's "sub_list" under
    /// "&lt;id&gt;.child_list"; e.g. one child with 5 and 5 and another with 10 gives 20. If
    /// "&lt;id&gt;.child_list" is absent, objData is null and the foreach throws.
    /// </summary>
    private int getPointForId(string id)
    {
        Dictionary<String,object> childDataList = null;
        Dictionary<String,object> subCellDictList = null;
        int point = 0;
        Dictionary<String,object> objData = JsonUtil.getMiniObject(AchievementConfig.getConfig(),id + ".child_list") as System.Collections.Generic.Dictionary<string,object>;
        List<object> finish = JsonUtil.getMiniObject(AchievementConfig.getConfig(),id + ".childcell") as List<object>;
        foreach(KeyValuePair<string,object> entry in objData)
        {
            childDataList = objData[entry.Key] as Dictionary<String,object>;
            subCellDictList = childDataList["sub_list"] as Dictionary<string,object>;
            foreach(KeyValuePair<string,object> subEntry in subCellDictList)
            {
                int pointTemp = 0;
                Dictionary<string,object> subCellData = subCellDictList[subEntry.Key.ToString()] as System.Collections.Generic.Dictionary<string,object>;
                pointTemp += Convert.ToInt32(subCellData["obtainpoint"]);
                point += pointTemp;
            }
        }
        return point;
    }

    /// <summary>
    /// Besides returning the total, stores it in the matching field; "101" returns the sum of the
    /// six stored fields, so it reads zeros if called before them, and an unknown id returns 0.
    /// </summary>
    private int getPoint(string id)
    {
        int currPoint = 0;
        if(id == "102")
        {
            growpoint = this.getPointForId(cList[1].ToString());
            currPoint = growpoint;
        }else if(id == "103"){
            pypoint = this.getPointForId(cList[2].ToString());
            currPoint = pypoint;
        }else if(id == "104"){
            equippoint = this.getPointForId(cList[3].ToString());
            currPoint = equippoint;
        }else if(id == "105"){
            hdpoint = this.getPointForId(cList[4].ToString());
            currPoint = hdpoint;
        }else if(id == "106"){
            sjpoint = this.getPointForId(cList[5].ToString());
            currPoint = sjpoint;
        }else if(id == "107"){
            lcpoint = this.getPointForId(cList[6].ToString());
            currPoint = lcpoint;
        }else if(id == "101"){
            zlpoint = growpoint+pypoint+equippoint+hdpoint+sjpoint+lcpoint;
            currPoint = zlpoint;
        }
        return currPoint;
    }

    /// <summary>
    /// Static 1-based page of the type balls, shared by every window; setListData moves it to the
    /// page of the selected type.
    /// </summary>
    public static int currentPage = 1;
    private int pageCount;

    /// <summary>
    /// Pages are 696 wide: the panel moves left by 696 * (page - 1) and its clip region moves right
    /// by the same amount, so the visible area stays fixed while the content scrolls; page 3 gives
    /// 1392. The arrows follow currentPage, not pageIndex.
    /// </summary>
    public void SetBallListPage(int pageIndex)
    {
        int chuizhi=696 * (pageIndex - 1);
        this.uiPanel.transform.localPosition = new Vector3(-chuizhi, uiPanel.transform.localPosition.y, 0);
        this.uiPanel.baseClipRegion = new Vector4(ballListVec.x+chuizhi,uiPanel.baseClipRegion.y,uiPanel.baseClipRegion.z,uiPanel.baseClipRegion.w);

        this.leftArrowsIcon.gameObject.SetActive(currentPage > 1);
        this.rightArrowsIcon.gameObject.SetActive(currentPage < pageCount);
    }

    /// <summary>
    /// Builds the ball strip only once; later calls return at once, so new type data does not
    /// rebuild it.
    /// </summary>
    private void CreateBallList(List<object> v) {
        if(this.BallPanel!=null)
            return;
        this.BallPanel = UICreate.createGameObject(this.content.gameObject,0,0);
        this.BallPanel.name = "BallPanel";
        this.uiPanel = this.BallPanel.AddComponent<UIPanel>();
        this.uiPanel.depth = PopupUtil.getNewDepth();
        this.uiPanel.baseClipRegion = ballListVec;
        this.uiPanel.clipping = UIDrawCall.Clipping.SoftClip;
        this.uiPanel.clipSoftness = new Vector2(4,4);
        GameObject Grid = UICreate.createGameObject(this.BallPanel,288,-85);
        Grid.name = "Grid";
        UIGrid UIGrid2 = Grid.AddComponent<UIGrid>();
        UIGrid2.arrangement = UIGrid.Arrangement.Horizontal;
        UIGrid2.cellWidth = 116;
        Transform t_p = Grid.transform;
        Vector3 size = new Vector3(90,100,0);
        // Each summary becomes an AchievementListBall with a 90x100 collider in a horizontal grid
        // spaced 116 apart; appending to ballList keeps ball index equal to type index.
        for(int index=0;index < v.Count; index++)
        {
            GameObject g = new GameObject(LanUtil.StringProfile(NAME_CELL,index.ToString()));
            AchievementListBall item = g.AddComponent<AchievementListBall>();
            item.data = v[index];
            g.transform.parent = t_p;
            g.transform.localScale = Vector3.one;
            BoxCollider b = g.AddComponent<BoxCollider>();
            b.size = size;
            ballList.Add(item);
        }
        UIGrid2.repositionNow = true;

        this.BallPanel.transform.localScale = UnityEngine.Vector3.one;
        Grid.transform.localScale = UnityEngine.Vector3.one;
    }

    /// <summary>
    /// Earned points from the overview data are shown against the totals stored by updateAllPoint;
    /// the slider gets total / zlpoint, e.g. 105 of 210 gives 0.5.
    /// </summary>
    public void updatePointInfo(){
        this.growPro.setText (AchievementManager.GetInstance()._AchievementOverview.grownPoint + "/" + this.growpoint);
        this.pyPro.setText (AchievementManager.GetInstance()._AchievementOverview.petPoint + "/" + this.pypoint);
        this.equipPro.setText (AchievementManager.GetInstance()._AchievementOverview.equipPoint + "/" + this.equippoint);
        this.hdPro.setText (AchievementManager.GetInstance()._AchievementOverview.dailyPoint + "/" + this.hdpoint);
        this.sjPro.setText (AchievementManager.GetInstance()._AchievementOverview.socialPoint + "/" + this.sjpoint);
        this.lcPro.setText (AchievementManager.GetInstance()._AchievementOverview.journeyPoint + "/" + this.lcpoint);
        this.zlLab.text = AchievementManager.GetInstance()._AchievementOverview.totalPoint + "/" + this.zlpoint;
        this.growPro.setValue(AchievementManager.GetInstance()._AchievementOverview.grownPoint);
        this.growPro.setMax(this.growpoint);
        this.pyPro.setValue(AchievementManager.GetInstance()._AchievementOverview.petPoint);
        this.pyPro.setMax(this.pypoint);
        this.equipPro.setValue(AchievementManager.GetInstance()._AchievementOverview.equipPoint);
        this.equipPro.setMax(this.equippoint);
        this.hdPro.setValue(AchievementManager.GetInstance()._AchievementOverview.dailyPoint);
        this.hdPro.setMax(this.hdpoint);
        this.sjPro.setValue(AchievementManager.GetInstance()._AchievementOverview.socialPoint);
        this.sjPro.setMax(this.sjpoint);
        this.lcPro.setValue(AchievementManager.GetInstance()._AchievementOverview.journeyPoint);
        this.lcPro.setMax(this.lcpoint);
        sliderzlpro.value = AchievementManager.GetInstance()._AchievementOverview.totalPoint / (float)this.zlpoint;
        // The overall bar is shown once any total is earned; nothing here hides it again.
        if(AchievementManager.GetInstance()._AchievementOverview.totalPoint != 0)
            this.zlprogress.gameObject.SetActive(true);
    }

    public void updategrowupList(object obj) {
    }

    /// <summary>
    /// data is a Hashtable with "achList" (achievement VOs) and "pro_value"; shows the property
    /// amounts and fill ratio pro_value / show_prop_amount, then counts done achievements per type
    /// into one {finishNum, type} summary per ball.
    /// </summary>
    public void setTypeData(object data) {
        Hashtable hashtable = data as System.Collections.Hashtable;
        currList = hashtable["achList"] as List<object>;
        System.Single i1 = System.Single.Parse(this.objData["show_prop_amount"].ToString());
        System.Single i2 = System.Single.Parse(hashtable["pro_value"].ToString());
        this.proText.text = LanUtil.getValue("100356") + IntensifyUtil.switchProStringToName(this.objData["show_prop_name"].ToString()) + "\n" + (i1);
        this.currproText.text = LanUtil.getValue("100357") +"\n" +(i2);
        this.processImage.setFillAmount(i2/i1);
        this.proTipText.text = string.Format(LanUtil.getValue("100355"),IntensifyUtil.switchProStringToName(this.objData["show_prop_name"].ToString()));
        List<object>  data1 = this.objData["achieve_type"] as List<object>;
        List<object> listData = currList.FindAll(findDone);
        List<object> allList = new System.Collections.Generic.List<System.Object>();
        // Six balls per page, e.g. 8 types give CeilToInt(8 / 6) = 2 pages.
        this.pageCount = UnityEngine.Mathf.CeilToInt((float)data1.Count / 6);
        Hashtable typeSummary = null;
        int currNum = listData.Count;
        int currCount; int typeValue;
        for(int j = 0; j < data1.Count; j++)
        {
            typeSummary = new Hashtable(); currCount = 0;
            typeValue = Convert.ToInt32(data1[j]);
            for(int m =0;m<currNum;m++)
            {
                if(typeValue == (listData[m] as AchievementListItemVO).type)
                    currCount++;
            }
            typeSummary["finishNum"] = currCount;typeSummary["type"] = typeValue;
            allList.Add(typeSummary);
        }
        AchievementWindow.currentPage = 1;
        if(this.pageCount == 1)
            this.rightArrowsIcon.gameObject.SetActive(false);
        this.leftArrowsIcon.gameObject.SetActive(AchievementWindow.currentPage > 1);
        this.rightArrowsIcon.gameObject.SetActive(AchievementWindow.currentPage < this.pageCount);
        this.CreateBallList(allList);
        // Type to open: AchievementUtil.currType when set (and then reset to -1), otherwise the
        // first type with a claimable entry, otherwise the first type.
        int first = Convert.ToInt32(data1[0]);
        bool findFirst = true;
        if(AchievementUtil.currType != -1)
        {
            first = AchievementUtil.currType;
            AchievementUtil.currType = -1;
            findFirst = false;
        }
        // Each probe calls setListData without filling the list, but it still empties achieveList,
        // relights the balls and moves currentPage; the final call with true resets highlight and
        // page to the chosen type before SetBallListPage runs.
        for(int k = 0;k<data1.Count;k++)
        {
            typeValue = Convert.ToInt32(data1[k]);
            if(this.setListData(typeValue,false))
            {
                if(findFirst)
                {
                    first = typeValue;
                    findFirst = false;
                    this.ballList[k].setBgLight(true);
                    break;
                }
            }
        }
        this.setListData(first,true);
        this.SetBallListPage(currentPage);
    }

    /// <summary>
    /// Highlights the ball for type and sets currentPage to CeilToInt((i + 1) / 6), e.g. index 6
    /// gives page 2; entries of that type are ordered award_status 1, then 0, then 2, and the
    /// result is true when any status 1 entry exists.
    /// </summary>
    public bool setListData(int type,bool isSetList) {
        // The list is emptied even when isSetList is false, so a probing call leaves it blank
        // until a call with true refills it.
        this.achieveList.setListData (new List<object>());
        List<object>  data1 = this.objData["achieve_type"] as List<object>;
        for(int i =0;i<data1.Count;i++)
        {
            if(Convert.ToInt32(data1[i]) == type)
            {
                this.ballList[i].setBgLight(true);
                currentPage = UnityEngine.Mathf.CeilToInt((float)(i + 1) / 6);
            }else
                this.ballList[i].setBgLight(false);
        }
        bool isFinish = false;
        List<object> data3 = new System.Collections.Generic.List<System.Object>();
        List<object> data4 = new System.Collections.Generic.List<System.Object>();
        List<object> data5 = new System.Collections.Generic.List<System.Object>();
        //==========进行排序=================
        data3 = currList.FindAll(findAwardStatus0);
        data4 = currList.FindAll(findAwardStatus1);
        data5 = currList.FindAll(findAwardStatus2);
        //==========进行排序=================
        List<object> listData = new System.Collections.Generic.List<System.Object>();
        for(int j = 0;j<data4.Count;j++)
        {
            if((data4[j] as AchievementListItemVO).type == type)
            {
                listData.Add(data4[j]);
                isFinish = true;
            }
        }
        for(int k = 0;k<data3.Count;k++)
        {
            if((data3[k] as AchievementListItemVO).type == type)
                listData.Add(data3[k]);
        }
        for(int k = 0;k<data5.Count;k++)
        {
            if((data5[k] as AchievementListItemVO).type == type)
                listData.Add(data5[k]);
        }
        if(isSetList)
        {
            this.achieveList.setListData (listData);
            if(listData.Count <= 3)
                this.achieveList.uiDPanel.enabled = false;
            else
                this.achieveList.uiDPanel.enabled = true;
        }
        return isFinish;
    }

    /// <summary>
    /// Filter predicates for List.FindAll; each casts to AchievementListItemVO and tests one field
    /// value.
    /// </summary>
    private bool findAwardStatus0(object vo) {
        if((vo as AchievementListItemVO).award_status == 0)
            return true;
        return false;
    }

    private bool findAwardStatus1(object vo) {
        if((vo as AchievementListItemVO).award_status == 1)
            return true;
        return false;
    }

    private bool findAwardStatus2(object vo) {
        if((vo as AchievementListItemVO).award_status == 2)
            return true;
        return false;
    }

    private bool findDone(object vo) {
        if((vo as AchievementListItemVO).is_done == 1)
            return true;
        return false;
    }

    private GameObject flyEffect;
    private GameObject pengEffect;
    /// <summary>
    /// Replaces any earlier fly effect with a new instance placed at (888,-258,-10) under the
    /// window; reparenting to effectParent keeps that world position, and the effect then tweens to
    /// local (110,-335,-10) over one second.
    /// </summary>
    public void loadFlyEffectComplete(AssemblyCSharp.LoadParam param){
        if(flyEffect != null)
            UnityEngine.Object.Destroy(flyEffect);
        
        flyEffect = UnityEngine.Object.Instantiate(param.assetbundle.Load("Chengjiu_lingqu2",typeof(GameObject))) as GameObject;
        EffectUtil.resetShader(flyEffect.transform,false,true);
        flyEffect.name = "flyEffect";
        flyEffect.transform.parent = base.gameObject.transform;
        flyEffect.transform.localScale = UnityEngine.Vector3.one;
        flyEffect.transform.localPosition = new UnityEngine.Vector3(888,-258,-10);
        // The loaded resource is released once the instance exists.
        AssemblyCSharp.LoadManager.getInstance().removeResource(param.url);
        flyEffect.transform.parent = AchievementWindow.instance.effectParent.transform;
        iTween.MoveTo(flyEffect, iTween.Hash("position",new Vector3(110,-335,-10),"time",1f,"islocal",true));
        // OnMoveComplete fires at half the tween's time, so the second effect starts loading while
        // the first is still moving.
        Invoke("OnMoveComplete",0.5f);
    }

    private void OnMoveComplete()
    {
        // The same URL is recorded in UrlList so removeEffect can release it.
        AssemblyCSharp.LoadManager.getInstance().LoadSceneUnity3d(UrlManager.ModelPath("Chengjiu_lingqu3","effects/achievementEffect"),this.loadPengEffect,null,null,null,2);
        UrlList.Add(UrlManager.ModelPath("Chengjiu_lingqu3","effects/achievementEffect"));
    }

    /// <summary>
    /// Places the second effect at the fly effect's destination, removes the fly effect, and
    /// schedules removeEffect on the frame timer.
    /// </summary>
    private void loadPengEffect(AssemblyCSharp.LoadParam param){
        if(pengEffect != null)
           Destroy(pengEffect);
        pengEffect = UnityEngine.Object.Instantiate(param.assetbundle.Load("Chengjiu_lingqu3",typeof(GameObject))) as GameObject;
        EffectUtil.resetShader(pengEffect.transform,false,true);
        
        pengEffect.name = "pengEffect";
        pengEffect.transform.parent = AchievementWindow.instance.effectParent.transform;
        pengEffect.transform.localScale = UnityEngine.Vector3.one;
        pengEffect.transform.localPosition = new UnityEngine.Vector3(110,-335,-10);
        FrameTimerManager.getInstance().add(40,0,removeEffect,null,-1);
        AssemblyCSharp.LoadManager.getInstance().removeResource(param.url);
        if(flyEffect != null)
            UnityEngine.Object.Destroy(flyEffect);
    }

    /// <summary>
    /// Destroys the button effect and both reward effects, removes itself from the frame timer so
    /// it runs only once per animation, then releases every recorded URL and clears the list.
    /// </summary>
    public void removeEffect()
    {
        
        if(AchievementListItem.btnEffect != null)
            Destroy(AchievementListItem.btnEffect);
        if(flyEffect != null)
            UnityEngine.Object.Destroy(flyEffect);
        if(pengEffect != null)
            UnityEngine.Object.Destroy(pengEffect);
        FrameTimerManager.getInstance().remove(removeEffect);
        
        if(UrlList!=null&& UrlList.Count>0)
        {
            int len = UrlList.Count;
            for (int i = 0; i < len; i++)
            {
                AssemblyCSharp.LoadManager.getInstance().removeResource(UrlList[i]);    
            }
            UrlList.Clear();
        }
    }
}
