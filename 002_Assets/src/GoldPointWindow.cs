/*
 * Runs a gold-point prize draw screen: a left list of career buttons whose selection opens room
 * for grade rows, a right list of parts for the chosen career and grade, and a ring of sixteen
 * prize slots with a moving highlight. Selection events come in through the static m_OnClickSelect
 * delegate to UpdataDataPanle, which shifts list cells, swaps the right-hand views and reloads
 * parts from the manager. The draw button sends sGetGoldWinning. UpdataReward fills and shuffles
 * the ring for a part, and PlayGame sets the stop slot so Update can spin the highlight, slow it
 * over the last slots and stop there. On stopping it sends sRunningEnd and unlocks input, and a
 * second later InTheEnd shows and opens the won item.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Linq;
using AssemblyCSharp;
using msg;

public class GoldPointWindow : ActvityBaseWindow
{
    /// <summary>
    /// Registered in OnStart and removed by name in destroy, so destroy relies on OnStart having
    /// run.
    /// </summary>
    private GoldPoinMediaor mediator;
    private LuaButtonList m_buttonList;

    private GameObject m_leftGo;
    private GameObject m_rightOneGo;
    private GameObject m_rightTwoGo;
    private GameObject m_tipAndPart;
    private UILabel m_tip;
    public DragList dragList;
    public DragList m_dragPartList;

    private GoldPointManager m_manager;
    /// <summary>
    /// Static, so every window instance shares it. initUI sets it from the manager's show grade and
    /// a grade selection overwrites it. It drives the money check and the cost label.
    /// </summary>
    static public int m_grade = -1;
    private int tweenHeight;

    /// <summary>
    /// occo above zero names a career row and grade above zero a grade row; -1 means that level is
    /// not part of the event.
    /// </summary>
    public delegate void ObjectDelegate(bool isSelected, int occo = -1, int grade = -1);
    GoldPoinButtonCell cell;
    List<GoldPointRewardItem> m_itemList;
    /// <summary>
    /// Local position of each ring slot, index-aligned with m_itemList; the highlight moves between
    /// these points.
    /// </summary>
    List<Vector3> m_itemLocation;
    private Button m_toGetGold;
    private UISprite m_historyBtn;

    /// <summary>
    /// Points at UpdataDataPanle once initUI runs; because it is static, a newer window instance
    /// replaces the handler.
    /// </summary>
    public static ObjectDelegate m_OnClickSelect;

    private int m_occu;
    /// <summary>
    /// Career ids currently chosen; UpdataDataPanle leaves it with at most one entry after every
    /// call.
    /// </summary>
    private List<int> m_chooseList;
    private List<GoldPointManager.GoldButtonData> m_nowPart;
    private UILabel m_money;

    private UISprite m_chooseSpri;
    /// <summary>
    /// Ring index where the highlight rests. PlayGame starts the spin from it, and InTheEnd moves
    /// it to the stop slot.
    /// </summary>
    private int m_cooseIndex;
    private ToolImage m_bigMoney;
    private iTween m_tween;
    private GameObject obj;
    private GoldPointRewardItem m_itemPlay;
    /// <summary>
    /// Checked before sending sRunningEnd at the end of a spin; the draw button sets it true.
    /// </summary>
    private bool isSend = true;
    private UIEffect m_effect;
    private ToolImage m_centerGame;
    private OccuGradePart m_part;
    private GameObject m_goShade;
    private LuaActvityButtonList buttonList;

    /// <summary>
    /// Unregisters the mediator created in OnStart and clears the shared compound cell before the
    /// base teardown.
    /// </summary>
    public override void destroy()
    {
        AppFacade.getInstance().RemoveMediator(mediator.MediatorName);
        CompoundCenter.NowCompoundCell = null;
        LoadManager.UnloadUnusedAssets();
        base.destroy();
    }

    protected override void OnStart()
    {
        styleName = styleType;
        mediator = new GoldPoinMediaor(this);
        AppFacade.getInstance().RegisterMediator(mediator);

        setSize(1000, 570);
        gameObject.name = "GoldPointWindow";
        initUI();
    }

    public override void show()
    {
        // Set before base.show so the base class sees the flag while showing.
        isHaveModel = true;
        base.show();
    }

    protected void initUI()
    {
        GameObject buttonList_go = new GameObject();
        buttonList = buttonList_go.AddComponent<LuaActvityButtonList>();
        buttonList_go.name = "ButtonList";
        // The child takes content's layer so it renders with the rest of the window.
        buttonList_go.layer = content.layer;
        buttonList_go.transform.parent = content.transform;

        buttonList.setType(2, "GoldPointWindow", "ButtonSwitch", 22, 0);
        buttonList.setLocation(-23, 23, 0);

        CompoundCenter.NowCompoundCell = null;
        m_itemList = new List<GoldPointRewardItem>();
        m_itemLocation = new List<Vector3>();
        m_chooseList = new List<int>();
        m_part = new OccuGradePart();

        m_manager = GoldPointManager.GetInstance();
        m_grade = m_manager.ReturnShowGrade();
        m_OnClickSelect = UpdataDataPanle;

        m_leftGo = UICreate.createGameObject(content);
        m_leftGo.name = "left";
        // This clip region (x 1, y -208, 258 by 480) is restored verbatim in UpdataDataPanle when
        // no career stays chosen, so both places must change together.
        dragList = new DragList(m_leftGo, new Vector4(1f, -208f, 258f, 480f), DragList.Horizontal, "dragList");
        // Cell height 62 is also the per-grade row height that SetPosition uses to shift cells.
        dragList.setCell<GoldPoinButtonCell>(62, 242, 1, 1, 0f, 0);
        dragList.setLocation(157, -51, 0);
        dragList.setBarVisible(false);
        int iDepth = getParentDepth() + 1;
        dragList.depth = iDepth;

        dragList.onComplete = onComplete;
        // The manager's careers become the cells; LaterSet, SetPosition and UpdataDataPanle find
        // cells by matching cell names against career ids.
        dragList.setListData(m_manager.m_occuList.ToArray().ToList<object>());
        // The shade is an invisible click-catching layer over the left list: its panel sits 25
        // above the parent depth, its collider spans 230 by 518 and its sprite has zero alpha. It
        // is on while a draw runs and off when a reward arrives or the spin ends.
        m_goShade = UICreate.createGameObject(m_leftGo, 128f, -225f, 0f);
        m_goShade.AddComponent<UIPanel>().depth = getParentDepth() + 25;
        m_goShade.AddComponent<BoxCollider>().size = new Vector3(230f, 518f, 0f);
        UISprite shade = UICreate.createUISprite(m_goShade, "board9", 0f, 0f);
        shade.color = new Color(0f, 0f, 0f, 0f);
        m_goShade.SetActive(false);

        UISprite fenjianSprite = UICreate.createUISprite(m_leftGo, "window_jiange", 300f, -257f);
        fenjianSprite.SetDimensions(62, 478);
        fenjianSprite.transform.localEulerAngles = new Vector3(0, 0, 180);

        m_rightOneGo = UICreate.createGameObject(content);
        m_rightOneGo.name = "rightPart";
        UISprite windowShowSprite = UICreate.createUISprite(m_leftGo, "board2", 496f, -258f);
        windowShowSprite.SetDimensions(948, 482);

        m_tipAndPart = UICreate.createGameObject(m_rightOneGo);
        m_dragPartList = new DragList(m_tipAndPart, new Vector4(168f, -160f, 696f, 440f), DragList.Horizontal, "dragList");
        m_dragPartList.setCell<GoldPoinPartCell>(105, 340, 2, 1, 0f, 0);
        m_dragPartList.setLocation(450, -74, 0);
        m_dragPartList.setBarVisible(false);
        m_dragPartList.depth = iDepth;

        // The first parts come from the player's own career and the manager's show grade, which
        // matches the cell that LaterSet selects.
        m_nowPart = new List<GoldPointManager.GoldButtonData>(m_manager.GetPartList(PlayerData.getInstance().data.career, m_manager.ReturnShowGrade()));
        m_dragPartList.setListData(m_nowPart.ToArray().ToList<object>());
        m_tip = UICreate.createLabelType(m_rightOneGo, LanUtil.getValue(221002), 101024, 577, -243, 1, 1, 20);
        m_tip.depth = iDepth + 3;

        m_rightTwoGo = UICreate.createGameObject(content, 28, -6, 0);
        m_rightTwoGo.name = "rightWard";
        Image showSprite = UICreate.createImage(m_rightTwoGo, UrlManager.GetImagesPath("bg/dscj_bg.jpg"), 598, -253, 702, 475);
        showSprite.setEnable(false, false);

        m_toGetGold = UICreate.createButton(m_rightTwoGo, LanUtil.getValue("221000"), 594, -354, 154, 56);
        m_toGetGold.styleName = "ButtonSure";
        // OnBtnClick dispatches on this name, so renaming the object stops the click from working.
        m_toGetGold.name = "toGetGold";
        m_toGetGold.setDepth(iDepth + 2);
        m_toGetGold.onClick = OnBtnClick;

        m_historyBtn = UICreate.createUISprite(m_rightTwoGo, "iconb_jilu", 755f, -345f, OnBtnClick);
        m_historyBtn.depth = iDepth + 2;
        // Matched by name in OnBtnClick, in the same way as toGetGold.
        m_historyBtn.name = "historyBtn";
        UILabel historyLabel = UICreate.createLabelType(m_historyBtn.gameObject, LanUtil.getValue(221004), 101, 0, -19, 1, 1);
        historyLabel.depth = iDepth + 3;

        GameObject moneyGo = UICreate.createGameObject(m_rightTwoGo, 634, -300, 0);
        moneyGo.name = "moneyGo";
        UILabel moneyTitleLabel = UICreate.createLabelType(moneyGo, LanUtil.getValue(221003), 101024, -164, 0, 1, 1, 20);
        moneyTitleLabel.depth = iDepth + 2;
        m_money = UICreate.createLabelType(moneyGo, "", 101, -89, 0, 1, 1, 20);
        // Left pivot makes the cost text grow rightward from x -85.
        m_money.pivot = UIWidget.Pivot.Left;
        m_money.transform.localPosition = new Vector3(-85, 0, 0);
        m_money.depth = iDepth + 2;
        UISprite moneySprite = UICreate.createUISprite(moneyGo, "btnsmall_kuang", -13, 0);
        moneySprite.SetDimensions(167, 40);
        moneySprite.depth = iDepth;
        UISprite moneyImage = UICreate.createUISprite(moneyGo, "money_1", -112, 0);
        moneyImage.depth = iDepth + 1;
        moneyImage.SetDimensions(48, 38);

        // Origin of the prize ring. Slot positions, the highlight, the flying copy in PlayTween
        // and the centre prize all use its local space.
        obj = UICreate.createGameObject(m_rightTwoGo, 310, -89, 0);
        m_chooseSpri = UICreate.createUISprite(obj, "frame_xuanzhong", 0f, 0f);
        m_chooseSpri.depth = iDepth + 4;
        m_bigMoney = UICreate.createGameObject(moneyGo, -37, 76, 0).AddComponent<ToolImage>();
        m_bigMoney.setPackImageDepth(iDepth);
        m_bigMoney.setSize(72, 72);
        m_bigMoney.showItemCount = false;
        m_bigMoney.isBindImageShow = false;

        // The same item string is opened with a get-link click type by OnBtnClick when money is
        // short.
        m_bigMoney.Value = MoreUtil.PackVo("3990040000001");
        m_bigMoney.cellType = PackConfig.cellClickType.GETURL;
        // Hidden while a draw runs; showEffect turns it back on.
        m_effect = UICreate.createEffect(m_bigMoney.gameObject, UrlManager.ModelPath("dianshichengjin", "effects/mainUI"), -120f, -10f, 0f);

        // The four loops lay out sixteen slots 115 apart as a clockwise ring: six across the top
        // from x 0 to 575, three down the right side, five back along the bottom at y -345 from x
        // 460 to 0, and two up the left at y -230 and -115. Index order therefore follows the
        // ring, which Update relies on when it maps progress to a slot.
        for (int i = 0; i < 6; i++)
        {
            GoldPointRewardItem item = UICreate.create<GoldPointRewardItem>(obj);
            item.Init();
            item.transform.localPosition = new Vector3(115f * i, 0);
            m_itemLocation.Add(new Vector3(115f * i, 0));
            m_itemList.Add(item);
        }
        for (int i = 0; i < 3; i++)
        {
            GoldPointRewardItem item = UICreate.create<GoldPointRewardItem>(obj);
            item.Init();
            item.transform.localPosition = new Vector3(575, -115 * (i + 1));
            m_itemLocation.Add(new Vector3(575, -115 * (i + 1)));
            m_itemList.Add(item);
        }
        for (int i = 0; i < 5; i++)
        {
            GoldPointRewardItem item = UICreate.create<GoldPointRewardItem>(obj);
            item.Init();
            item.transform.localPosition = new Vector3(-115 * i + 460, -345);
            m_itemLocation.Add(new Vector3(-115 * i + 460, -345));
            m_itemList.Add(item);
        }
        for (int i = 0; i < 2; i++)
        {
            GoldPointRewardItem item = UICreate.create<GoldPointRewardItem>(obj);
            item.Init();
            item.transform.localPosition = new Vector3(0, i * 115 - 230);
            m_itemLocation.Add(new Vector3(0, i * 115 - 230));
            m_itemList.Add(item);
        }
        // The reward view stays hidden until SetShowFalse(false) runs in UpdataReward.
        m_rightTwoGo.gameObject.SetActive(false);
    }

    void onComplete(GameObject obj)
    {
        // Unity's Invoke takes the method name as a string, so LaterSet must keep that name; it
        // runs 0.1 seconds after the list finishes.
        Invoke("LaterSet", 0.1f);
    }

    /// <summary>
    /// Selects every cell whose name equals the player's career id, so the player's own career
    /// starts selected.
    /// </summary>
    void LaterSet()
    {
        for (int i = 0; i < dragList.getTileList.cellList.Count; i++)
        {
            if (dragList.getTileList.cellList[i].name == PlayerData.getInstance().data.career.ToString())
            {
                GoldPoinButtonCell cell_ = dragList.getTileList.cellList[i].GetComponent<GoldPoinButtonCell>();
                if (cell_)
                {
                    cell_.selected(true);
                }
            }
        }
    }

    /// <summary>
    /// Dispatches on the clicked object's name: toGetGold, historyBtn or centerGame. Any other name
    /// does nothing.
    /// </summary>
    void OnBtnClick(GameObject go)
    {
        if (go.transform.name == "toGetGold")
        {
            // With enough money for the current grade, the draw locks input (button off, shade on,
            // effect hidden) and then sends the request with m_part. Otherwise the currency item's
            // detail opens. m_part holds whatever UpdataReward last stored, or a fresh
            // OccuGradePart before any reward.
            if (m_manager.isEnoughMoney(m_grade))
            {
                isSend = true;
                m_effect.gameObject.SetActive(false);
                m_toGetGold.enable = false;
                m_goShade.gameObject.SetActive(true);
                if (m_part != null)
                {
                    AppFacade.getInstance().SendNotification("sGetGoldWinning", m_part);
                }
            }
            else
            {
                ItemDetailUtil.openDetail(PackConfig.cellClickType.GETURL, MoreUtil.PackVo("3990040000001"));
            }
        }
        else if (go.transform.name == "historyBtn")
        {
            AppFacade.getInstance().SendNotification("sGetGoldHistory");
        }
        else if (go.transform.name == "centerGame")
        {
            ToolImage show = go.GetComponent<ToolImage>();
            if (show != null)
            {
                ItemDetailUtil.openDetail(PackConfig.cellClickType.DEFAULT, show.Value as ToolVO);
            }
        }
    }

    /// <summary>
    /// Reads the depth of the UIPanel on the window's parent; the panels added in PlayTween and
    /// InTheEnd stack above it.
    /// </summary>
    int ReTurnDeth()
    {
        return this.transform.parent.GetComponent<UIPanel>().depth;
    }

    public void OpenRecordPanel()
    {
        // The manager's history list rides along as the module parameter of the record view.
        AppFacade.getInstance().SendNotification("menuOpen", new ModuleParam("GoldPoinRecordView", 0, 0, null, GoldPointManager.GetInstance().m_historyList));
    }

    /// <summary>
    /// Selecting a career adds it, deselects and drops every other chosen career, then pushes the
    /// later cells down. Selecting a grade stores it, shows the part view and reloads parts.
    /// Deselecting a chosen career pulls the later cells back up and clears m_occu. After any
    /// career event, the part list shows while a career is chosen; otherwise the tip shows and the
    /// list's clip and scroll are reset.
    /// </summary>
    void UpdataDataPanle(bool isSelected, int occo = -1, int grade = -1)
    {
        if (isSelected)           //选中
        {
            if (occo > 0)     //选中第一级
            {
                if (m_chooseList.Count > 0)
                {
                    List<int> toRemove = new List<int>();
                    // The snapshot is taken before occo is added, so the loop walks only earlier
                    // choices; any that differ from occo are deselected and queued for removal.
                    List<int> oldChoices = new List<int>(m_chooseList);
                    if (!m_chooseList.Contains(occo))
                    {
                        m_chooseList.Add(occo);
                    }

                    for (int i = 0; i < oldChoices.Count; i++)
                    {
                        if (oldChoices[i] != occo)
                        {
                            toRemove.Add(oldChoices[i]);
                            int cellCount = dragList.getTileList.cellList.Count;

                            for (int j = 0; j < cellCount; j++)
                            {
                                cell = dragList.getTileList.cellList[j] as GoldPoinButtonCell;
                                if (cell.gameObject.name == (oldChoices[i] + ""))
                                {
                                    cell.selected(false);
                                }
                            }
                        }
                    }

                    for (int i = 0; i < toRemove.Count; i++)
                    {
                        m_chooseList.Remove(toRemove[i]);
                    }
                }
                else
                {
                    m_chooseList.Add(occo);
                }
                m_occu = occo;
                // isAdd false lowers the cells after this career by the grade rows' height,
                // opening space under it.
                SetPosition(occo, false);
            }
            if (grade > 0)   //选中第二级
            {
                m_grade = grade;
                SetShowFalse();
                UpdataPart();
            }
        }
        else
        {
            if (occo > 0)  //取消显示覆盖
            {
                if (m_chooseList.Count > 0)
                {
                    if (m_chooseList.Contains(occo))
                    {
                        // The default isAdd true lifts the following cells back up by the same
                        // height.
                        SetPosition(occo);
                        m_occu = 0;
                    }
                    m_chooseList.Remove(occo);
                }
            }
        }
        if (occo > 0)
        {
            if (m_chooseList.Count > 0)
            {
                SetStateRight(false);
            }
            else
            {
                SetStateRight(true);
                // Restores the original clip, offset and drag position so the collapsed list
                // returns to its initial scroll state.
                dragList.uiPanel.baseClipRegion = new Vector4(1f, -208f, 258f, 480f);
                dragList.uiPanel.clipOffset = new Vector2(0, 0);
                dragList.uiPanel.gameObject.transform.localPosition = new Vector3(1, 1, 0);
                dragList.uiDPanel.ResetPosition();
            }
        }
    }

    /// <summary>
    /// Always shows the first right view and hides the reward ring; true shows only the tip, false
    /// shows only the part list.
    /// </summary>
    void SetStateRight(bool isShowTip = false)
    {
        m_rightOneGo.gameObject.SetActive(true);
        m_tipAndPart.gameObject.SetActive(!isShowTip);
        m_rightTwoGo.gameObject.SetActive(false);
        m_tip.gameObject.SetActive(isShowTip);
    }

    /// <summary>
    /// Finds the cell named after the career, then moves each later cell by the manager's grade
    /// count times 62. If no cell matches, index stays 0 and every cell but the first moves. For
    /// example, with three grades tweenHeight is 186, and isAdd false moves a following cell from y
    /// -124 to -310.
    /// </summary>
    void SetPosition(int occo, bool isAdd = true)
    {
        int count = dragList.getTileList.cellList.Count;
        int index = 0;
        for (int i = 0; i < count; i++)
        {
            cell = dragList.getTileList.cellList[i] as GoldPoinButtonCell;
            if (cell.gameObject.name == (occo + ""))
            {
                index = i;
                break;
            }
        }
        tweenHeight = m_manager.m_grdeobj.Count * 62;

        for (int i = index + 1; i < count; i++)
        {
            cell = dragList.getTileList.cellList[i] as GoldPoinButtonCell;
            if (isAdd)
            {
                cell.transform.localPosition = new Vector3(0f, cell.transform.localPosition.y + tweenHeight, 0f);
            }
            else
            {
                cell.transform.localPosition = new Vector3(0f, cell.transform.localPosition.y - tweenHeight, 0f);
            }
        }
    }

    /// <summary>
    /// Runs only when both a career and a grade are chosen. Each existing part cell takes the entry
    /// at its own index, so the fetched list needs at least as many entries as there are cells.
    /// </summary>
    void UpdataPart()
    {
        if (m_occu > 0)
        {
            if (m_grade > 0)
            {
                List<GoldPointManager.GoldButtonData> change = m_manager.GetPartList(m_occu, m_grade);
                if (change != null)
                {
                    if (change != m_nowPart)
                    {
                        m_nowPart = new List<GoldPointManager.GoldButtonData>(change);
                        int count = m_dragPartList.getTileList.cellList.Count;

                        for (int i = 0; i < count; i++)
                        {
                            GoldPoinPartCell cell_ = m_dragPartList.getTileList.cellList[i] as GoldPoinPartCell;
                            cell_.upataThisData(m_nowPart[i]);
                        }
                    }
                }
            }
        }

    }

    //抽奖成功
    public void UpdataReward(GoldPointManager.GoldButtonData data)
    {
        // Unlocks input and hides the prize and effect left by the last spin, then copies the part
        // from data into m_part, which the next draw request sends.
        UpdataMoney();
        m_toGetGold.enable = true;
        m_goShade.gameObject.SetActive(false);
        m_effect.gameObject.SetActive(false);
        if (m_centerGame != null)
        {
            if (m_centerGame.gameObject != null)
            {
                m_centerGame.gameObject.SetActive(false);
            }
        }
        m_part.m_grade = data.m_partGrade;
        m_part.m_occu = data.m_partOucc;
        m_part.m_part = data.m_typeId;

        SetShowFalse(false);
        // Slots beyond the list's length keep their old content. A slot whose data has m_effect
        // becomes the highlight's start and m_cooseIndex; if several have it, the last one wins.
        List<GoldData> goldDataList = m_manager.GetGoldDataList(m_part);
        if (goldDataList != null)
        {
            goldDataList = ListRandom(goldDataList);

            for (int i = 0; i < m_itemList.Count; i++)
            {
                if (goldDataList.Count > i)
                {
                    m_itemList[i].updataNow(goldDataList[i]);
                    if (goldDataList[i].m_effect)
                    {
                        m_cooseIndex = i;
                        m_chooseSpri.transform.localPosition = m_itemLocation[i];
                    }
                }
            }
        }
    }

    /// <summary>
    /// Swaps each position with an index from Next(0, Count - 1), which yields 0 to Count - 2. The
    /// list is shuffled in place and the same instance is returned. With one entry the draw is 0
    /// and nothing moves; an empty list passes through unchanged.
    /// </summary>
    List<GoldData> ListRandom(List<GoldData> myList)
    {
        System.Random ran = new System.Random();
        int index = 0;
        GoldData swap = null;
        for (int i = 0; i < myList.Count; i++)
        {
            index = ran.Next(0, myList.Count - 1);
            if (index != i)
            {
                swap = myList[i];
                myList[i] = myList[index];
                myList[index] = swap;
            }
        }
        return myList;
    }

    /// <summary>
    /// true shows the career and part view and hides the reward ring; false does the reverse.
    /// </summary>
    void SetShowFalse(bool isShowOne = true)
    {
        m_rightOneGo.gameObject.SetActive(isShowOne);
        m_rightTwoGo.gameObject.SetActive(!isShowOne);
    }

    void UpdataMoney()
    {
        // Cost text follows the static current grade.
        m_money.text = m_manager.ShowCostStr(m_grade);
    }

    private float progress = 0f;    // 进度是个0到1区间的值
    private float speed = 0.1f;	// 进度变化的速度
    /// <summary>
    /// Largest distance the highlight may move per frame in Update's MoveTowards. The value 1000 is
    /// more than the far ring corners are apart (about 670), so each move finishes in one frame.
    /// </summary>
    private float yi = 1000f;
    private bool isOpen = false;
    /// <summary>
    /// Ring index where the spin must end, set by PlayGame.
    /// </summary>
    private int Stop = 0;
    /// <summary>
    /// Resets the spin state and takes as Stop the slot whose data location equals the server's
    /// number, keeping the old Stop if none matches. Progress starts at m_cooseIndex over the slot
    /// count, so the spin begins where the highlight rests; for example, index 4 of 16 gives 0.25.
    /// Setting isOpen last starts the animation in Update.
    /// </summary>
    public void PlayGame(GoldPointResult msgNow)
    {
        UpdataMoney();
        if (m_centerGame != null)
        {
            if (m_centerGame.gameObject != null)
            {
                m_centerGame.gameObject.SetActive(false);
            }
        }
        rResetNum();
        for (int i = 0; i < this.m_itemList.Count; i++)
        {
            if (this.m_itemList[i].m_data.m_location == msgNow.number)
            {
                Stop = i;
                break;
            }
        }
        progress = m_cooseIndex / (float)m_itemList.Count;
        isOpen = true;
    }

    string stopSpeedStr = "0";
    int m_minusInt = 1;
    float m_floatInt = 0.001f;

    /// <summary>
    /// Set when the highlight moves onto a new slot, and consumed by the next slowing step.
    /// </summary>
    bool isNext = false;
    float iCountDwonTime = 0;
    bool isSuan = true;
    /// <summary>
    /// Slot seven before Stop where slowing begins.
    /// </summary>
    int changeNum = 0;
    bool minus = false;
    /// <summary>
    /// Last slot that took a slowing step, so that each slot takes at most one step.
    /// </summary>
    int linshi = -1;

    /// <summary>
    /// Per-slot speeds, in ring turns per second, used one after another once slowing begins; a
    /// normal stop uses the first eight.
    /// </summary>
    float[] minusArr = new float[9] { 0.8f, 0.5f, 0.2f, 0.1f, 0.08f, 0.06f, 0.03f, 0.03f, 0.03f };
    int iA = 0;

    /// <summary>
    /// Restores spin state before each run: speed 1 is one full turn per second, yi goes back to
    /// 1000, the yi decrement starts at 10, and isOpen stays off until PlayGame turns it on.
    /// </summary>
    void rResetNum()
    {
        isOpen = false;
        isNext = false;
        iCountDwonTime = 0;
        isSuan = true;
        changeNum = 0;
        linshi = -1;
        iA = 0;
        yi = 1000f;
        speed = 1;
        m_minusInt = 10;
        m_floatInt = 0.01f;
        minus = false;
    }
    /// <summary>
    /// While isOpen, progress advances by speed turns per second, and its fractional part times
    /// sixteen gives the slot. For example, progress 1.3 gives 0.3 × 16 = 4.8, which is slot 4.
    /// Only that slot is handled: if the highlight is not there it moves and isNext is set; once it
    /// is there, later frames run the stopping logic.
    /// </summary>
    void Update()
    {
        if (isOpen)
        {
            iCountDwonTime += Time.deltaTime;
            progress += Time.deltaTime * speed;
            float progress1 = progress % 1.0f;          // 计算进度对1求余的值
            int index = (int)(progress1 * m_itemLocation.Count);    // 列出数组最大的下标；从0开始，progress1*tiles.length代表了到最后数组我想到的那个下标
            for (int i = 0; i < m_itemLocation.Count; i++)
            {
                if (i == index)
                {
                    if (m_chooseSpri.transform.localPosition != m_itemLocation[i])
                    {
                        m_chooseSpri.transform.localPosition = Vector3.MoveTowards(m_chooseSpri.transform.localPosition, m_itemLocation[i], yi);
                        isNext = true;
                    }
                    else
                    {
                        // Slowing is considered only after one second of spinning. The first time,
                        // changeNum is set seven slots before Stop, wrapping around the ring: Stop
                        // 3 gives 16 + (3 - 7) = 12, and Stop 10 gives 3.
                        if (iCountDwonTime >= 1)
                        {
                            if (isSuan)
                            {
                                isSuan = false;
                                if ((Stop - 7) >= 0)
                                {
                                    changeNum = Stop - 7;
                                }
                                else
                                {
                                    changeNum = m_itemList.Count + (Stop - 7);
                                }
                            }
                            // Reaching changeNum turns on minus. From then on, each new slot
                            // (isNext set and index different from linshi) takes one slowing step.
                            if (changeNum == index)
                            {
                                minus = true;
                            }
                            if (minus && isNext)
                            {
                                if (linshi != index)
                                {
                                    isNext = false;
                                    linshi = index;

                                    // At Stop the spin ends: sRunningEnd is sent when isSend is
                                    // set, input unlocks, the effect shows, and InTheEnd runs one
                                    // second later by name.
                                    if (i == Stop)
                                    {
                                        isOpen = false;
                                        if (isSend)
                                        {
                                            AppFacade.getInstance().SendNotification("sRunningEnd");            //通知服务器停止动画
                                        }
                                        m_toGetGold.enable = true;
                                        m_goShade.gameObject.SetActive(false);
                                        showEffect();
                                        // 最后一个
                                        Invoke("InTheEnd", 1f);
                                    }

                                    // This step also runs at Stop. Each step cuts yi by a growing
                                    // amount (10, 11, 12 and so on) and takes the next speed from
                                    // minusArr. From changeNum to Stop is eight steps, so iA
                                    // reaches at most 7 within the nine entries.
                                    yi -= m_minusInt;
                                    speed = minusArr[iA];
                                    m_minusInt += 1;
                                    iA++;
                                }
                            }
                        }
                        // yi never goes below 100, and reaching that floor forces the slowest
                        // speed.
                        if (yi <= 100)
                        {
                            yi = 100;
                            speed = 0.1f;
                        }
                    }
                }
            }
        }
    }

    /// <summary>
    /// Copies the Stop slot's item onto its own panel 20 above the parent depth, flies it along a
    /// three-point iTween path to the big money icon, records Stop as m_cooseIndex, and shows the
    /// effect after two seconds.
    /// </summary>
    void PlayTween()
    {
        m_itemPlay = UICreate.create<GoldPointRewardItem>(obj);
        m_itemPlay.gameObject.AddComponent<UIPanel>().depth = ReTurnDeth() + 20;
        m_itemPlay.Init();
        m_itemPlay.updataNow(m_itemList[Stop].m_data);
        m_itemPlay.transform.localPosition = m_itemLocation[Stop];

        Vector3[] path = new Vector3[3];
        path[0] = m_itemPlay.transform.position;
        path[2] = m_bigMoney.transform.position;
        // The middle point is the start shifted 0.2 left and 0.1 up in world units, which bends
        // the path before it heads to the icon.
        path[1] = new Vector3((m_itemPlay.transform.position.x) - 0.2f, (m_itemPlay.transform.position.y) + 0.1f, 0);

        m_tween = iTween.MoveTo(m_itemPlay.gameObject, iTween.Hash("path", path, "movetopath", false, "time", 2f, "easetype", iTween.EaseType.easeInCirc, "speed", 3.35f));
        m_cooseIndex = Stop;
        Invoke("showEffect", 2f);
    }

    protected override void OnLaterStart()
    {
        base.OnLaterStart();
    }

    /// <summary>
    /// Shows the won item in the ring's centre, then opens its detail and records Stop as where the
    /// next spin starts. The first call creates the image, named centerGame and wired to OnBtnClick
    /// so clicking it reopens the detail; later calls only update its value.
    /// </summary>
    void InTheEnd()
    {
        if (m_centerGame != null)
        {
            m_centerGame.Value = MoreUtil.PackVo(m_itemList[Stop].m_data.m_itemId);
            m_centerGame.gameObject.SetActive(true);
        }
        else
        {
            m_centerGame = UICreate.create<ToolImage>(obj);
            m_centerGame.showItemCount = false;
            m_centerGame.gameObject.name = "centerGame";
            m_centerGame.gameObject.AddComponent<UIPanel>().depth = ReTurnDeth() + 1;
            m_centerGame.onClick = OnBtnClick;
            // (285, -127) lies inside the ring, whose slots span x 0 to 575 and y 0 to -345.
            m_centerGame.transform.localPosition = new Vector3(285, -127);
            m_centerGame.Value = MoreUtil.PackVo(m_itemList[Stop].m_data.m_itemId);
        }
        ItemDetailUtil.openDetail(PackConfig.cellClickType.DEFAULT, MoreUtil.getVoById(m_itemList[Stop].m_data.m_itemId));
        m_cooseIndex = Stop;
    }

    /// <summary>
    /// Also invoked by name from PlayTween, so the method name must stay as it is.
    /// </summary>
    void showEffect()
    {
        m_effect.gameObject.SetActive(true);
    }
}
