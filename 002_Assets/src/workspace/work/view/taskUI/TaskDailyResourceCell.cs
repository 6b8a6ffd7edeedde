/*
 * A scrolling-list cell that shows one TaskResourceData entry: its name, how many retrievals
 * remain, the unit price with a currency icon, and a grid of reward icons built from
 * TaskDailyResourceItem. The list calls setData, which forwards to upDataChargeType. The panel
 * also calls upDataChargeType directly when it switches tabs, UpdataData when the server reports
 * new counts, and UpdataHookInfo for the guaji00 entry. A button press runs through OnClickThis,
 * optionally a quantity window, then getNum, which checks money and sends a PureMVC notification.
 * The button and the finished label are never both shown, and both follow the remaining count.
 */
using System;

using UnityEngine;

using System.Collections;

using System.Collections.Generic;

using AssemblyCSharp;


public class TaskDailyResourceCell : DragListCell
{

    /// <summary>
    /// Step counter for DoTip; UpdataData resets it to 0 before starting a new run.
    /// </summary>
    private int aIndex = 0;

    private UILabel m_lableName;
    private UILabel m_labelCanGet;
    private UISprite m_spriteDi;
    private UILabel m_costLabel;
    private Button m_getButton;
    private FinishLabel m_accomplish;
    private GameObject m_gridList;

    /// <summary>
    /// Reward items in the same order as m_gridList's children; an entry is appended each time a
    /// child is created under the grid, so its length matches the grid's child count.
    /// </summary>
    private List<TaskDailyResourceItem> m_list;

    private GameObject m_diGo;

    private UIGrid gridI;

    /// <summary>
    /// Entry currently shown; it is replaced by setData and upDataChargeType and changed in place
    /// by UpdataData and UpdataHookInfo.
    /// </summary>
    public TaskResourceData m_rData;

    private UISprite sprBg;

    /// <summary>
    /// Key the panel uses to find this cell; it is set only in setData, not in upDataChargeType.
    /// </summary>
    public string m_taskId;

    private
    UILabel m_killDes;

    /// <summary>
    /// Builds the fixed layout once: a 402x106 board, the labels, the currency sprite, and a grid
    /// of 103x110 cells with five per row for rewards. The get button is parented to the board
    /// sprite rather than to BigFrame.
    /// </summary>
    protected override void createChildren()
    {
        base.createChildren();
        m_list = new List<TaskDailyResourceItem>();

        GameObject BigFrame = UICreate.createGameObject(gameObject, 0, 0, 0);

        sprBg = UICreate.createUISprite(BigFrame, "board6", 0, 0);
        sprBg.SetDimensions(402, 106);

        m_lableName = UICreate.createLabelType(BigFrame, "", 107, -187, 31, 170, 30, 24);
        m_lableName.pivot = UIWidget.Pivot.Left;
        m_lableName.effectStyle = UILabel.Effect.Outline;

        m_labelCanGet = UICreate.createLabelType(BigFrame, "", 116, 0, 0, 1, 1, 20);
        m_labelCanGet.pivot = UIWidget.Pivot.Left;
        m_labelCanGet.transform.localPosition = new Vector3(-187, 4);

        m_accomplish = UICreate.createfinishlabel(BigFrame, 1, 141, -17, -0.01f);
        m_accomplish.setDepth(2);

        m_spriteDi = UICreate.createUISprite(BigFrame, "money_2", 169, 32);
        m_spriteDi.depth = 2;

        m_costLabel = UICreate.createLabelType(BigFrame, "", 101, 138, 32, 1, 1, 24);
        m_costLabel.pivot = UIWidget.Pivot.BottomRight;

        m_gridList = UICreate.createGameObject(BigFrame, 0, 0, 0);
        m_gridList.name = "Ugrid";
        m_gridList.transform.localPosition = new Vector3(-157, -23);
        m_gridList.AddComponent<UIGrid>();
        gridI = m_gridList.GetComponent<UIGrid>();
        gridI.cellHeight = 110;
        gridI.cellWidth = 103;
        gridI.maxPerLine = 5;

        m_killDes = UICreate.createLabelType(BigFrame, "", 101, 0, 0, 1, 1, 20);
        m_killDes.pivot = UIWidget.Pivot.Left;
        m_killDes.transform.localPosition = new Vector3(-81, 32);
        m_getButton = UICreate.createButton(sprBg.gameObject, LanUtil.getValue("191008"), 145, -16, 90, 50);
        m_getButton.setDepth(2);
        m_getButton.onClick = OnClickThis;
    }

    /// <summary>
    /// Total remaining retrievals is base plus extra. For example, m_countPlus 2 and m_VIPplus 1
    /// give 3, which opens the quantity window with a maximum of 3 and getNum as the callback.
    /// Exactly 1 skips the window, and 0 does nothing.
    /// </summary>
    private void OnClickThis(GameObject go)
    {
        int num = m_rData.m_VIPplus + m_rData.m_countPlus;
        string strTitle = m_rData.m_name + string.Format(LanUtil.getValue(191010), num);
        if (num > 0)
        {
            if (num == 1)
            {
                getNum(1);
            }
            else
            {
                MyGetChoose.getInstance().showBuyWindow(strTitle, m_rData.m_type, num, m_rData.m_money, getNum);
            }
        }
    }

    void getNum(int num)
    {
        // Price scales linearly: m_money 50 and num 3 give a cost of 150 in currency m_type.
        double cost = m_rData.m_money * num;
        if (MoneyConfig.isEnoughMoney(cost, m_rData.m_type))
        {
            TaskResourceBuy msg = new TaskResourceBuy();
            msg.m_stringId = m_rData.m_teskId;
            msg.m_buyCount = num;
            msg.m_isYuanBao = (m_rData.m_type == 2);
            // guaji00 entries send sGetHookExe with no body instead of a retrieve request, so the
            // TaskResourceBuy is built but unused on that path.
            if (m_rData.m_teskId == "guaji00")
            {
                AppFacade.getInstance().SendNotification("sGetHookExe" );
            }
            else
            {
                AppFacade.getInstance().SendNotification("sGetResource", msg);
            }
        }
        else
        {
            // For type 2 only, the cost may be covered by currency type 3 instead. The request is
            // identical, including m_isYuanBao true, and the method returns so no tip opens.
            if (m_rData.m_type == 2)
            {
                if (MoneyConfig.isEnoughMoney(cost, 3))
                {
                    TaskResourceBuy msg = new TaskResourceBuy();
                    msg.m_stringId = m_rData.m_teskId;
                    msg.m_buyCount = num;
                    msg.m_isYuanBao = (m_rData.m_type == 2);
                    if (m_rData.m_teskId == "guaji00")
                    {
                        AppFacade.getInstance().SendNotification("sGetHookExe");
                    }
                    else
                    {
                        AppFacade.getInstance().SendNotification("sGetResource", msg);
                    }
                    return;
                }
            }

            // Not enough of any accepted currency, so the acquisition view for that currency opens
            // instead.
            ToTip();
        }
    }

    void ToTip()
    {
        // Opens the view for the currency matching m_type; types other than 1 and 2 open nothing.
        if (m_rData.m_type == 2)
        {
            ItemDetailUtil.openDetail(PackConfig.cellClickType.GETURL, MoreUtil.PackVo("3990040010002"));
        }
        else if (m_rData.m_type == 1)
        {
            ItemDetailUtil.openDetail(PackConfig.cellClickType.GETURL, MoreUtil.PackVo("3990040000001"));
        }
    }

    /// <summary>
    /// m_taskId is read before the null check in upDataChargeType, so data must be a non-null
    /// TaskResourceData here.
    /// </summary>
    protected override void setData(System.Object data)
    {
        m_rData = data as TaskResourceData;
        m_taskId = m_rData.m_teskId;
        upDataChargeType(m_rData);
    }
    public void upDataChargeType(TaskResourceData data)
    {
        m_rData = data;
        // A null entry leaves every widget showing its previous content.
        if (m_rData == null)
        {
            return;
        }
        m_lableName.text = m_rData.m_name;
        // guaji00 entries show a fixed line plus m_killDes instead of the remaining counts.
        if (m_rData.m_teskId == "guaji00")
        {
            m_labelCanGet.text = LanUtil.getValue(102162);
            m_killDes.text = data.m_killDes;
            m_killDes.gameObject.SetActive(true);

        }
        else
        {
            m_killDes.gameObject.SetActive(false);

            // With an extra allowance the label shows both remaining counts; otherwise it shows
            // only the base count.
            if (m_rData.m_contVip > 0)
            {
                m_labelCanGet.text = string.Format(LanUtil.getValue(191009), m_rData.m_countPlus, m_rData.m_VIPplus);
            }
            else
            {
                m_labelCanGet.text = string.Format(LanUtil.getValue(191010), m_rData.m_countPlus);
            }
        }

        m_costLabel.text = m_rData.m_money.ToString();
        // Type 1 uses the money_1 icon; every other type falls back to money_2.
        if (m_rData.m_type == 1)
        {
            m_spriteDi.spriteName = "money_1";
        }
        else
        {
            m_spriteDi.spriteName = "money_2";
        }
        if (m_rData.m_VIPplus + m_rData.m_countPlus > 0)
        {
            m_getButton.gameObject.SetActive(true);
            m_accomplish.gameObject.SetActive(false);

        }
        else
        {
            m_getButton.gameObject.SetActive(false);
            m_accomplish.gameObject.SetActive(true);
        }
        m_spriteDi.MakePixelPerfect();

        // childCount includes inactive children, so hidden reward items from an earlier entry are
        // reused rather than recreated. For example, with 3 existing and 1 needed, index 0 is
        // refilled and 1 and 2 are hidden; with 1 existing and 3 needed, index 0 is refilled and
        // two new items are created.
        int oldNum = m_gridList.transform.childCount;
        int curNum = m_rData.m_rewardData.Count;
        if (curNum == 0)
        {
            for (int i = 0; i < oldNum; i++)
            {
                m_list[i].gameObject.SetActive(false);
            }
        }
        else
        {
            if (oldNum >= curNum)
            {
                for (int i = 0; i < curNum; i++)
                {
                    m_list[i].Init(m_rData.m_rewardData[i]);
                    m_list[i].gameObject.SetActive(true);
                }
                for (int i = oldNum - 1; i >= curNum; i--)
                {
                    m_list[i].gameObject.SetActive(false);
                }
            }
            else
            {
                for (int i = 0; i < oldNum; i++)
                {
                    m_list[i].Init(m_rData.m_rewardData[i]);
                    m_list[i].gameObject.SetActive(true);
                }
                for (int i = oldNum; i < curNum; i++)
                {
                    GameObject goo = UICreate.createGameObject(m_gridList, 0, 0, 0);
                    goo.AddComponent<TaskDailyResourceItem>();
                    m_list.Add(goo.GetComponent<TaskDailyResourceItem>());
                    m_list[i].Init(m_rData.m_rewardData[i]);
                }
            }
        }

        // Re-lays the grid after items were shown, hidden or added.
        gridI.Reposition();

    }


    // 任务奖励抢购数量更新
    public void UpdataData(msg.RetrieveInfo info)
    {
        aIndex = 0;
        // totalCount is the allowance and count the amount already used, so totalCount 5 and count
        // 2 leave m_countPlus at 3.
        m_rData.m_count = info.totalCount;
        m_rData.m_countPlus = info.totalCount - info.count;
        // Extra counts are refreshed only for type 2 entries; other types keep the values set by
        // the last upDataChargeType.
        if (m_rData.m_type == 2)
        {
            m_rData.m_contVip = info.totalExtraCount;
            m_rData.m_VIPplus = info.totalExtraCount - info.extraCount;
        }

        if (m_rData.m_contVip > 0)
        {
            m_labelCanGet.text = string.Format(LanUtil.getValue(191009), m_rData.m_countPlus, m_rData.m_VIPplus);
        }
        else
        {
            m_labelCanGet.text = string.Format(LanUtil.getValue(191010), m_rData.m_countPlus);
        }
        if (m_rData.m_VIPplus + m_rData.m_countPlus > 0)
        {
            m_getButton.gameObject.SetActive(true);
            m_accomplish.gameObject.SetActive(false);

        }
        else
        {
            m_getButton.gameObject.SetActive(false);
            m_accomplish.gameObject.SetActive(true);
        }
        // Builds one ToolVO per reward; DoTip uses only the list's length.
        List<ToolVO> vos = new List<ToolVO>();
        for (int i = 0; i < m_rData.m_rewardData.Count; i++)
        {
            ToolVO aTool = MoreUtil.PackVo(m_rData.m_rewardData[i].m_id);
            vos.Add(aTool);
        }
        if (vos.Count > 0)
        {
            StartCoroutine(DoTip(vos));
        }
    }

    public void UpdataHookInfo()
    {
        // Acts only on guaji00 entries: the base allowance becomes 0 and the cell switches to the
        // finished state without a server count.
        if (m_rData.m_teskId == "guaji00")
        {
            m_rData.m_countPlus = 0;
            m_getButton.gameObject.SetActive(false);
            m_accomplish.gameObject.SetActive(true);

            List<ToolVO> vos = new List<ToolVO>();
            for (int i = 0; i < m_rData.m_rewardData.Count; i++)
            {
                ToolVO aTool = MoreUtil.PackVo(m_rData.m_rewardData[i].m_id);
                vos.Add(aTool);
            }
            if (vos.Count > 0)
            {
                StartCoroutine(DoTip(vos));
            }
        }
    }

    /// <summary>
    /// Advances aIndex every 0.5 s, restarting itself each step, and calls StopAllCoroutines once
    /// aIndex reaches the reward count.
    /// </summary>
    IEnumerator DoTip(List<ToolVO> vos)
    {
        if (aIndex >= vos.Count)
        {
            StopAllCoroutines();
        }
        aIndex++;
        yield return new WaitForSeconds(0.5f);
        StartCoroutine(DoTip(vos));
    }
}

/// <summary>
/// Display data for one cell. m_countPlus and m_VIPplus are the remaining base and extra
/// retrievals, m_count and m_contVip their totals, m_money the unit price, and m_type the currency
/// type, which the UI treats as 1 or 2.
/// </summary>
public class TaskResourceData
{
    public string m_teskId;
    public string m_name;
    public int m_count;
    public int m_money;
    public int m_countPlus;
    public int m_contVip;
    public int m_VIPplus;
    public int m_type;
    public string m_killDes;
    /// <summary>
    /// One reward line: the item id used for the icon, and a count that
    /// TaskDailyManager.GetPanelShowNum formats.
    /// </summary>
    public class ResourItemData
    {
        public string m_id;
        public double m_count;
    }
    public List<ResourItemData> m_rewardData;
}
