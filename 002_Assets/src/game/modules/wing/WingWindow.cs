/*
 * Shows six wing panels in a tabbed pane and keeps them in sync with WingVO.wingInfoList, whose
 * entry i belongs to tab i (wingId i + 1). OnStart registers a WingMediator that calls SetData,
 * rLvlUpWing and rChangeWing when server replies arrive. Each of these finds the panel component
 * of the selected tab by index. SetData and rLvlUpWing also grey out tabs for wings without levels
 * and place a highlight effect over the next tab that can be activated. destroy disposes the
 * panels and unregisters the mediator.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using AssemblyCSharp;

public class WingWindow : Window
{
    private UISprite leftBg;
    /// <summary>
    /// X positions for the highlight effect, one per tab. They are indexed by wingInfoList.Count,
    /// the tab after the last entry: a count of 2 gives 367.
    /// </summary>
    private float[] titlePos = new float[] { 99, 232, 367, 502, 635, 768 };

    public TabbedPane wingTab;
	
    private WingMediator mediator;

    private List<bool> titleGrayList;

    /// <summary>
    /// Static and set to true on each OnStart. While it is true, SetData jumps to the player's
    /// current wing tab; SetNextCanActiveEffect clears it.
    /// </summary>
    public static bool isFirst;

    private Dictionary<string, object> nextConfig;

    private GameObject selectEffect;

    protected override void OnStart()
    {
        titleGrayList = new List<bool>();

        // The mediator must be registered before server replies arrive, because they reach this
        // window only through it.
        mediator = new WingMediator(this);
        AppFacade.getInstance().RegisterMediator(mediator);

        isFirst = true;

        nextConfig = new Dictionary<string, object>();
        InitUI();
    }

    private void InitUI()
    {
        var luaButtonList = new GameObject("ButtonList").AddComponent<LuaButtonList>();
        luaButtonList.gameObject.layer = content.layer;
        luaButtonList.gameObject.transform.parent = content.transform;
        luaButtonList.gameObject.transform.localPosition = new Vector3(-146, -54, 0);
        luaButtonList.setType(6, "wingWindow", "ButtonSwitch");

        this.setSize(1000, 570);

        this.gameObject.name = "wingWindow";
        wingTab = UICreate.createTabbedPane(this.gameObject);
        wingTab.setLocation(39, -107);
        wingTab.setSize(937, 422);
        wingTab.needDispose = false;
        // Append order sets the tab index that every switch in this class relies on: 0 HuanYao, 1
        // QingLing, 2 BaiShou, 3 XuanJia, 4 YanMo, 5 MelverixShen.
        wingTab.appendTab<HuanYaoWingPanel>();
        wingTab.appendTab<QingLingWingPanel>();
        wingTab.appendTab<BaiShouWingPanel>();
        wingTab.appendTab<XuanJiaWingPanel>();
        wingTab.appendTab<YanMoWingPanel>();
        wingTab.appendTab<MelverixShenWingPanel>();
        wingTab.setBgVisible(true);
    }

    internal void SetData()
    {
        // On the first call the tab follows the current wing: currentWingId 3 selects tab 2.
        if (WingVO.currentWingId > 0 && isFirst)
            wingTab.selectedIndex = WingVO.currentWingId - 1;
        var panelIndex = wingTab.selectedIndex;
        // An index past the last title falls back to the first tab.
        if (panelIndex > wingTab.titleList.Count - 1)
            panelIndex = 0;
        var panel = wingTab.getPanelByIndex(panelIndex);

        var tmpVO = new WingInfo();
        tmpVO.wingLvl = 0;
        tmpVO.wingProcess = 0;
        tmpVO.wingId = JsonUtil.getInt(WingConfig.getConfig(), "wingId." + panelIndex);

        SetTitleBtnGray();
        SetNextCanActiveEffect();

        switch (panelIndex)
        {
            case 0:
                var huanYao = panel.GetComponent<HuanYaoWingPanel>();
                if (huanYao != null)
                {
                    if (WingVO.wingInfoList.Count > panelIndex)
                        huanYao.SetData(WingVO.wingInfoList[panelIndex]);
                    else
                        huanYao.SetData(tmpVO);
                }
                break;
            case 1:
                var qingLing = panel.GetComponent<QingLingWingPanel>();
                if (qingLing != null)
                {
                    if (WingVO.wingInfoList.Count > panelIndex)
                        qingLing.SetData(WingVO.wingInfoList[panelIndex]);
                    else
                        qingLing.SetData(tmpVO);
                }
                break;
            case 2:
                var baiShou = panel.GetComponent<BaiShouWingPanel>();
                if (baiShou != null)
                {
                    if (WingVO.wingInfoList.Count > panelIndex)
                        baiShou.SetData(WingVO.wingInfoList[panelIndex]);
                    else
                        baiShou.SetData(tmpVO);
                }
                break;
            case 3:
                var xuanJia = panel.GetComponent<XuanJiaWingPanel>();
                if (xuanJia != null)
                {
                    if (WingVO.wingInfoList.Count > panelIndex)
                        xuanJia.SetData(WingVO.wingInfoList[panelIndex]);
                    else
                        xuanJia.SetData(tmpVO);
                }
                break;
            case 4:
                var yanMo = panel.GetComponent<YanMoWingPanel>();
                if (yanMo != null)
                {
                    if (WingVO.wingInfoList.Count > panelIndex)
                        yanMo.SetData(WingVO.wingInfoList[panelIndex]);
                    else
                        yanMo.SetData(tmpVO);
                }
                break;
            case 5:
                var melverixShen = panel.GetComponent<MelverixShenWingPanel>();
                if (melverixShen != null)
                {
                    if (WingVO.wingInfoList.Count > panelIndex)
                        melverixShen.SetData(WingVO.wingInfoList[panelIndex]);
                    else
                        melverixShen.SetData(tmpVO);
                }
                break;
        }
    }

    /// <summary>
    /// Writes the reply into slot wingId - 1, so that slot must already exist in wingInfoList. The
    /// selected panel is refreshed only when it shows that same wing; the tab greys and the
    /// highlight are recomputed either way.
    /// </summary>
    internal void rLvlUpWing(WingInfo wingInfo)
    {
        WingVO.wingInfoList[(wingInfo.wingId - 1)] = wingInfo;

        var panelIndex = wingTab.selectedIndex;
        var panel = wingTab.getPanelByIndex(panelIndex);
        SetTitleBtnGray();
        SetNextCanActiveEffect();
        switch (panelIndex)
        {
            case 0:
                var huanYao = panel.GetComponent<HuanYaoWingPanel>();
                if (huanYao != null && huanYao.data.wingId == wingInfo.wingId)
                    huanYao.SetData(wingInfo);
                break;
            case 1:
                var qingLing = panel.GetComponent<QingLingWingPanel>();
                if (qingLing != null && qingLing.data.wingId == wingInfo.wingId)
                    qingLing.SetData(wingInfo);
                break;
            case 2:
                var baiShou = panel.GetComponent<BaiShouWingPanel>();
                if (baiShou != null && baiShou.data.wingId == wingInfo.wingId)
                    baiShou.SetData(wingInfo);
                break;
            case 3:
                var xuanJia = panel.GetComponent<XuanJiaWingPanel>();
                if (xuanJia != null && xuanJia.data.wingId == wingInfo.wingId)
                    xuanJia.SetData(wingInfo);
                break;
            case 4:
                var yanMo = panel.GetComponent<YanMoWingPanel>();
                if (yanMo != null && yanMo.data.wingId == wingInfo.wingId)
                    yanMo.SetData(wingInfo);
                break;
            case 5:
                var melverixShen = panel.GetComponent<MelverixShenWingPanel>();
                if (melverixShen != null && melverixShen.data.wingId == wingInfo.wingId)
                    melverixShen.SetData(wingInfo);
                break;
        }
    }

    /// <summary>
    /// A tab is grey when it has no entry or its wing level is 0 or less. With six titles and
    /// entries at levels 3 and 0, the result is false, true, true, true, true, true.
    /// </summary>
    void SetTitleBtnGray()
    {
        titleGrayList = new List<bool>();
        for (int i = 0, j = wingTab.titleList.Count; i < j; i++)
        {
            if (i > WingVO.wingInfoList.Count - 1)
                titleGrayList.Add(true);
            else
                titleGrayList.Add(WingVO.wingInfoList[i].wingLvl <= 0);
        }
        wingTab.SetTabBtnGray(titleGrayList);
    }

    /// <summary>
    /// Passes the change reply to the selected tab's panel only; the other panels are left alone.
    /// </summary>
    internal void rChangeWing()
    {
        var panelIndex = wingTab.selectedIndex;
        var panel = wingTab.getPanelByIndex(panelIndex);
        switch (panelIndex)
        {
            case 0:
                var huanYao = panel.GetComponent<HuanYaoWingPanel>();
                if (huanYao != null)
                    huanYao.rChangeWing();
                break;
            case 1:
                var qingLing = panel.GetComponent<QingLingWingPanel>();
                if (qingLing != null)
                    qingLing.rChangeWing();
                break;
            case 2:
                var baiShou = panel.GetComponent<BaiShouWingPanel>();
                if (baiShou != null)
                    baiShou.rChangeWing();
                break;
            case 3:
                var xuanJia = panel.GetComponent<XuanJiaWingPanel>();
                if (xuanJia != null)
                    xuanJia.rChangeWing();
                break;
            case 4:
                var yanMo = panel.GetComponent<YanMoWingPanel>();
                if (yanMo != null)
                    yanMo.rChangeWing();
                break;
            case 5:
                var melverixShen = panel.GetComponent<MelverixShenWingPanel>();
                if (melverixShen != null)
                    melverixShen.rChangeWing();
                break;
        }

    }

    /// <summary>
    /// Reads the config of the wing after the last entry (key wingId + 1) and takes the required
    /// level from entry "1" of its active_wing_level list. The effect is wanted when the last wing
    /// has reached that level, the list holds no more entries than the last wingId, and some tab
    /// still has no entry. For example, two entries, the last with wingId 2 at level 10, and config
    /// "3" requiring 10 place the effect at titlePos[2]. In every other case an existing effect is
    /// destroyed.
    /// </summary>
    private void SetNextCanActiveEffect()
    {
        int len = WingVO.wingInfoList.Count;
        // With an empty list this returns before isFirst is cleared, so the jump to the current
        // wing tab still happens on a later SetData.
        if (len <= 0) return;
        nextConfig = JsonUtil.getMiniObject(WingConfig.getConfig(), (WingVO.wingInfoList[len - 1].wingId + 1).ToString()) as Dictionary<string, object>;
        if (nextConfig != null)
        {
            List<object> actives = JsonUtil.getMiniObject(nextConfig, "active_wing_level") as List<object>;
            if ((WingVO.wingInfoList[len - 1].wingLvl >= JsonUtil.getInt(actives, "1") && WingVO.wingInfoList.Count <= WingVO.wingInfoList[len - 1].wingId) && len < wingTab.list.Count)
            {
                // A load is started only when no effect exists yet, which avoids stacking loads on
                // repeated refreshes.
                if (selectEffect == null)
                    AssemblyCSharp.LoadManager.getInstance().LoadSceneUnity3d(UrlManager.ModelPath("GUI_zhanbu_select", "effects"), loadEffectComplete, null, null, null, 2);
            }
            else
            {
                if (selectEffect != null)
                {
                    GameObject.Destroy(selectEffect.gameObject);
                    selectEffect = null;
                }
            }
        }
        else
        {
            if (selectEffect != null)
            {
                GameObject.Destroy(selectEffect.gameObject);
                selectEffect = null;
            }

        }
        isFirst = false;
    }

    /// <summary>
    /// Replaces any existing effect so only one remains. It is stretched 1.4 by 0.6, placed at z -1
    /// over the tab given by the list count at the time the load completes, and the bundle is
    /// released after use.
    /// </summary>
    private void loadEffectComplete(LoadParam param)
    {
        if (selectEffect != null)
        {
            GameObject.Destroy(selectEffect.gameObject);
            selectEffect = null;
        }
        selectEffect = GameObject.Instantiate(param.assetbundle.Load("GUI_zhanbu_select", typeof(GameObject))) as GameObject;
        selectEffect.transform.parent = content.transform;
        selectEffect.transform.localScale = new Vector3(1.4f, 0.6f);
        selectEffect.name = "selectEffect";
        selectEffect.transform.localPosition = new Vector3(titlePos[WingVO.wingInfoList.Count], -75, -1f);
        EffectUtil.resetShader(selectEffect.transform, false, true);
        LoadManager.getInstance().removeResource(param.url);
    }

    /// <summary>
    /// Each of the six panels is disposed by its fixed index, and only when both the panel and its
    /// expected component exist. The effect is destroyed next, and the mediator is removed by name
    /// last so it stops forwarding notifications.
    /// </summary>
    public override void destroy()
    {
        base.destroy();
        if (wingTab.getPanelByIndex(0) != null && wingTab.getPanelByIndex(0).GetComponent<HuanYaoWingPanel>() != null)
            wingTab.getPanelByIndex(0).GetComponent<HuanYaoWingPanel>().dispose();
        if (wingTab.getPanelByIndex(1) != null && wingTab.getPanelByIndex(1).GetComponent<QingLingWingPanel>() != null)
            wingTab.getPanelByIndex(1).GetComponent<QingLingWingPanel>().dispose();
        if (wingTab.getPanelByIndex(2) != null && wingTab.getPanelByIndex(2).GetComponent<BaiShouWingPanel>() != null)
            wingTab.getPanelByIndex(2).GetComponent<BaiShouWingPanel>().dispose();
        if (wingTab.getPanelByIndex(3) != null && wingTab.getPanelByIndex(3).GetComponent<XuanJiaWingPanel>() != null)
            wingTab.getPanelByIndex(3).GetComponent<XuanJiaWingPanel>().dispose();
        if (wingTab.getPanelByIndex(4) != null && wingTab.getPanelByIndex(4).GetComponent<YanMoWingPanel>() != null)
            wingTab.getPanelByIndex(4).GetComponent<YanMoWingPanel>().dispose();
        if (wingTab.getPanelByIndex(5) != null && wingTab.getPanelByIndex(5).GetComponent<MelverixShenWingPanel>() != null)
            wingTab.getPanelByIndex(5).GetComponent<MelverixShenWingPanel>().dispose();
        if (selectEffect != null)
        {
            GameObject.Destroy(selectEffect.gameObject);
            selectEffect = null;
        }
        AppFacade.getInstance().RemoveMediator(mediator.MediatorName);
    }
}
