/*
 * Builds a VIP settings panel from NGUI widgets and keeps the panel's toggle state in its own
 * fields. OnStart first reads daily entries from the DailyTaskUtil config into pushList, then
 * CreateChildren builds three areas: a scrollable row per entry, a board with one toggle and four
 * vertical digit wheels, and a scrollable board with five more toggles. Every toggle flips its
 * track sprite between "guangbi" and "dakai", slides its knob child to x -35 or +35, and sets a
 * matching bool or isOpen flag. Each click handler first calls isCanUser, which blocks the change
 * and raises an alert when VipInfoVO has no remaining time. The wheels snap to 30-unit steps when
 * a drag ends, and widen their clip window while pressed.
 */
using System.Collections.Generic;
using System;
using UnityEngine;
using AssemblyCSharp;
using ProtoBuf;
using Ionic.Zlib;

/// <summary>
/// NGUI panel driven by the BasePanel lifecycle; OnStart is its only entry point here, and
/// everything else runs from widget callbacks registered in CreateChildren.
/// </summary>
public class VIPPanel : BasePanel
{
    string _panelName = "VIPPanel";
    override public string panelName
    {
        get
        {
            return this._panelName;
        }
        set
        {
            this._panelName = value;
        }
    }
    private CustomInlayButton LeftArrow;
    private CustomInlayButton RightArrow;
    //物品
    private List<UIAtlasImage> itemImgList;
    private List<UISprite> itemImgBgList;
    private int currentPage = 1;
    private int Configcount = 0;
    private DragList dragList;
    private UISprite imgBg;
    private UIAtlasImage img;
    private UISprite Bg;

    /// <summary>
    /// Holds one entry per usable key from the config's "shieldId" list. CreateChildren builds one
    /// row per entry, and SwitchActivity1Click finds the clicked entry by matching dailyKey against
    /// the switch GameObject's name.
    /// </summary>
    private List<LimitDaily_Push> pushList;
    private UISprite tittleGuajiBG_1;
    private List<GameObject> switchActivity;
    /// <summary>
    /// Each switch/key pair is a track sprite and its knob child. The track's spriteName is the
    /// toggle state ("dakai" on, anything else off), and the knob sits at x +35 when on and x -35
    /// when off.
    /// </summary>
    private UISprite switchDisturb;
    private UISprite keyDisturb;
    private UISprite switchBoosMsg;
    private UISprite keyBoosMsg;
    private UISprite switchChatMsg;
    private UISprite keyChatMsg;
    private UISprite switchDead;
    private UISprite keyDead;
    private UISprite switchHookStart;
    private UISprite keyHookStart;
    private UISprite switchTime;
    private UISprite keyTime;
    /// <summary>
    /// These four wheel colliders are created only when remainTime was above zero while the panel
    /// was built, and stay null otherwise; SwitchDisturbClick therefore null-checks each one before
    /// enabling or disabling it.
    /// </summary>
    private BoxCollider collider_h_f;
    private BoxCollider collider_s_f;
    private BoxCollider collider_h_l;
    private BoxCollider collider_s_l;
    public static int initIndex = -1;
    public static bool isHelper = false;
    /// <summary>
    /// The order matters: ReadLimitDailyData must fill pushList before CreateChildren loops over
    /// it. ReadLimitDailyData assigns a new list before any early return, so CreateChildren never
    /// sees a null list.
    /// </summary>
    protected override void OnStart()
    {
        Dictionary<string, object> _daily = DailyTaskUtil.GetInstance().config;
        ReadLimitDailyData(_daily);
        CreateChildren();
    }

    /// <summary>
    /// Expects the config to hold a "shieldId" list of keys and a "limit" dictionary keyed by the
    /// string form of those keys. If either is missing, the result is an empty list. Example:
    /// shieldId [3, 7] with only "3" present under limit yields one entry whose dailyKey is "3". A
    /// key that appears twice in shieldId yields two entries.
    /// </summary>
    void ReadLimitDailyData(Dictionary<string, object> data)
    {
        List<System.Object> keyList = JsonUtil.getMiniObject(data, "shieldId") as List<System.Object>;
        Dictionary<string, object> limitMiniObject = JsonUtil.getMiniObject(data, "limit") as Dictionary<string, object>;

        // Created before the null check, so callers get an empty list rather than null when the
        // config lacks either section.
        pushList = new List<LimitDaily_Push>();
        if (keyList == null || limitMiniObject == null)
            return;

        //key null限制
        for (int i = 0; i < keyList.Count; i++)
        {
            LimitDaily_Push push = new LimitDaily_Push();
            object compeityInfo;
            try
            {
                // The dictionary indexer throws for a key missing from "limit"; the catch skips
                // that key and leaves it out of pushList.
                compeityInfo = limitMiniObject[keyList[i].ToString()];
            } catch { continue; }

            push.dailyKey = keyList[i].ToString();
            push.name = JsonUtil.getString(compeityInfo, "name");
            push.openTime = JsonUtil.getString(compeityInfo, "openTime");
            // Starts off, which matches the "guangbi" sprite and the -35 knob position the row
            // switch is created with.
            push.isOpen = false;
            push.weeks = new List<string>();
            // Each entry under "week" is turned into display text by changeNumber before it is
            // stored.
            List<System.Object> list = JsonUtil.getMiniObject(compeityInfo, "week") as List<System.Object>;
            for (int j = 0; j < list.Count; j++)
            {
                push.weeks.Add(changeNumber(list[j].ToString()));
            }
            pushList.Add(push);
        }
    }

    /// <summary>
    /// Maps the strings "0" through "6" to localized text looked up through LanUtil. Any other
    /// value returns an empty string, which is still added to weeks and counts toward the
    /// more-than-six check in CreateChildren.
    /// </summary>
    string changeNumber(string num)
    {
        switch (num)
        {
            case "0":
                return LanUtil.getValue(107302);
            case "1":
                return LanUtil.getValue(103009);
            case "2":
                return LanUtil.getValue(103010);
            case "3":
                return LanUtil.getValue(103011);
            case "4":
                return LanUtil.getValue(103012);
            case "5":
                return LanUtil.getValue(103013);
            case "6":
                return LanUtil.getValue(103014);
            default:
                return "";
        }
    }

    /// <summary>
    /// Each of these holds the list index of the value its wheel last snapped to; the DragFinshed
    /// handlers write it through SetCurrentHeight's out parameter. Because the label lists are
    /// zero-padded counts, index 3 means the label "03". The _f fields belong to the left pair of
    /// wheels and the _l fields to the right pair.
    /// </summary>
    private int scondIndex_l = 0;
    private int hoursIndex_l = 0;
    private int scondIndex_f = 0;
    private int hoursIndex_f = 0;
    /// <summary>
    /// These hold the snap positions for the wheels. SetTimeHeightY fills them with multiples of
    /// 30, matching the grid cellHeight of 30, so each position lines up with one label.
    /// </summary>
    private List<int> scondHeight_Y = new List<int>();
    private List<int> hoursHeight_Y = new List<int>();
    /// <summary>
    /// Builds the whole widget tree in one pass: a left board with a header row and a DragList row
    /// per pushList entry, a right-hand board with a toggle and four digit wheels, a second
    /// DragList holding five labelled toggles, and footer labels. Every switch is created in the
    /// off state ("guangbi", knob at -35).
    /// </summary>
    public void CreateChildren()
    {
        tittleGuajiBG_1 = UICreate.createUISprite(gameObject, "board2"
                            , 250, -230
                            , null
                            , null);
        tittleGuajiBG_1.width = 480;
        tittleGuajiBG_1.height = 440;
        // A negative depth draws the board behind the widgets placed on and over it.
        tittleGuajiBG_1.depth = -3;

        UILabel dragListTitle_1_label = UICreate.createLabel(tittleGuajiBG_1.gameObject, LanUtil.getValue("107303"), 0, 0, 100, 30, 22);
        dragListTitle_1_label.pivot = UIWidget.Pivot.Center;
        dragListTitle_1_label.transform.localPosition = new Vector2(0, 194);
        dragListTitle_1_label.effectStyle = UILabel.Effect.None;
        //标题
        UISprite tittleGuajiBG_1_ImgBg = UICreate.createUISprite(tittleGuajiBG_1.gameObject, "board1"
                            , 0, 155
                            , null
                            , null);
        tittleGuajiBG_1_ImgBg.depth = tittleGuajiBG_1.depth + 1;
        tittleGuajiBG_1_ImgBg.width = 470;
        tittleGuajiBG_1_ImgBg.height = 40;

        UILabel tit1 = UICreate.createLabel(tittleGuajiBG_1_ImgBg.gameObject, LanUtil.getValue("107304"), -205, 0, 100, 30, 22);
        tit1.effectStyle = UILabel.Effect.None;
        // The "jiange" sprites at x -130, 20 and 120 are 3-unit-wide dividers between the four
        // header labels.
        UISprite switchActivity_1 = UICreate.createUISprite(tittleGuajiBG_1_ImgBg.gameObject, "jiange"
                            , -130, 0
                            , null
                            , SettingWindow.settingAtlas);
        switchActivity_1.depth = tittleGuajiBG_1_ImgBg.depth + 1;
        switchActivity_1.SetDimensions(3, 40);
        UILabel tit2 = UICreate.createLabel(tittleGuajiBG_1_ImgBg.gameObject, LanUtil.getValue("107305"), -75, 0, 100, 30, 22);
        tit2.effectStyle = UILabel.Effect.None;

        UISprite switchActivity_2 = UICreate.createUISprite(tittleGuajiBG_1_ImgBg.gameObject, "jiange"
                            , 20, 0
                            , null
                            , SettingWindow.settingAtlas);
        switchActivity_2.depth = tittleGuajiBG_1_ImgBg.depth + 1;
        switchActivity_2.SetDimensions(3, 40);

        UILabel tit3 = UICreate.createLabel(tittleGuajiBG_1_ImgBg.gameObject, LanUtil.getValue("107306"), 25, 0, 100, 30, 22);
        tit3.effectStyle = UILabel.Effect.None;

        UISprite switchActivity_3 = UICreate.createUISprite(tittleGuajiBG_1_ImgBg.gameObject, "jiange"
                            , 120, 0
                            , null
                            , SettingWindow.settingAtlas);
        switchActivity_3.depth = tittleGuajiBG_1_ImgBg.depth + 1;
        switchActivity_3.SetDimensions(3, 40);

        UILabel tit4 = UICreate.createLabel(tittleGuajiBG_1_ImgBg.gameObject, LanUtil.getValue("107307"), 150, 0, 100, 30, 23);
        tit4.effectStyle = UILabel.Effect.None;

        #region dragList
        // maxPerLine 1 with cellHeight 68 stacks the rows in a single column; each row is 63 high,
        // which leaves a 5-unit gap between rows.
        dragList = new DragList(tittleGuajiBG_1.gameObject
                , new Vector4(0, -135, 470, 340)
                , DragList.Horizontal, "dragList");
        dragList.depth = SettingWindow.depth + 1;
        dragList.setLocation(0, 93, 0);
        dragList.getTileList.maxPerLine = 1;
        dragList.getTileList.cellWidth = 0;
        dragList.getTileList.cellHeight = 68;
        for (int i = 0; i < pushList.Count; i++)
        {
            UISprite dragListImgBg_1 = UICreate.createUISprite(dragList.getTileList.gameObject, "board1"
            , 0, 105
            , null);

            // UIDragPanelContents lets a drag that starts on a row scroll the whole list. The
            // BoxCollider added below is what lets the row receive those drag events.
            dragListImgBg_1.gameObject.AddComponent<UIDragPanelContents>();
            dragListImgBg_1.depth = tittleGuajiBG_1_ImgBg.depth + 1;
            dragListImgBg_1.width = 465;
            dragListImgBg_1.height = 63;

            BoxCollider collider_t_1 = dragListImgBg_1.gameObject.AddComponent<BoxCollider>();
            collider_t_1.isTrigger = true;
            collider_t_1.size = new Vector2(dragListImgBg_1.width, dragListImgBg_1.height);

            // The week label is parented to this empty object at x -55 and centered on its origin,
            // so it stays centered at -55 whatever its length.
            GameObject labelBg_2 = UICreate.createGameObject(dragListImgBg_1.gameObject, -55, 0, 0);

            UILabel ImgBg_1_label_1 = UICreate.createLabel(dragListImgBg_1.gameObject, "[ffe600]" + pushList[i].name + "[-]", -225, 0, 100, 30, 20);
            ImgBg_1_label_1.depth = dragListImgBg_1.depth + 1;
            ImgBg_1_label_1.effectStyle = UILabel.Effect.None;

            UILabel ImgBg_1_label_2 = null;
            // An entry with more than six week values shows one fixed localized string. Otherwise
            // the values are joined with commas after a localized prefix. Example: weeks ["A",
            // "B"] gives prefix + "A,B".
            if (pushList[i].weeks.Count > 6)
                ImgBg_1_label_2 = UICreate.createLabel(labelBg_2, LanUtil.getValue("107308"), 0, 0, 100, 30, 20);
            else
            {
                string value = LanUtil.getValue("107309");
                for (int j = 0; j < pushList[i].weeks.Count; j++)
                {
                    value += pushList[i].weeks[j];
                    if (j < pushList[i].weeks.Count - 1)
                    {
                        value += ",";
                    }
                }
                ImgBg_1_label_2 = UICreate.createLabel(labelBg_2, value, 0, 0, 100, 30, 20);
            }
            ImgBg_1_label_2.depth = dragListImgBg_1.depth + 1;
            ImgBg_1_label_2.effectStyle = UILabel.Effect.None;
            ImgBg_1_label_2.pivot = UIWidget.Pivot.Center;
            ImgBg_1_label_2.transform.localPosition = new Vector2(0, 0);

            UILabel ImgBg_1_label_3 = UICreate.createLabel(dragListImgBg_1.gameObject, pushList[i].openTime, 45, 0, 100, 30, 20);
            ImgBg_1_label_3.depth = dragListImgBg_1.depth + 1;
            ImgBg_1_label_3.effectStyle = UILabel.Effect.None;

            // The switch object is named after dailyKey so SwitchActivity1Click can tie a click
            // back to its pushList entry. The handler finds the knob by the child name "btn_yuan".
            UISprite ImgBg_1_switchBg_1 = UICreate.createUISprite(dragListImgBg_1.gameObject, "guangbi"
                                , 175, 0
                                , SwitchActivity1Click);
            ImgBg_1_switchBg_1.depth = dragListImgBg_1.depth + 1;
            ImgBg_1_switchBg_1.name = pushList[i].dailyKey;

            UISprite ImgBg_1_switchKey_1 = UICreate.createUISprite(ImgBg_1_switchBg_1.gameObject, "btn_yuan"
                                , -35, 0
                                , null);
            ImgBg_1_switchKey_1.depth = dragListImgBg_1.depth + 1;
            // Sized to the sprite so the whole track, not just the knob, receives clicks.
            ImgBg_1_switchBg_1.gameObject.AddComponent<BoxCollider>()
                    .size = new Vector2(ImgBg_1_switchBg_1.width, ImgBg_1_switchBg_1.height);
        }
        #endregion dragList

        #region 标题
        UISprite Title_SetBg = UICreate.createUISprite(gameObject, "title"
                                , 678, -33
                                , null
                                , null);
        Title_SetBg.width = 370;
        Title_SetBg.height = 46;
        UILabel tit5 = UICreate.createLabel(Title_SetBg.gameObject, LanUtil.getValue("107310"), 0, 0, 100, 30, 22);
        tit5.effectStyle = UILabel.Effect.None;
        tit5.pivot = UIWidget.Pivot.Center;
        tit5.transform.localPosition = Vector2.zero;

        UISprite DisturbSetBg_1 = UICreate.createUISprite(gameObject, "board2"
                        , 680, -127
                        , null
                        , null);
        DisturbSetBg_1.depth = -3;
        DisturbSetBg_1.width = 360;
        DisturbSetBg_1.height = 140;

        UILabel DisturbSetBg_1_Label_1 = UICreate.createLabel(DisturbSetBg_1.gameObject, "[ffe600]" + LanUtil.getValue("107311"), -145, 35, 100, 30, 20);
        DisturbSetBg_1_Label_1.effectStyle = UILabel.Effect.None;
        UILabel DisturbSetBg_1_Label_2 = UICreate.createLabel(DisturbSetBg_1.gameObject, LanUtil.getValue("107312"), -60, -50, 100, 30, 18);
        DisturbSetBg_1_Label_2.effectStyle = UILabel.Effect.None;
        // switchDisturb must exist before the wheels are built, because each wheel's collider is
        // disabled right away while this sprite is still "guangbi".
        switchDisturb = UICreate.createUISprite(DisturbSetBg_1.gameObject, "guangbi"
                       , 110, 40
                       , SwitchDisturbClick);
        switchDisturb.depth = DisturbSetBg_1.depth + 1;
        keyDisturb = UICreate.createUISprite(switchDisturb.gameObject, "btn_yuan"
                            , -35, 0, null);
        keyDisturb.depth = switchDisturb.depth + 1;

        #region 时间
        // Both calls must run before the wheel loops below. setTimeTxt creates hoursList and
        // scondList, and SetTimeHeightY fills the snap positions the drag handlers use.
        setTimeTxt();
        SetTimeHeightY();

        // Each wheel is a 40x40 background holding a vertical UIScrollView whose UIGrid stacks one
        // label every 30 units. The grid's name identifies the wheel to HoursFristStart.
        UISprite time_h_f = UICreate.createUISprite(DisturbSetBg_1.gameObject, "s-jindudi", -121, -10, null, null);
        time_h_f.SetDimensions(40, 40);
        UIScrollView scrollView_h_f = NGUITools.AddChild<UIScrollView>(time_h_f.gameObject);
        scrollView_h_f.movement = UIScrollView.Movement.Vertical;
        scrollView_h_f.restrictWithinPanel = false;
        UIGrid grid_h_f = NGUITools.AddChild<UIGrid>(scrollView_h_f.gameObject);
        grid_h_f.maxPerLine = 1;
        grid_h_f.cellHeight = 30;   
        grid_h_f.cellWidth = 30;
        grid_h_f.gameObject.name = "hoursLab_F";
        // With remaining VIP time, the grid gets a tall collider so a drag anywhere on the column
        // scrolls it. Its size 750 and center -345 cover y from 30 down to -720, enclosing the 24
        // labels at 0 through -690. Without VIP time, only the background gets a collider, and a
        // press on it goes to SetTimeClick, which raises the alert.
        if (VipInfoVO.getInstance().remainTime > 0.0f)
        {
            collider_h_f = grid_h_f.gameObject.AddComponent<BoxCollider>();
            collider_h_f.size = new Vector2(50, 750);
            collider_h_f.center = new Vector2(0, -345);
            if (switchDisturb.spriteName == "guangbi")
                collider_h_f.enabled = false;
        }
        else
        {
            time_h_f.gameObject.AddComponent<BoxCollider>().size = time_h_f.localSize;
            UIEventListener.Get(time_h_f.gameObject).onPress = SetTimeClick;
        }
        grid_h_f.gameObject.AddComponent<UIDragScrollView>();
        // All four grids share this handler; it tells them apart by GameObject name.
        UIEventListener.Get(grid_h_f.gameObject).onPress = HoursFristStart;


        // The clip region of 40x40 shows one label at a time. SoftClip fades content at the clip
        // edges instead of cutting it off sharply.
        hoursUIPanel_f = scrollView_h_f.transform.GetComponent<UIPanel>();
        hoursUIPanel_f.clipping = UIDrawCall.Clipping.SoftClip;
        hoursUIPanel_f.baseClipRegion = new Vector4(0, 0, 40, 40);
        hoursUIPanel_f.depth = SettingWindow.depth + 1;
        // When a drag ends, the wheel is snapped to the nearest label.
        scrollView_h_f.onDragFinished = DragFinshedHours_F;

        for (int i = 0; i < hoursList.Count; i++)
        {
            UILabel scroll_1_label_1 = UICreate.createLabel(grid_h_f.gameObject, hoursList[i], 0, 0, 100, 30, 25);
            scroll_1_label_1.effectStyle = UILabel.Effect.None;
            scroll_1_label_1.pivot = UIWidget.Pivot.Center;
            scroll_1_label_1.transform.localPosition = Vector2.zero;
        }

        UISprite time_sl_f = UICreate.createUISprite(DisturbSetBg_1.gameObject, "s-jindudi", -62, -10, null, null);
        time_sl_f.SetDimensions(40, 40);
        UIScrollView scrollView_sl_f = NGUITools.AddChild<UIScrollView>(time_sl_f.gameObject);
        scrollView_sl_f.movement = UIScrollView.Movement.Vertical;
        scrollView_sl_f.restrictWithinPanel = false;
        UIGrid grid_sl_f = NGUITools.AddChild<UIGrid>(scrollView_sl_f.gameObject);
        grid_sl_f.maxPerLine = 1;
        grid_sl_f.cellHeight = 30;
        grid_sl_f.cellWidth = 30;
        grid_sl_f.gameObject.name = "scondLab_F";
        if (VipInfoVO.getInstance().remainTime > 0.0f)
        {
            collider_s_f = grid_sl_f.gameObject.AddComponent<BoxCollider>();
            // For the 60-label column, size 1820 and center -890 cover y from 20 down to -1800,
            // enclosing labels at 0 through -1770.
            collider_s_f.size = new Vector2(50, 1820);
            collider_s_f.center = new Vector2(0, -890);
            if (switchDisturb.spriteName == "guangbi")
                collider_s_f.enabled = false;
        }
        else
        {
            time_sl_f.gameObject.AddComponent<BoxCollider>().size = time_sl_f.localSize;
            UIEventListener.Get(time_sl_f.gameObject).onPress = SetTimeClick;
        }
        grid_sl_f.gameObject.AddComponent<UIDragScrollView>();
        UIEventListener.Get(grid_sl_f.gameObject).onPress = HoursFristStart;

        scondUIPanel_f = scrollView_sl_f.transform.GetComponent<UIPanel>();
        scondUIPanel_f.clipping = UIDrawCall.Clipping.SoftClip;
        scondUIPanel_f.baseClipRegion = new Vector4(0, 0, 46, 46);
        scondUIPanel_f.depth = SettingWindow.depth + 1;
        scrollView_sl_f.onDragFinished = DragFinshedScond_F;
        for (int i = 0; i < scondList.Count; i++)
        {
            UILabel scroll_1_label_2 = UICreate.createLabel(grid_sl_f.gameObject, scondList[i], 0, 0, 100, 30, 25);
            scroll_1_label_2.effectStyle = UILabel.Effect.None;
            scroll_1_label_2.pivot = UIWidget.Pivot.Center;
            scroll_1_label_2.transform.localPosition = Vector2.zero;
        }

        UISprite time_l_h = UICreate.createUISprite(DisturbSetBg_1.gameObject, "s-jindudi", 58, -10, null, null);
        time_l_h.SetDimensions(40, 40);
        UIScrollView scrollView_l_h = NGUITools.AddChild<UIScrollView>(time_l_h.gameObject);
        scrollView_l_h.movement = UIScrollView.Movement.Vertical;
        scrollView_l_h.restrictWithinPanel = false;
        UIGrid grid_l_h = NGUITools.AddChild<UIGrid>(scrollView_l_h.gameObject);
        grid_l_h.maxPerLine = 1;
        grid_l_h.cellHeight = 30;
        grid_l_h.cellWidth = 30;
        grid_l_h.gameObject.name = "hoursLab_L";
        // Same construction as the left hours wheel; this one writes hoursIndex_l and scondIndex_l
        // through its own drag-finished handler.
        if (VipInfoVO.getInstance().remainTime > 0.0f)
        {
            collider_h_l = grid_l_h.gameObject.AddComponent<BoxCollider>();
            collider_h_l.size = new Vector2(50, 750);
            collider_h_l.center = new Vector2(0, -345);
            if (switchDisturb.spriteName == "guangbi")
                collider_h_l.enabled = false;
        }
        else
        {
            time_l_h.gameObject.AddComponent<BoxCollider>().size = time_l_h.localSize;
            UIEventListener.Get(time_l_h.gameObject).onPress = SetTimeClick;
        }
        grid_l_h.gameObject.AddComponent<UIDragScrollView>();
        UIEventListener.Get(grid_l_h.gameObject).onPress = HoursFristStart;
        hoursUIPanel_l = scrollView_l_h.transform.GetComponent<UIPanel>();
        hoursUIPanel_l.clipping = UIDrawCall.Clipping.SoftClip;
        hoursUIPanel_l.baseClipRegion = new Vector4(0, 0, 40, 40);
        hoursUIPanel_l.depth = SettingWindow.depth + 1;
        scrollView_l_h.onDragFinished = DragFinshedHours_L;

        for (int i = 0; i < hoursList.Count; i++)
        {
            UILabel scroll_1_label_1 = UICreate.createLabel(grid_l_h.gameObject, hoursList[i], 0, 0, 100, 30, 25);
            scroll_1_label_1.effectStyle = UILabel.Effect.None;
            scroll_1_label_1.pivot = UIWidget.Pivot.Center;
            scroll_1_label_1.transform.localPosition = Vector2.zero;
        }

        UISprite time_l_s = UICreate.createUISprite(DisturbSetBg_1.gameObject, "s-jindudi", 118, -10, null, null);
        time_l_s.SetDimensions(40, 40);
        UIScrollView scrollView_l_s = NGUITools.AddChild<UIScrollView>(time_l_s.gameObject);
        scrollView_l_s.movement = UIScrollView.Movement.Vertical;
        scrollView_l_s.restrictWithinPanel = false;
        UIGrid grid_l_s = NGUITools.AddChild<UIGrid>(scrollView_l_s.gameObject);
        grid_l_s.maxPerLine = 1;
        grid_l_s.cellHeight = 30;
        grid_l_s.cellWidth = 30;
        grid_l_s.gameObject.name = "scondLab_L";
        if (VipInfoVO.getInstance().remainTime > 0.0f)
        {
            collider_s_l = grid_l_s.gameObject.AddComponent<BoxCollider>();
            collider_s_l.size = new Vector2(50, 1820);
            collider_s_l.center = new Vector2(0, -890);
            if (switchDisturb.spriteName == "guangbi")
                collider_s_l.enabled = false;
        }
        else
        {
            time_l_s.gameObject.AddComponent<BoxCollider>().size = time_l_s.localSize;
            UIEventListener.Get(time_l_s.gameObject).onPress = SetTimeClick;
        }
        grid_l_s.gameObject.AddComponent<UIDragScrollView>();
        UIEventListener.Get(grid_l_s.gameObject).onPress = HoursFristStart;

        scondUIPanel_l = scrollView_l_s.transform.GetComponent<UIPanel>();
        scondUIPanel_l.clipping = UIDrawCall.Clipping.SoftClip;
        scondUIPanel_l.baseClipRegion = new Vector4(0, 0, 40, 40);
        scondUIPanel_l.depth = SettingWindow.depth + 1;
        scrollView_l_s.onDragFinished = DragFinshedScond_L;
        for (int i = 0; i < scondList.Count; i++)
        {
            UILabel scroll_1_label_2 = UICreate.createLabel(grid_l_s.gameObject, scondList[i], 0, 0, 100, 30, 25);
            scroll_1_label_2.effectStyle = UILabel.Effect.None;
            scroll_1_label_2.pivot = UIWidget.Pivot.Center;
            scroll_1_label_2.transform.localPosition = Vector2.zero;
        }
        // A static separator label placed between the wheel columns.
        UILabel scroll_maohao = UICreate.createLabel(DisturbSetBg_1.gameObject, ":          --          :", -96, -7, 100, 30, 25);
        scroll_maohao.effectStyle = UILabel.Effect.None;
        #endregion
        #endregion
        #region 消息推送

        // Second scrolling list holding the message toggles. Its tile grid has cellHeight 75, but
        // the board below is added directly to the scroll content, so the board scrolls as a
        // single block.
        DragList HookPushDragList = new DragList(this.gameObject
                            , new Vector4(0, -80, 360, 245)
                            , DragList.Horizontal, "HookPushdragList");
        HookPushDragList.isHorizontalPage = false;
        HookPushDragList.depth = SettingWindow.depth + 2;

        HookPushDragList.setLocation(680, -245, 0);
        HookPushDragList.getTileList.maxPerLine = 1;
        HookPushDragList.getTileList.cellWidth = 0;
        HookPushDragList.getTileList.cellHeight = 75;

        // Parented to the DragList's scroll content so it moves with the list. The TopLeft pivot
        // makes child offsets count from the board's top-left corner: labels at x 10, switches at
        // x 285, and rows 80 apart starting at y -40 with divider lines between them.
        UISprite HookSetBg_1 = UICreate.createUISprite(HookPushDragList.myDragScrollList.gameObject
                        , "board2", -180, 44, null);
        HookSetBg_1.SetDimensions(360, 400);
        HookSetBg_1.depth = -3;
        HookSetBg_1.pivot = UIWidget.Pivot.TopLeft;
        HookSetBg_1.gameObject.name = "setBG_1";
        HookSetBg_1.transform.localPosition = new Vector2(-180, 44);




        UILabel HookSetBg_1_Label_1 = UICreate.createLabel(HookSetBg_1.gameObject, "[ffe600]" + LanUtil.getValue("107313"), 10, -40, 100, 30, 20);
        HookSetBg_1_Label_1.effectStyle = UILabel.Effect.None;
        switchBoosMsg = UICreate.createUISprite(HookSetBg_1.gameObject, "guangbi"
                       , 285, -40, SwitchBoosMsgClick);
        switchBoosMsg.depth = HookSetBg_1.depth + 1;
        keyBoosMsg = UICreate.createUISprite(switchBoosMsg.gameObject, "btn_yuan", -35, 0, null);
        keyBoosMsg.depth = switchBoosMsg.depth + 1;

        UISprite HookSetBg_1_lineBg_1 = UICreate.createUISprite(HookSetBg_1.gameObject, "line2"
                        , 180, -80, null);
        HookSetBg_1_lineBg_1.SetDimensions(360, 2);

        UILabel HookSetBg_1_Label_2 = UICreate.createLabel(HookSetBg_1.gameObject, "[ffe600]" + LanUtil.getValue("107314"), 10, -120, 100, 30, 20);
        HookSetBg_1_Label_2.effectStyle = UILabel.Effect.None;
        switchChatMsg = UICreate.createUISprite(HookSetBg_1.gameObject, "guangbi"
                       , 285, -120, SwitchChatMsgClick);
        switchChatMsg.depth = HookSetBg_1.depth + 1;
        keyChatMsg = UICreate.createUISprite(switchChatMsg.gameObject, "btn_yuan", -35, 0, null);
        keyChatMsg.depth = switchChatMsg.depth + 1;

        UISprite HookSetBg_1_lineBg_2 = UICreate.createUISprite(HookSetBg_1.gameObject, "line2"
                        , 180, -160, null);
        HookSetBg_1_lineBg_2.SetDimensions(360, 2);

        UILabel HookSetBg_1_Label_6 = UICreate.createLabel(HookSetBg_1.gameObject
                , "[ffe600]" + LanUtil.getValue("107315")
                , 10, -200, 100, 30, 20);
        HookSetBg_1_Label_6.effectStyle = UILabel.Effect.None;
        switchDead = UICreate.createUISprite(HookSetBg_1.gameObject
                       , "guangbi"
                       , 285, -200
                       , SwitchDeadClick);
        switchDead.depth = HookSetBg_1.depth + 1;
        keyDead = UICreate.createUISprite(switchDead.gameObject, "btn_yuan"
                            , -35, 0, null);
        keyDead.depth = switchDead.depth + 1;

        UISprite HookSetBg_1_lineBg_4 = UICreate.createUISprite(HookSetBg_1.gameObject, "line2"
                        , 180, -240, null);
        HookSetBg_1_lineBg_4.SetDimensions(360, 2);

        UILabel HookSetBg_1_Label_3 = UICreate.createLabel(HookSetBg_1.gameObject
                , "[ffe600]" + LanUtil.getValue("107316")
                , 10, -280, 100, 30, 20);
        HookSetBg_1_Label_3.effectStyle = UILabel.Effect.None;
        switchHookStart = UICreate.createUISprite(HookSetBg_1.gameObject, "guangbi"
                       , 285, -280
                       , SwitchHookStartClick);
        switchHookStart.depth = HookSetBg_1.depth + 1;
        keyHookStart = UICreate.createUISprite(switchHookStart.gameObject, "btn_yuan"
                            , -35, 0, null);
        keyHookStart.depth = switchHookStart.depth + 1;

        UISprite HookSetBg_1_lineBg_5 = UICreate.createUISprite(HookSetBg_1.gameObject, "line2"
                        , 180, -320, null);
        HookSetBg_1_lineBg_5.SetDimensions(360, 2);

        SettingControl.getInstance().AddDragDropContaier(HookSetBg_1.gameObject, HookSetBg_1.width, HookSetBg_1.height);

        UILabel HookSetBg_1_Label_4 = UICreate.createLabel(HookSetBg_1.gameObject, "[ffe600]" + LanUtil.getValue("107317"), 10, -360, 100, 30, 20);
        HookSetBg_1_Label_4.effectStyle = UILabel.Effect.None;
        switchTime = UICreate.createUISprite(HookSetBg_1.gameObject, "guangbi"
                       , 285, -360
                       , SwitchHookTimeClick);
        switchTime.depth = HookSetBg_1.depth + 1;
        keyTime = UICreate.createUISprite(switchTime.gameObject, "btn_yuan"
                            , -35, 0, null);
        keyTime.depth = switchTime.depth + 1;

        //帮助按钮
        UISprite question = UICreate.createUISprite(this.gameObject, "yiwen", 35, -485);
        UILabel label = UICreate.createLabel(this.gameObject, LanUtil.getValue("107318"), 72, -485, 100, 30, 20);
        // Without VIP time, extra localized text is appended to the footer label.
        if (VipInfoVO.getInstance().remainTime <= 0)
            label.text += LanUtil.getValue("107319");
        label.effectStyle = UILabel.Effect.None;
        UICreate.createLabel(this.gameObject, LanUtil.getValue("107320"), 470, -485, 100, 30, 18).effectStyle = UILabel.Effect.None;
        #endregion  
    }
    #region 时间－按钮消息－单击事件
    /// <summary>
    /// Only a press-down is checked. With no VIP time, isCanUser shows the alert; the release and
    /// every case with VIP time do nothing.
    /// </summary>
    private void SetTimeClick(GameObject go, bool state)
    {
        if (state)
        {
            if (!isCanUser())
            {
                return;
            }
        }
    }

    /// <summary>
    /// Snaps the wheel after a drag. The panel's current y is rounded to the nearest multiple of
    /// 30, the panel is moved there, and clipOffset is set to the opposite value so the clip window
    /// stays over the same spot while the content shifts. Example: y 47 snaps to 60, and
    /// scondIndex_l becomes 2.
    /// </summary>
    private void DragFinshedScond_L()
    {
        int indexY = SetCurrentHeight(scondUIPanel_l.gameObject.transform.localPosition.y, scondHeight_Y, out scondIndex_l);
        scondUIPanel_l.transform.localPosition = new Vector2(scondUIPanel_l.transform.localPosition.x, indexY);
        scondUIPanel_l.clipOffset = new Vector2(0, -indexY);
    }

    private void DragFinshedHours_L()
    {
        int indexY = SetCurrentHeight(hoursUIPanel_l.gameObject.transform.localPosition.y, hoursHeight_Y, out hoursIndex_l);
        hoursUIPanel_l.transform.localPosition = new Vector2(hoursUIPanel_l.transform.localPosition.x, indexY);
        hoursUIPanel_l.clipOffset = new Vector2(0, -indexY);
    }

    private void DragFinshedScond_F()
    {
        int indexY = SetCurrentHeight(scondUIPanel_f.gameObject.transform.localPosition.y, scondHeight_Y, out scondIndex_f);
        scondUIPanel_f.transform.localPosition = new Vector2(scondUIPanel_f.transform.localPosition.x, indexY);
        scondUIPanel_f.clipOffset = new Vector2(0, -indexY);
    }

    private void DragFinshedHours_F()
    {
        int indexY = SetCurrentHeight(hoursUIPanel_f.gameObject.transform.localPosition.y, hoursHeight_Y, out hoursIndex_f);
        hoursUIPanel_f.transform.localPosition = new Vector2(hoursUIPanel_f.transform.localPosition.x, indexY);
        hoursUIPanel_f.clipOffset = new Vector2(0, -indexY);
    }

    /// <summary>
    /// Builds zero-padded labels "00" through "23" and "00" through "59", so each label's list
    /// index equals its numeric value.
    /// </summary>
    private void setTimeTxt()
    {
        hoursList = new List<string>();
        scondList = new List<string>();

        for (int i = 0; i < 24; i++)
        {
            if (i < 10)
                hoursList.Add("0" + i.ToString());
            else
                hoursList.Add(i.ToString());
        }
        for (int j = 0; j < 60; j++)
        {
            if (j < 10)
                scondList.Add("0" + j.ToString());
            else
                scondList.Add(j.ToString());
        }
    }


    private List<string> hoursList;
    private List<string> scondList;
    private UIPanel hoursUIPanel_f;
    private UIPanel scondUIPanel_f;
    private UIPanel hoursUIPanel_l;
    private UIPanel scondUIPanel_l;
    /// <summary>
    /// The wheel panel chosen by the most recent HoursFristStart call; it is reused if a grid name
    /// matches none of the cases.
    /// </summary>
    private UIPanel currentPanel;
    /// <summary>
    /// Each bool mirrors one toggle's on/off sprite. isDisturb is also read by HoursFristStart to
    /// ignore wheel presses while that toggle is off.
    /// </summary>
    private bool isTime = false, isHookStart = false, isChatMsg = false, isDead = false, isBoosMsg = false, isDisturb = false;
    /// <summary>
    /// Called on both press and release of a wheel grid. The press is ignored when there is no VIP
    /// time or the toggle above the wheels is off. Otherwise the panel is picked from the grid's
    /// name; pressing widens the clip to 40x90 with 30-unit soft edges so the neighbouring labels
    /// show, and releasing restores the 40x40 window with 4-unit edges.
    /// </summary>
    private void HoursFristStart(GameObject go, bool state)
    {
        if (!isCanUser())
        {
            return;
        }
        if (!isDisturb)
        {
            return;
        }
        switch (go.name)
        {
            case "hoursLab_F":
                currentPanel = hoursUIPanel_f;
                break;

            case "scondLab_F":
                currentPanel = scondUIPanel_f;
                break;
            case "hoursLab_L":
                currentPanel = hoursUIPanel_l;
                break;
            case "scondLab_L":
                currentPanel = scondUIPanel_l;
                break;
        }
        if (state)
        {

            currentPanel.baseClipRegion = new Vector4(0, 0, 40, 90);
            currentPanel.clipSoftness = new Vector2(4, 30);
        }
        else {
            currentPanel.baseClipRegion = new Vector4(0, 0, 40, 40);
            currentPanel.clipSoftness = new Vector2(4, 4);
        }
    }
    /// <summary>
    /// Appends 0, 30, …, 690 (24 values) and 0, 30, …, 1770 (60 values), one per label. Because the
    /// method appends, it is called only once, from CreateChildren.
    /// </summary>
    private void SetTimeHeightY()
    {
        for (int i = 0; i < 24; i++)
        {
            hoursHeight_Y.Add(i * 30);
        }

        for (int i = 0; i < 60; i++)
        {
            scondHeight_Y.Add(i * 30);
        }
    }

    /// <summary>
    /// Returns the list value nearest to height and reports its index through j. A negative height
    /// is clamped to 0, so it always snaps to the first label. The list is assumed to be ascending.
    /// Example: height 47 in [0, 30, 60, 90] gives distances 47, 17, 13, then 43; the scan stops
    /// there and returns 60 with j = 2. A height beyond the last value scans to the end and returns
    /// the last value.
    /// </summary>
    private int SetCurrentHeight(float height, List<int> list, out int j)//当前位置      当前的数组                 下标
    {
        j = 0;
        var index = 0;
        var needMoveHeight = float.MaxValue;

        if (height < 0)
        {
            height = 0;
        }
        for (int i = 0; i < list.Count; i++)
        {
            // height is already non-negative at this point, so this is the plain distance between
            // a snap position and the current height.
            var moveH = Math.Abs(Math.Abs((float)list[i]) - Math.Abs(height));

            if (moveH < needMoveHeight)
            {
                needMoveHeight = moveH;
                index = i;
            }
            else
            {
                // Because the list ascends, distances shrink until the nearest value is passed and
                // then grow, so the first increase ends the search. On a tie, the earlier index is
                // kept.
                break;
            }
        }
        j = index;

        return list[index];
    }

    /// <summary>
    /// All five toggles follow the same pattern. After the VIP check, "dakai" switches to "guangbi"
    /// with the knob at -35 and the flag cleared; any other sprite name switches to "dakai" with
    /// the knob at +35 and the flag set.
    /// </summary>
    private void SwitchHookTimeClick(GameObject go)//计时器
    {
        if (!isCanUser())
        {
            return;
        }
        if (switchTime.spriteName == "dakai")
        {
            switchTime.spriteName = "guangbi";
            keyTime.transform.localPosition = new Vector2(-35, 0);
            isTime = false;
        }
        else
        {
            switchTime.spriteName = "dakai";
            keyTime.transform.localPosition = new Vector2(35, 0);
            isTime = true;
        }
    }
    private void SwitchHookStartClick(GameObject go)//挂机开始
    {
        if (!isCanUser())
        {
            return;
        }
        if (switchHookStart.spriteName == "dakai")
        {
            switchHookStart.spriteName = "guangbi";
            keyHookStart.transform.localPosition = new Vector2(-35, 0);
            isHookStart = false;
        }
        else
        {
            switchHookStart.spriteName = "dakai";
            keyHookStart.transform.localPosition = new Vector2(35, 0);
            isHookStart = true;
        }
    }
    private void SwitchDeadClick(GameObject go)//死亡
    {
        if (!isCanUser())
        {
            return;
        }
        if (switchDead.spriteName == "dakai")
        {
            switchDead.spriteName = "guangbi";
            keyDead.transform.localPosition = new Vector2(-35, 0);
            isDead = false;
        }
        else
        {
            switchDead.spriteName = "dakai";
            keyDead.transform.localPosition = new Vector2(35, 0);
            isDead = true;
        }
    }
    private void SwitchChatMsgClick(GameObject go)//聊天消息
    {
        if (!isCanUser())
        {
            return;
        }
        if (switchChatMsg.spriteName == "dakai")
        {
            switchChatMsg.spriteName = "guangbi";
            keyChatMsg.transform.localPosition = new Vector2(-35, 0);
            isChatMsg = false;
        }
        else
        {
            switchChatMsg.spriteName = "dakai";
            keyChatMsg.transform.localPosition = new Vector2(35, 0);
            isChatMsg = true;
        }
    }
    private void SwitchBoosMsgClick(GameObject go)//BOSS消息
    {
        if (!isCanUser())
        {
            return;
        }
        if (switchBoosMsg.spriteName == "dakai")
        {
            switchBoosMsg.spriteName = "guangbi";
            keyBoosMsg.transform.localPosition = new Vector2(-35, 0);
            isBoosMsg = false;
        }
        else
        {
            switchBoosMsg.spriteName = "dakai";
            keyBoosMsg.transform.localPosition = new Vector2(35, 0);
            isBoosMsg = true;
        }
    }
    /// <summary>
    /// Besides flipping isDisturb, this toggle enables or disables the four wheel colliders, so the
    /// wheels can only be dragged while it is on.
    /// </summary>
    private void SwitchDisturbClick(GameObject go)//防打扰模式
    {
        if (!isCanUser())
        {
            return;
        }
        if (switchDisturb.spriteName == "dakai")
        {
            switchDisturb.spriteName = "guangbi";
            keyDisturb.transform.localPosition = new Vector2(-35, 0);
            isDisturb = false;
            // Null checks are needed because these colliders exist only if there was VIP time when
            // the panel was built.
            if (collider_h_f != null) collider_h_f.enabled = false;
            if (collider_s_f != null) collider_s_f.enabled = false;
            if (collider_h_l != null) collider_h_l.enabled = false;
            if (collider_s_l != null) collider_s_l.enabled = false;
        }
        else
        {
            switchDisturb.spriteName = "dakai";
            keyDisturb.transform.localPosition = new Vector2(35, 0);
            isDisturb = true;
            if (collider_h_f != null) collider_h_f.enabled = true;
            if (collider_s_f != null) collider_s_f.enabled = true;
            if (collider_h_l != null) collider_h_l.enabled = true;
            if (collider_s_l != null) collider_s_l.enabled = true;
        }
    }
    #endregion

    /// <summary>
    /// The gate that every toggle handler calls. With remainTime at or below zero it shows a
    /// localized alert whose action callback is EnterOpenVIP and returns false, and the caller then
    /// leaves its toggle unchanged.
    /// </summary>
    private bool isCanUser()
    {
        if (VipInfoVO.getInstance().remainTime <= 0.0f)
        {
            MyAlert.getInstance().showWindow(LanUtil.getValue("107321"), EnterOpenVIP, LanUtil.getValue("103007"));
            return false;
        }
        return true;
    }

    /// <summary>
    /// Finds the first pushList entry whose dailyKey equals the clicked switch's name, flips that
    /// switch's sprite and knob, and sets the entry's isOpen to match. With duplicate keys, only
    /// the first matching entry's flag is updated.
    /// </summary>
    private void SwitchActivity1Click(GameObject go)//接收每日信息
    {
        if (!isCanUser())
        {
            return;
        }
        for (int i = 0; i < pushList.Count; i++)
        {
            if (pushList[i].dailyKey == go.name)
            {
                string str = go.GetComponent<UISprite>().spriteName;
                if (str == "dakai")
                {
                    go.GetComponent<UISprite>().spriteName = "guangbi";
                    go.transform.FindChild("btn_yuan").transform.localPosition = new Vector2(-35, 0);
                    pushList[i].isOpen = false;
                }
                else
                {
                    go.GetComponent<UISprite>().spriteName = "dakai";
                    go.transform.FindChild("btn_yuan").transform.localPosition = new Vector2(35, 0);
                    pushList[i].isOpen = true;
                }
                break;
            }
        }
    }
    /// <summary>
    /// The remaining time is checked again when the alert's callback runs, because it may have
    /// changed since the alert opened. The "menuOpen" notification opens one of two Lua windows
    /// depending on whether any VIP time remains.
    /// </summary>
    private void EnterOpenVIP()
    {
        if (VipInfoVO.getInstance().remainTime <= 0.0f)
        {
            AppFacade.getInstance().SendNotification("menuOpen"
                     , LuaUtil.getModuleParam("Lua_ExtremeBuyVipWindow", 0, 0, null));
        }
        else {
            AppFacade.getInstance().SendNotification("menuOpen"
                     , LuaUtil.getModuleParam("Lua_VipprivilegeWindow", 0, 0, null));
        }
    }
    //推送
    public class LimitDaily_Push
    {
        /// <summary>
        /// The key string from "shieldId". It is also the name given to the row's switch object so
        /// clicks can be matched back to this entry.
        /// </summary>
        public string dailyKey;
        public string name;
        /// <summary>
        /// Display strings produced by changeNumber, which may include empty strings for values
        /// outside "0" to "6".
        /// </summary>
        public List<string> weeks;
        public string openTime;
        /// <summary>
        /// Mirrors the row's switch: it is set true when the sprite turns "dakai" and false when it
        /// turns "guangbi".
        /// </summary>
        public bool isOpen;
    }
}
