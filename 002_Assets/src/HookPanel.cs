/*
 * Builds a scrolling settings panel whose widgets mirror static options held in HookUtil: two
 * percentage sliders for life and magic, a two-way range choice, seven pickup checkboxes and
 * several on/off switches. OnStart creates every widget, seeds it from the current HookUtil value
 * and wires its handler. Each checkbox handler writes its new state straight back to HookUtil,
 * with 0 meaning ticked and 1 meaning cleared. Slider moves only clamp the value and refresh the
 * percentage label; the final percentage goes to SettingControl when a drag ends, as does the
 * range choice. A fixed header shows the remaining offline hook time and an add-time button.
 */
using System.Collections.Generic;
using AssemblyCSharp;
using UnityEngine;

public class HookPanel : BasePanel
{
    /// <summary>
    /// Returned by the panelName override; it starts as the HOOK_PANEL constant from SettingConfig.
    /// </summary>
    private string _panelName = SettingConfig.HOOK_PANEL;

    private UISlider[] slider = new UISlider[4];
    private UILabel[] lblSliderShow = new UILabel[2];

    private CheckBox[] autoUseDruagCheckBox = new CheckBox[3];

    private CheckBox[] autoUseScrollCheckBox = new CheckBox[2];

    /// <summary>
    /// One checkbox per pickup category; the box at index i is seeded from HookUtil.autoPick[i] and
    /// its handler writes back to the same index.
    /// </summary>
    private CheckBox[] autoPickUpCheckBox = new CheckBox[7];

    private CheckDots currentScreen;
    private CheckDots ThePoint;
    private UISprite keyDrug;
    private UISprite keySell;
    private CheckBox switchDevour;
    private CheckBox switchDevour_Soul;
    private UISprite keyDevour;
    private UISprite keyDevour_Soul;
    private CheckBox switchBuylife;
    private UISprite keyBuylife;
    private UISprite tittleGuajiBG_1;
    private UILabel jinDuTxt_Life;
    private UISlider sliderLife;
    private UILabel jinDuTxt_Magic;
    private UISlider sliderMagic;
    private DragList dragList;
    private CheckBox boxAutoSell;
    private CheckBox switchSell;
    private CheckBox boxAutoDevour;
    private CheckBox boxAutoDevourFaqi;
    private CheckBox switchfaDrug;
    private CheckBox switchTimelife;
    private bool isBuylife;
    private bool isDevour;
    private bool isSell;
    private CheckBox switchDrug;
    private UISprite keyPick;
    private bool isDrug = false;

    /// <summary>
    /// Title tint; RGB 60, 100, 110 is the same colour as the [3c646e] tags used in the value
    /// labels.
    /// </summary>
    private Color color1 = new Color(60/255f, 100/255f, 110/255f);

    public override string panelName
    {
        get
        {
            return _panelName;
        }
        set
        {
            _panelName = value;
        }
    }

    /// <summary>
    /// The drag list must exist first because the main board is parented to its scroll list, and
    /// dragList.refresh runs only after all content has been added. Every child of the board uses a
    /// TopLeft-based layout, so its y offsets run negative as rows go down.
    /// </summary>
    protected override void OnStart()
    {

        // Each row of the scrolling list is one item, 130 high; the tall board created below is
        // its scrollable content.
        dragList = new DragList(gameObject, new Vector4(-50, -144, 850, 404), DragList.Horizontal, "HookRragList");
        dragList.isHorizontalPage = false;
        dragList.setLocation(490, -110);
        // One above SettingWindow.depth so the list draws over the settings window.
        dragList.depth = SettingWindow.depth + 1;
        dragList.getTileList.maxPerLine = 1;
        dragList.getTileList.cellWidth = 0;
        dragList.getTileList.cellHeight = 130;

        int nHeight = 0;
        tittleGuajiBG_1 = UICreate.createUISprite(dragList.myDragScrollList.gameObject, "board2", -465, 58);
        // Negative depth keeps the board behind the widgets that are stacked on it at depth + 1
        // and above.
        tittleGuajiBG_1.depth = -3;
        // 1011 high, which reaches past the last divider at y -860; with the TopLeft pivot every
        // child offset counts down from the board's top edge.
        tittleGuajiBG_1.SetDimensions(830, 1011);
        tittleGuajiBG_1.pivot = UIWidget.Pivot.TopLeft;
        tittleGuajiBG_1.transform.localPosition = new Vector2(-470, 57);
        UILabel lifeTitle = UICreate.createLabel(tittleGuajiBG_1.gameObject, LanUtil.getValue(107102), 56, -30, 100, 30, 22);
        lifeTitle.color = color1;
        UISprite jtuG01 = UICreate.createUISprite(lifeTitle.gameObject, "dian_biaoshi1", -16, 0);
        jtuG01.SetDimensions(20, 20);
        lifeTitle.effectStyle = UILabel.Effect.None;
        UISprite lifeValueBg = UICreate.createUISprite(lifeTitle.gameObject, "iconx_kuang", 126, 0);
        lifeValueBg.height = 42;
        lifeValueBg.width = 100;

        // The label starts from the stored life percentage, so a stored 30 shows as 30%; [3c646e]
        // ... [-] is an NGUI colour tag around the text.
        jinDuTxt_Life = UICreate.createLabel(lifeValueBg.gameObject, "[3c646e]" + HookUtil.lifeAndMagic[0] + "%[-]", -25, 0, 100, 30, 24);
        jinDuTxt_Life.effectStyle = UILabel.Effect.None;
        UISprite lifeSliderBg = UICreate.createUISprite(tittleGuajiBG_1.gameObject, "jinducao", 588, -30);
        lifeSliderBg.SetDimensions(450, 22);
        // Groove, fill and thumb each sit one depth above the previous widget, so the thumb always
        // draws on top.
        lifeSliderBg.depth = tittleGuajiBG_1.depth + 1;

        UISlicedSprite lifeSliderFg = UICreate.createSlicedSprite(lifeSliderBg.gameObject, "Set_jindutiao1", MyUISettings.atlas, 0, 0);
        lifeSliderFg.SetDimensions(450, 17);
        lifeSliderFg.depth = lifeSliderBg.depth + 1;
        UISprite lifeThumb = UICreate.createUISprite(lifeSliderFg.gameObject, "Set_jindutiao2", 0, 0);
        lifeThumb.width = 35;
        lifeThumb.height = 45;
        lifeThumb.depth = lifeSliderFg.depth + 1;
        // The UISlider ties together the fill, groove and thumb assigned below, and the
        // BoxCollider sized to the fill lets the bar receive touches.
        sliderLife = lifeSliderFg.gameObject.AddComponent<UISlider>();
        // The float cast matters: integer 30 / 100 would give 0, while (float)30 / 100 gives 0.3.
        sliderLife.value = (float)HookUtil.lifeAndMagic[0] / 100;
        BoxCollider lifeCollider = lifeSliderFg.gameObject.AddComponent<BoxCollider>();
        lifeCollider.size = new Vector2(lifeSliderFg.width, lifeSliderFg.height);
        lifeCollider.isTrigger = true;

        sliderLife.foregroundWidget = lifeSliderFg;
        sliderLife.backgroundWidget = lifeSliderBg;
        sliderLife.thumb = lifeThumb.transform;
        // onChange only clamps and relabels while dragging; the value is saved once, in SaveHpNum,
        // when the drag finishes.
        sliderLife.onChange = AddLife();

        sliderLife.onDragFinished = SavaAddHP();

        UILabel magicTitle = UICreate.createLabel(tittleGuajiBG_1.gameObject, LanUtil.getValue(107103), 56, -95, 100, 30, 22);
        magicTitle.effectStyle = UILabel.Effect.None;
        magicTitle.color = color1;
        UISprite jtuG02 = UICreate.createUISprite(magicTitle.gameObject, "dian_biaoshi1", -16, 0);
        jtuG02.SetDimensions(20, 20);

        UISprite magicValueBg = UICreate.createUISprite(magicTitle.gameObject, "iconx_kuang", 126, 0);
        magicValueBg.height = 42;
        magicValueBg.width = 100;
        jinDuTxt_Magic = UICreate.createLabel(magicValueBg.gameObject, "[3c646e]" + HookUtil.lifeAndMagic[1] + "%[-]", -25, 0, 100, 30, 25);
        jinDuTxt_Magic.effectStyle = UILabel.Effect.None;
        UISprite magicSliderBg = UICreate.createUISprite(tittleGuajiBG_1.gameObject, "jinducao", 588, -95);
        magicSliderBg.SetDimensions(450, 22);
        magicSliderBg.depth = tittleGuajiBG_1.depth + 1;

        UISlicedSprite magicSliderFg = UICreate.createSlicedSprite(magicSliderBg.gameObject, "Set_jindutiao1", MyUISettings.atlas, 0, 0);
        magicSliderFg.SetDimensions(450, 17);
        magicSliderFg.depth = magicSliderBg.depth + 1;
        UISprite magicThumb = UICreate.createUISprite(magicSliderFg.gameObject, "Set_jindutiao2", 0, 0);
        magicThumb.width = 35;
        magicThumb.height = 45;
        magicThumb.depth = magicSliderFg.depth + 1;

        sliderMagic = magicSliderFg.gameObject.AddComponent<UISlider>();
        // Same setup as the life slider, but it reads the magic percentage from lifeAndMagic[1].
        sliderMagic.value = (float)HookUtil.lifeAndMagic[1] / 100;
        BoxCollider magicCollider = magicSliderFg.gameObject.AddComponent<BoxCollider>();
        magicCollider.size = new Vector2(magicSliderFg.width, magicSliderFg.height);
        magicCollider.isTrigger = true;

        sliderMagic.foregroundWidget = magicSliderFg;
        sliderMagic.backgroundWidget = magicSliderBg;
        sliderMagic.thumb = magicThumb.transform;
        sliderMagic.onChange = AddMagic();
        sliderMagic.onDragFinished = SaveMagicData();


        nHeight += 125;
        UISprite line1 = UICreate.createUISprite(tittleGuajiBG_1.gameObject, "Line", 420, -130);
        line1.SetDimensions(840, 6);

        UILabel lab41 = UICreate.createLabel(tittleGuajiBG_1.gameObject, LanUtil.getValue(107104), 56, -174, 100, 30, 24);
        lab41.effectStyle = UILabel.Effect.None;
        UISprite jtuG3 = UICreate.createUISprite(lab41.gameObject, "dian_biaoshi1", -16, 0);

        // Both dots share groupName "hook", and the selected one matches HookUtil.HangRange (1 for
        // Screen, 2 for Point). Their names are what HookRange passes to SettingControl, so
        // renaming them changes what is sent.
        currentScreen = UICreate.createCheckDots(tittleGuajiBG_1.gameObject, LanUtil.getValue(107105), 258, -174);
        currentScreen.groupName = "hook";
        currentScreen.Selected = (HookUtil.HangRange == 1 ? true : false);
        currentScreen.name = "Screen";
        currentScreen.onClick = HookRange;
        ThePoint = UICreate.createCheckDots(tittleGuajiBG_1.gameObject, LanUtil.getValue(107106), 500, -174);
        ThePoint.name = "Point";
        ThePoint.groupName = "hook";
        ThePoint.onClick = HookRange;
        ThePoint.Selected = (HookUtil.HangRange == 2 ? true: false);
        UISprite line = UICreate.createUISprite(tittleGuajiBG_1.gameObject, "Line", 420, -220);
        line.SetDimensions(840, 6);

        UILabel lab51 = UICreate.createLabel(tittleGuajiBG_1.gameObject, LanUtil.getValue(107107), 56, -247, 100, 30, 24);
        lab51.effectStyle = UILabel.Effect.None;
        UISprite jtuG4 = UICreate.createUISprite(lab51.gameObject, "dian_biaoshi1", -16, 0);
        jtuG4.SetDimensions(20, 20);

        //自动拾取
        CheckBox checkB1 = UICreate.createCheckBox(tittleGuajiBG_1.gameObject, LanUtil.getValue(107108), 75, -290);   //自动拾取白装备
        checkB1.setDepth(100);
        // A stored 0 means pick up, so the box starts ticked only when autoPick[0] is 0 and
        // cleared for any other value; all seven boxes follow this rule.
        checkB1.Selected = HookUtil.autoPick[0] != 0 ? false : true;
        autoPickUpCheckBox[0] = checkB1;
        checkB1.onClick = boxWhiteClick;
        
        CheckBox checkB2 = UICreate.createCheckBox(tittleGuajiBG_1.gameObject, LanUtil.getValue(107109), 267, -290);  //自动拾取蓝装备
        checkB2.setDepth(100);
        checkB2.Selected = HookUtil.autoPick[1] != 0 ? false : true;
        autoPickUpCheckBox[1] = checkB2;
        checkB2.onClick = boxBlueClick;
        
        CheckBox checkB3 = UICreate.createCheckBox(tittleGuajiBG_1.gameObject, LanUtil.getValue(107110), 477, -290);   //宝石
        checkB3.setDepth(100);
        checkB3.Selected = HookUtil.autoPick[2] != 0 ? false : true;
        autoPickUpCheckBox[2] = checkB3;
        checkB3.onClick = boxGemClick;
        
        CheckBox checkB4 = UICreate.createCheckBox(tittleGuajiBG_1.gameObject, LanUtil.getValue(107111), 615, -290);    //药剂
        checkB4.setDepth(100);
        checkB4.Selected = HookUtil.autoPick[3] != 0 ? false : true;
        autoPickUpCheckBox[3] = checkB4;
        checkB4.onClick = boxDrugClick;
        
        CheckBox checkB5 = UICreate.createCheckBox(tittleGuajiBG_1.gameObject, LanUtil.getValue(107112), 75, -345);   //项链
        checkB5.setDepth(100);
        checkB5.Selected = HookUtil.autoPick[4] != 0 ? false : true;
        autoPickUpCheckBox[4] = checkB5;     
        checkB5.onClick = boxNecklaceClick;

        CheckBox checkB6 = UICreate.createCheckBox(tittleGuajiBG_1.gameObject, LanUtil.getValue(107113), 267, -345);   //金钱
        checkB6.setDepth(100);
        checkB6.Selected = HookUtil.autoPick[5] != 0 ? false : true;
        autoPickUpCheckBox[5] = checkB6;
        checkB6.onClick = boxGoldClick;
        
        CheckBox checkB7 = UICreate.createCheckBox(tittleGuajiBG_1.gameObject, LanUtil.getValue(107114), 477, -345);   //其他
        checkB7.setDepth(100);
        checkB7.Selected = HookUtil.autoPick[6] != 0 ? false : true;
        autoPickUpCheckBox[6] = checkB7;
        checkB7.onClick = boxOtherClick;
        UISprite line4 = UICreate.createUISprite(tittleGuajiBG_1.gameObject, "Line", 420, -387);
        line4.SetDimensions(840, 6);

        UILabel lab31 = UICreate.createLabel(tittleGuajiBG_1.gameObject, LanUtil.getValue(107115), 56, -410, 100, 30, 24);
        lab31.effectStyle = UILabel.Effect.None;
        UISprite jtuG6 = UICreate.createUISprite(lab31.gameObject, "dian_biaoshi1", -16, 0);
        jtuG6.SetDimensions(20, 20);

        switchDrug = UICreate.createCheckBox(tittleGuajiBG_1.gameObject, LanUtil.getValue(107433), 74, -441);   //自动使用药剂
        switchDrug.setDepth(tittleGuajiBG_1.depth + 1);
        // Switches use the same 0-means-on rule: the box is ticked only when autoBuyDrug equals 0,
        // and SwitchDrugClick writes 0 or 1 back.
        switchDrug.Selected = HookUtil.autoBuyDrug == 0;
        switchDrug.onClick = SwitchDrugClick;

        switchfaDrug = UICreate.createCheckBox(tittleGuajiBG_1.gameObject, LanUtil.getValue(107434), 74, -477);   //自动使用法术
        switchfaDrug.setDepth(tittleGuajiBG_1.depth + 1);
        switchfaDrug.Selected = HookUtil.autofaBuyDrug == 0;
        switchfaDrug.onClick = SwitchDrugFaClick;
        UISprite line5 = UICreate.createUISprite(tittleGuajiBG_1.gameObject, "Line", 420, -500);
        line5.SetDimensions(840, 6);

        UILabel lab21 = UICreate.createLabel(tittleGuajiBG_1.gameObject, LanUtil.getValue(107117), 56, -524, 100, 30, 24);
        lab21.effectStyle = UILabel.Effect.None;
        UISprite jtuG7 = UICreate.createUISprite(lab21.gameObject, "dian_biaoshi1", -16, 0);
        jtuG7.SetDimensions(20, 20);

        switchDevour_Soul = UICreate.createCheckBox(tittleGuajiBG_1.gameObject, "[3c646e]" + LanUtil.getValue(LanUtil.getValue(310727)), 74, -574);   //吞噬发光的装备
        switchDevour_Soul.setDepth(tittleGuajiBG_1.depth + 1);
        // Ticked when SoulDevour is 0; SwitchDevourSoulClick keeps that mapping when it writes
        // back.
        switchDevour_Soul.Selected = HookUtil.SoulDevour == 0;
        switchDevour_Soul.onClick = SwitchDevourSoulClick;
        UISprite line2 = UICreate.createUISprite(tittleGuajiBG_1.gameObject, "Line", 420, -620);
        line2.SetDimensions(840, 6);

        UILabel lab11 = UICreate.createLabel(tittleGuajiBG_1.gameObject, LanUtil.getValue(107119), 56, -645, 100, 30, 24);
        lab11.effectStyle = UILabel.Effect.None;
        UISprite jtuG9 = UICreate.createUISprite(lab11.gameObject, "dian_biaoshi1", -16, 0);
        jtuG9.SetDimensions(20, 20);

        // Unlike the other switches, this box reads and writes the bool HookUtil.autoSwallowNoJC
        // directly instead of a 0/1 flag. It sits at y -714, below switchDevour at -680, even
        // though it is created first.
        boxAutoDevourFaqi = UICreate.createCheckBox(tittleGuajiBG_1.gameObject, "[3c646e]" + LanUtil.getValue(LanUtil.getValue(310728)), 74, -714);   //吞噬法宝和背包神器
        boxAutoDevourFaqi.setDepth(tittleGuajiBG_1.depth + 1);
        boxAutoDevourFaqi.Selected = HookUtil.autoSwallowNoJC;        
        boxAutoDevourFaqi.onClick = AutoDevourFaqiClick;

        switchDevour = UICreate.createCheckBox(tittleGuajiBG_1.gameObject, LanUtil.getValue(107120), 74, -680);   //吞噬装备
        switchDevour.setDepth(tittleGuajiBG_1.depth + 1);
        switchDevour.Selected = HookUtil.autoDevour == 0;
        switchDevour.onClick = SwitchDevourClick;
        UISprite line6 = UICreate.createUISprite(tittleGuajiBG_1.gameObject, "Line", 420, -740);
        line6.SetDimensions(840, 6);

        UILabel lab12 = UICreate.createLabel(tittleGuajiBG_1.gameObject, LanUtil.getValue(107121), 56, -760, 100, 30, 24);
        lab12.effectStyle = UILabel.Effect.None;
        UISprite jtuG8 = UICreate.createUISprite(lab12.gameObject, "dian_biaoshi1", -16, 0);
        jtuG8.SetDimensions(20, 20);

        // Shown at y -830, under switchTimelife at -795, although it is created before it.
        switchBuylife = UICreate.createCheckBox(tittleGuajiBG_1.gameObject, LanUtil.getValue(107435), 74, -830);   //使用复活药剂
        switchBuylife.setDepth(tittleGuajiBG_1.depth + 1);
        switchBuylife.Selected = HookUtil.autoRevive == 0;
        switchBuylife.onClick = SwitchBuylifeClick;

        switchTimelife = UICreate.createCheckBox(tittleGuajiBG_1.gameObject, LanUtil.getValue(107436), 74, -795);   //5分钟以上挂机兑换复活药剂时
        switchTimelife.setDepth(tittleGuajiBG_1.depth + 1);
        switchTimelife.Selected = HookUtil.autofiveRevive == 0;
        switchTimelife.onClick = SwitchTimelifeClick;
        UISprite line7 = UICreate.createUISprite(tittleGuajiBG_1.gameObject, "Line", 420, -860);
        line7.SetDimensions(840, 6);
        // Registers the board with SettingControl using its full size, 830 by 1011.
        SettingControl.getInstance().AddDragDropContaier(tittleGuajiBG_1.gameObject, tittleGuajiBG_1.width, tittleGuajiBG_1.height);

        // The header is parented to the panel rather than to the scrolling board, so it does not
        // move with the board's scroll content.
        UISprite timeHeaderBg = UICreate.createUISprite(gameObject, "board1", 436, -30);
        timeHeaderBg.depth = tittleGuajiBG_1.depth + 1;
        timeHeaderBg.SetDimensions(830, 45);
        UILabel timeTitle = UICreate.createLabel(timeHeaderBg.gameObject, LanUtil.getValue(107125), -396, 0, 100, 30, 24);
        timeTitle.effectStyle = UILabel.Effect.None;
        timeTitle.depth = 2;
        UISprite hookTimeBg = UICreate.createUISprite(timeHeaderBg.gameObject, "iconx_kuang", -65, 0);
        hookTimeBg.width = 190;
        hookTimeBg.height = 42;
        hookTimeBg.depth = timeHeaderBg.depth + 1;
        UILabel hookTimeLabel = UICreate.createLabel(hookTimeBg.gameObject, LanUtil.getValue(310729), 0, 0, 100, 30, 20);
        hookTimeLabel.pivot = UIWidget.Pivot.Center;
        hookTimeLabel.effectStyle = UILabel.Effect.None;
        hookTimeLabel.transform.localPosition = Vector2.zero;
        hookTimeLabel.fontSize = 24;


        // When the feature is open, the remaining timer is wrapped in a white colour tag;
        // otherwise a fixed localized text takes its place.
        if (FunctionManager.GetInstance().IsOpenedFunction("OfflineHook"))
        {//由能否打开离线挂机开关功能来决定是否显示挂机时间
            hookTimeLabel.text = "[ffffff]" + OffLineHookData.getInstances().remainHookTimer + "[-]";
        }
        else
        {
            hookTimeLabel.text = LanUtil.getValue(310730);
        }

        hookTimeLabel.depth = hookTimeBg.depth + 1;


        // The click goes to AddHookTime.AddTimeClick; BtnPress only tints the button while it is
        // held.
        CustomInlayButton btnTime = UICreate.createCustomInlayButton(timeHeaderBg.gameObject, "AddTime", "btnsmall_add", "btnsmall_add", "", 54, 0, AddHookTime.AddTimeClick);
        btnTime.onPress = BtnPress;
        btnTime.depth = timeHeaderBg.depth + 1;
       
        UILabel lab3 = UICreate.createLabel(gameObject, LanUtil.getValue(107126), 25, -480, 100, 30, 22);
        lab3.effectStyle = UILabel.Effect.None;
        dragList.refresh();
    }

    private void AutoDevourClick(GameObject go)
    {
        HookUtil.autoSwallowBySoulNoJC = boxAutoDevour.Selected;
    }

    private void AutoDevourFaqiClick(GameObject go)
    {
        HookUtil.autoSwallowNoJC = boxAutoDevourFaqi.Selected; 
    }
    private void AutoSellClick(GameObject go)
    {
        HookUtil.autoSellNoJC = boxAutoSell.Selected;
    }

    /// <summary>
    /// Ticked stores 0 and cleared stores 1, the same mapping OnStart used to seed the box.
    /// </summary>
    private void SwitchDevourSoulClick(GameObject go)
    {
        HookUtil.SoulDevour = switchDevour_Soul.Selected ? 0 : 1;
    }

    /// <summary>
    /// Each pickup handler reads the box at the index it writes; for example, ticking the necklace
    /// box (index 4) sets autoPick[4] to 0.
    /// </summary>
    void boxNecklaceClick(GameObject go)
    {
        HookUtil.autoPick[4] = autoPickUpCheckBox[4].Selected ? 0 : 1;
    }
    void boxDrugClick(GameObject go)
    {
        HookUtil.autoPick[3] = autoPickUpCheckBox[3].Selected ? 0 : 1;
    }
    void boxOtherClick(GameObject go)
    {
        HookUtil.autoPick[6] = autoPickUpCheckBox[6].Selected ? 0 : 1;
    }
    void boxGoldClick(GameObject go)
    {
        HookUtil.autoPick[5] = autoPickUpCheckBox[5].Selected ? 0 : 1;
    }
    void boxGemClick(GameObject go)
    {
        HookUtil.autoPick[2] = autoPickUpCheckBox[2].Selected ? 0 : 1;
    }
    void boxBlueClick(GameObject go)
    {
        HookUtil.autoPick[1] = autoPickUpCheckBox[1].Selected ? 0 : 1;
    }
    void boxWhiteClick(GameObject go)
    {
        HookUtil.autoPick[0] = autoPickUpCheckBox[0].Selected ? 0 : 1;
    }

    /// <summary>
    /// go is the clicked dot, so go.name is "Screen" or "Point" as set in OnStart; SettingControl
    /// decides what each name means.
    /// </summary>
    private void HookRange(GameObject go)
    {
        SettingControl.getInstance().HookRange(go.name);
    }

    /// <summary>
    /// Writes 0 when ticked and 1 when cleared, matching how OnStart seeded switchBuylife from
    /// autoRevive.
    /// </summary>
    private void SwitchBuylifeClick(GameObject go)
    {
        HookUtil.autoRevive = switchBuylife.Selected ? 0 : 1;
    }

    private void SwitchTimelifeClick(GameObject go)
    {
        HookUtil.autofiveRevive = switchTimelife.Selected ? 0 : 1;
    }

    private void SwitchDevourClick(GameObject go)
    {
        HookUtil.autoDevour = switchDevour.Selected ? 0 : 1;
    }

    private void SwitchSellClick(GameObject go)
    {
        HookUtil.autoSell = switchSell.Selected ? 0 : 1;
    }

    private void SwitchDrugClick(GameObject go)
    {
        HookUtil.autoBuyDrug = switchDrug.Selected ? 0 : 1;
    }

    private void SwitchDrugFaClick(GameObject go)
    {
        HookUtil.autofaBuyDrug = switchfaDrug.Selected ? 0 : 1;
    }

    /// <summary>
    /// Pressing tints the sprite pale yellow (1, 1, 0.5), and releasing always restores plain
    /// white.
    /// </summary>
    private static void BtnPress(GameObject go, bool state)
    {
        if (state)
        {
            go.GetComponent<UISprite>().color = new Color(1, 1, 0.5f);
        }
        else
        {
            go.GetComponent<UISprite>().color = Color.white;
        }
    }

    /// <summary>
    /// Builds a pack item view from a fixed item id, sets packType 4 and opens its detail view in
    /// the SETTING click context.
    /// </summary>
    private static void AddTimeClick(GameObject go)
    {
        ToolVO tvo = MoreUtil.PackVo("3090020010001");
        tvo.packType = 4;
        ItemDetailUtil.openDetail(PackConfig.cellClickType.SETTING, tvo);
    }

    /// <summary>
    /// Returns a new one-entry list for NGUI's onChange, so SliderLifeEvent_1 runs on every value
    /// change.
    /// </summary>
    private List<EventDelegate> AddLife()
    {
        List<EventDelegate> onChangeList = new List<EventDelegate>();
        onChangeList.Add(new EventDelegate(SliderLifeEvent_1));
        return onChangeList;
    }

    /// <summary>
    /// Clamps to 0.01..0.99 so the label and the saved value stay within 1 to 99. Dragging to 1.0
    /// snaps back to 0.99 and shows 99%, while 0.456 shows 45% because the int cast truncates.
    /// </summary>
    private void SliderLifeEvent_1()
    {
        if (sliderLife.value > 0.99f)
        {
            sliderLife.value = 0.99f;
        }
        else if (sliderLife.value < 0.01f)
        {
            sliderLife.value = 0.01f;
        }

        jinDuTxt_Life.text = string.Format("[3c646e]" + (int)(sliderLife.value * 100) + "%[-]");

    }

    /// <summary>
    /// Returns the method group as NGUI's drag-finished delegate, so SaveHpNum runs once per
    /// completed drag.
    /// </summary>
    private UIProgressBar.OnDragFinished SavaAddHP()
    {
        return SaveHpNum;
    }

    /// <summary>
    /// Uses the same truncating conversion as the label, so 0.456 is saved as 45 and the saved
    /// number matches what was shown.
    /// </summary>
    private void SaveHpNum()
    {
        SettingControl.getInstance().SliderLifeBar((int)(sliderLife.value * 100));
    }

    private UIProgressBar.OnDragFinished SaveMagicData()
    {
        return SaveMagic;
    }

    /// <summary>
    /// Magic counterpart of SaveHpNum; it reports the truncated percentage through
    /// SettingControl.SliderMagicBar.
    /// </summary>
    private void SaveMagic()
    {
        SettingControl.getInstance().SliderMagicBar((int)(sliderMagic.value * 100));
    }

    private List<EventDelegate>  AddMagic()
    {
        List<EventDelegate> onChangeList = new List<EventDelegate>();
        onChangeList.Add(new EventDelegate(SliderMagicEvent_1));
        return onChangeList;
    }


    /// <summary>
    /// Same 0.01..0.99 clamp as the life slider; the comparisons use double literals, but the
    /// stored bounds are the same floats.
    /// </summary>
    private void SliderMagicEvent_1()
    {
        if (sliderMagic.value > 0.99)
        {
            sliderMagic.value = 0.99f;
        }
        else if (sliderMagic.value < 0.01)
        {
            sliderMagic.value = 0.01f;
        }
        jinDuTxt_Magic.text = string.Format("[3c646e]" + (int)(sliderMagic.value * 100) + "%[-]");

    }

    /// <summary>
    /// Teardown sets HookControl's IsCanPickUp to true only while GlobalVar.hooking is set;
    /// otherwise it changes nothing.
    /// </summary>
    public override void dispose()
    {
        if (GlobalVar.hooking) HookControl.Instance.IsCanPickUp = true;
    }
}
