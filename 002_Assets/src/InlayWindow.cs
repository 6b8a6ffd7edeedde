/*
 * Builds and runs the gem-inlay window. Once the module atlas has loaded, it lays out a draggable
 * list of the player's equipment on the left and six gem slots on the right. Each slot is made of
 * one entry in each of several parallel lists. The public InitData expects
 * IntensifyData.NowInLayData to hold the selected piece; it decides which slots are open and fills
 * in gems already set. Clicks on slots open a gem choice panel, a quick-buy offer, or a panel for
 * the existing gem, passing the chosen slot through static IntensifyData fields and mediator
 * notifications.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System;

/// <summary>
/// The UI fields stay null until initUI runs as the atlas load callback, so InitData, which indexes
/// btnlist and icon without a guard, would throw a NullReferenceException if called before that.
/// </summary>
public class InlayWindow : Window {
    public PlayerEquipPanel equipPanel;  //人物装备面板
    private Dictionary<string, object> objData;  //配置表数据
    private UISprite bgSprite;                   //背景
    private LuaButtonList buttonList;            //按钮列表控件
    private UILabel ruleLabel;                   //规则文本
    private UILabel getMaterial;                 //获得材料文本
    private InlayCell cell;                       //镶嵌索引列表项
    private List<InlayCell> cellList;            //镶嵌索引列表项
    private UISprite downSprite;
    private List<object> openList;
    private List<object> typeConfig;
    public static Transform dragParent;
    public static EquipVO currentVo;
    private CustomInlayButton btn;
    private int pageIndex = 0;   //当前页
    private int pageCount = 0;   //总页数
    private GameObject MailPagePrb;
    private List<GameObject> pageList;
    private GameObject pages;
    private UILabel tipsLabel;    //提示信息

    protected GameObject LeftPanel;            //左边面板
    protected GameObject RightPanel;           //右边面板

    protected Button IntensifyBtn;         // 镶嵌 按钮
    protected Button oneKeyInlayBtn;       //一键镶嵌 按钮
    protected Button AotuIntensifyBtn;           // 自动镶嵌

    private DragList dragList;               //装备列表

    private UILabel Attacktxt;               //攻击文本

    //右侧装备图标
    private List<object> equipList;

    private ToolImage icon;

    // 右侧镶嵌的宝石
    private List<AtlasButton> iconList;       //图标集合
    /// <summary>
    /// Number of leading slots that are open on every piece. InitData always makes slots 1 to this
    /// value plus, and onClickHandler lets any slot number up to this value straight through.
    /// </summary>
    private int nowholenum=2;                    //镶嵌孔位数
    /// <summary>
    /// Six slot buttons named "1" to "6". Their Url is either the lock or the plus image, and
    /// onClickHandler compares that Url to tell whether a slot above nowholenum is open.
    /// </summary>
    private List<AtlasButton> btnlist;       //按钮集合
    private List<UISprite> sprlist;          //空的文本

    //右侧文本
    private List<MesCeil> MesCeillist;       //右侧文本集合

    private UILabel Tishitxt;                 //当装备列表为空时的提示文本

    private UIEffect UIEffect1;

    /// <summary>
    /// Ring effects around each slot. They are shown for open empty slots and hidden again when a
    /// gem fills the slot.
    /// </summary>
    private List<UIEffect> efflist;

    /// <summary>
    /// Red-dot markers per slot, shown by InitData when ishaveBetter finds a higher-grade stone in
    /// the bag for the gem in that slot.
    /// </summary>
    private List<UISprite> redlist;

    public static bool isInlayWating = false;

    private UIAtlas IntensifyAtlas;
    /// <summary>
    /// Label pair shown beside a filled slot: InitData puts the gem name in NameText and its
    /// attribute lines in ARText.
    /// </summary>
    class MesCeil
    {
        public UILabel NameText;
        public UILabel ARText;
        public GameObject gameobject;
        private Dictionary<string, object> petDataConfig = MountEvolutionConfig.getPetConfig();
        /// <summary>
        /// When x is exactly 420 the container is turned 180 degrees around Y and each label is
        /// turned back, so the layout is mirrored while the text still reads normally. Any other x
        /// uses the plain layout.
        /// </summary>
        public MesCeil(GameObject parent, int x = 0, int y = 0)
        {
            GameObject gameobject = UICreate.createGameObject(parent, x, y, 0);
            if (x == 420)
            {
                gameobject.transform.localRotation = Quaternion.Euler(new Vector3(0,180,0));
                NameText = UICreate.createLabelType(gameobject.gameObject, "", 124, 51, 14, 1, 1, 18);
                NameText.pivot = UIWidget.Pivot.Left;
                NameText.gameObject.transform.localRotation = Quaternion.Euler(new Vector3(0, 180, 0));
                ARText = UICreate.createLabelType(gameobject.gameObject, "", 108, 50, -3, 1, 1, 17);
                ARText.pivot = UIWidget.Pivot.TopLeft;
                ARText.spacingY = 1;
                ARText.gameObject.transform.localRotation = Quaternion.Euler(new Vector3(0, 180, 0));
            }
            else
            {
                NameText = UICreate.createLabelType(gameobject.gameObject, "AAA", 124, -50, 20, 160, 30, 18);
                ARText = UICreate.createLabelType(gameobject.gameObject, "", 108, -40, 0, 1, 1, 17);
                ARText.pivot = UIWidget.Pivot.TopLeft;
                ARText.spacingY = 1;
            }
            // Runs after either branch and replaces the position ARText was created with, so both
            // layouts put the attribute text at the same offset inside the container.
            ARText.transform.localPosition = new Vector3(-50, 9, 0);
            this.gameobject = gameobject.gameObject;
        }
    }

    /// <summary>
    /// Registers the mediator before loading, then starts an asynchronous load of the Intensify
    /// module atlas with question marks stripped from its path. initUI is the completion callback,
    /// so none of the slot lists or the drag list exist until the load finishes.
    /// </summary>
    protected override void OnStart()
    {
        base.OnStart();
        cellList = new List<InlayCell>();
        pageList = new List<GameObject>();
        InlayMediator inlayMediator = new InlayMediator(this);
        InlayMediator.oneEnter = true;
        AppFacade.getInstance().RegisterMediator(inlayMediator);
        LoadManager.getInstance().LoadModuleResource(UrlManager.ModuleAtlasPath("Intensify", "").Replace("?", ""), initUI, null, null, null, 2);
    }
    /// <summary>
    /// Clears the static selected piece, so onClickHandler's null check sees no selection the next
    /// time, and removes the mediator registered under the name "InlayMediator".
    /// </summary>
    public override void destroy()
    {
        base.destroy();
        IntensifyData.NowInLayData = null;
        AppFacade.getInstance().RemoveMediator("InlayMediator");
    }

    /// <summary>
    /// Atlas load callback that builds the whole layout. The six entries of btnlist, redlist,
    /// sprlist, efflist, iconList and MesCeillist are added in the same slot order, so index i in
    /// every list is slot i+1. InitData and the click handlers rely on that alignment.
    /// </summary>
    private void initUI(LoadParam param)
    {
        IntensifyAtlas = param.uiatlas;

        setSize(1000, 540);
        GameObject go = new GameObject();
        buttonList = go.AddComponent<LuaButtonList>();
        go.name = "ButtonList";
        go.layer = content.layer;
        go.transform.parent = content.transform;
        buttonList.setType(4, "EquipInlay", "ButtonSwitch");

        //左侧面板
        LeftPanel = UICreate.createGameObject(content, 0, 0, 0);
        LeftPanel.name = "LeftPanel";
        //右侧面板
        RightPanel = UICreate.createGameObject(content, 0, 0, 0);
        RightPanel.name = "RightPanel";


        // 左侧面板板
        //上部大板
        UISprite spr_bod = UICreate.createUISprite(LeftPanel, "board2", 504, -234, null, null);
        spr_bod.SetDimensions(960, 440);
        // 左边面板的间隔线
        UISprite Bord_g1 = UICreate.createUISprite(LeftPanel, "window_jiange", 383, -234, null, null);
        Bord_g1.SetDimensions(72, 440);
        Bord_g1.transform.localEulerAngles = new Vector3(0, 0, 180);
        //左边面板背景 图片 比例分割线
        UISprite leftbg = UICreate.createUISprite(LeftPanel, "qh_bg1", 661, -234,null,  IntensifyAtlas);
        leftbg.SetDimensions(628, 440);
        UISprite leftbg1 = UICreate.createUISprite(LeftPanel, "qh_bg2", 668, -234, null, IntensifyAtlas);
        leftbg1.SetDimensions(522, 420);

       

        //左边面板提示文字
        UISprite grt1 = UICreate.createUISprite(LeftPanel, "board1", 187, -42, null, null);
        grt1.SetDimensions(325, 52);
        grt1.depth = getParentDepth() + 1;
        UILabel tishiname = UICreate.createLabelType(grt1.gameObject, LanUtil.getValue(310251), 127022, 0, 0, 1, 1, 20);
        tishiname.effectStyle = UILabel.Effect.None;

        /////////////////左侧面板完成

        ///////////////右侧面板部分
        //右侧按钮容器
        btnlist = new List<AtlasButton>();
        // Slot order goes round the centre icon at (669, -234): right, upper right, upper left,
        // left, lower left, lower right. The red dots, frames, effects, icons and labels below
        // follow the same order.
        btnlist.Add(UICreate.createAtlasBtn(RightPanel, UrlManager.ModuleAtlasPath("Intensify", "suo"), "", 824, -213, 72, 72));
        btnlist.Add(UICreate.createAtlasBtn(RightPanel, UrlManager.ModuleAtlasPath("Intensify", "suo"), "", 764, -94, 72, 72));
        btnlist.Add(UICreate.createAtlasBtn(RightPanel, UrlManager.ModuleAtlasPath("Intensify", "suo"), "", 568, -94, 72, 72));
        btnlist.Add(UICreate.createAtlasBtn(RightPanel, UrlManager.ModuleAtlasPath("Intensify", "suo"), "", 517, -213, 72, 72));
        btnlist.Add(UICreate.createAtlasBtn(RightPanel, UrlManager.ModuleAtlasPath("Intensify", "suo"), "", 568, -365, 72, 72));
        btnlist.Add(UICreate.createAtlasBtn(RightPanel, UrlManager.ModuleAtlasPath("Intensify", "suo"), "", 764, -365, 72, 72));
        

        //右侧红点容器
        redlist = new List<UISprite>();
        redlist.Add(UICreate.createUISprite(RightPanel, "hongdian", 845, -183, null, null));
        redlist.Add(UICreate.createUISprite(RightPanel, "hongdian", 787, -66, null, null));
        redlist.Add(UICreate.createUISprite(RightPanel, "hongdian", 590, -66, null, null));
        redlist.Add(UICreate.createUISprite(RightPanel, "hongdian", 537, -183, null, null));
        redlist.Add(UICreate.createUISprite(RightPanel, "hongdian", 590, -339, null, null));
        redlist.Add(UICreate.createUISprite(RightPanel, "hongdian", 787, -339, null, null));
        //右侧 锁上面的面板图片容器
        sprlist = new List<UISprite>();
        // Frames that are hidden at first and shown by InitData under a slot that holds a gem.
        UISprite spr1 = UICreate.createUISprite(RightPanel, "hc_quan2", 824, -213, null, IntensifyAtlas);
        spr1.SetDimensions(72, 72);
        spr1.gameObject.SetActive(false);
        UISprite spr2 = UICreate.createUISprite(RightPanel, "hc_quan2", 764, -94, null, IntensifyAtlas);
        spr2.SetDimensions(72, 72);
        spr2.gameObject.SetActive(false);
        UISprite spr3 = UICreate.createUISprite(RightPanel, "hc_quan2", 568, -94, null, IntensifyAtlas);
        spr3.SetDimensions(72, 72);
        spr3.gameObject.SetActive(false);
        UISprite spr4 = UICreate.createUISprite(RightPanel, "hc_quan2", 517, -213, null, IntensifyAtlas);
        spr4.SetDimensions(72, 72);
        spr4.gameObject.SetActive(false);
        UISprite spr5 = UICreate.createUISprite(RightPanel, "hc_quan2", 568, -365, null, IntensifyAtlas);
        spr5.SetDimensions(72, 72);
        spr5.gameObject.SetActive(false);
        UISprite spr6 = UICreate.createUISprite(RightPanel, "hc_quan2", 764, -365, null, IntensifyAtlas);
        spr6.SetDimensions(72, 72);
        spr6.gameObject.SetActive(false);
        sprlist.Add(spr1);
        sprlist.Add(spr2);
        sprlist.Add(spr3);
        sprlist.Add(spr4);
        sprlist.Add(spr5);
        sprlist.Add(spr6);

        //右侧孔位围绕特效容器
        efflist = new List<UIEffect>();
        // These effects are parented to content rather than RightPanel, which is why their
        // coordinates differ from the buttons. loadfish runs on each one as it loads and sets its
        // render queue.
        efflist.Add(UICreate.createEffect(content, UrlManager.ModelPath("GUI_xiangqianguang", "effects/mainUI"), 495, -268, 0, loadfish, true));
        efflist.Add(UICreate.createEffect(content, UrlManager.ModelPath("GUI_xiangqianguang", "effects/mainUI"), 434, -148, 0, loadfish, true));
        efflist.Add(UICreate.createEffect(content, UrlManager.ModelPath("GUI_xiangqianguang", "effects/mainUI"), 238, -148, 0, loadfish, true));
        efflist.Add(UICreate.createEffect(content, UrlManager.ModelPath("GUI_xiangqianguang", "effects/mainUI"), 186, -268, 0, loadfish, true));
        efflist.Add(UICreate.createEffect(content, UrlManager.ModelPath("GUI_xiangqianguang", "effects/mainUI"), 238, -419, 0, loadfish, true));
        efflist.Add(UICreate.createEffect(content, UrlManager.ModelPath("GUI_xiangqianguang", "effects/mainUI"), 434, -419, 0, loadfish, true));
        

        //右侧镶嵌物品单元格按钮容器
        for (int i = 0; i < btnlist.Count; i++)
        {
            redlist[i].depth = 5; 
            // The 1-based name is what onClickHandler parses as the slot number.
            btnlist[i].name = (i + 1).ToString();
            btnlist[i].onClick = onClickHandler;
            efflist[i].gameObject.SetActive(false);
        }

        //右侧镶嵌宝石单元格图标容器
        iconList = new List<AtlasButton>();
        // Gem icons at nearly the same positions as the slot buttons. InitData shows an icon and
        // hides the button under it when a gem fills that slot. Clicks on an icon go to
        // onItemHandler.
        iconList.Add(UICreate.createAtlasBtn(RightPanel, UrlManager.ModuleAtlasPath("Intensify", "suo"), "", 824, -213, 72, 72));
        iconList.Add(UICreate.createAtlasBtn(RightPanel, UrlManager.ModuleAtlasPath("Intensify", "suo"), "", 760, -92, 72, 72));
        iconList.Add(UICreate.createAtlasBtn(RightPanel, UrlManager.ModuleAtlasPath("Intensify", "suo"), "", 567, -92, 72, 72));
        iconList.Add(UICreate.createAtlasBtn(RightPanel, UrlManager.ModuleAtlasPath("Intensify", "suo"), "", 517, -213, 72, 72));
        iconList.Add(UICreate.createAtlasBtn(RightPanel, UrlManager.ModuleAtlasPath("Intensify", "suo"), "", 567, -365, 72, 72));
        iconList.Add(UICreate.createAtlasBtn(RightPanel, UrlManager.ModuleAtlasPath("Intensify", "suo"), "", 760, -365, 72, 72));
        //图标单元格按钮容器
        for (int i = 0; i < iconList.Count; i++)
        {
            iconList[i].gameObject.SetActive(false);
            iconList[i].onClick = onItemHandler;
        }
        //右侧提示文字容器
        MesCeillist = new List<MesCeil>();
        MesCeillist.Add(new MesCeil(RightPanel, 910, -213));
        MesCeillist.Add(new MesCeil(RightPanel, 460, -87));
        MesCeillist.Add(new MesCeil(RightPanel, 860, -87));
        MesCeillist.Add(new MesCeil(RightPanel, 404, -213));
        MesCeillist.Add(new MesCeil(RightPanel, 460, -363));
        MesCeillist.Add(new MesCeil(RightPanel, 860, -363));
        //提示文字单元格按钮容器
        for (int i = 0; i < MesCeillist.Count; i++)
        {
            MesCeillist[i].gameobject.SetActive(false);
        }
        //右侧旋转移动面板
        icon = UICreate.createGameObject(RightPanel, 669, -234, 0).AddComponent<ToolImage>();
        icon.setPackImageDepth(getParentDepth() + 1);
        icon.cellType = PackConfig.cellClickType.DEFAULT;
        icon.showItemCount = false;
        // 左边面板装备的容器
        Dictionary<int, EquipVO> data = PlayerData.getInstance().data.equipList;
        List<object> dataP = new List<object>();
        foreach (KeyValuePair<int, EquipVO> kvp in data)
        {
            EquipVO vo = kvp.Value;
            if (vo.index!= ToolUtil.PART_WING && vo.index!= ToolUtil.PART_CUFF && vo.index != ToolUtil.PART_FOOT)
                dataP.Add(kvp.Value);
        }
        // Horizontal list showing one InlayCell at a time. Its onComplete callback leads to
        // OnComplete, which selects the first cell.
        dragList = new DragList(content, new Vector4(0, -144, 315, 380), DragList.Horizontal, "dragList");
        dragList.setCell<InlayCell>(104, 280, 1, 1, 0, 0);
        dragList.setLocation(186, -122, 0);
        dragList.onComplete = OnComplete;
        dragList.getTileList.sorting = UIGrid.Sorting.Horizontal;
        dragList.setBarVisible(false);
        dragList.dragable(true);
        int depth = getParentDepth() + 1;
        dragList.depth = depth;
        dragList.setListData(dataP);

        Tishitxt = UICreate.createLabelType(LeftPanel, LanUtil.getValue("293008"), 108022, 180, -220, 1, 1);

        // The empty-list hint is visible only when no eligible piece is equipped.
        if (dataP.Count == 0) 
        { 
            Tishitxt.gameObject.SetActive(true); 
        }
        else 
        {
            Tishitxt.gameObject.SetActive(false); 
        }

        UICreate.createEffect(content, UrlManager.ModelPath("GUI_baoshiliuti", "effects/mainUI"), 498, -235, 0, null, true);
         
        //战斗力文本
        UILabel ZdLabel = UICreate.createLabelType(RightPanel, "", 101024, 21, -485, 1, 1);
        ZdLabel.pivot = UIWidget.Pivot.Left;
        ZdLabel.effectStyle = UILabel.Effect.None;

        ZdLabel.text = LanUtil.getValue("293004");

        ///////////////右侧部分完成

        UILabel lab_daikai = UICreate.createLabelType(RightPanel, LanUtil.getValue("293005"), 124020, 566, -132, 1, 1);
        lab_daikai.depth = 2;

        UILabel lab_quality = UICreate.createLabelType(RightPanel, LanUtil.getValue("293006"), 124020, 824, -258, 1, 1);
        lab_quality.depth = 2;
        UILabel lab_quality1 = UICreate.createLabelType(RightPanel, LanUtil.getValue("293006"), 124020, 764, -132, 1, 1);
        lab_quality1.depth = 2;

        UILabel lab_jipin = UICreate.createLabelType(RightPanel, LanUtil.getValue("293012"), 124020, 520, -259, 1, 1);
        lab_jipin.depth = 2;
        UILabel lab_jipin1 = UICreate.createLabelType(RightPanel, LanUtil.getValue("293013"), 124020, 566, -413, 1, 1);
        lab_jipin1.depth = 2;

        UICreate.createUIAtlasSimpleBg(RightPanel, UrlManager.ModuleAtlasPath("Intensify", "qh_txt2"), 764, -413, 93, 24);

        //一键镶嵌按钮
        oneKeyInlayBtn = UICreate.createButton(gameObject, LanUtil.getValue("293007"), 908, -553, 154, 56, 28);
        oneKeyInlayBtn.name = "oneKeyInlayBtn";
        oneKeyInlayBtn.onClick = onClickOneKey;
        oneKeyInlayBtn.setSize(150, 50);
        oneKeyInlayBtn.styleName = "ButtonOrange";
    }

    /// <summary>
    /// Load callback for the six slot ring effects. It applies render queue 3450 to the loaded
    /// effect's transform tree.
    /// </summary>
    private void loadfish(GameObject go)
    {
        EffectUtil.SetRenderQueue(go.transform, 3450);
    }

    /// <summary>
    /// Slot click handler. With no selected piece it only shows a message. Slots 1 to nowholenum
    /// open the stone window at once. Higher slots open it only if InitData set that button's Url
    /// to plus; otherwise a message for that slot is shown. Example: with nowholenum 2 and a piece
    /// whose id characters 6–7 are "08", slot 3 is plus and opens, while slot 4 still shows the
    /// lock and gives its message.
    /// </summary>
    private void onClickHandler(GameObject go)
    {
        if (IntensifyData.NowInLayData == null)
        {
            FloatTextControl.addCenterMulti(LanUtil.getValue("293001"));
            return;
        }
        // int.Parse needs a numeric name, which holds for the names "1" to "6" set in initUI.
        if (int.Parse(go.name) > nowholenum)
        {
            if (go.name == "3")
            {
                if (btnlist[2].Url != UrlManager.ModuleAtlasPath("Intensify", "plus"))
                {
                    FloatTextControl.addCenterMulti(LanUtil.getValue("293002"));
                    return;
                }
                else
                {
                    ShowStoneWindow(go.name);
                }
            }
            else if (go.name == "4")
            {
                if (btnlist[3].Url != UrlManager.ModuleAtlasPath("Intensify", "plus"))
                {
                    FloatTextControl.addCenterMulti(LanUtil.getValue("293014"));
                    return;
                }
                else
                {
                    ShowStoneWindow(go.name);
                }
            }
            else if (go.name == "5")
            {
                if (btnlist[4].Url != UrlManager.ModuleAtlasPath("Intensify", "plus"))
                {
                    FloatTextControl.addCenterMulti(LanUtil.getValue("293015"));
                    return;
                }
                else
                {
                    ShowStoneWindow(go.name);
                }
            }
            else if (go.name == "6")
            {
                if (btnlist[5].Url != UrlManager.ModuleAtlasPath("Intensify", "plus"))
                {
                    FloatTextControl.addCenterMulti(LanUtil.getValue("293003"));
                    return;
                }
                else
                {
                    ShowStoneWindow(go.name);
                }
            }
            else
            {
                // Any other name above nowholenum does nothing.
                return;
            }
        }
        else
        {
            ShowStoneWindow(go.name);
        }
    }

    private void onClickOneKey(GameObject go)
    {
        // Only sends the "autoInlay" notification; the window itself changes nothing here.
        AppFacade.getInstance().SendNotification("autoInlay");
    }

    /// <summary>
    /// Opens the gem chooser for slot name when the bag holds at least one stone of the type the
    /// selected piece accepts; otherwise it falls back to ShowQuickBuy.
    /// </summary>
    private void ShowStoneWindow(string name)
    {
        // Characters 1–2 of the equipment id select the Inlay config entry. For example, an id
        // with "05" there parses to 5 and reads the key "5.Inlaytype".
        int current2bitinhole = int.Parse(IntensifyData.NowInLayData.id.Substring(1, 2));
        int stonePlacein = JsonUtil.getInt(ConfigManager.getInstance().getMiniJson("Inlay"), current2bitinhole.ToString() + ".Inlaytype");

        // Only PropsVO entries from bag provider 2 whose id characters 1–2, read as a number,
        // equal that type are counted.
        Hashtable bags = PackListUtil.getInstance().getDataProvides(2);
        List<object> stoneListdata = new List<object>();
        foreach (object o in bags.Values)
        {
            if (o is PropsVO)
            {
                PropsVO prop = o as PropsVO;
                string id = prop.id;
                int sort = int.Parse(id.Substring(1, 2));
                if (stonePlacein.Equals(sort))
                {
                    stoneListdata.Add(o as PropsVO);
                }
            }
        }
        //如果背包中拥有相应孔位的宝石直接打开宝石背包界面
        if (stoneListdata.Count > 0)
        {
            // Stores the 1-based slot number for the chooser panel before asking for it to be
            // opened.
            IntensifyData.Choicenowholeindex = uint.Parse(name);
            AppFacade.getInstance().SendNotification("menuOpen", new ModuleParam("ChoiceGemStonePanel"));
        }
        else
        {
            ShowQuickBuy();
        }
    }
    /// <summary>
    /// Returns silently when nothing is selected. Otherwise it offers one of two mall items, chosen
    /// by whether the piece's part maps to the "attack" property.
    /// </summary>
    private void ShowQuickBuy() {
        if (IntensifyData.NowInLayData == null)
            return;
        string attributeName = IntensifyUtil.GetPropertyNameByPart(IntensifyData.NowInLayData.part);
        if (attributeName == "attack")
        {
            MallConfig.QuickBuy("2010010000003");
        }
        else {
            MallConfig.QuickBuy("2020010000003");
        }
    }

    /// <summary>
    /// Handles clicks on a filled slot's icon. The icon name has the form "gemId.n" set in
    /// InitData, where n is the jewel index plus one. Subtracting 1 gives back the jewel's own
    /// 1-based index: a gem in slot 3 is named "gemId.4", and this stores 3.
    /// </summary>
    void onItemHandler(GameObject go)
    {
        string ids = go.name;
        string[] namelist = ids.Split('.');
        IntensifyData.ChoiceGemuid = double.Parse(namelist[0]);
        IntensifyData.Choicenowholeindex = uint.Parse(namelist[1]) - 1;
        AppFacade.getInstance().SendNotification("menuOpen", new ModuleParam("OperatingGemlistPanel"));
    }

    void CheckNewbie()
    {
    }

    /// <summary>
    /// Invoke finds Choicefirst by its name string, so renaming that method would stop the
    /// automatic first selection without a compile error. The 0.2 s delay runs it after the list
    /// has finished building.
    /// </summary>
    void OnComplete(GameObject go)
    {
        //首次进来装备默认选择第一个
        Invoke("Choicefirst", 0.2f);
    }

    private void Choicefirst()
    {
        // Selects the first equipment cell by running that cell's own click handler with its
        // gameObject.
        dragList.getTileList.cellList[0].GetComponent<InlayCell>().onAllClick(dragList.getTileList.cellList[0].gameObject);
    }

    //初始化右侧孔位数据
    public void InitData()
    {
        //初始化右侧孔位数据
        for (int i = 0; i < btnlist.Count; i++)
        {
            // Resets each slot to the lock image and hides its red dot, icon, labels and effect
            // before the new piece's state is applied, so a previously shown piece leaves none of
            // these behind.
            btnlist[i].Url = UrlManager.ModuleAtlasPath("Intensify", "suo");
            redlist[i].gameObject.SetActive(false);
            btnlist[i].gameObject.SetActive(true);
            iconList[i].gameObject.SetActive(false);
            MesCeillist[i].gameobject.SetActive(false);
            efflist[i].gameObject.SetActive(false);
        }

        //获取装备信息
        EquipVO EquipV = IntensifyData.NowInLayData;

        // Reads NowInLayData without a null check, so it must be set before InitData is called.
        icon.Value = EquipV;

        //获取右侧孔位列表
        List<JewelVO> jewel_list = EquipV.jewel_list;

        string id = EquipV.id;
        // Characters 6–7 of the equipment id, read as a number, open slots 3, 4 and 5 at 7, 9 and
        // 11. For example, 10 opens slots 3 and 4 but leaves 5 locked.
        int num = Int32.Parse(id.Substring(6, 2));

        if (num >= 7) 
        {
            btnlist[2].Url = UrlManager.ModuleAtlasPath("Intensify", "plus");
            efflist[2].gameObject.SetActive(true);
        }
        if (num >= 9)
        {
            btnlist[3].Url = UrlManager.ModuleAtlasPath("Intensify", "plus");
            efflist[3].gameObject.SetActive(true);
        }        
        if (num >= 11)
        {
            btnlist[4].Url = UrlManager.ModuleAtlasPath("Intensify", "plus");
            efflist[4].gameObject.SetActive(true);
        }

        // Slot 6 does not depend on the piece: it opens only when the VIP level is at least 5 and
        // remaining VIP time is above zero.
        if (VipInfoVO.getInstance().vipLevel >= 5 && VipInfoVO.getInstance().remainTime > 0)
        {
            btnlist[5].Url = UrlManager.ModuleAtlasPath("Intensify", "plus");
            efflist[5].gameObject.SetActive(true);
        }
        
        // Done last among the unlocks so the first nowholenum slots are plus whatever the id says.
        for (int i = 0; i < nowholenum; i++)
        {
            btnlist[i].Url = UrlManager.ModuleAtlasPath("Intensify", "plus");
            efflist[i].gameObject.SetActive(true);
        }

        //初始化右侧已经有的宝石
        for (int i = 0; i < jewel_list.Count; i++)
        {
            // A jewel's index is 1-based, so index - 1 addresses the parallel slot lists.
            JewelVO vo = jewel_list[i];
            ToolVO treasure = MoreUtil.PackVo(vo.id.ToString());
            iconList[vo.index - 1].Url = treasure.url;

            // The red dot marks a slot whose gem could be replaced by a higher-grade stone from
            // the bag.
            bool isHaveBetter = ishaveBetter(vo.id.ToString());
            redlist[vo.index - 1].gameObject.SetActive(isHaveBetter);
            efflist[vo.index - 1].gameObject.SetActive(false);
            string tex = "";
            // Each attribute entry is a [name, value] pair. Zero values are skipped and names not
            // listed below add nothing. crit and avoid are multiplied by 100 and shown as
            // percentages, so 0.5 shows as 50%. The other names are shown with their value as is.
            List<object> subList = JsonUtil.getMiniObject(PackConfig.getItemByID(treasure.id.ToString()), "attribute") as List<object>;
            foreach (var item3 in subList)
            {
                List<object> SubbubList = item3 as List<object>;
                string name22 = SubbubList[0].ToString();
                if (double.Parse(SubbubList[1].ToString()) == 0)
                {                    
                    continue;
                }
                if (name22 == "attack")
                {
                    tex += LanUtil.getValue(310252) + SubbubList[1].ToString() + "\n";
                }
                else if (name22 == "health")
                {
                    tex += LanUtil.getValue(310253) + SubbubList[1].ToString() + "\n";
                }
                else if (name22 == "defense")
                {
                    tex += LanUtil.getValue(310254) + SubbubList[1].ToString() + "\n";
                }
                else if (name22 == "violent")
                {
                    tex += LanUtil.getValue(310255) + SubbubList[1].ToString() + "\n";
                }
                else if (name22 == "crit")
                {
                    tex += LanUtil.getValue(310256) + double.Parse(SubbubList[1].ToString()) * 100 + "%\n";
                }
                else if (name22 == "avoid")
                {
                    tex += LanUtil.getValue(310257) + double.Parse(SubbubList[1].ToString()) * 100 + "%\n";
                }
            }
            MesCeillist[vo.index - 1].ARText.text = tex;
            MesCeillist[vo.index - 1].NameText.text = treasure.name;
            MesCeillist[vo.index - 1].gameobject.SetActive(true);
            // Encodes the gem id and index + 1 into the icon name for onItemHandler to split on
            // '.'.
            iconList[vo.index - 1].gameObject.name = vo.id + "." + (vo.index + 1).ToString();
            iconList[vo.index - 1].gameObject.SetActive(true);
            // A filled slot shows its icon and frame instead of the slot button, so clicks reach
            // onItemHandler rather than onClickHandler.
            btnlist[vo.index - 1].gameObject.SetActive(false);
            sprlist[vo.index - 1].gameObject.SetActive(true);
        }
        // Refreshes the equipment cells so their own indicators reflect the current bag and gems.
        CheckRed();
    }


    /// <summary>
    /// Returns without doing anything while the drag list has not been built yet. Otherwise it asks
    /// every equipment cell to refresh itself.
    /// </summary>
    public void CheckRed()
    {
        if (dragList == null) { return; };
        for (int i = 0; i < dragList.getTileList.cellList.Count; i++)
        {
            dragList.getTileList.cellList[i].GetComponent<InlayCell>().UpdataData();
        }
    }

    /// <summary>
    /// Destroys the previous effect made here first, so repeated calls keep only one of these
    /// effects alive.
    /// </summary>
    public void PlayEffe()
    {
        if (UIEffect1 != null)
        {
            Destroy(UIEffect1.gameObject);
        }
        UIEffect1 = UICreate.createEffect(content, UrlManager.ModelPath("GUI_TYbaoza", "effects/mainUI"), 510, -225, 0, null, true);
    }

    /// <summary>
    /// Returns true when the bag (provider 2) holds a PropsVO whose id characters 1–2 match the
    /// given gem id's and whose characters 11–12 are numerically higher. An empty bag or no
    /// matching stone gives false.
    /// </summary>
    public bool ishaveBetter(string id)
    {
        bool isHave = false;
        Hashtable bags = PackListUtil.getInstance().getDataProvides(2);
        List<object> stoneListdata = new List<object>();
        int current2bitinhole = int.Parse(id.Substring(1, 2));
        foreach (object o in bags.Values)
        {
            if (o is PropsVO)
            {
                PropsVO prop = o as PropsVO;
                string icoid = prop.id;
                int sort = int.Parse(icoid.Substring(1, 2));
                if (current2bitinhole.Equals(sort))
                {
                    stoneListdata.Add(o as PropsVO);
                }
            }
        }
        for (int i = 0; i < stoneListdata.Count; i++)
        {
            PropsVO stoneVO = stoneListdata[i] as PropsVO;
            // Compares characters 11–12 of both ids as numbers. A gem with "03" there and a bag
            // stone with "05" gives true, and the loop stops at the first such stone.
            if (int.Parse(id.Substring(11, 2)) < int.Parse(stoneVO.id.Substring(11, 2))) { isHave = true; break; }
        }
        return isHave;
    }
}
