/*
 * Draws one row of the smash-egg reward list. The row has a background, a description built from
 * the hit count and the row's required count, a scrolling grid of reward icons, and either a
 * finish marker or a claim button. setData builds every widget once through Todata, which then
 * sets isCreate. updateData reuses those widgets: it refreshes state and text each time and
 * rebuilds the icons only when the row id changes. The button sends s_getEggReward with the row id
 * while the row is claimable.
 */
using System;
using System.Collections.Generic;
using AssemblyCSharp;
using UnityEngine;
using Object = UnityEngine.Object;
public class SmashRightDownCell : DragNewCell
{
    private UILabel m_desLabel;
    private SmashEggGetReward m_data;
    private FinishLabel m_weiSpr;
    private UISprite m_allGetSpr;
    private Button m_getBtn;

    /// <summary>
    /// Guards updateData: until Todata has built the widgets, an update only stores the data.
    /// </summary>
    private bool isCreate = false;

    /// <summary>
    /// Previous row data. Its id is compared with the new one so that a row keeping the same id
    /// keeps its icons.
    /// </summary>
    private SmashEggGetReward m_oldData;

    UIScrollView swView;
    GameObject m_gridList;
    UIGrid gridI;
    List<ToolImage> m_list;

    protected override void setData(object data)
    {
        // Created before Todata runs so UpdateItem has a list to grow. Its entries line up by
        // index with the icons under m_gridList.
        m_list = new List<ToolImage>();
        UISprite bg = UICreate.createUISprite(gameObject, "board5_1");
        bg.SetDimensions(425, 130);
        bg.depth = 0;

        Todata(data);

    }

    public override void updateData(object data)
    {
        m_oldData = m_data;
        m_data = data as SmashEggGetReward;
        if (m_data == null)
        {
            return;
        }

        // Before the widgets exist, only m_data is stored; Todata later reads its own argument
        // instead.
        if (isCreate)
        {
            UpdataState(m_data.m_state);
            UpdataDes();
            if (m_oldData.m_id != m_data.m_id)
            {
                UpdateItem(m_data.m_rewardList);
            }
        }
    }

    void UpdataDes()
    {
        // Text comes from localized string 278008, formatted with the shared hit count and this
        // row's needed count.
        m_desLabel.text = string.Format(LanUtil.getValue("278008"), OperationManager.GetInstance().m_smashData.m_hasHitAllCount, OperationManager.GetInstance().m_smashData.m_hasHitAllCount, m_data.m_needCount);
    }

    void Todata(object data)
    {
        if (data == null)
        {
            return;
        }

        m_data = data as SmashEggGetReward;
        if (m_data == null)
        {
            return;
        }

        // The drag panel takes its depth from the nearest parent UIPanel through GetParent.
        GameObject panel = UICreate.initDragPanel(gameObject.transform, "", new Vector4(-89f, -13f, 240f, 102f), GetParent(), true);
        panel.transform.localPosition = new Vector3(0, 0);
        swView = panel.GetComponent<UIScrollView>();
        m_gridList = UICreate.createGameObject(panel.gameObject);
        m_gridList.transform.name = "Ugrid";
        m_gridList.transform.localPosition = new Vector3(-100 - 63, -11f);
        gridI = m_gridList.AddComponent<UIGrid>();
        gridI.cellHeight = 90f;
        gridI.cellWidth = 90f;
        // Cells are 90 by 90 with up to ten per line. For example, four rewards take 360 pixels on
        // one line, and an eleventh starts a second line.
        gridI.maxPerLine = 10;




        m_desLabel = UICreate.createLabelType(gameObject, string.Format(LanUtil.getValue("278008"), OperationManager.GetInstance().m_smashData.m_hasHitAllCount, OperationManager.GetInstance().m_smashData.m_hasHitAllCount, m_data.m_needCount), 101, 0, 0, 408, 50, 20);
        m_desLabel.pivot = UIWidget.Pivot.Left;
        m_desLabel.spacingX = 1;
        m_desLabel.transform.localPosition = new Vector3(-203, 40 + 5, 0);

        m_weiSpr = UICreate.createfinishlabel(gameObject, 3, 175 / 2, -5f, -0.01f);
        m_weiSpr.setDepth(2);
        m_getBtn = UICreate.createButton(gameObject, LanUtil.getValue(109307), 85, -12, 100, 50, 28);
        m_getBtn.setDepth(2);
        m_getBtn.styleName = "ButtonOrange";
        m_getBtn.onClick = OnClickGet;

        UISprite spr = UICreate.createUISprite(m_getBtn.gameObject, "hongdian", 40, 20f + 0.5f);
        spr.depth = 4;


        isCreate = true;
        // State and icons are filled only after isCreate is set, because later updates reuse these
        // same widgets.
        UpdataState(m_data.m_state);
        UpdateItem(m_data.m_rewardList);

    }

    private int GetParent()
    {
        // Needs an ancestor UIPanel. Without one, GetComponentInParent returns null and reading
        // depth throws.
        return this.gameObject.transform.GetComponentInParent<UIPanel>().depth;
    }

    /// <summary>
    /// State 0 shows finish frame 3 and hides the button. State 1 shows only the claim button.
    /// State 2 shows finish frame 0. Any other value leaves the widgets as they were.
    /// </summary>
    void UpdataState(int id)
    {
        switch (id)
        {
            case 0:
                m_weiSpr.changefinish(3);
                m_weiSpr.gameObject.SetActive(true);
                m_getBtn.gameObject.SetActive(false);
                break;
            case 1:
                m_weiSpr.gameObject.SetActive(false);
                m_getBtn.gameObject.SetActive(true);
                break;
            case 2:
                m_weiSpr.changefinish(0);
                m_weiSpr.gameObject.SetActive(true);
                m_getBtn.gameObject.SetActive(false);
                break;
        }
    }

    /// <summary>
    /// Reuses existing icons by index and creates new ones only for the surplus. With 3 shown and 5
    /// new rewards, indices 0 to 2 are refreshed and 3 and 4 are created and added to m_list. With
    /// 5 shown and 2 new rewards, 0 and 1 are refreshed and 2 to 4 are hidden.
    /// </summary>
    void UpdateItem(List<RewardItemData> datas)
    {
        int curCount = m_gridList.transform.childCount;
        int total = datas.Count;
        if (total == 0)//若传来的数据时空的
        {
            for (int i = 0; i < curCount; i++)
            {
                m_list[i].gameObject.SetActive(false);
            }
        }
        else
        {
            ToolVO cellVO;
            if (curCount >= total)//若原来的数据>新数据
            {//刷新原有数据，多余的隐藏
                for (int i = 0; i < total; i++)
                {
                    cellVO = MoreUtil.getVoById(datas[i].m_itemId);
                    cellVO.counts = datas[i].m_itemCount;
                    m_list[i].Value = cellVO;
                    m_list[i].gameObject.SetActive(true);
                }

                for (int i = curCount - 1; i >= total; i--)
                {
                    m_list[i].gameObject.SetActive(false);
                }
            }
            else
            {//刷新原有数据，补足新数据

                for (int i = 0; i < curCount; i++)
                {
                    cellVO = MoreUtil.getVoById(datas[i].m_itemId);
                    cellVO.counts = datas[i].m_itemCount;
                    m_list[i].Value = cellVO;
                    m_list[i].gameObject.SetActive(true);

                }

                for (int i = curCount; i < total; i++)
                {
                    ToolImage m_t = UICreate.create<ToolImage>(m_gridList);
                    // Each new icon forwards drags to the row's scroll view, so dragging on an
                    // icon still scrolls the grid.
                    m_t.gameObject.AddComponent<UIDragScrollView>().scrollView = swView;
                    m_t.cellType = PackConfig.cellClickType.DEFAULT;
                    // Names are three-digit and zero-padded, so index 7 becomes 007.
                    m_t.name = i.ToString("D3");
                    m_t.setDepth(3);
                    cellVO = MoreUtil.getVoById(datas[i].m_itemId);
                    cellVO.counts = datas[i].m_itemCount;
                    m_t.Value = cellVO;
                    m_list.Add(m_t);
                }

            }
        }


        // Runs on every path, including the empty one, so the grid lays out again after cells are
        // shown, hidden or added.
        gridI.Reposition();

    }



    private void OnClickGet(GameObject obj)
    {
        // Only state 1 is claimable. The click does nothing while the row shows a finish marker.
        if (m_data.m_state == 1)
        {
            AppFacade.getInstance().SendNotification("s_getEggReward", m_data.m_id);
        }
    }



}
