/*
 * Builds and drives the card-flip activity panel. After the activity atlas loads, initUI lays out
 * the reward list, the three lucky-reward slots, the flip grid, the countdown and the flip-all
 * button, then fills them from ActivityManager. The window shares its flip index, lucky count and
 * cost totals with ActivityManager, and talks to the rest of the game through FlopMediator, which
 * it registers on start and removes in destroy. Pressing the button checks gold, raises an
 * input-blocking shade and sends "fanpaiAll". The effect methods play flip animations and, when
 * isGetAllFu is set with a lucky count of 3, later send "fanpaiReUpdate".
 */
using UnityEngine;
using System.Collections.Generic;
using System.Linq;
using AssemblyCSharp;
using msg;

public class FlopWindow : ActvityBaseWindow
{
    public UIAtlas aAtlas;
    private FlopMediator mediator;
    Button smBtn;
    private CustomInlayButton FlopBtn;
    private GameObject m_dragPaiList;
    private UILabel Timelabel;
    private UILabel GoldTips;
    private UILabel tips;
    private long time;

    private DragList itemdragList;
    private DragList NamedragList;
    private int needmoney;
    /// <summary>
    /// Each array holds four slots, but only indices 1 to 3 are filled, one per lucky-reward row; a
    /// lucky prize's count picks its slot.
    /// </summary>
    UISprite[] fubg = new UISprite[4];
    UISprite[] fuTxt = new UISprite[4];
    PackImage[] fureward = new PackImage[4];
    private PackImage bigreward;
    private UILabel valuelabel;
    public UIEffect Effect1;
    public UIEffect Effect2;
    public UIEffect Effect3;
    protected UILabel goldTxt;//元宝
    protected UILabel goldNum;//元宝数量
    protected UILabel freeGoldTxt;//每日可免费
    protected UILabel freeGoldNum;//每日可免费数量
    protected UILabel freegoldtips;//将消耗XXX元宝！
    protected UILabel oneGoldNum;//翻牌一次
    public GameObject m_goShade;//遮罩
    private int freeneedGold;
    private List<msg.ActivityFanpaiLuckyPrize> FUlist = new List<msg.ActivityFanpaiLuckyPrize>();
    protected UISprite moneyImg;
    protected UISprite fptips1;
    protected UISprite fptips2;
    protected UISprite fptips3;
    private bool isOpen = false;
    protected UISprite onceMoneyImg;//翻牌一次后面图片
    private ToolVO ToolVo;
    private UILabel lab;
    private msg.ActivityFanpaiLuckyPrize FuDic;
    private msg.ActivityFanpaiTopPrize FuDic1;
    private FloprewardView m_view;
    private ActivityManager m_manager;
    /// <summary>
    /// Static handle to the live window, set in OnStart and cleared in destroy, so it is null while
    /// no window exists.
    /// </summary>
    public static FlopWindow _FlopWindow;
    List<DragNewCell> m_cellLeftList;
    private DragList dragList;
    private LuaActvityButtonList buttonList;
    private UIEffect effect;
    private FloprewardView view;

    /// <summary>
    /// The mediator is registered at once, but the widgets only exist after LoadModuleResource
    /// calls initUI, so anything reached through the mediator before then finds fields such as
    /// fureward still null.
    /// </summary>
    protected override void OnStart()
    {
        _FlopWindow = this;
        mediator = new FlopMediator(this);
        AppFacade.getInstance().RegisterMediator(mediator);
        setSize(1000, 570);//设置界面默认大小
        this.gameObject.name = "FlopWindow";
        styleName = styleType;
        titleRes = LanUtil.getValue(LanUtil.getValue(310139));
        m_manager = ActivityManager.GetInstance();
        LoadManager.getInstance().LoadModuleResource(UrlManager.ModuleAtlasPath("activity", "").Replace("?", ""), initUI, null, null, null, 2);
    }

    /// <summary>
    /// Load callback: takes the atlas from param, builds every widget, then runs initdata and
    /// UpdataAllPai, which both need those widgets to exist.
    /// </summary>
    public void initUI(LoadParam param)
    {
        GameObject go = new GameObject("ButtonList");
        buttonList = go.AddComponent<LuaActvityButtonList>();
        go.layer = content.layer;
        go.transform.parent = content.transform;
        buttonList.setType(6, "FlopWindow", "", 22, 0);
        aAtlas = param.uiatlas;
        Image back = UICreate.createImage(content, UrlManager.GetImagesPath("bg/fpjf_bj.png"), 660, -229, 646, 440);
        back.setEnable(false, false);

        // The shade is an invisible input blocker: its panel sits three above the parent depth,
        // its 1000x518 collider catches clicks and its sprite has alpha 0. It starts hidden and is
        // shown while a flip-all result is pending.
        m_goShade = UICreate.createGameObject(content, 502, -288, 0);//遮罩
        m_goShade.AddComponent<UIPanel>().depth = getParentDepth() + 3;
        m_goShade.AddComponent<BoxCollider>().size = new Vector3(1000, 518, 0);
        UISprite spriteS = UICreate.createUISprite(m_goShade, "board9", 0, 0, null, null);
        spriteS.name = "spriteS";
        spriteS.color = new Color(0, 0, 0, 0);
        m_goShade.SetActive(false);

        UISprite sp = UICreate.createUISprite(content, "board1", 180, -33, null, null);
        sp.SetDimensions(318, 42);
        sp.depth = 1;
        UISprite sp1 = UICreate.createUISprite(content, "board2", 500, -230, null, null);
        sp1.SetDimensions(960, 440);
     
        UILabel lab1 = UICreate.createLabel(sp.gameObject, LanUtil.getValue(283000), 0, 0, 100, 30, 20);
        lab1.depth = 2;
        lab1.name = "titlelab";
        lab1.fontSize = 22;
        lab1.pivot = UIWidget.Pivot.Center;
        lab1.transform.localPosition = new Vector3(0, 0, 0);

        UISprite sp3 = UICreate.createUISprite(content, "th_cheng", 103, -491);
        sp3.depth = 1;
        Timelabel = UICreate.createLabelType(sp3.gameObject, LanUtil.getValue(276009), 107, 20, 0, 1, 1, 20);
        Timelabel.depth = 2;
        Timelabel.name = "djsLab";
        Timelabel.fontSize = 22;
        Timelabel.transform.localPosition = new Vector3(172, 8, 0);

        GoldTips = UICreate.createLabel(content, LanUtil.getValue(283001), 0, 0, 100, 30, 20);
        GoldTips.depth = 2;
        GoldTips.fontSize = 22;
        GoldTips.name = "GoldTips";
        GoldTips.transform.localPosition = new Vector3(544, -120, 0);

        UISprite moneyImg1 = UICreate.createUISprite(content, "money_3", 758, -121, null, null);
        moneyImg1.depth = 2;

        oneGoldNum = UICreate.createLabel(moneyImg1.gameObject, "", 0, 0, 100, 30, 22);
        oneGoldNum.transform.localPosition = new Vector2(24, 0);
        oneGoldNum.depth = 2;

        UISprite sp2 = UICreate.createUISprite(content, "yiwen", 51, -481, openTips);

        FlopBtn = UICreate.createCustomInlayButton(content, "FlopBtn", "btn3", "btn3", "", 906, -485, OneBtnClick, "MyUISettings", false);
        FlopBtn.setSize(150, 56);
        FlopBtn.setDepth(1);

        goldTxt = UICreate.createLabel(FlopBtn.gameObject, LanUtil.getValue(283002), 0, 0, 100, 30, 25);
        goldTxt.pivot = UIWidget.Pivot.Center;
        goldTxt.transform.localPosition = new Vector2(0, 0);
        goldTxt.depth = 2;

        goldNum = UICreate.createLabel(FlopBtn.gameObject, "", 0, 0, 100, 30, 22);
        goldNum.transform.localPosition = new Vector2(-250, 0);
        goldNum.depth = 2;

        itemdragList = new DragList(content, new Vector4(88, 0, 282, 95), DragList.Vertical, "dragList");
        itemdragList.setCell<RechargeitemCell>(92, 90, 1, 1);
        itemdragList.setLocation(87, -105, 0);
        itemdragList.setBarVisible(false);
        itemdragList.depth = getParentDepth() + 1;

        // The flip grid's panel is placed one depth below the parent window's panel.
        m_dragPaiList = UICreate.initDragPanel(content.transform, "", new Vector4(242, -77, 610, 318), ReTurnDeth() -1 , true, null, UIScrollView.Movement.Vertical);
        m_dragPaiList.transform.localPosition = new Vector3(420, -214);
        Effect1 = UICreate.createEffect(content, UrlManager.ModelPath("wupin_shanguang", "effects/mainUI"), 70, -218, 0, null, true);
        Effect2 = UICreate.createEffect(content, UrlManager.ModelPath("wupin_shanguang", "effects/mainUI"), 70, -316, 0, null, true);
        Effect3 = UICreate.createEffect(content, UrlManager.ModelPath("wupin_shanguang", "effects/mainUI"), 70, -416, 0, null, true);

        // Rows step 100 down from y -204, so i = 1, 2 and 3 give -204, -304 and -404; the label
        // and reward-icon loops below use the same rule.
        for (int i = 1; i < fubg.Length; i++)
        {
            fubg[i] = UICreate.createUISprite(content, "board5_1", 0, 0, null, null);
            fubg[i].name = "fubg" + i;
            fubg[i].depth = 1;
            fubg[i].SetDimensions(295, 92);
            fubg[i].transform.localPosition = new Vector3(176, -100 * (i - 1) - 204, 0);
        }
        for (int i = 1; i < fuTxt.Length; i++)
        {
            fuTxt[i] = UICreate.createUISprite(content, "fpjf_zi" + i, 0, 0, null, null);
            // Row 3 uses the fpjf_3 sprite in place of fpjf_zi3.
            if (i == 3)
            {
                fuTxt[i] = UICreate.createUISprite(content, "fpjf_" + i, 0, 0, null, null);
            }
            fuTxt[i].name = "txt" + i;
            fuTxt[i].depth = 2;
            fuTxt[i].transform.localPosition = new Vector3(110, -100 * (i - 1) - 204, 0);
        }

        for (int i = 1; i < fureward.Length; i++)
        {
            fureward[i] = UICreate.createGameObject(content, 251, -100 * (i - 1) - 204, 0).AddComponent<PackImage>();
            fureward[i].setPackImageDepth(3);
            fureward[i].setSize(70, 70);
            fureward[i].setFrameSize(82, 82);
            // A click opens item details looked up by the object's name, which initdata and
            // updateLeftReward set to the item id.
            fureward[i].onClick = onAllClick;
        }
        initdata();
        UpdataAllPai();
    }

    protected override void OnLaterStart()
    {
        base.OnLaterStart();//在基础界面中去隐藏自身容器  故要在此处播放
        // If the lucky rewards were already all collected when the window opens, the reward step
        // runs at once without the shade, unlike the five-second wait in PlayerALLEffect.
        if (m_manager.isGetAllFu && m_manager.FanpaiLuckyCount == 3)
        {
            if (m_goShade != null) m_goShade.SetActive(false);
            Invoke("ShowReward", 0);
           
        }
        // Publishes the parent panel depth on ActivityManager.
        m_manager.paneldepth = ReTurnDeth();
    }

    /// <summary>
    /// Depth of the UIPanel on the window's parent; the flip grid and manager.paneldepth are
    /// derived from it.
    /// </summary>
    private int ReTurnDeth()
    {
       return base.transform.parent.GetComponent<UIPanel>().depth;
    }

    /// <summary>
    /// Copies the server's flip state into ActivityManager and fills the widgets. It does nothing
    /// until both ActivityFanpai and ActivityFanpaiValue have arrived.
    /// </summary>
    public void initdata()
    {
        if (m_manager.ActivityFanpai == null || m_manager.ActivityFanpaiValue == null) return;
        msg.ActivityFanpaiValue value = m_manager.ActivityFanpaiValue;
        msg.ActivityFanpai baseinfo = m_manager.ActivityFanpai;
        m_manager.FanpaiIndex = value.index;
        m_manager.FanpaiLuckyCount = value.luckyCount;
        // Cost of one flip: shown on the single-flip label and multiplied by the remaining flips
        // in updateBaseInfo and OneBtnClick.
        needmoney = baseinfo.gold;
        oneGoldNum.text = "[007819]" + needmoney;
        //totalCount
        updateBaseInfo();
        //init list
        msg.ActivityAwardList _awardList;
        // Award lists are kept per career; any career other than 2 or 3 falls back to award_1.
        switch (PlayerData.getInstance().data.career)
        {
            case 1:
                _awardList = baseinfo.prizeList.award_1;
                break;
            case 2:
                _awardList = baseinfo.prizeList.award_2;
                break;
            case 3:
                _awardList = baseinfo.prizeList.award_3;
                break;
            default:
                _awardList = baseinfo.prizeList.award_1;
                break;
        }
        List<object> _list = new List<object>();
        foreach (var item in _awardList.awardList)
        {
            _list.Add(item);
        }
        itemdragList.setListData(_list);

        FUlist.Clear();
        foreach (msg.ActivityFanpaiTopPrize item in baseinfo.topPrize)
        {
            FUlist = item.luckyPrize;
            // Only the top prize whose index matches the current flip index fills the lucky slots.
            // Each lucky prize's count (1 to 3) selects the slot, and only the first award in its
            // list is shown.
            if (m_manager.FanpaiIndex == item.index)
            {
                foreach (msg.ActivityFanpaiLuckyPrize item2 in item.luckyPrize)
                {
                    for (int i = 1; i < fureward.Length; i++)
                    {
                        if (item2.count == i)
                        {

                            switch (PlayerData.getInstance().data.career)
                            {
                                case 1:
                                    _awardList = item2.prizeList.award_1;
                                    break;
                                case 2:
                                    _awardList = item2.prizeList.award_2;
                                    break;
                                case 3:
                                    _awardList = item2.prizeList.award_3;
                                    break;
                                default:
                                    _awardList = item2.prizeList.award_1;
                                    break;
                            }
                            fureward[i].Value = MoreUtil.getVoById(_awardList.awardList[0].itemId.ToString());
                            fureward[i].name = _awardList.awardList[0].itemId.ToString();
                            fureward[i].counts = _awardList.awardList[0].count;
                        }
                    }
                }
            }

        }
        // Cancelling first means a repeated initdata call restarts the countdown instead of adding
        // a second once-per-second timer.
        CancelInvoke("Gettime");
        // Seconds left until close: the current tick is divided by 1000 before it is subtracted
        // from closeTm, and Gettime then counts this value down by one each second.
        time = baseinfo.baseInfo.closeTm - TimeUtil.getNowTick() / 1000;
        InvokeRepeating("Gettime", 0, 1);
    }

    /// <summary>
    /// Runs once a second. It decrements before checking, so the first call at delay 0 already
    /// shows one second less; at zero or below it stops the timer, clears isOpen and shows the
    /// ended text.
    /// </summary>
    public void Gettime()
    {
        time -= 1;
        if ((int)time <= 0)
        {
            CancelInvoke("Gettime");
            isOpen = false;
            Timelabel.text = LanUtil.getValue(266125);
        }
        else
        {
            isOpen = true;
            Timelabel.text = LanUtil.getValue(266126) + TimeTransform.getInstance().transSeconds1((int)time, true);
        }
    }
    public void updateBaseInfo()//语言包
    {
        // Price of flipping all remaining cards, (totalCount - FanpaiALLcount) * needmoney: for
        // example, 9 cards with 3 flipped at 20 gold each gives 6 * 20 = 120.
        goldNum.text = string.Format(LanUtil.getValue(283006), ((m_manager.ActivityFanpai.totalCount - m_manager.FanpaiALLcount) * needmoney).ToString());
    }
    void OneBtnClick(GameObject go)
    {
        switch (go.name)
        {
            case "FlopBtn":
                // Checks the same total against money type 3. If short, the charge prompt opens
                // with the full total; otherwise the shade blocks input and "fanpaiAll" is sent.
                // ShowReward is where the shade is hidden again.
                if (!MoneyConfig.isEnoughMoney((m_manager.ActivityFanpai.totalCount - m_manager.FanpaiALLcount) * needmoney, 3))
                {
                    ChargePromptWindow.getInstance().ShowWindow((m_manager.ActivityFanpai.totalCount - m_manager.FanpaiALLcount) * needmoney, 1, null);
                }
                else
                {
                    m_goShade.SetActive(true);
                    AppFacade.getInstance().SendNotification("fanpaiAll");
                }
                break;
            default:
                break;

        }
    }
    void openTips(GameObject go)
    {
        // Help icon: asks the menu to open fieldDesView with the activity's rule text.
        AppFacade.getInstance().SendNotification("menuOpen", new ModuleParam("fieldDesView", 0, 0, null, new RuleData { m_des = LanUtil.getValue(283003) }));
    }

    public void onAllClick(GameObject go)
    {
        ToolVO _toolVO = MoreUtil.getVoById(go.name);
        ItemDetailUtil.openDetail(PackConfig.cellClickType.DEFAULT, MoreUtil.getVoById(go.name));
    }
    /// <summary>
    /// Shows the manager's m_haveReward list in the shared FloprewardView, which is created on
    /// first use.
    /// </summary>
    public void is_getTop()
    {
        msg.ActivityFanpaiTopPrizeValue value = ActivityManager.GetInstance().ActivityFanpaiTopPrizeValue;
        msg.ActivityAwardList _awardList = value.topPrize;
        if (m_view == null)
        {
            m_view = FloprewardView.getInstance();
        }     
        m_view.SetData(m_manager.m_haveReward);
    }
    /// <summary>
    /// Reuses Effect1 if it exists; otherwise creates it on the window's own object, at a different
    /// position from the one used in initUI.
    /// </summary>
    public void seteffvisible()
    {
        if (Effect1 == null)
            Effect1 = UICreate.createEffect(gameObject, UrlManager.ModelPath("wupin_shanguang", "effects/mainUI"), 346, -367, 0, null, true);
        else
            Effect1.gameObject.SetActive(true);
    }
    /// <summary>
    /// Teardown order: dispose the reward list, drop the mediator so no further notifications reach
    /// this window, release the activity resource, clear the static handle and set the manager's
    /// isOneOk flag, all before the base class destroys the object.
    /// </summary>
    public override void destroy()
    {
        if (itemdragList != null)
        {
            itemdragList.dispose();
            itemdragList = null;
        }
        AppFacade.getInstance().RemoveMediator(mediator.MediatorName);
        LoadManager.getInstance().removeResource(UrlManager.ModelPath("activity", "uiatlas"));
        _FlopWindow = null;
        ActivityManager.GetInstance().isOneOk = true;
        base.destroy();
    }

    /// <summary>
    /// Rebuilds the flip grid from the manager's left-side card info; the returned cells are kept
    /// for PlayerALLEffect and PlayerOneEffect.
    /// </summary>
    public void UpdataAllPai()
    {
        m_cellLeftList = DragNewSet.CreateDragList<FlopLeftCell>(m_dragPaiList, 5, 158, 120, "", m_manager.ReturnfpLeftInfo().ToArray().ToList<object>(), null);
    }

    /// <summary>
    /// Refreshes the lucky-reward slots with the same rule as initdata, but skips slots not yet
    /// created, and leaves the award list and timer untouched.
    /// </summary>
    public void updateLeftReward()
    {
  
        msg.ActivityFanpai baseinfo = m_manager.ActivityFanpai;
        msg.ActivityAwardList _awardList;
        foreach (msg.ActivityFanpaiTopPrize item in baseinfo.topPrize)
        {
            if (m_manager.FanpaiIndex == item.index)
            {
                foreach (msg.ActivityFanpaiLuckyPrize item2 in item.luckyPrize)
                {
                    for (int i = 1; i < fureward.Length; i++)
                    {
                        if (item2.count == i)
                        {
                            switch (PlayerData.getInstance().data.career)
                            {
                                case 1:
                                    _awardList = item2.prizeList.award_1;
                                    break;
                                case 2:
                                    _awardList = item2.prizeList.award_2;
                                    break;
                                case 3:
                                    _awardList = item2.prizeList.award_3;
                                    break;
                                default:
                                    _awardList = item2.prizeList.award_1;
                                    break;
                            }
                            if (fureward[i] != null)
                            {
                                fureward[i].Value = MoreUtil.getVoById(_awardList.awardList[0].itemId.ToString());
                                fureward[i].name = _awardList.awardList[0].itemId.ToString();
                                fureward[i].counts = _awardList.awardList[0].count;
                            }

                        }
                    }
                }
            }

        }

    }

    /// <summary>
    /// Plays the flip effect on every card. When isGetAllFu is set and the lucky count is 3, it
    /// also raises the shade; five seconds later ShowReward hides it and sends "fanpaiReUpdate".
    /// </summary>
    public void PlayerALLEffect()
    {
        if (m_cellLeftList != null)
        {
            for (int i = 0; i < m_cellLeftList.Count; i++)
            {
                FlopLeftCell _cell = m_cellLeftList[i] as FlopLeftCell;
                _cell.CreatEffect();
            }
        }

        if (ActivityManager.GetInstance().isGetAllFu && m_manager.FanpaiLuckyCount == 3)
        {
            m_goShade.SetActive(true);
            Invoke("ShowReward", 5);
        }
    }

    /// <summary>
    /// Plays the effect only on the first card whose m_index matches info; expects UpdataAllPai to
    /// have filled m_cellLeftList.
    /// </summary>
    public void PlayerOneEffect(PaiInfo info)
    {
        for (int i = 0; i < m_cellLeftList.Count; i++)
        {
            FlopLeftCell _cell = m_cellLeftList[i] as FlopLeftCell;
            if (_cell.m_data.m_index == info.m_index)
            {
                _cell.CreatEffect();
                break;
            }
        }
    }

    /// <summary>
    /// Ends the reward wait: hides the shade if it was built and sends "fanpaiReUpdate". It is
    /// invoked by name from OnLaterStart and PlayerALLEffect.
    /// </summary>
    private void ShowReward()
    {
        if (m_goShade != null) m_goShade.SetActive(false);
        AppFacade.getInstance().SendNotification("fanpaiReUpdate");

    }
}
