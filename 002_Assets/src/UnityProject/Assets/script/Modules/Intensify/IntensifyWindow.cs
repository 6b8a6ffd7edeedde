/*
 * Builds and drives an equipment strengthening window. OnStart registers an IntensifyMediator and
 * loads the module atlas, and initUI then builds the panels, digit sprites, buttons and a
 * horizontal drag list of equipment cells. Clicks send the "sIntensifyEquip" notification, either
 * once or on a 0.2 s repeat that stops when the player cancels, the window is destroyed or the
 * item reaches max level. InitData redraws the selected item from server GoldStrong data. The
 * selection is shared through IntensifyData.NowIntensifyBtn, a cell whose GameObject name parses
 * to the equipment key. IntensifyData.ServerGoldStrongData and ExpNumAdd are shared through
 * IntensifyData as well.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using AssemblyCSharp;

//强化
public class IntensifyWindow : Window {
    /// <summary>
    /// Set in both the constructor and OnStart, so it points at the most recently created window.
    /// </summary>
    public static IntensifyWindow instance;

    /// <summary>
    /// 强化信息
    /// </summary>
    private EquipVO currEquip = null;
    public PlayerEquipPanel equipPanel;
    private Hashtable currData = new Hashtable();
    private Dictionary<string, System.Object> objData;
    private UILabel tipsLabel;
    private EquipImage currentEquip;
    private UILabel currProText;
    private UILabel nextProText;
    private EquipImage nextEquip;
    private ProgressBar expBar;
    private string materialId1;
    private string materialId2;
    private UILabel moneyCostLabel;
    private UILabel materialText;
    private CheckBox perfectBox;
    private CheckBox autoUseBox;
    private Button oneBtn;
    private Button oneKeyBtn;
    private Button perfectBtn;
    private MoneyLabel moneylabel;
    private MoneyLabel copperLabel;
    private UISprite bgSprite;
    private UIEffect moveEffect;
    private UIEffect getEffect;
    private UIEffect chenggongEffect;
    private UISprite rightArrow;
    private UILabel label;
    private UILabel perfectLabel;
    private LuaButtonList buttonList;
    private UILabel getMaterial;
    private bool needMaterial2;
    private bool isEnough1 = false;
    private bool isEnough2 = false;
    protected GameObject LeftPanel;
    protected GameObject RightPanel;
    protected Button IntensifyBtn;//强化按钮
    protected Button AotuIntensifyBtn;//自动强化
    private ProgressBar progressBar;//进度条底
    private UIAtlasUIFilledSprite Progres;//进度条
    private DragList dragList;
    private AtlasButton Bficon;
    private AtlasButton Aficon;
    private AtlasButton GlodIcon;
    private UILabel Glodtxt;
    private UILabel Attrtxt;
    private UILabel Proficiency;
    private Dictionary<string, System.Object> InlayconfigData;
    private bool isClickNoMore = false;//是否点了不在提示
    private UILabel Tishitxt;
    private UIEffect UIEffect1;
    private UIEffect UIEffect2;
    private UIEffect UIEffect3;
    private UIEffect UIEffect4;
    private UIEffect UIEffect5;
    private UIEffect UIEffect6;
    private UISprite jianBian2;
    private UISprite jianBian1;
    private UILabel nextLab;

    /// <summary>
    /// True while SendINTENSIFY_EQUIP is on a repeat; while it is true, onClickHandler treats any
    /// button click as a cancel.
    /// </summary>
    public bool isauto = false;
    private UIAtlasSimpleBg bigbg;
    private UIAtlasSimpleBg MAXp;
    private UISprite money;
    private NumberImage tempNumberImage;
    /// <summary>
    /// Digit sprites for the current level row at y -258. BLV holds the next-level row at y -370.
    /// setnum tells the rows apart by these y values.
    /// </summary>
    private List<UISprite> ALV;
    private List<UISprite> BLV;
    /// <summary>
    /// Cost of the next strengthening, copied from StrongData.money in the non-max branch of
    /// InitData and checked in onClickHandler before any request is sent.
    /// </summary>
    private uint needmoney = 0;
    private UIAtlas IntensifyAtlas;
    private UISprite iconbg2;
    private UISprite iconbg1;
    private UISprite iconbg;
    private UILabel textlab;
    public IntensifyWindow() {
        instance = this;
    }
    /// <summary>
    /// UI fields stay null until the atlas load calls initUI, so any code running earlier must
    /// tolerate null widgets.
    /// </summary>
    protected override void OnStart()
    {
        isauto = false;
        setSize(1000, 540);
        InlayconfigData = ConfigManager.getInstance().getMiniJson("Inlay") as Dictionary<string, System.Object>;
        isHaveModel = true;
        /**创建保存线 */
        AppFacade.getInstance().RegisterMediator(new IntensifyMediator(this));
        // The constructor has already set this; setting it again keeps the reference current when
        // OnStart runs.
        instance = this;

        //模块图集
        LoadManager.getInstance().LoadModuleResource(UrlManager.ModuleAtlasPath("Intensify", "").Replace("?", ""), initUI, null, null, null, LoadModuleHandlerType.EVERY_REQUEST);
    }
    /// <summary>
    /// Tears down in an order that keeps later callbacks off dead objects. Clearing the static
    /// selection stops onClickHandler and InitData from using a destroyed cell. CancelInvoke stops
    /// the auto-strengthen repeat, and the mediator is removed by its registered name.
    /// </summary>
    public override void destroy()
    {
        base.destroy();
        IntensifyData.NowIntensifyBtn = null;
        if (equipPanel != null)
        {
            equipPanel.dispose();
            equipPanel = null;
        }
        if (currentEquip != null)
        {
            currentEquip.Clean();
            currentEquip = null;
        }
        if (nextEquip != null)
        {
            nextEquip.Clean();
            nextEquip = null;
        }
        if (label != null)
        {
            label.text = "";
            label = null;
        }
        // Without this, the repeating SendINTENSIFY_EQUIP would keep sending notifications after
        // the window is gone.
        base.CancelInvoke("SendINTENSIFY_EQUIP");
        AppFacade.getInstance().RemoveMediator("IntensifyMediator");
        FuBenManager.getInstance().isFailPopUpStop = false;
    }
    /// <summary>
    /// 初始化
    /// </summary>
    private void initUI(LoadParam param)
    {
        // Kept so the later sprites in this method can be created from the module atlas.
        IntensifyAtlas  = param.uiatlas;
        gameObject.name = "equipintensify";

        GameObject buttonListGo = new GameObject();
        buttonList = buttonListGo.AddComponent<LuaButtonList>();
        buttonListGo.name = "ButtonList";
        buttonListGo.layer = content.layer;
        buttonListGo.transform.parent = content.transform;
        buttonList.setType(4, "equipintensify", "ButtonSwitch");

        LeftPanel= UICreate.createGameObject(content, 0, 0, 0);
        LeftPanel.name = "LeftPanel";
        RightPanel= UICreate.createGameObject(content, 0, 0, 0);
        RightPanel.name = "RightPanel";


        UISprite Qhwindow_bg3 = UICreate.createUISprite(LeftPanel, "board2", 500, -234, null, null);
        Qhwindow_bg3.SetDimensions(952, 440); //公用背景
        
      UISprite	Qhwindow_bg9 = UICreate.createUISprite(LeftPanel, "window_jiange", 383, -234, null, null);
		Qhwindow_bg9.SetDimensions(72, 440); //公用背景
        Qhwindow_bg9.transform.localEulerAngles = new Vector3(0, 0, 180);

        UISprite Qhwindow_bg = UICreate.createUISprite(LeftPanel, "qh_bg1", 661, -234, null, IntensifyAtlas);//贴图
        Qhwindow_bg.SetDimensions(628, 440);

        UISprite Qhwindow_bg2 = UICreate.createUISprite(LeftPanel, "hc_bg2", 770, -230, null, IntensifyAtlas);
        Qhwindow_bg2.SetDimensions(355,355);

        UISprite Qhwindow_bg4 = UICreate.createUISprite(LeftPanel, "qh_bg5", 766, -360, null, IntensifyAtlas);
        Qhwindow_bg4.SetDimensions(345, 71);


        UISprite labbg = UICreate.createUISprite(LeftPanel, "board1", 187, -42, null, null);
        labbg.SetDimensions(325, 52);
        labbg.depth = this.getParentDepth() + 1;
        UILabel label1 = UICreate.createLabelType(labbg.gameObject, LanUtil.getValue(310277), 127024, 0, 0, 1, 1, 20);


        // Max-level badge; InitData shows it only when the selected item is at max, in place of
        // the buttons.
        MAXp = UICreate.createUIAtlasSimpleBg(RightPanel, UrlManager.ModuleAtlasPath("Intensify", "qianghua_qianghuamanji"), 772, -158, 241, 50, 0); //公用标签背景
        MAXp.SetDimensions(184, 41); //公用背景
        MAXp.gameObject.SetActive(false);
        Progres = UICreate.createUIAtlasUIFilledSprite(RightPanel, UrlManager.ModuleAtlasPath("Intensify", "qianghua_2"), 0, 0, 251, 20, 0); //公用背景                  
        Progres.name = "Progres";
        Progres.setPivot(UIWidget.Pivot.Left);
        Progres.setLocation(800, -423, 0);
        Progres.setFillDirection(UISprite.FillDirection.Horizontal);
        Progres.setDepth(this.getParentDepth() + 1);
        Progres.setDepth(3);

        textlab = UICreate.createLabel(Progres.gameObject, LanUtil.getValue(310278), -215, -2, 120, 24, 24);
        textlab.effectStyle = UILabel.Effect.None;
        UISprite jinducaosprit = UICreate.createUISprite(Progres.gameObject, "jinducao", 0, 0, null, null);
        jinducaosprit.SetDimensions(258, 25);
        jinducaosprit.depth = 2;
        // Shows "(curValue/maxValue)"; InitData replaces the text with a max-level message once
        // the item is at max.
        Proficiency = UICreate.createLabelType(RightPanel, "(0/0)", 101020, 805, -424, 1, 1, 20);//熟练度
        Proficiency.depth = this.getParentDepth() + 2;
        Proficiency.effectStyle = UILabel.Effect.Outline;
        Proficiency.effectColor = new Color32(0, 190, 0, 255);
        //箭头左
        jianBian2 = UICreate.createUISprite(RightPanel, "qh_jianbian", 482, -186, null, IntensifyAtlas);
        jianBian2.SetDimensions(118, 40);
        jianBian2.depth = 1;
        //箭头右
        jianBian1 = UICreate.createUISprite(RightPanel, "qh_jianbian", 769, -298, null, IntensifyAtlas);
        jianBian1.SetDimensions(118, 40);
        jianBian1.depth = 1;

        nextLab = UICreate.createLabel(RightPanel, LanUtil.getValue(310279), 720, -158, 120, 24, 24);
        nextLab.effectStyle = UILabel.Effect.Outline;
        nextLab.effectColor = new Color32(130, 70, 10, 255);

        iconbg = UICreate.createUISprite(RightPanel, "hc_quan2", 490, -124, null, IntensifyAtlas);
        Bficon = UICreate.createAtlasBtn(RightPanel, UrlManager.ModuleAtlasPath("Intensify", "suo"), "", 490, -124, 62, 62);
        iconbg2= UICreate.createUISprite(RightPanel, "hc_quan2", 768, -230, null, IntensifyAtlas);
        Aficon = UICreate.createAtlasBtn(RightPanel, UrlManager.ModuleAtlasPath("Intensify", "suo"), "", 766, -227, 62, 62);

        iconbg1 = UICreate.createUISprite(RightPanel, "hc_quan2", 495, -334, null, IntensifyAtlas);
        GlodIcon = UICreate.createAtlasBtn(RightPanel, UrlManager.ModuleAtlasPath("Intensify", "suo"), "", 494, -333, 62, 62);
        // Uses the same item id that onClickHandler opens as a detail view when money is short.
        GlodIcon.Url = MoreUtil.getVoById("3990040000001").url;//用的是金币道具)
        Glodtxt = UICreate.createLabelType(RightPanel, "", 101018, 503, -354, 1, 1, 20);
        Glodtxt.effectStyle = UILabel.Effect.Outline;
        Glodtxt.effectColor = new Color32(130, 70, 10, 255);
        Glodtxt.depth = this.getParentDepth() + 5;
        Attrtxt = UICreate.createLabelType(RightPanel, "", 101020, 669, -360, 1, 1, 20);
        //立动态显示数字

        ALV = show(300, "qianghua_number_", 510, -258);
        BLV = show(300, "qianghua_number_", 781, -370);

        // Starting display is level 0 on the current row and 1 on the next row, until InitData
        // supplies real values.
        setnum(BLV, 1);
        setnum(ALV, 0);

        Attrtxt.pivot = UIWidget.Pivot.Left;
        Attrtxt.spacingY = 1;
        Attrtxt.effectStyle = UILabel.Effect.None;
        IntensifyBtn = UICreate.createButton(content, LanUtil.getValue(LanUtil.getValue(310247)), 910, -484, 154, 56, 28);//强化按钮
        IntensifyBtn.name = "IntensifyBtn";
        IntensifyBtn.setDepth(2);
        IntensifyBtn.onClick = onClickHandler;
        IntensifyBtn.styleName = "ButtonOrange";

        Tishitxt = UICreate.createLabelType(LeftPanel, LanUtil.getValue(310280), 108022, 180, -220, 1, 1, 20);
        AotuIntensifyBtn = UICreate.createButton(content, LanUtil.getValue(LanUtil.getValue(310281)), 740, -484, 154, 56, 28);//强化按钮
        AotuIntensifyBtn.styleName = "ButtonOrange";
        AotuIntensifyBtn.name = "AotuIntensifyBtn";
        AotuIntensifyBtn.setDepth(2);
        AotuIntensifyBtn.onClick = onClickHandler;
        List<System.Object> allwing = JsonUtil.getMiniObject(CompoundConfig.getConfig(), "allwing") as List<System.Object>;
        
        dragList = new DragList(content, new Vector4(0, -138, 315, 380), DragList.Horizontal, "dragList");
        dragList.setCell<IntensifyCell>(104, 280, 1, 1, 0, 0);
        dragList.setLocation(186, -127, 0);
        // When the list finishes filling, OnComplete schedules Choicefirst, which selects the
        // first cell.
        dragList.onComplete = OnComplete;
        dragList.getTileList.sorting = UIGrid.Sorting.Horizontal;
        dragList.setBarVisible(false);
        dragList.dragable(true);
        int dragListDepth = this.getParentDepth() + 1;
        dragList.depth = dragListDepth;
        //数据整理 将已满级的装备放在列表之后
        
        Dictionary<int, EquipVO> equipList = PlayerData.getInstance().data.equipList;
        //所有装备
        List<System.Object> tempList = new List<System.Object>();
        List<System.Object> tempList2 = new List<System.Object>();

        // Wing, cuff and foot parts are skipped. Items with no red-point record, or below their
        // max level, go in tempList. Items with curLevel >= maxLevel go in tempList2, which is
        // appended after. Example: A has no record, B is at 5/5 and C is at 2/5; enumerated in
        // that order, the list becomes A, C, B.
        foreach ( var t  in equipList)
        {
            EquipVO vo = t.Value;
            if(vo.part!=ToolUtil.PART_WING&& vo.part != ToolUtil.PART_CUFF&& vo.part != ToolUtil.PART_FOOT)//排除翅膀护腕强化腿
            {
                ///强化                            
                msg.RedPointEquip messaged = RedPointDataManager.GetInstance().GetEquipdatabyindex(vo.index);
                //足金
                if (messaged == null)
                {
                    tempList.Add(vo);
                }
                else
                {
                    if (messaged.curLevel >= messaged.maxLevel)
                    {
                        tempList2.Add(vo);
                    }
                    else
                    {
                        tempList.Add(vo);
                    }
                }
            }
        }      
        tempList.AddRange(tempList2);//已满级的放在最后
        // With no eligible equipment, the hint text is shown and the gold cost icon is hidden.
        if(tempList.Count==0)
        {
            Tishitxt.gameObject.SetActive(true);
            GlodIcon.gameObject.SetActive(false);
        }
        else
        {
            Tishitxt.gameObject.SetActive(false);
            GlodIcon.gameObject.SetActive(true);
        }
        dragList.setListData(tempList);

        UIEffect3 = UICreate.createEffect(content, UrlManager.ModelPath("GUI_QHliuti", "effects/mainUI"), 665f, -234, 0, loadfish,true);
        UILabel label2 = UICreate.createLabelType(RightPanel, "", 107024, 24, -487, 1, 1, 20);
        label2.pivot = UIWidget.Pivot.Left;
        label2.effectStyle = UILabel.Effect.None;
        label2.text = LanUtil.getValue(310282);
        // Starts the effect at the right-hand icon position; UIEffect2 is assigned here and
        // nowhere else.
        PlayEffe1();

    }

   
    /// <summary>
    /// 点击事件处理
    /// </summary>
    /// <param name="go"></param>
    private void onClickHandler(GameObject go)
    {
        // The checks run in order. With no selection, a float tip is shown. If auto mode is on,
        // any click cancels it. If money is short, the gold item detail opens. Otherwise the
        // action is chosen by the clicked GameObject's name, which doubles as the auto button's
        // state.
        if (IntensifyData.NowIntensifyBtn == null)
        {
            FloatTextControl.addCenterMulti(LanUtil.getValue(310283));
            return;
        }
        if (isauto == true)
        {
            CancelAotuIntensify();
            return;
        }
        if (!MoneyConfig.isEnoughMoney(needmoney, 1))
        {
            ItemDetailUtil.openDetail(PackConfig.cellClickType.GETURL, MoreUtil.getVoById("3990040000001"));
            return;
        }
        if (go.name == "IntensifyBtn")
        {
          
            AppFacade.getInstance().SendNotification("sIntensifyEquip");
        }
        else if (go.name == "AotuIntensifyBtn")
        {
            isauto = true;
            // The first send comes after 0.1 s and then one follows every 0.2 s. Each tick goes
            // through the same mediator notification as a single click, until CancelAotuIntensify
            // runs.
            InvokeRepeating("SendINTENSIFY_EQUIP", 0.1f, 0.2f);     
            // Renaming the button means the next click is routed to the cancel path.
            AotuIntensifyBtn.name = "cancelAotuIntensify";
            AotuIntensifyBtn.setText(LanUtil.getValue(310284));
        }
        else if (go.name == "cancelAotuIntensify")
        {
            CancelAotuIntensify();
        }

    }
    /// <summary>
    /// Restores the name and label that onClickHandler expects for starting auto mode again.
    /// InitData also calls this when max level is reached.
    /// </summary>
    public void CancelAotuIntensify()
    {
        isauto = false;
        CancelInvoke("SendINTENSIFY_EQUIP");
        AotuIntensifyBtn.name = "AotuIntensifyBtn";
        AotuIntensifyBtn.setText(LanUtil.getValue(310281));
    }
    
    /// <summary>
    /// 切换内容回调
    /// </summary>
    /// <param name="go"></param>
    private void OnComplete(GameObject go)
    {
		//因为刷新时是按顺序添加 不与选中的冲突 所以不处理
        //基础数据已发送 将数据展示 
        Invoke("Choicefirst",0.2f);
    }    
    private void Choicefirst()
    {
        // Simulates a click on the first cell so a selection exists; it indexes cellList[0], so it
        // relies on the list having at least one cell.
        dragList.getTileList.cellList[0].gameObject.GetComponent<IntensifyCell>().onAllClick(dragList.getTileList.cellList[0].gameObject);
        ;
    }
    /// <summary>
    //发送强化按钮请求
    /// </summary>
    private void SendINTENSIFY_EQUIP()
    {        
        AppFacade.getInstance().SendNotification("sIntensifyEquip");
    }
    /// <summary>
    /// The selected cell's name, parsed to an int, is both the equipList key and a 1-based index
    /// into ServerGoldStrongData. Example: name "3" with data.number 3 stores data at
    /// ServerGoldStrongData[2] and uses it. If data.number is 5, or data is null, the cached entry
    /// [2] is used instead.
    /// </summary>
    public void InitData(msg.GoldStrong data = null)
    {
        Dictionary<int,EquipVO> equipList = PlayerData.getInstance().data.equipList;
        // Returns early when initUI has not yet created the icons.
        if (Bficon == null || Aficon==null) { return; }//当前没有选中任何装备
        Bficon.Url = equipList[int.Parse(IntensifyData.NowIntensifyBtn.name)].url;
        Aficon.Url = equipList[int.Parse(IntensifyData.NowIntensifyBtn.name)].url;
        msg.GoldStrong StrongData;
        if ((data == null) || (data.number != int.Parse(IntensifyData.NowIntensifyBtn.name)))
        {
            StrongData = IntensifyData.ServerGoldStrongData[int.Parse(IntensifyData.NowIntensifyBtn.name) - 1];
        }
        else
        {
            IntensifyData.ServerGoldStrongData[int.Parse(IntensifyData.NowIntensifyBtn.name) - 1] = data;
            StrongData = data;
        }
        EquipVO vo = equipList[int.Parse(IntensifyData.NowIntensifyBtn.name)];
        if(vo.Intensify==null )
        {
            Attrtxt.text="";
        }
        else
        {
            // Reads "<index>.Inlaytype" from the Inlay config. Type 1 takes the attack display,
            // and any other value takes the defence and hp display.
            int Inlaytype = JsonUtil.getInt(InlayconfigData, vo.index + ".Inlaytype");
            //武器
            if (Inlaytype == 1)
            {
                if (StrongData.curLevel >= vo.Intensify.maxLevel)
                {
                    Attrtxt.text = LanUtil.getValue(LanUtil.getValue(310285))+(vo.attack + vo.Intensify.Curattack);
                }
                else
                {
                    // Shows the total attack and the gain to the next level. Example: attack 100,
                    // Curattack 20 and Nextattack 30 give 120 followed by a green "+10". The
                    // bracketed hex codes are NGUI colour tags, and "[-]" closes one.
                    Attrtxt.text = LanUtil.getValue(LanUtil.getValue(310285)) + (vo.attack + vo.Intensify.Curattack) + "[-][007819] +" + (vo.Intensify.Nextattack - vo.Intensify.Curattack);
                }
            }
            else//防具
            {

                if (StrongData.curLevel >= vo.Intensify.maxLevel)
                {
                    Attrtxt.text = LanUtil.getValue(LanUtil.getValue(310286)) + "[82460a]" +(vo.defence + vo.Intensify.Curdefense) + "[-]\n"+LanUtil.getValue(LanUtil.getValue(310287))+"[82460a]" +(vo.hp + vo.Intensify.Curhp);
                }
                else
                {
                    Attrtxt.text = LanUtil.getValue(LanUtil.getValue(310286)) + "[82460a]" +(vo.defence + vo.Intensify.Curdefense) + "[-][-][007819]  +" + (vo.Intensify.Nextdefense - vo.Intensify.Curdefense) + "[-]\n"+LanUtil.getValue(LanUtil.getValue(310287))+"[82460a]" +(vo.hp + vo.Intensify.Curhp) + "[-][007819]  +" + (vo.Intensify.Nexthp - vo.Intensify.Curhp);
                }
            }
           
        }
       
        //判断是否满了下方提示
        bool isMax;
        // Max branch: both digit rows show maxLevel and the bar is full. Auto mode stops here, so
        // the repeat does not keep firing at max.
        if (vo.Intensify != null && StrongData.curLevel >= vo.Intensify.maxLevel)
        {
            Aficon.SetLocation(766, -228, 0);
           
            isMax = true;

            if (StrongData.curValue <= StrongData.maxValue)
            {
                Proficiency.text = LanUtil.getValue(LanUtil.getValue(310288));
            }
            else
            {
                // Shows the value above the cap. Example: curValue 130 and maxValue 100 display
                // 30.
                Proficiency.text = LanUtil.getValue(LanUtil.getValue(310289)) + (StrongData.curValue - StrongData.maxValue) + LanUtil.getValue(")");
            }
            setnum(BLV, vo.Intensify.maxLevel);
            setnum(ALV, vo.Intensify.maxLevel);
            Progres.setFillAmount(1);
            if(isauto)
            {
                CancelAotuIntensify();
            }
        }
        else
        {
            isMax = false;
            Aficon.SetLocation(766, -227, 0);
            Proficiency.text = "(" + StrongData.curValue + "/" + StrongData.maxValue + ")";
            bool isenough = MoneyConfig.isEnoughMoney(StrongData.money, 1);
            // The cost is shown divided by 10000, with a red colour tag when the player cannot
            // afford it; for example, money 50000 displays as 5.
            Glodtxt.text = isenough ? StrongData.money / 10000 + LanUtil.getValue(310290) : "[e61e1e]" + StrongData.money / 10000 + LanUtil.getValue(310290);
            needmoney=StrongData.money;
            
            // The next-level row shows curLevel + 1. Example: at level 7 the rows read 7 and 8.
            setnum(BLV, (int)StrongData.curLevel + 1);
            setnum(ALV, (int)StrongData.curLevel);

            // The cast to double makes the division fractional; for example, curValue 30 and
            // maxValue 120 fill the bar to 0.25.
            double rito = StrongData.curValue / (double)StrongData.maxValue;
            Progres.setFillAmount((float)rito);
        }
        // PlayEffe and PlayEffedouble read this to format their float text.
        IntensifyData.ExpNumAdd = (int)StrongData.unitValue;
        
        // At max, both strengthening buttons and the "next" label are hidden and the MAXp badge is
        // shown; below max it is the reverse.
        AotuIntensifyBtn.gameObject.SetActive(!isMax);
        IntensifyBtn.gameObject.SetActive(!isMax);
        MAXp.gameObject.SetActive(isMax);
        nextLab.gameObject.SetActive(!isMax);
        // Red-point state may change after strengthening, so every cell rechecks, then the
        // selected cell refreshes its own data.
        for (int i = 0; i < dragList.getTileList.cellList.Count; i++)
        {
            dragList.getTileList.cellList[i].GetComponent<IntensifyCell>().checkred();
        }
        if (IntensifyData.NowIntensifyBtn != null)
        {
            IntensifyData.NowIntensifyBtn.GetComponent<IntensifyCell>().updatedata();
        }

    }
    /// <summary>
    /// The perfect button replaces the other two only when the box is checked and needMaterial2 is
    /// true; every other combination shows the two normal buttons.
    /// </summary>
    private void OnPerfectBoxChange(bool state)
    {
        if (state && needMaterial2)
        {
            oneBtn.gameObject.SetActive(false);
            oneKeyBtn.gameObject.SetActive(false);
            perfectBtn.gameObject.SetActive(true);
        }
        else
        {
            oneBtn.gameObject.SetActive(true);
            oneKeyBtn.gameObject.SetActive(true);
            perfectBtn.gameObject.SetActive(false);
        }
    }
    
    /// <summary>
    /// 检测新手指引
    /// </summary>
    private void CheckNewbie()
    {
    }

        //播放成功动画
    public void PlayEffe()
    {
        // Destroying the previous UIEffect4 before PlayEffe4 creates a new one keeps only one copy
        // of that effect alive.
        FloatTextControl.addCenterSingleright(string.Format(LanUtil.getValue(310291), IntensifyData.ExpNumAdd));
        if (UIEffect4 != null)
        {
            Destroy(UIEffect4.gameObject);
        }
        PlayEffe4();
    }
    //之前的聚气效果
    public void PlayEffe1()
    {
        UIEffect2 = UICreate.createEffect(content, UrlManager.ModelPath("GUI_qianghualiuti", "effects/mainUI"), 766,- 226, 0, loadfish,true);
    }
    public void PlayEffe4()
    {
        UIEffect4 = UICreate.createEffect(content, UrlManager.ModelPath("GUI_ZTqianghua", "effects/mainUI"), 329, -226, 0, loadfish, true);
    }
    /// <summary>
    /// Clears all three effect slots before recreating them, so repeated calls do not stack copies.
    /// </summary>
    public void PlayEffedouble()
    {
        FloatTextControl.addCenterSingleright(string.Format(LanUtil.getValue(310291), IntensifyData.ExpNumAdd));
        if (UIEffect4 != null)
        {
            Destroy(UIEffect4.gameObject);
        }
        if (UIEffect5 != null)
        {
            Destroy(UIEffect5.gameObject);
        }
        if (UIEffect6 != null)
        {
            Destroy(UIEffect6.gameObject);
        }
        UIEffect5 = UICreate.createEffect(content, UrlManager.ModelPath("GUI_TYbaoza", "effects/mainUI"), 615, -225, 0, loadfish, true);
        PlayEffe4();
        UIEffect6 = UICreate.createEffect(content, UrlManager.ModelPath("GUI_ZTbaoji", "effects/mainUI"), 584, -420, 0, loadfish, true);
    }

    
    void loadfish(GameObject go)
    {
        // Load callback for every effect created in this class, giving each one render queue 3590.
        EffectUtil.SetRenderQueue(go.transform, 3590);
    }
    //立动态显示数字      
    public List<UISprite> show(int second, string sprName, int x, int y)
    {
        List<UISprite> numSprites = new List<UISprite>();
        int n = 0;

        string s = second.ToString();
        //定义长度
        int sLength = s.Length;
        for (int i = sLength; i > 0; i--)//逆序，正序值不对
        {
            UISprite sprite = UICreate.createUISprite(gameObject, sprName + (s[i - 1]), 0, 0, null, MyUISettings.number);
            sprite.depth = this.getParentDepth();
            sprite.transform.localPosition = new Vector3(-n * sprite.width * 0.9f + x, y);
            n++;
            numSprites.Add(sprite);
        }
        return numSprites;
    }
    //显示数字

    private void setnum(List<UISprite> numT,int num)
    {
        string s = num.ToString();

        for (int i = 0; i < numT.Count; i++)
        {
            numT[i].gameObject.SetActive(false) ;
        }
        //不能缓存前一个 因为位置并不确定
        for (int i = 0; i < s.Length; i++)
        {
            numT[i].gameObject.SetActive(true);
            // Example: num 12 gives s = "12", so numT[0] shows "2" and numT[1] shows "1".
            numT[i].spriteName = "qianghua_number_" + s[s.Length - 1 - i];
        }
        ///三位数 数字居中要变动 局部修改
        if (s.Length == 3)
        {
            for (int i = 0; i < 3; i++)
            {
                // The exact float comparison works because show placed this row at exactly y -258;
                // the other row is at -370.
                if (numT[i].transform.localPosition.y == -258)
                {
                    // Three digits start from the original x (510 or 781) and step 22.5 left each
                    // time. Two digits start 5 units left of that, and a single digit uses a fixed
                    // x.
                    numT[i].transform.localPosition = new Vector3(-i * 25 * 0.9f + 510, numT[i].transform.localPosition.y);
                }
                else
                {
                    numT[i].transform.localPosition = new Vector3(-i * 25 * 0.9f + 781, numT[i].transform.localPosition.y);
                }
            }
        }
        else if (s.Length == 2)
        {
            for (int i = 0; i < 2; i++)
            {
                if (numT[i].transform.localPosition.y == -258)
                {
                    // Example: two digits on the current row sit at 505 and 482.5.
                    numT[i].transform.localPosition = new Vector3(-i * 25 * 0.9f + 505, numT[i].transform.localPosition.y);
                }
                else
                {
                    numT[i].transform.localPosition = new Vector3(-i * 25 * 0.9f + 776, numT[i].transform.localPosition.y);
                }
            }
        }
        else if (s.Length == 1)
        {
            if (numT[0].transform.localPosition.y == -258)
            {
                numT[0].transform.localPosition = new Vector3(483, numT[0].transform.localPosition.y);
            }
            else
            {
                numT[0].transform.localPosition = new Vector3(766, numT[0].transform.localPosition.y);
            }
        
        }
    }
    /// <summary>
    /// Unloads unused assets after the base close, so the module atlas and effects can be freed.
    /// </summary>
    public override void onClose(UnityEngine.GameObject gameobject)
    {
        base.onClose(gameobject);
        LoadManager.WindowUnloadUnusedAssets();
    }
}
