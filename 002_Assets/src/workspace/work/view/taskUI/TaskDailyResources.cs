/*
 * Shows the retrievable resource entries from TaskDailyManager.m_resourceDic in a horizontal drag
 * list of TaskDailyResourceCell. Two CheckDots tabs switch between the lists stored under keys "2"
 * and "1", a help icon opens a rule view, and a label appears when there is nothing to show.
 * initUI builds the widgets once and must run before RefreshUI, which loads the key "2" list and
 * selects the first tab. OnSelect rebinds the cells that already exist instead of rebuilding the
 * list, and the last two methods push server changes into the single matching cell.
 */
using System;

using UnityEngine;


using System.Collections.Generic;
using System.Linq;
using AssemblyCSharp;
public class TaskDailyResources : BasePanel
{

    private UIAtlas uiAtlas;

    private GameObject dragPanel;
    private DragList m_dragList;
    private UIAtlasImage m_tipSpr;
    private UILabel m_tipLabel;
    private CheckDots[] m_checkDos;
    private RuleData fieldDes;
    public void initUI(UIAtlas a)
    {
        // Without an atlas nothing is built, and every other method uses widgets created here.
        if (a == null) return;

        uiAtlas = a;

        UISprite big = UICreate.createUISprite(this.gameObject, "board2", 0, 0);
        big.depth = 1;
        big.SetDimensions(838, 432);

        big.transform.localPosition = new Vector3(434, -303);

        m_dragList = new DragList(gameObject, new Vector4(203, -151, 831, 420), DragList.Horizontal, "dragList");
        m_dragList.setLocation(228, -151);
        m_dragList.setCell<TaskDailyResourceCell>(113,412, 2, 1);
        m_dragList.setBarVisible(false);
        m_dragList.depth = PopupUtil.getNewDepth();

        m_NoLable = UICreate.createLabelType(gameObject, LanUtil.getValue( "102157") , 101, 442, -310, 1, 1, 22);
     
        m_tipLabel = UICreate.createLabelType(gameObject, LanUtil.getValue("191000"), 101, 54, -571, 1, 1, 18);
        m_tipLabel.depth = 2;
        m_tipSpr = UICreate.createUIAtlasImage(gameObject, UrlManager.ModuleAtlasPath("obtainTreasure", "shuoming"), 52, -549, 50, 50);
        m_tipSpr.setDepth(1);
        m_tipSpr.setSize(44, 46);
        m_tipSpr.onClick = showDesView;

        GameObject go = UICreate.createGameObject(gameObject, 482, -560);
        // Tab i is named after its index so OnSelect and OnComplete can tell the tabs apart: index
        // 0 shows the key "2" list and index 1 the key "1" list.
        m_checkDos = new CheckDots[2];
        for (int i = 0; i < m_checkDos.Length; i++)
        {
            m_checkDos[i] = UICreate.createCheckDots(go, LanUtil.getValue(151000 + i), 225 * i);
            m_checkDos[i].onClick = OnSelect;
            m_checkDos[i].groupName = "110";
            m_checkDos[i].onComplete = OnComplete;
            m_checkDos[i].transform.name = i + "";
        }
        UILabel label = UICreate.createLabelType(gameObject, LanUtil.getValue(191001), 101, 416, -560, 1, 1, 20);
    }

    private void OnComplete(GameObject obj)
    {
        // Tab 0 gets the money_2 icon and tab 1 gets money_1, matching the icons the cells use for
        // types 2 and 1.
        if (obj.name == "0")
        {
            obj.GetComponent<CheckDots>().SetSpriteAndLable("money_2", LanUtil.getValue(191002), true);
        }
        else
        {
            obj.GetComponent<CheckDots>().SetSpriteAndLable("money_1", LanUtil.getValue(191003), true);
        }
    }

    private void showDesView(GameObject go)
    {
        // The RuleData is built only once, so it keeps the ruleStr value from the first click.
        if (fieldDes == null)
        {
            fieldDes = new RuleData();
            fieldDes.m_des = TaskDailyManager.GetInstance().ruleStr;
        }
        AppFacade.getInstance().SendNotification("menuOpen", new ModuleParam("fieldDesView", 0, 0, null, fieldDes));
    

    }
    private List<TaskResourceData> m_currentResource;
    private int currentType = 1;
    private UILabel m_NoLable;
    internal void RefreshUI()
    {
        m_currentResource = new List<TaskResourceData>();
        // An empty dictionary returns before any widget changes.
        if (TaskDailyManager.GetInstance().m_resourceDic.Count==0)
        {
            return;
        }
        m_currentResource = TaskDailyManager.GetInstance().m_resourceDic["2"];
        // The list is rebuilt from the key "2" entries to match tab 0, which is selected next.
        // ShowTip(false) then hides the empty label and unlocks tab switching.
        m_dragList.setListData(m_currentResource.ToArray().ToList<object>());

        currentType = 2;
        m_checkDos[0].Selected = true;
        ShowTip(false);
    }
   /// <summary>
   /// While true, tab clicks are ignored; ShowTip sets it together with the empty label's
   /// visibility.
   /// </summary>
   private bool isSuo = false;
    internal void ShowTip(bool isShow = true)
    {
        isSuo = isShow;
        m_NoLable.gameObject.SetActive(isShow);
     }


    void OnSelect(GameObject obj)
    {
        if (isSuo)
        {
            return;
        }
          TaskDailyResourceCell cell=  null;
        // Names other than "0" and "1" keep the previous list and type. The dictionary indexer
        // throws if the key is absent, so the null branch below covers only a key mapped to null.
        switch (obj.name)
        {
            case "0":
                currentType = 2;
                m_currentResource = TaskDailyManager.GetInstance().m_resourceDic["2"];
                break;
            case "1":
                currentType = 1;
                m_currentResource = TaskDailyManager.GetInstance().m_resourceDic["1"];
                break;
        }
         int i;

        if (m_currentResource==null)
        {
            m_NoLable.gameObject.SetActive(true);
            m_dragList.myDragScrollList.SetActive(false);
        }
        else
        {
            m_NoLable.gameObject.SetActive(false);
            m_dragList.myDragScrollList.SetActive(true);
            // Existing cells are reused. With fewer entries than cells, the extra cells are
            // hidden, e.g. 3 entries and 5 cells bind cells 0 to 2 and hide 3 and 4. Otherwise
            // each cell is bound to the entry at its own index, so at most as many entries as
            // there are cells are shown.
            if (m_currentResource.Count < m_dragList.getTileList.cellList.Count)
            {
                for (i = 0; i < m_dragList.getTileList.cellList.Count; i++)
                {
                    if (i < m_currentResource.Count)
                    {
                        cell = m_dragList.getTileList.cellList[i].GetComponent<TaskDailyResourceCell>();
                        if (cell != null)
                        {
                            cell.upDataChargeType(m_currentResource[i]);
                            cell.gameObject.SetActive(true);
                        }
                    }
                    else
                    {
                        m_dragList.getTileList.cellList[i].gameObject.SetActive(false);
                    }
                }

            }
            else
            {
                for (i = 0; i < m_dragList.getTileList.cellList.Count; i++)
                {
                    cell = m_dragList.getTileList.cellList[i].GetComponent<TaskDailyResourceCell>();

                    if (cell != null)
                    {
                        cell.upDataChargeType(m_currentResource[i]);
                        cell.gameObject.SetActive(true);
                    }
                }
            }
        }



    }

    /// <summary>
    /// Updates only the first cell whose m_taskId equals the RetrieveInfo key; with no match
    /// nothing changes.
    /// </summary>
    public void RefreshResourseCell(msg.RetrieveInfo msg)
    {
        TaskDailyResourceCell cell;
        for (int i = 0; i < m_dragList.getTileList.cellList.Count; i++)
        {
            cell = m_dragList.getTileList.cellList[i].GetComponent<TaskDailyResourceCell>();
            if (cell != null)
            {
                if (cell.m_taskId == msg.key)
                {
                    cell.UpdataData(msg);
                    return;
                }
            }
        }


    }

    /// <summary>
    /// Same search, keyed on guaji00, and it forwards to that cell's own UpdataHookInfo.
    /// </summary>
    public void UpdataHookInfo()
    {
        TaskDailyResourceCell cell;
        for (int i = 0; i < m_dragList.getTileList.cellList.Count; i++)
        {
            cell = m_dragList.getTileList.cellList[i].GetComponent<TaskDailyResourceCell>();
            if (cell != null)
            {
                if (cell.m_taskId == "guaji00"  )
                {
                    cell.UpdataHookInfo ();
                    return;
                }
            }
        }
    }
}
