/*
 * Builds and runs a panel for the player's beasts. initUI lays out a scrolling list of beasts on
 * the left, a portrait with five equipment slot icons in the middle, attribute text and a skill
 * list on the right, and three action buttons. OnStart registers a BeastMediaor, then either sends
 * "sBeastInfo" or, when BeastManager already holds data, calls UpdateData after 0.1 seconds.
 * UpdateData fills the list and counter and selects the first beast. ChargeChoose stores the
 * selection in m_beastPlayChoose and refreshes the middle area, the right area and the buttons
 * from it. The buttons post AppFacade notifications, and OpenHideEffect and ReturnUpdataEffect
 * switch effects off and on around a sub-panel.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using AssemblyCSharp;

public class BeastWindow : Window
{
    private int depth = 0;
    /// <summary>
    /// Local positions of the five slot icons. Index i matches m_listFive[i] and m_beastItem[i],
    /// and m_listEffectGo[i] once five images have been collected.
    /// </summary>
    Vector2[] m_iconPositon = { new Vector2(-86f, 156f), new Vector2(-243f, 29f), new Vector2(66f, 29f), new Vector2(-192f, -138f), new Vector2(20f, -138f) };//5个装备位置
    /// <summary>
    /// Registered in OnStart and removed by the name "BeastMediaor" in destroy.
    /// </summary>
    private BeastMediaor besatMediator;
    #region UI
    private GameObject m_leftGo;//左上角
    private GameObject m_middleGo;//中间
    private GameObject m_rightGo;//右侧
    private GameObject m_dragLeftList;//左边列表
    private GameObject m_dragRightDown;//右下角属性列表
    private LuaButtonList buttonList;

    /// <summary>
    /// Cached in initUI. OnStart reads m_isSendProxy from it right after initUI, so initUI must run
    /// first.
    /// </summary>
    BeastManager m_manager;
    Button m_putBtn;//下阵
    Button m_bagBtn;//强化
    Button m_fightBtn;//上阵

    /// <summary>
    /// Set only by ChargeChoose. UpdataMiddle, UpdataRight, UpdataBtn, UpdataEffect and the button
    /// handlers all dereference it, so a beast must be chosen before any of them runs.
    /// </summary>
    BeastListInfo m_beastPlayChoose;//玩家选中的神兽
    private List<DragNewCell> m_listLeft;
    /// <summary>
    /// Holds five icons created on the first UpdataMiddle call; later calls re-initialise these
    /// same icons.
    /// </summary>
    private List<BeastItemIcon> m_beastItem;

    private UIAtlasImage m_iconHead;
    private UILabel m_fightLabel;
    private UILabel m_attrLabel;

    private BeastSkillTip m_skillPanel;
    private UIEffect m_lianEffect;
    /// <summary>
    /// Filled by EffectFinish once the link effect has loaded. Code that toggles slot images checks
    /// that it holds at least five entries before indexing it.
    /// </summary>
    private List<GameObject> m_listEffectGo;//武芸图片
    private UIEffect m_activityEffect;
    UISprite m_zheZhao;
    UIPanel m_panelM;
    CustomInlayButton m_btnadd;//显示添加神兽出战人数的打开UI
    #endregion
    UISprite redPointBag; //升星按钮红点
    UISprite redPointFight;//出战按钮红点
    /// <summary>
    /// These six fields are scratch values written and read only inside UpdataRight.
    /// </summary>
    private double addATTR;
    private double addDES;
    private double addHP;
    private string attrStr;
    private string desStr;
    private string hpStr;
    /// <summary>
    /// Unloads unused assets and removes the mediator registered in OnStart before the base window
    /// tears down.
    /// </summary>
    public override void destroy()
    {
        LoadManager.UnloadUnusedAssets();
        AppFacade.getInstance().RemoveMediator("BeastMediaor");
        base.destroy();
    }
    protected override void OnStart()
    {
        // The mediator is registered before initUI and before "sBeastInfo" is sent.
        besatMediator = new BeastMediaor(this);
        AppFacade.getInstance().RegisterMediator(besatMediator);
        initUI();
        // When the data has already been fetched, the refresh is delayed by 0.1 s through Invoke,
        // which finds the method by the string "UpdateData". Renaming UpdateData breaks this call
        // silently.
        if (!m_manager.m_isSendProxy)
            AppFacade.getInstance().SendNotification("sBeastInfo");
        else
            Invoke("UpdateData", 0.1f);

    }
    /// <summary>
    /// Set by SetOpenData when the open data is the string "addBeast". OnLaterStart then opens the
    /// prompt for more fighting slots.
    /// </summary>
    bool showAddCount = false;
    /// <summary>
    /// A null value or any other string leaves showAddCount unchanged.
    /// </summary>
    public override void SetOpenData(object data)
    {
        if (data != null)
        {
            var str = data.ToString();
            switch (str)
            {
                case "addBeast":
                    showAddCount = true;
                    break;
            }
        }
    }
    protected void initUI()
    {
        GameObject wlistgo = new GameObject("ButtonList");
        buttonList = wlistgo.AddComponent<LuaButtonList>();
        wlistgo.layer = content.layer;
        wlistgo.transform.parent = content.transform;
        buttonList.setType(25, "BeastWindow", "ButtonSwitch");

        // The captured depth is the base for the add button and for the middle background image.
        depth = abu.depth;
        setSize(1000, 524);
        m_beastItem = new List<BeastItemIcon>();

        m_manager = BeastManager.GetInstance();
        m_listLeft = new List<DragNewCell>();
        m_listEffectGo = new List<GameObject>();
        gameObject.name = "BeastWindow";
        // The background widget sits at depth -1. Each layer above it takes the parent's depth
        // plus one, so the separators draw over the board.
        GameObject goback = UICreate.createGameObject(content, 500, -245, 0);
        UIWidget widg = goback.AddComponent<UIWidget>();
        widg.name = "myWidget";
        widg.SetDimensions(1000, 500);
        widg.depth = -1;
        UISprite backs = UICreate.createUISprite(widg.gameObject, "board2", 0, 16);
        backs.SetDimensions(960, 440);
        backs.depth = widg.depth + 1;

        UISprite backjange1 = UICreate.createUISprite(backs.gameObject, "window_jiange", -200, 0);
        backjange1.SetDimensions(40, 440);
        backjange1.depth = backs.depth + 1;

        UISprite backjange2 = UICreate.createUISprite(backs.gameObject, "window_jiange", 250, 0);
        backjange2.SetDimensions(40, 440);
        backjange2.depth = backs.depth + 1;

        m_leftGo = UICreate.createGameObject(content, 0, 0, 0);
        UICreate.createLabelType(m_leftGo, LanUtil.getValue(280006), 124, 75, -482, 1, 1, 22);
        m_fightLabel = UICreate.createLabelType(m_leftGo, "1/1", 124, 145, -482, 1, 1, 22);

        // Clicking calls AddCount, and pressing tints the sprite through ButtonPress.
        m_btnadd = UICreate.createCustomInlayButton(m_leftGo, "btnAdd", "btn_add", "btn_add"
            , "", 205, -489, this.AddCount, "MyUISettings");
        m_btnadd.depth = depth + 2;
        m_btnadd.onPress = ButtonPress;
        // m_data can still be null before the server reply arrives. In that case the button's
        // visibility is left as it is until UpdataFight sets it. The button stays visible only
        // while the total number of help slots is below m_maxFight.
        if (m_manager.m_data != null)
        {
            m_btnadd.gameObject.SetActive(m_manager.m_data.m_allHelpBattleCount < BeastData.getInstance().m_maxFight);
        }

        m_middleGo = UICreate.createGameObject(content, 635, -225, 0);
        m_middleGo.name = "middleGo";
        #region 遮罩
        // The middle panel renders from queue 3500 at one above the parent panel's depth.
        // OpenHideEffect disables this panel and ReturnUpdataEffect enables it again.
        m_panelM = m_middleGo.AddComponent<UIPanel>();
        m_panelM.renderQueue = UIPanel.RenderQueue.StartAt;
        m_panelM.startingRenderQueue = 3500;

        m_panelM.depth = getParentDepth() + 1;
        #endregion

        UICreate.createLabelType(content, LanUtil.getValue(280005), 116, 550, -430, 1, 1, 20);
        m_rightGo = UICreate.createGameObject(content, 880, -46, 0);
        m_attrLabel = UICreate.createLabelType(m_rightGo, "", 124, 0, -83, 180, 100, 20);
        m_attrLabel.pivot = UIWidget.Pivot.TopLeft;//左上
        m_attrLabel.transform.localPosition = new Vector3(-84, -35);
        m_attrLabel.spacingY = 10;

        Image midd = UICreate.createImage(content, UrlManager.GetImagesPath("bg/ls1.png"), 546, -226, 353, 352);
        midd.setDepth(depth + 1);
        midd.setEnable(false, false);

        // Both drag panels are vertical scroll areas placed one depth above the parent panel. The
        // left one holds the beast cells and the right one holds the skill cells.
        m_dragLeftList = UICreate.initDragPanel(m_leftGo.transform, "", new Vector4(0, -158, 303, 436), getParentDepth() + 1, true, null, UIScrollView.Movement.Vertical);
        m_dragLeftList.transform.localPosition = new Vector3(170, -74);

        m_dragRightDown = UICreate.initDragPanel(m_rightGo.transform, "", new Vector4(49, -53, 204, 190), getParentDepth() + 1, true, null, UIScrollView.Movement.Vertical);
        m_dragRightDown.transform.localPosition = new Vector3(-53, -243);

        // All three buttons share OnBtnClick, which dispatches on the GameObject name. The names
        // "putBtn", "bagBtn" and "fightBtn" must match the strings tested there.
        m_putBtn = UICreate.createButton(content, LanUtil.getValue(280007), 587, -481, 154, 56, 28);
        m_putBtn.name = "putBtn";
        m_putBtn.styleName = "ButtonOrange";
        m_putBtn.setDepth(2);
        m_putBtn.onClick = OnBtnClick;

        m_bagBtn = UICreate.createButton(content, LanUtil.getValue(280008), 746, -481, 154, 56, 28);
        m_bagBtn.styleName = "ButtonOrange";
        m_bagBtn.name = "bagBtn";
        m_bagBtn.setDepth(2);
        m_bagBtn.onClick = OnBtnClick;

        m_fightBtn = UICreate.createButton(content, LanUtil.getValue(280009), 905, -481, 154, 56, 28);
        m_fightBtn.name = "fightBtn";
        m_fightBtn.setDepth(2);
        m_fightBtn.styleName = "ButtonOrange";
        m_fightBtn.onClick = OnBtnClick;

        #region 特效初始化
        // When the link effect finishes loading, it calls EffectFinish, which collects the five
        // slot images from it.
        m_lianEffect = UICreate.createEffect(m_rightGo, UrlManager.ModelPath("GUI_lianxian", "effects/mainUI"), -262, -182, -2, this.EffectFinish, true);
        m_activityEffect = UICreate.createEffect(m_rightGo, UrlManager.ModelPath("GUI_zhuzhan", "effects/mainUI"), -332, -179, -2, null, true);
        #endregion

        UISprite borderTitle = UICreate.createUISprite(m_rightGo.gameObject, "board2", -5, 0, null, MyUISettings.atlas4);
        borderTitle.SetDimensions(196, 50);
        borderTitle.name = "property";
        borderTitle.depth = backs.depth + 1;
        UILabel ll = UICreate.createLabelType(borderTitle.gameObject, LanUtil.getValue(280003), 107, 0, 0, 1, 1, 24);
        ll.pivot = UIWidget.Pivot.Center;
        ll.transform.localPosition = Vector3.zero;

        //神兽技能
        UISprite borderTitle2 = UICreate.createUISprite(m_rightGo.gameObject, "board2", -5, -172, null, MyUISettings.atlas4);
        borderTitle2.SetDimensions(196, 50);
        borderTitle2.name = "property";
        borderTitle2.depth = backs.depth + 1;
        UILabel ll2 = UICreate.createLabelType(borderTitle2.gameObject, LanUtil.getValue(280004), 107, 0, 0, 1, 1, 24);
        ll2.pivot = UIWidget.Pivot.Center;
        ll2.transform.localPosition = Vector3.zero;
    }

    protected override void OnLaterStart()
    {
        base.OnLaterStart();
        // Runs after start, so the prompt opened by AddCount appears over a fully built window.
        if (showAddCount)
        {
            this.AddCount(null);
        }
    }

    /// <summary>
    /// Needs m_data with at least one beast, because index 0 is chosen as the initial selection.
    /// </summary>
    public void UpdateData()
    {
        updataLeft();
        UpdataFight();
        ChargeChoose(m_manager.m_data.m_beastInfoList[0]);
    }

    /// <summary>
    /// Creates the red dot lazily at (66,18) the first time it is shown and only toggles it
    /// afterwards. Hiding it before it has ever been created does nothing.
    /// </summary>
    private void SetEnterBagRedPoint(bool show)
    {
        if (show)
        {
            if (redPointBag == null)
            {
                redPointBag = UICreate.createUISprite(m_bagBtn.gameObject, "hongdian", 66, 18);
                redPointBag.depth = m_bagBtn.GetDepth() + 1;
            }
            else
            {
                redPointBag.gameObject.SetActive(true);
            }
        }
        else
        {
            if (redPointBag != null)
            {
                redPointBag.gameObject.SetActive(false);
            }
        }
    }



    /// <summary>
    /// Follows the same lazy create-then-toggle pattern as SetEnterBagRedPoint, but for the fight
    /// button.
    /// </summary>
    private void SetFightRedPoint(bool show)
    {
        if (show)
        {
            if (redPointFight == null)
            {
                redPointFight = UICreate.createUISprite(m_fightBtn.gameObject, "hongdian", 66, 18);
                redPointFight.depth = m_bagBtn.GetDepth() + 1;
            }
            else
            {
                redPointFight.gameObject.SetActive(true);
            }
        }
        else
        {
            if (redPointFight != null)
            {
                redPointFight.gameObject.SetActive(false);
            }
        }
    }


    /// <summary>
    /// 武艺中阵形图片 获取下
    /// </summary>
    /// <param name="goGameObject"></param>
    private void EffectFinish(GameObject goGameObject)
    {
        // Searches for children named "liut01" to "liut05" in order, so entry i lines up with slot
        // i only when all five are found.
        for (int i = 1; i < 6; i++)
        {
            Transform check = GetTransform(goGameObject.transform, "liut0" + i);
            if (check != null)
            {
                m_listEffectGo.Add(check.gameObject);
            }
        }

        // Applies the current selection right away, because UpdataMiddle may have run before the
        // effect loaded and skipped the images. Each of the first five slots shows its image only
        // when it holds an item.
        if (m_beastPlayChoose != null && m_listEffectGo.Count >= 5)
        {
            for (int i = 0; i < 5; i++)
            {
                if (m_beastPlayChoose.m_listFive[i] == null)
                {
                    m_listEffectGo[i].gameObject.SetActive(false);
                }
                else
                {
                    m_listEffectGo[i].gameObject.SetActive(true);
                }
            }
        }
    }

    /// <summary>
    /// 查找挂在下面的组件组件  getXXXchild
    /// </summary>
    /// <param name="check"></param>
    /// <param name="name"></param>
    /// <returns></returns>
    private Transform GetTransform(Transform check, string name)
    {
        // GetComponentsInChildren includes the starting transform itself and skips inactive
        // objects by default. The first transform whose name matches is returned, or null if none
        // does.
        Transform[] coms = check.GetComponentsInChildren<Transform>();
        foreach (Transform com in coms)
        {
            if (com.name == name)
            {
                return com;
            }
        }
        return null;
    }

    /// <summary>
    /// 左侧列表 更新
    /// </summary>
    public void updataLeft()
    {
        // Rebuilds the cell list from the current beast data. Each cell's red dot is cleared, then
        // set again if a beast with the same m_name appears in onUseBeastList. Matching is by
        // name, not by index.
        m_listLeft = DragNewSet.CreateDragList<BeastLeftCell>(m_dragLeftList, 1, 105, 303, "", m_manager.m_data.m_beastInfoList.ToArray().ToList<object>(), null);
        for (int i = 0; i < m_listLeft.Count; i++)
        {
            BeastLeftCell cell = m_listLeft[i] as BeastLeftCell;
            if (cell != null)
            {
                cell.SetRedPoint(false);
                for (int j = 0; j < BeastManager.GetInstance().onUseBeastList.Count; j++)
                {
                    if (cell.m_data.m_name == BeastManager.GetInstance().onUseBeastList[j].m_name)
                    {
                        cell.SetRedPoint(true);
                        break;
                    }
                }
            }
        }
        // After the cells are set, BeastManager refreshes its strengthen red points.
        BeastManager.GetInstance().UpdateStrongRedPoint();
    }
    /// <summary>
    /// 设置是浅层打开
    /// </summary>
    /// <returns></returns>
    private int getParentDepth()
    {
        // Reads the depth of the UIPanel on this window's parent. If the parent has no UIPanel,
        // the call throws. Child panels use this value plus an offset so they layer above the
        // window.
        return transform.parent.GetComponent<UIPanel>().depth;
    }
    /// <summary>
    /// 按钮
    /// </summary>
    /// <param name="go"></param>
    private void OnBtnClick(GameObject go)
    {
        if (go.transform.name == "putBtn")
        {
            // For a beast that is ONUSE, the put button sends "s_offBeastAll" directly. For
            // NOHELP, it first shows a confirm dialog whose OK calls OkClick. Any other state does
            // nothing.
            switch (m_beastPlayChoose.beastInfo.state)
            {
                case (int)BEAST_STATE.ONUSE:
                    AppFacade.getInstance().SendNotification("s_offBeastAll", m_beastPlayChoose.m_index);
                    break;
                case (int)BEAST_STATE.NOHELP:
                    MyAlert.cancelEnable = true;
                    MyAlert.getInstance().showWindow(LanUtil.getValue(280071), OkClick, "", null, 0, false, 24, 450, 250, 480, true);
                    break;
            }
        }
        else if (go.transform.name == "bagBtn")
        {
            // Effects are hidden before BeastBagPanel opens with the selected beast, and
            // ReturnUpdataEffect restores them afterwards.
            OpenHideEffect();
            AppFacade.getInstance().SendNotification("menuOpen", new ModuleParam("BeastBagPanel", 0, 0, null, m_beastPlayChoose));
        }
        else if (go.transform.name == "fightBtn")
        {
            // ONUSE sends "sBeastHelp" and NOHELP sends "sBeastNoHelp", both with the beast index.
            // NOUSE does nothing, and UpdataBtn also disables the button in that state.
            switch (m_beastPlayChoose.beastInfo.state)
            {
                case (int)BEAST_STATE.NOUSE:

                    break;
                case (int)BEAST_STATE.ONUSE:
                    AppFacade.getInstance().SendNotification("sBeastHelp", m_beastPlayChoose.m_index);
                    break;
                case (int)BEAST_STATE.NOHELP:
                    AppFacade.getInstance().SendNotification("sBeastNoHelp", m_beastPlayChoose.m_index);
                    break;
            }
        }
    }

    private void OkClick()
    {
        // Reads m_beastPlayChoose when OK is pressed, not when the dialog was opened.
        AppFacade.getInstance().SendNotification("s_offBeastAll", m_beastPlayChoose.m_index);
    }
    /// <summary>
    /// 左侧选中的整张图片上色。
    /// </summary>
    /// <param name="info"></param>
    public void ChargeChoose(BeastListInfo info)
    {
        m_beastPlayChoose = info;
        for (int i = 0; i < m_listLeft.Count; i++)
        {
            BeastLeftCell cell = m_listLeft[i] as BeastLeftCell;
            if (cell != null)
            {
                if (cell.m_data.m_index == info.m_index)
                {
                    cell.m_chooseBg.gameObject.SetActive(true);
                    cell.boadSprite.spriteName = "board4_2";
                    UpdataMiddle();
                    UpdataRight();
                    SetEnterBagRedPoint(false);
                    // The bag red dot is shown when the beast's name is in onUseBeastList and its
                    // state is anything other than 1.
                    for (int j = 0; j < BeastManager.GetInstance().onUseBeastList.Count; j++)
                    {
                        if (cell.m_data.m_name == BeastManager.GetInstance().onUseBeastList[j].m_name)
                        {
                            //1上阵 2出战
                            if (cell.m_data.beastInfo.state != 1)
                            {
                                SetEnterBagRedPoint(true);
                            }
                        }
                    }
                }
                else
                {
                    cell.m_chooseBg.gameObject.SetActive(false);
                    cell.boadSprite.spriteName = "board4_1";
                }
            }
        }
    }

    /// <summary>
    /// Returns true while the number of used help slots is below the total. Once the slots are
    /// full, it returns true only if some beast in state 2 scores below the given one. Example:
    /// with 2 of 2 slots used and a state-2 beast scoring 500, a candidate scoring 800 gives true.
    /// This method reads the BeastData singleton directly.
    /// </summary>
    private bool isGoodBeast(BeastListInfo beast)
    {
        if (BeastData.getInstance().m_hasHelpBattleCount < BeastData.getInstance().m_allHelpBattleCount)
        {
            return true;
        }
        else
        {
            for (int i = 0; i < BeastData.getInstance().m_beastInfoList.Count; i++)
            {
                if (BeastData.getInstance().m_beastInfoList[i].beastInfo.state == 2)
                {
                    if (BeastData.getInstance().m_beastInfoList[i].m_score < beast.m_score)
                    {
                        return true;
                    }
                }
            }
            return false;
        }
    }

    /// <summary>
    /// 外部强制更新
    /// </summary>
    public void UpdataInfoNow()
    {
        // Rebuilds the list, then reselects the beast with the same index from the fresh data, so
        // the new object replaces the old reference. If the index is gone, no cell is reselected.
        updataLeft();
        for (int i = 0; i < m_manager.m_data.m_beastInfoList.Count; i++)
        {
            if (m_beastPlayChoose.m_index == m_manager.m_data.m_beastInfoList[i].m_index)
            {
                ChargeChoose(m_manager.m_data.m_beastInfoList[i]);
            }
        }
    }
    /// <summary>
    /// 跳转至技能说明界面，并并设置浅深度
    /// </summary>
    /// <param name="data"></param>
    public void OpenSkillPane(BeastSkillData data)
    {
        // A null skill is ignored. The tip is created once at (520,-160) and reused after that.
        // Its depth is the parent depth plus 10, so it sits above the drag panels at plus 1.
        if (data == null)
        {
            return;
        }
        if (m_skillPanel == null)
        {
            m_skillPanel = UICreate.create<BeastSkillTip>(content, 520, -160, 0);
            m_skillPanel.initUI(data, getParentDepth() + 10);
        }
        else
        {
            m_skillPanel.initUI(data, getParentDepth() + 10);
            m_skillPanel.gameObject.SetActive(true);
        }
    }

    /// <summary>
    /// 中间框体 优先更新函数 
    /// </summary>
    public void UpdataMiddle()
    {
        //人头像路径
        if (m_iconHead != null)
        {
            // The portrait image is loaded from the "Beast" module atlas, using the beast index as
            // the image name.
            m_iconHead.Url = UrlManager.ModuleAtlasPath("Beast", m_beastPlayChoose.m_index.ToString());
        }
        else
        {
            m_iconHead = UICreate.createUIAtlasImage(m_middleGo, UrlManager.ModuleAtlasPath("Beast", m_beastPlayChoose.m_index.ToString()), -87, 0, 212, 224);
            m_iconHead.setDepth(3);
        }

        // The first call creates five icons at m_iconPositon. Later calls re-initialise those
        // icons by index. Both paths read m_listFive[0..4], so each beast needs at least five slot
        // entries.
        if (m_beastItem.Count > 0)
        {
            for (int i = 0; i < m_beastItem.Count; i++)
            {
                if (m_beastPlayChoose.m_listFive[i] != null)
                {
                    m_beastItem[i].Init(m_beastPlayChoose.m_listFive[i].itemId.ToString(), 0, 84, 84, m_beastPlayChoose.m_listFive[i].iMsg.star, 0, 1, -1, m_beastPlayChoose.m_index, m_beastPlayChoose.m_listFive[i].uuid, null);
                    // The continue skips only the slot image toggle. The icon has already been
                    // initialised, and the image is set later by EffectFinish.
                    if (m_listEffectGo.Count < 5)
                        continue;
                    m_listEffectGo[i].SetActive(true);
                }
                else
                {
                    m_beastItem[i].Init("", 0, 84, 84, 0, 0, 1, -1, m_beastPlayChoose.m_index, "", null);
                    if (m_listEffectGo.Count < 5)
                        continue;
                    m_listEffectGo[i].SetActive(false);
                }
            }
        }
        else
        {

            for (int i = 0; i < 5; i++)
            {
                BeastItemIcon itemIcon = UICreate.create<BeastItemIcon>(m_middleGo, m_iconPositon[i].x, m_iconPositon[i].y);
                //开始按位置信息
                if (m_beastPlayChoose.m_listFive[i] != null)
                {
                    itemIcon.Init(m_beastPlayChoose.m_listFive[i].itemId.ToString(), 0, 84, 84, m_beastPlayChoose.m_listFive[i].iMsg.star, 0, 1, -1, m_beastPlayChoose.m_index, m_beastPlayChoose.m_listFive[i].uuid, null);
                    if (m_listEffectGo.Count >= 5)
                        m_listEffectGo[i].SetActive(true);
                }
                else
                {
                    itemIcon.Init(""
                        , 0
                        , 84
                        , 84
                        , 0
                        , 0
                        , 1
                        , -1
                        , m_beastPlayChoose.m_index
                        , "", null);
                    if (m_listEffectGo.Count >= 5)
                        m_listEffectGo[i].SetActive(false);
                }
                m_beastItem.Add(itemIcon);
            }
        }
        // The button state depends on the newly selected beast, so it is refreshed last.
        UpdataBtn();
    }

    /// <summary>
    /// Tints the pressed sprite pale yellow (1,1,0.5) and restores white on release. The pressed
    /// GameObject must carry a UISprite.
    /// </summary>
    private void ButtonPress(GameObject go, bool state)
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
    /// 左边属性列表及技能列表更新
    /// </summary>
    public void UpdataRight()
    {
        // The bonus is the current value minus the base value. Subtracting x % 1 truncates it
        // toward zero. Example: attack 1234.7 with base 1000 gives 234.7 - 0.7 = 234, shown as
        // "1000+" then 234 in green NGUI colour markup. A bonus of zero or less shows the base
        // alone.
        addATTR = m_beastPlayChoose.beastInfo.combatAttr.attack - m_beastPlayChoose.m_attrBase[0];
        addATTR = addATTR - (addATTR % 1);
        if (addATTR > 0)
        {
            attrStr = m_beastPlayChoose.m_attrBase[0] + "+[41ff00]" + addATTR + "[-]";
        }
        else
        {
            attrStr = m_beastPlayChoose.m_attrBase[0].ToString();
        }
        addDES = m_beastPlayChoose.beastInfo.combatAttr.defense - m_beastPlayChoose.m_attrBase[1];
        if (addDES > 0)
        {
            desStr = m_beastPlayChoose.m_attrBase[1] + "+[41ff00]" + addDES + "[-]";
        }
        else
        {
            desStr = m_beastPlayChoose.m_attrBase[1].ToString();
        }
        addHP = m_beastPlayChoose.beastInfo.combatAttr.hp - m_beastPlayChoose.m_attrBase[2];
        addHP = addHP - (addHP % 1);
        if (addHP > 0)
        {
            hpStr = m_beastPlayChoose.m_attrBase[2] + "+[41ff00]" + addHP + "[-]";
        }
        else
        {
            hpStr = m_beastPlayChoose.m_attrBase[2].ToString();
        }
        // The localised format string takes three placeholders: attack, defense, then hp.
        m_attrLabel.text = string.Format(LanUtil.getValue(280021), attrStr, desStr, hpStr);
        UpdataEffect();
        // The skill list is rebuilt from m_skillList on every call.
        DragNewSet.CreateDragList<BeastSkillCel>(m_dragRightDown, 2, 105, 90, "", m_beastPlayChoose.m_skillList.ToArray().ToList<object>(), null);
    }

    private void UpdataEffect()
    {
        // The active effect shows only for NOHELP. NOUSE and ONUSE hide it, and other states leave
        // it unchanged.
        switch (m_beastPlayChoose.beastInfo.state)
        {
            case (int)BEAST_STATE.NOUSE:
                m_activityEffect.gameObject.SetActive(false);
                break;
            case (int)BEAST_STATE.ONUSE:
                m_activityEffect.gameObject.SetActive(false);
                break;
            case (int)BEAST_STATE.NOHELP:
                m_activityEffect.gameObject.SetActive(true);
                break;
        }
    }

    public void UpdataBtn()
    {

        // NOUSE hides the put button and disables the fight button. ONUSE shows both buttons, and
        // the fight red dot follows isGoodBeast. NOHELP swaps the fight label to another text and
        // clears the dot. Other states leave the buttons unchanged.
        switch (m_beastPlayChoose.beastInfo.state)
        {
            case (int)BEAST_STATE.NOUSE:
                m_putBtn.gameObject.SetActive(false);
                m_fightBtn.setText(LanUtil.getValue(280009));
                m_fightBtn.SetBtnGrayAndLabel(false);
                m_fightBtn.enable = false;
                SetFightRedPoint(false);
                break;
            case (int)BEAST_STATE.ONUSE:
                m_putBtn.gameObject.SetActive(true);
                m_fightBtn.setText(LanUtil.getValue(280009));
                m_fightBtn.ReSetBtnState(false);
                m_fightBtn.changeLabelColor(new Color32(130, 70, 10, 255));
                m_fightBtn.enable = true;
                SetFightRedPoint(isGoodBeast(m_beastPlayChoose));
                break;
            case (int)BEAST_STATE.NOHELP:
                m_putBtn.gameObject.SetActive(true);
                m_fightBtn.setText(LanUtil.getValue(280010));
                m_fightBtn.ReSetBtnState(false);
                m_fightBtn.changeLabelColor(new Color32(130, 70, 10, 255));
                m_fightBtn.enable = true;
                SetFightRedPoint(false);
                break;
        }
    }
    public void UpdataFight()
    {
        // Shows used slots over total slots, for example "1/3". The add button is hidden once the
        // total reaches m_maxFight.
        m_fightLabel.text = string.Format("{0}/{1}", m_manager.m_data.m_hasHelpBattleCount, m_manager.m_data.m_allHelpBattleCount);

        if (this.m_btnadd != null)
        {
            m_btnadd.gameObject.SetActive(m_manager.m_data.m_allHelpBattleCount < BeastData.getInstance().m_maxFight);
        }
    }
    private void UpdataSkill()
    {
    }

    /// <summary>
    /// 打开子界面隐藏部分特效。
    /// </summary>
    public void OpenHideEffect()
    {
        // Called before a sub-panel opens so the effects and the middle panel do not draw over it.
        m_lianEffect.gameObject.SetActive(false);
        m_activityEffect.gameObject.SetActive(false);
        m_panelM.enabled = false;
    }

    /// <summary>
    /// 关闭子界面更新部分特效。
    /// </summary>
    public void ReturnUpdataEffect()
    {
        // Re-applies the state rule through UpdataEffect instead of simply enabling the active
        // effect.
        m_lianEffect.gameObject.SetActive(true);
        UpdataEffect();
        m_panelM.enabled = true;
    }

    /// <summary>
    /// 点击扩充出战人数按钮
    /// </summary>
    /// <param name="go"></param>
    private void AddCount(GameObject go)
    {
        ToolVO vo = MoreUtil.getVoById(m_manager.m_data.m_costId);
        vo.counts = m_manager.m_data.m_costCount;
        MyIconTip.getInstance().showWindow(string.Format(LanUtil.getValue(280027), vo.name + "X" + m_manager.m_data.m_costCount, "1"), SendMsg, "", null, 0, false, 24, 400, 300, 480, true, vo);
    }

    private void SendMsg()
    {
        // Sends "sOpenBeastCount" only when the bag holds at least m_costCount of the cost item.
        // Otherwise it shows a floating message.
        if (PackListUtil.getInstance().getDragInfoVO(m_manager.m_data.m_costId, true).counts >= m_manager.m_data.m_costCount)
        {
            AppFacade.getInstance().SendNotification("sOpenBeastCount");
        }
        else
        {
            FloatTextControl.Show(LanUtil.getValue(280028));
        }
    }
}
