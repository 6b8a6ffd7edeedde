/*
 * Builds the guild red packet window: a left scroll list of board entries, a right scroll grid of
 * red packets, a help icon and a button for sending a packet. OnStart creates the mediator, builds
 * the UI and registers the mediator before it sends "sGetPacketInfo". This order means any reply
 * notification the mediator handles can reach a built window. UpdateData refills both lists from
 * the shared GuildRedPacketManager singleton. Passing open data of "1" makes the window open the
 * giving panel by itself shortly after the UI is built.
 */
using System;
using UnityEngine;
using PureMVC.Patterns;
using msg;
using System.Linq;

public class GuildRedPacketWindow : Window
{
    /// <summary>
    /// Created and registered in OnStart, and removed by name in destroy, so destroy expects
    /// OnStart to have run.
    /// </summary>
    GuildRedPacketMediaor mediator;
    GameObject m_leftGo;
    GameObject m_rightGo;
    private UISprite m_tipSpr;
    private UILabel m_tipLabel;
    private GameObject m_dragLeftList;
    private GameObject m_dragRightList;
    private UIPanel m_dragLeftPanel;
    private UIPanel m_dragRightPanel;

    GuildRedPacketManager m_manager;
    GuildRedPacketTip m_tipGo;
    private UILabel m_lableTip;

    /// <summary>
    /// Set by SetOpenData and used once in initUI. It has an effect only if it is set before initUI
    /// runs.
    /// </summary>
    bool showOpenRedBag = false;

    public override void destroy()
    {
        // Unregisters the mediator that OnStart registered so it stops receiving notifications for
        // this closed window.
        AppFacade.getInstance().RemoveMediator(mediator.MediatorName);
        LoadManager.UnloadUnusedAssets();
        base.destroy();
    }

    protected override void OnStart()
    {
        LoadManager.getInstance().LoadModuleResource(UrlManager.ModuleAtlasPath("auction", "").Replace("?", ""), null, null, null, null, 2);
        mediator = new GuildRedPacketMediaor(this);
        initUI();
        AppFacade.getInstance().RegisterMediator(mediator);
        AppFacade.getInstance().SendNotification("sGetPacketInfo");
    }

    public override void SetOpenData(object data)
    {
        base.SetOpenData(data);
        if(data != null)
        {
            // Only the exact string "1" turns on the auto-open; any other value, including null,
            // leaves the flag false.
            if(data.ToString() == "1")
            {
                showOpenRedBag = true;
            }
        }
    }

    /// <summary>
    /// 初始化ui
    /// </summary>
    protected void initUI()
    {
        setSize(870, 524);
        gameObject.name = "GuildRedPacketWindow";
        m_manager = GuildRedPacketManager.GetInstance();
        
        m_leftGo = UICreate.createGameObject(content, 0, 0, 0);
        m_leftGo.name = "LeftPanel";
        UISprite tBoarad = UICreate.createUISprite(m_leftGo, "board2", 150, -230);
        tBoarad.SetDimensions(260, 435);
        UISprite listBg = UICreate.createUISprite(m_leftGo, "board2", 147, -50, null, MyUISettings.atlas4);
        listBg.SetDimensions(216, 50);
        listBg.depth = 2;
        UILabel listbgLable = UICreate.createLabelType(listBg.gameObject, LanUtil.getValue(272002), 107024, 0, 0, 1, 1, 20);
        listbgLable.depth = 3;

        // The scroll panel takes the parent panel's depth from ReTurnDeth, so it draws at the same
        // level as the window holding it.
        m_dragLeftList = UICreate.initDragPanel(m_leftGo.transform, "", new Vector4(0, -115, 240, 350), ReTurnDeth(), true, null, UIScrollView.Movement.Vertical);
        m_dragLeftList.transform.localPosition = new Vector3(152, -140);
        m_dragLeftPanel = m_dragLeftList.GetComponent<UIPanel>();
        m_tipSpr = UICreate.createUISprite(m_leftGo, "yiwen", 55, -483, OnBtnClick);
        m_tipSpr.name = "shuoming";
        m_tipSpr.depth = 1;
        m_tipSpr.SetDimensions(44, 46);

        m_rightGo = UICreate.createGameObject(content, 0, 0, 0);
        m_rightGo.name = "RightPanel";
        UISprite tBoarad02 = UICreate.createUISprite(m_rightGo, "board2", 570, -230);
        tBoarad02.SetDimensions(565, 435);

        m_lableTip = UICreate.createLabelType(m_rightGo, LanUtil.getValue(272029), 116, 323, -206, 504, 50, 20);
        m_lableTip.pivot = UIWidget.Pivot.Left;
        m_lableTip.transform.localPosition = new Vector3(323, -206);
        m_lableTip.depth = 2;
        // Hidden at first; UpdataRedList shows it only when there are no red packets to list.
        m_lableTip.gameObject.SetActive(false);
        m_dragRightList = UICreate.initDragPanel(m_rightGo.transform, "", new Vector4(185, -108, 600, 432), ReTurnDeth(), true, null, UIScrollView.Movement.Vertical);
        m_dragRightList.transform.localPosition = new Vector3(382, -124);
        m_dragRightPanel = m_dragRightList.GetComponent<UIPanel>();

        Button butRed = UICreate.createButton(m_rightGo, "", 778, -483, 155, 55, 28);
        butRed.name = "buttonRed";
        butRed.onClick = OnBtnClick;
        butRed.setDepth(2);
        // The button caption is filled with the VIP level the manager requires. The value is read
        // once here, so later changes to m_vipLevel do not update the caption.
        UILabel butLable = UICreate.createLabelType(butRed.gameObject, string.Format(LanUtil.getValue(272001), 
                m_manager.m_vipLevel.ToString()), 106024, 0, 0, 1, 1, 24);
        butLable.depth = 4;

        if(showOpenRedBag)
        {
            // Delayed by half a second through Unity's Invoke, which finds the method by its name
            // string. The flag is cleared so a later initUI call will not schedule it again.
            Invoke("OpenRedBag", 0.5f);
            showOpenRedBag = false;
        }
    }

    void OnBtnClick(GameObject go)
    {
        // Click handler shared by the help icon and the send button, which it tells apart by the
        // GameObject names set in initUI.
        if(go.name == "shuoming")
        {
            RuleData rule_data = new RuleData();
            rule_data.m_des = m_manager.m_desMiaoSu;            
            AppFacade.getInstance().SendNotification("menuOpen", new ModuleParam("fieldDesView", 0, 0, null, rule_data));
        }
        else if (go.name == "buttonRed")
        {
            OpenRedBag();
        }
    }

    void OpenRedBag()
    {
        // Checks are done in order: a VIP level below the manager's requirement comes first, then
        // an expired VIP (remaining time zero or less). Only a player who passes both gets the
        // giving panel. Each failure shows a confirm alert whose confirm action is openVipUI.
        if(VipInfoVO.getInstance().vipLevel < m_manager.m_vipLevel)
        {
            MyAlert.cancelEnable = true;
            MyAlert.getInstance().showWindow(LanUtil.getValue(272023), openVipUI, "", null, 0, false, 24, 450, 250, 480, true);
        }
        else if (VipInfoVO.getInstance().remainTime <= 0)
        {
            MyAlert.cancelEnable = true;
            MyAlert.getInstance().showWindow(LanUtil.getValue(272024), openVipUI, "", null, 0, false, 24, 450, 250, 480, true);
        }
        else
            AppFacade.getInstance().SendNotification("menuOpen", new ModuleParam("RedPointGivePanel", 0, 0, null, null));
    }

    void openVipUI()
    {
        // An expired VIP opens the Lua window for buying VIP; otherwise the VIP privilege window
        // opens.
        if (VipInfoVO.getInstance().remainTime <= 0)
            AppFacade.getInstance().SendNotification("menuOpen", LuaUtil.getModuleParam("Lua_ExtremeBuyVipWindow", 0, 0, null, null));
        else
            AppFacade.getInstance().SendNotification("menuOpen", LuaUtil.getModuleParam("Lua_VipprivilegeWindow", 0, 0, null, null));
    }

    int ReTurnDeth()
    {
        // Needs the parent transform to have a UIPanel component; without one, GetComponent
        // returns null and reading depth throws.
        return transform.parent.GetComponent<UIPanel>().depth;
    }

    /// <summary>
    /// 面板数据刷新
    /// </summary>
    public void UpdateData()
    {
        UpdataBoard();
        UpdataRedList();
    }

    /// <summary>
    /// left
    /// </summary>
    public void UpdataBoard()
    {
        // The manager's list is copied into a List<object>, which is the form the generic drag
        // list builder takes.
        DragNewSet.CreateDragList<GuildRedBoardCell>(m_dragLeftList, 1, 80, 238, "", m_manager.ReturnListBorad().ToArray().ToList<object>(), null);
    }

    /// <summary>
    /// right
    /// </summary>
    public void UpdataRedList()
    {
        DragNewSet.CreateDragList<GuildRedPacketCell>(m_dragRightList, 3, 214, 187, "", m_manager.ReturnRedPanel().ToArray().ToList<object>(), null);
        // The empty-list tip shows exactly when the manager's red packet list has a count of zero.
        m_lableTip.gameObject.SetActive(m_manager.ReturnRedPanel().Count == 0);
    }

    public void OpenTip(string uuid)
    {
        // The tip is created only on the first call and reused after that. Later calls reactivate
        // it and run Init again with the new uuid, at three above the parent depth.
        if (m_tipGo == null)
        {
            m_tipGo = UICreate.create<GuildRedPacketTip>(this.gameObject, 0, 0, 0);
            m_tipGo.transform.localPosition = new Vector3(428, -288);
            m_tipGo.Init(uuid, getParentDepth() + 3);
        }
        else
        {
            m_tipGo.gameObject.SetActive(true);
            m_tipGo.Init(uuid, getParentDepth() + 3);
        }
        
    }

}
