/*
 * Builds the holiday activity window: a scrolling left column of tab buttons, one for each open
 * entry in HoliDayActivityManager.holiDayMsg, each paired with a panel component on its own child
 * object of content. OnStart registers a HoliDayMediator and then builds the tabs. Each button's
 * name, the activity enum's string, is the shared key of buttonList and holidayPanel, so every
 * later lookup goes through enum.ToString(). Clicking a tab runs ShowPanel, which switches
 * selection, label color and panel visibility across the tabs. The internal methods below look up
 * one activity's panel by that key and call into it, and destroy resets shared wish state and
 * unregisters the mediator.
 */
using System.Collections.Generic;
using AssemblyCSharp;
using UnityEngine;

public class BaseHoliDayWindow : ActvityBaseWindow
{
    private HoliDayActivityManager holidayData;
    private HoliDayMediator mediator;
    /// <summary>
    /// Set by the constructor. Other panels read it directly; CharChoseePanel uses it for depth and
    /// for UpdateRedPoint.
    /// </summary>
    public static BaseHoliDayWindow instance;
    /// <summary>
    /// Null until ShowPanel first runs. UpdateMoney reads its name to find the visible panel.
    /// </summary>
    private GameObject nowSelectedBtn;
    /// <summary>
    /// Keyed by button name, which is the activity enum's string. It has entries only for
    /// activities that have a case in the switch in InitButtonList.
    /// </summary>
    private Dictionary<string, HoliDayBasePanel> holidayPanel;
    /// <summary>
    /// Holds only the buttons of activities that were open when the window was built.
    /// UpdateRedPoint ignores any other type.
    /// </summary>
    private Dictionary<string, CustomInlayButton> buttonList;
    /// <summary>
    /// True from the end of OnStart until destroy, and reported by IsOpen.
    /// </summary>
    private bool isOpen = false;

    public BaseHoliDayWindow()
    {
        instance = this;
    }

    protected override void OnStart()
    {
        setSize(1000, 570);
        styleName = styleType;
        holidayData = HoliDayActivityManager.getInstance();
        mediator = new HoliDayMediator(this);
        // Paired with RemoveMediator in destroy, which finds it by MediatorName.
        AppFacade.getInstance().RegisterMediator(mediator);
        InitButtonList();
        isOpen = true;
    }

    /// <summary>
    /// Lays out the board and divider, then a vertically scrolling, soft-clipped list. It adds one
    /// button for each open activity and shows the first one's panel. Buttons are stacked 70 units
    /// apart at y = -70 * count. Because count only grows for open activities, the third open one
    /// sits at -140 with no gaps.
    /// </summary>
    private void InitButtonList()
    {
        titleRes = LanUtil.getValue(310141);
        UISprite board = UICreate.createUISprite(content, "board2", 496f, -225f, null, null);
        board.SetDimensions(964, 428);
        UISprite divider = UICreate.createUISprite(content, "window_jiange", 126f, -225f, null, null);
        divider.SetDimensions(230, 428);
        board.depth = bg.depth + 1;
        GameObject listBg = UICreate.createGameObject(content, 502f, -263f, 0f);
        listBg.name = "LeftButtonListBG";
        GameObject listRoot = UICreate.createGameObject(listBg, 0f, 0f, 0f);
        UIScrollView scrollView = UICreate.create<UIScrollView>(listRoot, -364f, 215f, 0f);
        // Kept above the parent's depth so the list draws over the board sprites.
        scrollView.panel.depth = getParentDepth() + 3;
        // Clip rectangle is centred at (-11, -176) with width 222 and height 424, so buttons
        // scrolled outside the left column fade out.
        scrollView.panel.baseClipRegion = new Vector4(-11f, -176f, 222f, 424f);
        scrollView.movement = UIScrollView.Movement.Vertical;
        scrollView.panel.clipping = UIDrawCall.Clipping.SoftClip;
        holidayPanel = new Dictionary<string, HoliDayBasePanel>();
        buttonList = new Dictionary<string, CustomInlayButton>();
        int count = 0;
        GameObject firstButton = null;
        // Tab order follows the dictionary's enumeration order. Closed activities are skipped
        // entirely.
        foreach (KeyValuePair<HoliDayActivity_Enum, HoliDayUnit> pair in holidayData.holiDayMsg)
        {
            if (pair.Value.isOpen)
            {
                // The second argument is the activity enum's string. UpdateRedPoint and the
                // forwarders rely on button.name matching type.ToString().
                CustomInlayButton button = UICreate.createCustomInlayButton(scrollView.gameObject, pair.Key.ToString(), "btn8", "btn7", "", 0, -70 * count, ShowPanel, "MyUISettings", false);
                button.setSize(242, 72);
                button.labelEffect = UILabel.Effect.None;
                button.setText(pair.Value.name, false);
                button.setTextlabelPosition(new Vector3(-13f, 0f, 0f));
                // The panel object is named after its button and parented to content, not to the
                // scroll view, so it does not scroll.
                GameObject panelObject = UICreate.createGameObject(content, 0f, 0f, 0f);
                panelObject.name = button.name;
                // UpdateRedPoint finds this dot by the child name "hongdian". It stays hidden
                // until a state turns it on.
                UISprite redPoint = UICreate.createUISprite(button.gameObject, "hongdian", 94f, 18f, null, null);
                redPoint.depth = button.depth + 1;
                redPoint.gameObject.SetActive(false);
                // Added before the switch so the UpdateRedPoint calls below can already find this
                // button. Dictionary.Add throws if the same name is added twice.
                buttonList.Add(button.name, button);
                // An open activity with no matching case still gets a button, but it has no
                // holidayPanel entry, so the loop in ShowPanel never visits it.
                switch (pair.Key)
                {
                    case HoliDayActivity_Enum.GroupRecharge:
                        holidayPanel.Add(button.name, panelObject.AddComponent<GroupRechargeWindow>());
                        UpdateRedPoint(pair.Key, ActivityManager.GetInstance().getRedFirState());
                        break;
                    case HoliDayActivity_Enum.SingleRecharge:
                        holidayPanel.Add(button.name, panelObject.AddComponent<SingleRechargeWindow>());
                        UpdateRedPoint(pair.Key, ActivityManager.GetInstance().getRedSingState());
                        break;
                    case HoliDayActivity_Enum.TotalRecharge:
                        holidayPanel.Add(button.name, panelObject.AddComponent<TotalRechargeWindow>());
                        UpdateRedPoint(pair.Key, ActivityManager.GetInstance().getRedTotState());
                        break;
                    case HoliDayActivity_Enum.SingleRechargeNew:
                        holidayPanel.Add(button.name, panelObject.AddComponent<SingleRechargeNewWindow>());
                        UpdateRedPoint(pair.Key, ActivityManager.GetInstance().getRedSingnewState());
                        break;
                    case HoliDayActivity_Enum.smashegg:
                        holidayPanel.Add(button.name, panelObject.AddComponent<SmashEggWindow>());
                        UpdateRedPoint(pair.Key, OperationManager.GetInstance().getAllRed());
                        break;
                    case HoliDayActivity_Enum.YaoYaoLe:
                        holidayPanel.Add(button.name, panelObject.AddComponent<shakingshaking_HoliDayPanel>());
                        // Adds a corner tag chosen from the activity's baseInfo.type.
                        CreateFlag(button, holidayData.yaoYaoLeData.baseInfo);
                        UpdateRedPoint(pair.Key, holidayData.yaoYaoLeData.GetRedPointState());
                        break;
                    case HoliDayActivity_Enum.MelverixDan:
                        holidayPanel.Add(button.name, panelObject.AddComponent<WishPanel>());
                        CreateFlag(button, holidayData.ActivityJCWishInfo.baseInfo);
                        UpdateRedPoint(pair.Key, holidayData.CheckWishRedPoint());
                        break;
                    case HoliDayActivity_Enum.LuckyBox:
                        holidayPanel.Add(button.name, panelObject.AddComponent<LuckyBoxPanel>());
                        CreateFlag(button, holidayData.luckyBoxData.baseInfo);
                        UpdateRedPoint(pair.Key, holidayData.luckyBoxData.CheckRedPoint());
                        break;
                    case HoliDayActivity_Enum.ConsumeGift:
                        holidayPanel.Add(button.name, panelObject.AddComponent<ConsumeGiftPanel>());
                        CreateFlag(button, holidayData.comsumeGiftData.baseInfo);
                        UpdateRedPoint(pair.Key, holidayData.comsumeGiftData.CheckRedPoint());
                        break;
                    case HoliDayActivity_Enum.RechargeBackProfit:
                        holidayPanel.Add(button.name, panelObject.AddComponent<RechargeBackProfitPanel>());
                        CreateFlag(button, holidayData.rechargeProfitData.baseInfo);
                        UpdateRedPoint(pair.Key, holidayData.rechargeProfitData.UpdateRedPoint());
                        break;
                    case HoliDayActivity_Enum.Snowman:
                        holidayPanel.Add(button.name, panelObject.AddComponent<SnowManPanel>());
                        UpdateRedPoint(pair.Key, SnowManManager.GetInstance().Tocheckred());
                        break;
                    case HoliDayActivity_Enum.Daysingin:
                        holidayPanel.Add(button.name, panelObject.AddComponent<LuckDaySignPanel>());
                        CreateFlag(button, LuckDayManger.getInstance().activityBase);
                        UpdateRedPoint(pair.Key, LuckDayManger.getInstance().HaveRedPot());
                        break;
                    case HoliDayActivity_Enum.Daysinginnew:
                        holidayPanel.Add(button.name, panelObject.AddComponent<LuckDaySignPanelnew>());
                        CreateFlag(button, LuckDayManegernew.getInstance().activityBase);
                        UpdateRedPoint(pair.Key, LuckDayManegernew.getInstance().HaveRedPot());
                        break;
                    case HoliDayActivity_Enum.CharChosee:
                        holidayPanel.Add(button.name, panelObject.AddComponent<CharChoseePanel>());
                        UpdateRedPoint(pair.Key, CharChoseeManeger.getInstance().checkred());
                        break;
                    case HoliDayActivity_Enum.charexchange:
                        holidayPanel.Add(button.name, panelObject.AddComponent<charexchangePanel>());
                        UpdateRedPoint(pair.Key, charexchangeManeger.getInstance().checkred());
                        break;
                    case HoliDayActivity_Enum.Chargif:
                        holidayPanel.Add(button.name, panelObject.AddComponent<ChargifPanel>());
                        UpdateRedPoint(pair.Key, ChargifManeger.getInstance().checkred());
                        break;
                }
                // The first open activity starts selected with the selected label color. All
                // others get the unselected color.
                if (count == 0)
                {
                    button.Selected = true;
                    button.initState = "click";
                    button.setTextlabelColor(new Color(0.50980395f, 0.27450982f, 0.039215688f));
                    firstButton = button.gameObject;
                }
                else
                {
                    button.setTextlabelColor(new Color(0.23529412f, 0.39215687f, 0.43137255f));
                }
                count++;
            }
        }
        // Stays null when no activity is open, and then no panel is shown.
        if (firstButton != null)
        {
            // nowSelectedBtn is still null here, so ShowPanel takes its first branch and hides
            // every panel but this one.
            ShowPanel(firstButton);
        }
    }

    /// <summary>
    /// Looks the button up by the enum's string. Types without a button are ignored, and an entry
    /// that compares equal to null (a destroyed Unity object) returns early. Turning a dot on also
    /// sets global red point 302 to true. Turning it off leaves that global state unchanged.
    /// </summary>
    public void UpdateRedPoint(HoliDayActivity_Enum type, bool state)
    {
        if (buttonList.ContainsKey(type.ToString()))
        {
            if (buttonList[type.ToString()] == null)
            {
                return;
            }
            buttonList[type.ToString()].transform.FindChild("hongdian").gameObject.SetActive(state);
            if (state)
            {
                RedPointManager.GetInstance().SetState(302, true);
            }
        }
    }

    /// <summary>
    /// Maps baseInfo.type to a tag sprite: 1 and 2 share one sprite, while 3 and 4 each have their
    /// own. Any other value leaves flagName empty, so no sprite is created. The tag is rotated 90
    /// degrees, sized 64 by 64 and drawn one depth above the button.
    /// </summary>
    private void CreateFlag(CustomInlayButton btn, msg.ActivityBase flag)
    {
        string flagName = "";
        switch (flag.type)
        {
            case 1:
                flagName = "tab_bq3";
                break;
            case 2:
                flagName = "tab_bq3";
                break;
            case 3:
                flagName = "tab_bq1";
                break;
            case 4:
                flagName = "tab_bq2";
                break;
        }
        if (flagName != "")
        {
            UISprite flagSprite = UICreate.createUISprite(btn.gameObject, flagName, -11f, 8f, null, MyUISettings.atlas);
            flagSprite.transform.localEulerAngles = new Vector3(0f, 0f, 90f);
            flagSprite.SetDimensions(64, 64);
            flagSprite.depth = btn.depth + 1;
        }
    }

    /// <summary>
    /// Tabs are compared by name, not by object. On a new tab, every panel-backed tab gets
    /// Selected, color and Setpanelstate from whether its key equals go.name, so exactly one
    /// matching panel is shown. Clicking the current tab again only re-applies its selected look
    /// and leaves the panels alone.
    /// </summary>
    private void ShowPanel(GameObject go)
    {
        if (nowSelectedBtn == null || go.name != nowSelectedBtn.name)
        {
            foreach (KeyValuePair<string, HoliDayBasePanel> pair in holidayPanel)
            {
                buttonList[pair.Key].Selected = pair.Key == go.name;
                buttonList[pair.Key].setTextlabelColor(pair.Key == go.name ? new Color(0.50980395f, 0.27450982f, 0.039215688f) : new Color(0.23529412f, 0.39215687f, 0.43137255f));
                holidayPanel[pair.Key].Setpanelstate(pair.Key == go.name);
            }
            nowSelectedBtn = go;
        }
        else
        {
            buttonList[go.name].Selected = true;
            buttonList[go.name].initState = "click";
            buttonList[go.name].setTextlabelColor(new Color(0.50980395f, 0.27450982f, 0.039215688f));
        }
    }

    protected override void OnLaterStart()
    {
        base.OnLaterStart();
    }

    /// <summary>
    /// The wish fields live on the manager singleton, which outlives the window, so they are reset
    /// here. The shaking panel's static instance is cleared, and the mediator is removed before
    /// isOpen drops and the base teardown runs.
    /// </summary>
    public override void destroy()
    {
        holidayData.WishEff = false;
        holidayData.WishItemEff = false;
        holidayData.CurWishIndex = 0;
        buttonList.Clear();
        shakingshaking_HoliDayPanel.instance = null;
        AppFacade.getInstance().RemoveMediator(mediator.MediatorName);
        isOpen = false;
        base.destroy();
    }

    internal void GiveBonusBack(object body)
    {
        // As in every forwarder below, the indexer throws KeyNotFoundException if that activity
        // had no panel registered when the window was built. The as-cast yields null if the stored
        // panel is of another type.
        shakingshaking_HoliDayPanel panel = holidayPanel[HoliDayActivity_Enum.YaoYaoLe.ToString()] as shakingshaking_HoliDayPanel;
        panel.GiveBonusBack(body as msg.ActivityLuckyAward);
    }

    internal void GiveBonusBoxBack()
    {
        FloatTextControl.addCenterMulti(LanUtil.getValue(LanUtil.getValue(310142)));
        shakingshaking_HoliDayPanel panel = holidayPanel[HoliDayActivity_Enum.YaoYaoLe.ToString()] as shakingshaking_HoliDayPanel;
        panel.GetShakingBoxAward_Back();
    }

    internal void OpenNowActivityPanel(object type)
    {
    }

    internal void CloseShakingPanel()
    {
        shakingshaking_HoliDayPanel panel = holidayPanel[HoliDayActivity_Enum.YaoYaoLe.ToString()] as shakingshaking_HoliDayPanel;
        panel.CloseShakingPanel();
    }

    internal void UpdatePlayerShakingData()
    {
        shakingshaking_HoliDayPanel panel = holidayPanel[HoliDayActivity_Enum.YaoYaoLe.ToString()] as shakingshaking_HoliDayPanel;
        panel.UpdatePlayerShakingData();
    }

    internal void UpdateMoney()
    {
        // Forwards to whichever panel belongs to the currently selected tab. This needs ShowPanel
        // to have run at least once.
        holidayPanel[nowSelectedBtn.name].UpdateMoney();
    }

    internal void WishOpen()
    {
        WishPanel panel = holidayPanel[HoliDayActivity_Enum.MelverixDan.ToString()] as WishPanel;
        panel.initdata();
    }

    internal void WishClose()
    {
        WishPanel panel = holidayPanel[HoliDayActivity_Enum.MelverixDan.ToString()] as WishPanel;
        panel.Wishclose();
    }

    internal void UpdataWishAllList()
    {
        WishPanel panel = holidayPanel[HoliDayActivity_Enum.MelverixDan.ToString()] as WishPanel;
        panel.initdata();
        panel.UpdataAllList();
    }

    internal void PlayWishALLEffect()
    {
        WishPanel panel = holidayPanel[HoliDayActivity_Enum.MelverixDan.ToString()] as WishPanel;
        panel.PlayALLEffect();
    }

    internal void updateWishBaseInfo()
    {
        WishPanel panel = holidayPanel[HoliDayActivity_Enum.MelverixDan.ToString()] as WishPanel;
        panel.updateBaseInfo();
    }

    internal void PlayWisheff()
    {
        WishPanel panel = holidayPanel[HoliDayActivity_Enum.MelverixDan.ToString()] as WishPanel;
    }

    internal void clearShade()
    {
        WishPanel panel = holidayPanel[HoliDayActivity_Enum.MelverixDan.ToString()] as WishPanel;
        panel.clearShade();
    }

    internal void openShade()
    {
        WishPanel panel = holidayPanel[HoliDayActivity_Enum.MelverixDan.ToString()] as WishPanel;
        panel.openShade();
    }

    /// <summary>
    /// The body is read as an UpdateVO. For each changed item, an id equal to the shaking cost item
    /// refreshes that count, the manager's red points and the shaking panel's icon. Otherwise, an
    /// id equal to the lucky box pay or consume item updates that count in data and panel. Because
    /// of the else-if, an id matching both only takes the first branch.
    /// </summary>
    internal void UpdateAllRedPoint(object data)
    {
        UpdateVO updateVO = data as UpdateVO;
        for (int i = 0; i < updateVO.uList.Count; i++)
        {
            if (holidayData.yaoYaoLeData != null && updateVO.uList[i].id == holidayData.yaoYaoLeData.itemId)
            {
                holidayData.yaoYaoLeData.UpdateCostItemCount();
                holidayData.UpdateAllRedPoint();
                shakingshaking_HoliDayPanel shakingPanel = holidayPanel[HoliDayActivity_Enum.YaoYaoLe.ToString()] as shakingshaking_HoliDayPanel;
                shakingPanel.UpdateBtnOneRedPointIcon();
            }
            else if (holidayData.luckyBoxData != null && (updateVO.uList[i].id == holidayData.luckyBoxData.payItemId || updateVO.uList[i].id == holidayData.luckyBoxData.comsumItemId))
            {
                holidayData.luckyBoxData.UpdateItemCount(updateVO.uList[i].id);
                LuckyBoxPanel luckyBoxPanel = holidayPanel[HoliDayActivity_Enum.LuckyBox.ToString()] as LuckyBoxPanel;
                luckyBoxPanel.UpdateItemCount(updateVO.uList[i].id);
            }
        }
    }

    internal void BackLuckBoxInfo()
    {
        LuckyBoxPanel panel = holidayPanel[HoliDayActivity_Enum.LuckyBox.ToString()] as LuckyBoxPanel;
        // Each lucky box call only touches the UI while the panel's isopen flag is set.
        if (panel.isopen)
        {
            panel.ChangeUI();
        }
    }

    internal void UpdateRechangeState()
    {
        LuckyBoxPanel panel = holidayPanel[HoliDayActivity_Enum.LuckyBox.ToString()] as LuckyBoxPanel;
        if (panel.isopen)
        {
            panel.UpdatePayState();
        }
    }

    internal void UpdateComsumState()
    {
        LuckyBoxPanel panel = holidayPanel[HoliDayActivity_Enum.LuckyBox.ToString()] as LuckyBoxPanel;
        if (panel.isopen)
        {
            panel.UpdateComsumState();
        }
    }

    /// <summary>
    /// Refreshes the lucky box UI if it is open. It then parses the body's text as an integer
    /// count, so "5" gives count 5 and non-integer text makes int.Parse throw FormatException. The
    /// count is wrapped as a single award with a fixed item id and shown through FloprewardView.
    /// </summary>
    internal void GetBigBoxBack(object body)
    {
        LuckyBoxPanel panel = holidayPanel[HoliDayActivity_Enum.LuckyBox.ToString()] as LuckyBoxPanel;
        if (panel.isopen)
        {
            panel.ChangeUI();
        }
        List<msg.ActivityAward> awards = new List<msg.ActivityAward>();
        msg.ActivityAward award = new msg.ActivityAward { itemId = 3990040000003, count = int.Parse(body.ToString()) };
        awards.Add(award);
        FloprewardView.getInstance().SetData(awards);
    }

    internal void UpDataOpenBoxMaxInfo()
    {
        LuckyBoxPanel panel = holidayPanel[HoliDayActivity_Enum.LuckyBox.ToString()] as LuckyBoxPanel;
        if (panel.isopen)
        {
            panel.UpDataOpenBoxMaxInfo();
        }
    }

    internal void CLoseLuckyBox()
    {
        LuckyBoxPanel panel = holidayPanel[HoliDayActivity_Enum.LuckyBox.ToString()] as LuckyBoxPanel;
        if (panel.isopen)
        {
            panel.CloseActivity();
        }
    }

    internal void CLosePayReturn()
    {
        RechargeBackProfitPanel panel = holidayPanel[HoliDayActivity_Enum.RechargeBackProfit.ToString()] as RechargeBackProfitPanel;
        panel.CloseActivity();
    }

    internal void UpdatePayBack(object data)
    {
        RechargeBackProfitPanel panel = holidayPanel[HoliDayActivity_Enum.RechargeBackProfit.ToString()] as RechargeBackProfitPanel;
        // The body is passed on as its ToString() text.
        panel.UpdatePayBack(data.ToString());
    }

    internal void CloseComsumGiftBonus()
    {
        ConsumeGiftPanel panel = holidayPanel[HoliDayActivity_Enum.ConsumeGift.ToString()] as ConsumeGiftPanel;
        panel.CloseActivity();
    }

    internal void UpdateComsumGiftState()
    {
        ConsumeGiftPanel panel = holidayPanel[HoliDayActivity_Enum.ConsumeGift.ToString()] as ConsumeGiftPanel;
        panel.UpdateConsumProfitState();
    }

    internal void GetComsumBonusBack(object data)
    {
        ConsumeGiftPanel panel = holidayPanel[HoliDayActivity_Enum.ConsumeGift.ToString()] as ConsumeGiftPanel;
        // The body's text must parse as an integer, or int.Parse throws.
        panel.GetComsumBonusBack(int.Parse(data.ToString()));
    }

    /// <summary>
    /// Returns the static instance, constructing one only when none has been set.
    /// </summary>
    public static BaseHoliDayWindow GetInstance()
    {
        if (instance == null) instance = new BaseHoliDayWindow();
        return instance;
    }

    public bool IsOpen()
    {
        return isOpen;
    }
}
