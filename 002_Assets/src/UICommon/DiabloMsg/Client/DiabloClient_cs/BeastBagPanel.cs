/*
 * Builds and drives a window that shows one beast's five equipment slots on the left and a
 * scrollable, filterable grid of bag equipment on the right. OnStart registers a BeastBagMediaor
 * and calls InitUI, which creates every widget and then calls UpdateData. UpdataLeft reads
 * m_BeastListInfo, so SetOpenData must have supplied it by then. Bag items come from
 * BeastManager's bag data through GetShowList, which applies the quality and star filters, and
 * UpdataRight sorts them and lays them out, reusing cells across refreshes. oldPart, qualityNow
 * and starNow are shared state that every refresh reads.
 */
using System;
using UnityEngine;
using System.Collections.Generic;
using msg;
using AssemblyCSharp;

public class BeastBagPanel : SubWindow
{
    private BeastBagMediaor besatMediator;
    private GameObject m_draglist;
    private BeastListInfo m_BeastListInfo;
    private int m_chooseType=0;
    private Dictionary<int, FashionVO> m_putDic;
    private GameObject m_leftGo;
    private GameObject m_rightGo;
    private UIAtlasImage m_iconHead;
    private List<BeastItemIcon> m_beastItem;
    private Image imabg;        //刷装备的背景

    private GameObject m_middleGo;//刷装备图形的背景gameobject
    private UIPanel m_panelM;//刷装备图形的背景panel
    /// <summary>
    /// Becomes true in InitUI; until then UpdataRight returns at once, so calls made before the
    /// widgets exist do nothing.
    /// </summary>
    private bool isCreat = false;
    private UIGrid gridI = null;
    private int SendActivity = 0;   //请求激活属性时

    /// <summary>
    /// -1 means no part is chosen, so UpdataRight sorts with CommperItemTwo; SetPartInfo changes it
    /// and every later refresh reuses it.
    /// </summary>
    private int oldPart = -1;           //当前排序的部位
    private BeastManager m_manager;
    private List<msg.BSingleItem> m_beastBgItem;

    private PopupList qualitypop;//筛选品质
    private PopupList starpop;//筛选星级

    /// <summary>
    /// Grid cells in creation order; UpdataRight reuses them and only adds more when the list to
    /// show is longer than before.
    /// </summary>
    private List<BeasteEquipCell> m_bagEquipList;

    private UIEffect m_lianEffect;

    /// <summary>
    /// The five connection-line objects collected by EffectFinish, entry i matching slot i; it is
    /// empty until then, which is why UpdataLeft checks for at least five before toggling them.
    /// </summary>
    private List<GameObject> m_listEffectGo;

    private UIEffect m_activityEffect;

    /// <summary>
    /// Local positions of the five slot icons, slot i at entry i, used only when UpdataLeft creates
    /// the icons the first time.
    /// </summary>
    private Vector2[] m_iconPositon = {new Vector2(3f,147f),
                                     new Vector2(-156f,19f),
                                     new Vector2(155f,19f),
                                     new Vector2(-103f,-147f),
                                     new Vector2(108,-147f)};
    /// <summary>
    /// Set by TOSelect: qualityNow is the lowest accepted quality digit and starNow the exact star
    /// count, with 0 in either meaning no limit.
    /// </summary>
    int qualityNow = 0;
    int starNow = 0;

    #region 初始化
    protected override void OnStart()
    {
        // Registered here and removed by name in destroy.
        besatMediator = new BeastBagMediaor(this);
        AppFacade.getInstance().RegisterMediator(besatMediator);

        InitUI();
    }
    public void InitUI()
    {
        z = -550;
        setSize(842,510);
        m_beastItem = new List<BeastItemIcon>();
        m_beastBgItem = new List<msg.BSingleItem>();
        m_manager = BeastManager.GetInstance();
        m_bagEquipList = new List<BeasteEquipCell>();
        m_listEffectGo = new List<GameObject>();

        //设置标题
        abt = LanUtil.getValue("280015");

        //设置背景
        UIWidget widgetpanel = UICreate.createGameObject(content, 421f, -150f).AddComponent<UIWidget>();
        widgetpanel.name = "myWidget";
        widgetpanel.SetDimensions(830, 500);
        widgetpanel.depth = -1;

        UISprite board = UICreate.createUISprite(widgetpanel.gameObject, "board2", 0f, 0f);
        board.SetDimensions(800, 430);
        board.depth = widgetpanel.depth + 1;


        UISprite divider = UICreate.createUISprite(board.gameObject, "window_jiange", 0f + 60, 0f, null, null);
        divider.SetDimensions(40, 430);
        divider.depth = board.depth + 1;

        //左边的go
        m_leftGo = UICreate.createGameObject(base.gameObject, 230f, -227f);

        imabg = UICreate.createImage(m_leftGo, UrlManager.GetImagesPath("bg/ls1.png"), 0 + 25, 0, 353, 352);

        // Holds the head image and slot icons on a separate UIPanel one depth above the window,
        // with an explicit starting render queue.
        m_middleGo = UICreate.createGameObject(m_leftGo, 0f+25, 0, 0);
        m_panelM = m_middleGo.AddComponent<UIPanel>();
        m_panelM.renderQueue = UIPanel.RenderQueue.StartAt;
        m_panelM.startingRenderQueue = 3500;
        m_panelM.depth = getParentDepth() + 1;

        

        //右边的go
        m_rightGo = UICreate.createGameObject(base.gameObject, 230f + 407, -227f);

        //右边获取按钮
        Button equipBtn = UICreate.createButton(m_rightGo, LanUtil.getValue(280016), 108, -244, 154, 56, 28);
        equipBtn.styleName = "ButtonOrange";
        equipBtn.name = "getBtn";
        equipBtn.setDepth(2);
        // Closes this window and opens the ObtainTreasure module.
        equipBtn.onClick = OnBtnClick;

        // Vertically scrolling clipped panel; its position here (341 + 158 = 499, -68) is the same
        // one UpdataRight restores after each refresh, so the two must stay in step.
        m_draglist = UICreate.initDragPanel(base.gameObject.transform, "", new Vector4(157f, -135f, 338f, 372f), getParentDepth() + 1, true, null, UIScrollView.Movement.Vertical);
        m_draglist.transform.localPosition = new Vector3(341f + 158f, -68f, 0f);

        gridI = UICreate.create<UIGrid>(m_draglist, 0f + 60f, 0f, 0f);
        // Three 100 by 100 cells per row, so the 24 padded cells fill eight rows.
        gridI._maxPerLine = 3;
        gridI.cellHeight = 100f;
        gridI.cellWidth = 100f;

        UILabel labelTag = UICreate.createLabelType(base.gameObject, LanUtil.getValue(280022), 124, 22, -472, 1, 1, 20);
        labelTag.pivot = UIWidget.Pivot.Left;
        labelTag.transform.localPosition = new Vector3(21f, -470f, 0f);


        //筛选品质
        isCreat = true;
        // Option order matters: TOSelect maps index 0 to 3 onto quality 6 down to 3 and index 4,
        // the last entry, onto 0, so Index = 4 starts with no quality filter.
        List<object> qualityOptions = new List<object>();
        qualityOptions.Add(string.Format(LanUtil.getValue(280020), LanUtil.getValue(280036)));
        qualityOptions.Add(string.Format(LanUtil.getValue(280020), LanUtil.getValue(280035)));
        qualityOptions.Add(string.Format(LanUtil.getValue(280020), LanUtil.getValue(280034)));
        qualityOptions.Add(string.Format(LanUtil.getValue(280020), LanUtil.getValue(280033)));
        qualityOptions.Add(LanUtil.getValue(280019));
        qualitypop = UICreate.CreatePopupList(base.gameObject, qualityOptions, 0 + 558, 24 - 436, 10);
        qualitypop.SetDepth(getParentDepth() + 4);
        qualitypop.name = "qualitypop";
        qualitypop.OnItemSelect += OnPopSelect;
        qualitypop.SetSize(150, 35);
        qualitypop.Index = 4;

        //筛选星级
        List<object> starOptions = new List<object>();
        // TOSelect maps index 0 to 2 onto star 3 down to 1 and index 3 onto 0, matching the
        // initial Index = 3 with no star filter.
        starOptions.Add(string.Format(LanUtil.getValue(280017), "3"));
        starOptions.Add(string.Format(LanUtil.getValue(280017), "2"));
        starOptions.Add(string.Format(LanUtil.getValue(280017), "1"));
        starOptions.Add(LanUtil.getValue(280018));
        starpop = UICreate.CreatePopupList(base.gameObject, starOptions, 0 + 713, 24 - 436, 10);
        starpop.SetDepth(getParentDepth() + 4);
        starpop.name = "starpop";
        starpop.OnItemSelect += OnPopSelect;
        starpop.SetSize(150, 35);
        starpop.Index = 3;

        //创建连线特效
        m_lianEffect = UICreate.createEffect(m_rightGo, UrlManager.ModelPath("GUI_lianxian", "effects/mainUI"), -122f + -211f, 18f + -32f, -2f, new UIEventListener.VoidDelegate(this.EffectFinish), true);

        //创建激活特效
        m_activityEffect = UICreate.createEffect(m_rightGo, UrlManager.ModelPath("GUI_zhuzhan", "effects/mainUI"), -122f + -286f, 0f, -2f, null, true);

        //加载数据
        UpdateData();
    }

    /// <summary>
    /// Null data keeps the previous value; data of another type leaves the field null through the
    /// as cast.
    /// </summary>
    public override void SetOpenData(object data)
    {
        if (data != null)
        {
            m_BeastListInfo = data as BeastListInfo;
        }
    }

    /// <summary>
    /// Callback handed to the connection-line effect: collects its children named liut01 to liut05,
    /// then shows line i only when slot i of the current beast holds an item.
    /// </summary>
    private void EffectFinish(GameObject goGameObject)
    {
        for (int i = 1; i < 6; i++)
        {
            Transform findTransform = GetTransform(goGameObject.transform, "liut0" + i);
            if (findTransform != null)
            {
                m_listEffectGo.Add(findTransform.gameObject);
            }
        }

        //更新连线信息
        if(m_BeastListInfo!=null)
        {
            for (int i = 0; i < 5; i++)
            {
                if(m_BeastListInfo.m_listFive[i]==null)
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
    /// Returns the first transform, check itself included, whose name matches exactly, or null;
    /// GetComponentsInChildren without arguments skips inactive objects.
    /// </summary>
    private Transform GetTransform(Transform check, string name)
    {
        Transform newTransform;
        Transform[] findTransform = check.GetComponentsInChildren<Transform>();
        for (int i = 0; i < findTransform.Length; i++)
        {
            newTransform = findTransform[i];
            if (newTransform.name == name)
            {
                return newTransform;
            }
        }
        return null;
    }

    private void SetData()
    {
        
    }
    /// <summary>
    /// 获得本窗口深度
    /// </summary>
    /// <returns></returns>
    private int getParentDepth()
    {
        // Expects the window's parent to carry a UIPanel; the new panels and popups take their
        // depths relative to it.
        return transform.parent.GetComponent<UIPanel>().depth;
    }
    #endregion

    #region 更新数据
    /// <summary>
    /// Initial load: resets both filters to 0 to match the popups' starting indices, then fills
    /// both sides with the current oldPart, which is -1 at first.
    /// </summary>
    private void UpdateData()
    {
        UpdataLeft();

        qualityNow = 0;
        starNow = 0;
        UpdataRight(GetShowList(), oldPart);
    }

    public void UpdataPanel()
    {
        // Re-reads the beast from BeastManager by its index so the slots show current data;
        // filters and sort part are kept.
        m_BeastListInfo=m_manager.GetBeastListInfo(m_BeastListInfo.m_index);
        UpdataLeft();
        UpdataRight(GetShowList(), oldPart);
    }
    #endregion

    #region 左边
    /// <summary>
    /// The first call creates the head image and five BeastItemIcon objects; later calls
    /// re-initialise them. A non-null m_listFive[i] fills slot i with that item's id, star and
    /// uuid, a null one draws an empty slot tagged with part i + 1, so m_listFive needs at least
    /// five entries.
    /// </summary>
    public void UpdataLeft()
    {
        //中间的头像
        if (m_iconHead != null)
        {
            m_iconHead.Url = UrlManager.ModuleAtlasPath("Beast", m_BeastListInfo.m_index.ToString());
        }
        else
        {
            m_iconHead = UICreate.createUIAtlasImage(m_middleGo, UrlManager.ModuleAtlasPath("Beast", m_BeastListInfo.m_index.ToString()), 0, 0, 212, 224);
            m_iconHead.setDepth(3);
        }

        //中五个格子
        if (m_beastItem.Count > 0)
        {
            for (int i = 0; i < m_beastItem.Count; i++)
            {
                if (m_BeastListInfo.m_listFive[i] != null)
                {
                    m_beastItem[i].Init(m_BeastListInfo.m_listFive[i].itemId.ToString(), 0, 84, 84, m_BeastListInfo.m_listFive[i].iMsg.star, 0, 1, -1, m_BeastListInfo.m_index, m_BeastListInfo.m_listFive[i].uuid);
                    // Line objects exist only after EffectFinish has run; before that the toggle
                    // is skipped and EffectFinish sets them itself.
                    if (m_listEffectGo.Count >= 5)
                    {
                        m_listEffectGo[i].SetActive(true);
                    }
                    continue;
                }
                else
                {
                    m_beastItem[i].Init("", 1, 84, 84, 0, 0, 3, i + 1, m_BeastListInfo.m_index, "");
                    if (m_listEffectGo.Count >= 5)
                    {
                        m_listEffectGo[i].SetActive(false);
                    }
                    continue;
                }
            }
        }
        else
        {
            for (int i = 0; i < 5; i++)
            {
                BeastItemIcon item = UICreate.create<BeastItemIcon>(m_middleGo.gameObject, m_iconPositon[i].x, m_iconPositon[i].y);
                if (m_BeastListInfo.m_listFive[i] != null)
                {
                    item.Init(m_BeastListInfo.m_listFive[i].itemId.ToString(), 1, 84, 84, m_BeastListInfo.m_listFive[i].iMsg.star, 0, 1, -1, m_BeastListInfo.m_index, m_BeastListInfo.m_listFive[i].uuid);
                    if (m_listEffectGo.Count >= 5)
                    {
                        m_listEffectGo[i].SetActive(true);
                    }
                }
                else
                {
                    item.Init("", 1, 84, 84, 0, 0, 3, i + 1, m_BeastListInfo.m_index, "");
                    if (m_listEffectGo.Count >= 5)
                    {
                        m_listEffectGo[i].SetActive(false);
                    }
                }
                m_beastItem.Add(item);
            }
        }

        UpdataEffect();
    }
    #endregion

    #region 右边
    /// <summary>
    /// Sorts itemShow in place, keeps it as m_beastBgItem and fills the grid. A partC other than -1
    /// becomes oldPart and puts that part first; -1 sorts with CommperItemTwo and leaves oldPart as
    /// it was.
    /// </summary>
    public void UpdataRight(List<msg.BSingleItem> itemShow, int partC = -1)
    {
        if (!isCreat)
        {
            return;
        }

        //排序                                           
        if (partC != -1)
        {
            // Set before sorting because CommperPart reads oldPart.
            oldPart = partC;
            if (itemShow.Count > 1)
            {
                itemShow.Sort(new Comparison<msg.BSingleItem>(CommperPart));
            }
        }
        else
        {
            if (itemShow.Count > 1)
            {
                itemShow.Sort(new Comparison<msg.BSingleItem>(CommperItemTwo));
            }
        }
        m_beastBgItem = itemShow;

        //背包只显示24个格子如果超过24格显示 
        List<msg.BSingleItem> ShowList = new List<msg.BSingleItem>();
        // Lists of up to 24 items are padded with nulls to exactly 24 cells, and longer lists show
        // every item; for example 5 items give 5 filled and 19 empty cells, while 30 items give 30
        // cells.
        if (m_beastBgItem.Count > 24)
        {
            for (int i = 0; i < m_beastBgItem.Count; i++)
            {
                ShowList.Add(m_beastBgItem[i]);
            }
        }
        else
        {
            for (int i = 0; i < 24; i++)
            {
                if (i < m_beastBgItem.Count)
                {
                    ShowList.Add(m_beastBgItem[i]);
                }
                else
                {
                    ShowList.Add(null);
                }
            }
        }

        int cellCount = gridI.transform.childCount;
        int newCount = ShowList.Count;
        // With enough cells, all are hidden and only the first newCount are re-initialised and
        // shown, so spare cells stay hidden; otherwise every existing cell is re-initialised and
        // the rest are created.
        if (cellCount >= newCount)
        {
            for (int i = 0; i < cellCount; i++)
            {
                m_bagEquipList[i].gameObject.SetActive(false);
            }
            for (int i = 0; i < newCount; i++)
            {
                m_bagEquipList[i].Init(m_BeastListInfo.m_index, ShowList[i], oldPart);
                m_bagEquipList[i].gameObject.SetActive(true);
            }
        }
        else
        {
            for (int i = 0; i < cellCount; i++)
            {
                m_bagEquipList[i].Init(m_BeastListInfo.m_index, ShowList[i], oldPart);
                m_bagEquipList[i].gameObject.SetActive(true);
            }

            for (int i = cellCount; i < newCount; i++)
            {
                // New cells pass drags to the scroll view and are named by zero-padded index, e.g.
                // 7 becomes 07.
                BeasteEquipCell itemCell = UICreate.create<BeasteEquipCell>(gridI.gameObject, 0, 0);
                itemCell.gameObject.AddComponent<UIDragScrollView>().scrollView = m_draglist.GetComponent<UIScrollView>();
                itemCell.name = i.ToString("D2");

                itemCell.Init(m_BeastListInfo.m_index, ShowList[i], oldPart);
                m_bagEquipList.Add(itemCell);
            }
        }

        // Re-lays out the grid and scrolls back to the top by restoring the panel position and a
        // zero clip offset.
        gridI.Reposition();
        m_draglist.transform.localPosition = new Vector3(499f, -68f, 0f);
        m_draglist.GetComponent<UIPanel>().clipOffset = new Vector2(0f, 0f);
        m_draglist.GetComponent<UIPanel>().clipSoftness = new Vector2(4f, 4f);
    }

    /// <summary>
    /// Comparison for List.Sort: items whose second id digit equals oldPart come before all others
    /// and are ordered by CommperItem, and the rest use CommperItemTwo. Example with oldPart 3: an
    /// id starting 13 sorts ahead of one starting 15, although CommperItemTwo alone would put 15
    /// first.
    /// </summary>
    public int CommperPart(BSingleItem oneItem, BSingleItem twoItem)
    {
        if (oneItem.itemId.ToString().Substring(1, 1) == oldPart.ToString())
        {
            if (twoItem.itemId.ToString().Substring(1, 1) == oldPart.ToString())
            {
                return CommperItem(oneItem, twoItem);
            }
            else
                return -1;
        }

        if (twoItem.itemId.ToString().Substring(1, 1) == oldPart.ToString())
        {
            return 1;
        }

        return CommperItemTwo(oneItem, twoItem);
    }

    /// <summary>
    /// Scratch fields for CommperItem; they carry nothing between comparisons.
    /// </summary>
    int colorOne;
    int colorTwo;
    /// <summary>
    /// Descending order: higher third id digit first, then higher iMsg.level, then uuid compared in
    /// reverse; 0 only when all three tie.
    /// </summary>
    private int CommperItem(BSingleItem oneItem, BSingleItem twoItem)
    {
        // Substring throws when an id has fewer than three digits.
        colorOne = Convert.ToInt32(oneItem.itemId.ToString().Substring(2, 1));
        colorTwo = Convert.ToInt32(twoItem.itemId.ToString().Substring(2, 1));

        if (colorOne > colorTwo)
        {
            return -1;
        }
        else if (colorOne < colorTwo)
        {
            return 1;
        }

        if (oneItem.iMsg.level > twoItem.iMsg.level)
        {
            return -1;
        }
        else if (oneItem.iMsg.level < twoItem.iMsg.level)
        {
            return 1;
        }

        if (oneItem.uuid.CompareTo(twoItem.uuid) == 1)
        {
            return -1;
        }
        else if (oneItem.uuid.CompareTo(twoItem.uuid) == -1)
        {
            return 1;
        }

        return 0;
    }

    int partOne;
    int partTwo;
    /// <summary>
    /// Default order: higher second id digit first, with ties passed to CommperItem.
    /// </summary>
    private int CommperItemTwo(BSingleItem oneItem, BSingleItem twoItem)
    {
        partOne = Convert.ToInt32(oneItem.itemId.ToString().Substring(1, 1));
        partTwo = Convert.ToInt32(twoItem.itemId.ToString().Substring(1, 1));

        if (partOne > partTwo)
        {
            return -1;
        }
        else if (partOne < partTwo)
        {
            return 1;
        }
        return CommperItem(oneItem, twoItem);
    }
    #endregion

    #region 点击右边获取按钮
    private void OnBtnClick(GameObject go)
    {
        destroy();
        AppFacade.getInstance().SendNotification("menuOpen", new ModuleParam("ObtainTreasure", 0, 0, null, 4));
    }
	#endregion
    
	#region 弹框
    /// <summary>
    /// Both popups share this handler, and either one makes TOSelect re-read both indices; a sender
    /// with any other name is ignored.
    /// </summary>
    private void OnPopSelect(UnityEngine.GameObject go)
    {
        switch (go.name)
        {
            case "qualitypop":
                TOSelect();
                break;
            case "starpop":
                TOSelect();
                break;
        }
    }

    /// <summary>
    /// Turns popup indices into filter values and refreshes the grid with the current sort part.
    /// Example: quality index 1 and star index 2 give qualityNow 5 and starNow 1, so GetShowList
    /// keeps items with quality digit 5 or more and exactly one star.
    /// </summary>
    private void TOSelect()
    {
        switch(qualitypop.Index)
        {
            case 0:
                qualityNow=6;
                break;
            case 1:
                qualityNow=5;
                break;
            case 2:
                qualityNow=4;
                break;
            case 3:
                qualityNow=3;
                break;
            case 4:
                qualityNow=0;
                break;
        }

        switch(starpop.Index)
        {
            case 0:
                starNow=3;
                break;
            case 1:
                starNow=2;
                break;
            case 2:
                starNow=1;
                break;
            case 3:
                starNow=0;
                break;
        }

        UpdataRight(GetShowList(), oldPart);
    }
	#endregion

    #region 点击Icon的操作
    /// <summary>
    /// Re-sorts the bag so part partNum comes first, then counts cells whose m_isSelect flag is
    /// set; if there are none, it shows an alert whose OK button closes this window and opens
    /// ObtainTreasure.
    /// </summary>
    public void SetPartInfo(int partNum)
    {
        UpdataRight(GetShowList(), partNum);

        int selectedCount = 0; 
        for (int i = 0; i < m_bagEquipList.Count; i++)
        {
            if (m_bagEquipList[i].m_isSelect)
            {
                selectedCount++;
            }
        }
        if (selectedCount <= 0)
        {
            MyAlert.cancelEnable = true;
            MyAlert.OK_STR =LanUtil.getValue(280016);
            MyAlert.getInstance().showWindow(LanUtil.getValue(280072), OkClick, "");
        }
        
    }

    private void OkClick()
    {
        destroy();
        AppFacade.getInstance().SendNotification("menuOpen", new ModuleParam("ObtainTreasure", 0, 0, null, 4));

    }

    #region g
    /// <summary>
    /// 根据条件得到显示的List
    /// </summary>
    public List<BSingleItem> GetShowList()
    {
        // A new list is built on each call, so UpdataRight's in-place sort does not reorder the
        // bag data. With both filters at 0 every bag item is copied; otherwise only ids starting
        // with 1 pass, their third digit must be at least qualityNow, and a non-zero starNow must
        // equal iMsg.star. Example: qualityNow 4 with starNow 0 keeps an id starting 125 and drops
        // one starting 123.
        List<BSingleItem> showList = new List<BSingleItem>();
        string itemID = "";

        if (qualityNow == 0 && starNow == 0)
        {
            for (int i = 0; i < m_manager.m_beasteBagData.m_beastItem.Count; i++)
            {
                showList.Add(m_manager.m_beasteBagData.m_beastItem[i]);
            }
        }
        else
        {
            for (int i = 0; i < m_manager.m_beasteBagData.m_beastItem.Count; i++)
            {
                itemID = m_manager.m_beasteBagData.m_beastItem[i].itemId.ToString();
                //只显示圣兽
                if (itemID.Substring(0, 1) == "1")
                {
                    //星等为0
                    if (starNow == 0)
                    {
                        if (int.Parse(itemID.Substring(2, 1)) >= qualityNow)
                        {
                            showList.Add(m_manager.m_beasteBagData.m_beastItem[i]);
                        }
                    }
                    else
                    {
                        if (m_manager.m_beasteBagData.m_beastItem[i].iMsg.star == starNow && int.Parse(itemID.Substring(2, 1)) >= qualityNow)
                        {
                            showList.Add(m_manager.m_beasteBagData.m_beastItem[i]);
                        }
                    }
                }
            }
        }

        return showList;
    }
    #endregion
    #endregion

    private void UpdataEffect()
    {
        // State 2 shows the activation effect, states 0 and 1 hide it, and any other value leaves
        // it as it was.
        switch (m_BeastListInfo.beastInfo.state)
        {
            case 0:
            case 1:
                m_activityEffect.gameObject.SetActive(false);
                break;
            case 2:
                m_activityEffect.gameObject.SetActive(true);
                break;
        }
    }

    /// <summary>
    /// Used by both routes to ObtainTreasure; it sends uCloseBagBeast and unregisters the mediator
    /// before the base class closes the window.
    /// </summary>
    public override void destroy()
    {
        AppFacade.getInstance().SendNotification("uCloseBagBeast");
        AppFacade.getInstance().RemoveMediator("BeastBagMediaor");
        base.destroy();
    }
}
