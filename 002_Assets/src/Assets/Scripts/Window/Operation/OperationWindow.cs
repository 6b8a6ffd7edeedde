/*
 * Hosts the operations activity window: three tab buttons, one per activity, whose visibility
 * follows the open flags held in the OperationManager singleton. OnStart builds the tabs and then
 * registers the mediator that feeds server updates into the Updata methods. Each Updata method
 * refreshes the sub-panel at a fixed index: 0 for activity points, 1 for the spending rank, 2 for
 * fireworks. SetOpenData stores the 1-based tab that initUI tries to select. onChangeBtn switches
 * panels by reading the tab index back from the clicked button's name.
 */
using UnityEngine;
using System.Collections.Generic;
using AssemblyCSharp;
/// <summary>
/// 运营活动窗口
/// </summary>
public class OperationWindow :ActvityBaseWindow
{
    private OperationPanelMediaor mediator;
    private OperationManager m_manager;
    private List<Button> m_titleBtn;
    private List<OperationBasePanel> lsSubPanel;
    private int m_tabType = 0;
    private OperationBasePanel curSubPanel;
    /// <summary>
    /// Red point names, tab text ids and the manager's open flags are read in parallel by index, so
    /// all three must keep the same length and order.
    /// </summary>
    private string[] redPointName = { "IconMelverixDian", "CostRed", "FirdworkdRed" };
    private int[] buttonName = new int[] { 275001,275002,275003};
    private Color colorNoSelect = new Color(1f, 145 / 255f, 65 / 255f);
    private LuaActvityButtonList buttonList;
    private int curSelectIndex;
  


    #region 覆盖父类

    /// <summary>
    /// The mediator is removed before the base teardown, so notifications stop reaching this window
    /// once it is destroyed.
    /// </summary>
    public override void destroy()
    {
        AppFacade.getInstance().RemoveMediator(mediator.MediatorName);
        LoadManager.UnloadUnusedAssets();
        base.destroy();
    }

    /// <summary>
    /// Registration comes after initUI, so by the time forwarded notifications reach the Updata
    /// methods, the tab list exists.
    /// </summary>
    protected override void OnStart()
    {
        mediator = new OperationPanelMediaor(this);
        m_manager = OperationManager.GetInstance();
        styleName = styleType;
        initUI();
        AppFacade.getInstance().RegisterMediator(mediator);
    }

    public override void show()
    {
        isHaveModel = true;
        base.show();
    }

    /// <summary>
    /// A null or empty value falls back to tab 1. Anything else must parse as an integer, or
    /// int.Parse throws; for example, "3" selects the third tab.
    /// </summary>
    public override void SetOpenData(object data)
    {
        if (data == null || data.ToString() == "")
        {
            int typeid = 1;
            data = typeid;
        }
        base.SetOpenData(data);
        m_tabType = int.Parse(data.ToString());
    }

    #endregion
    #region 初始化界面


    protected void initUI()
    {
        setSize(1000, 524);
        GameObject goButtonList = new GameObject();
        buttonList = goButtonList.AddComponent<LuaActvityButtonList>();
        goButtonList.name = "ButtonList";
        goButtonList.layer = this.content.layer;
        goButtonList.transform.parent = this.content.transform;
        buttonList.setType(1, "OperationWind", "ButtonSwitch",22,0);
        
        //标题
        m_titleBtn = new List<Button>();
        // openNum counts only the open tabs placed so far, so hidden tabs leave no gap. For
        // example, with the first activity closed, the second button is placed at x 228, the first
        // slot.
        int openNum = 0;
        for (int i = 0; i < buttonName.Length; i++)
        {
            Button btn = UICreate.createButton(gameObject, LanUtil.getValue(buttonName[i]), 0, 0, 154, 56, 28);
            btn.effectStyle(UILabel.Effect.None, Color.white);
            btn.styleName = "ButtonSwitchActivity";
            btn.setSize(129,48);
            btn.setLocation(228 + openNum * 130,-49 , -10);
            btn.onClick = this.onChangeBtn;
            // The index is stored as the button name because onChangeBtn parses it back to find
            // the matching sub-panel.
            btn.name = i.ToString();
            RedPoint redPoint = UICreate.createRedPoint(btn.gameObject, redPointName[i], 59, 19);
            redPoint.depth = 5;
            m_titleBtn.Add(btn);
            if(m_manager.buttonOpen[i] == true)
            {
                openNum++ ;
            }else
            {
                btn.gameObject.SetActive(false);
            }            
        }
        lsSubPanel = new List<OperationBasePanel>();
        for (int i = 0; i < lsSubPanel.Count; i++)
        {
            lsSubPanel[i].gameObject.SetActive(false);
        }
        if (m_titleBtn.Count >= m_tabType)
        {
            // A requested tab whose activity is closed is replaced by the first open one; if none
            // is open, m_tabType stays as requested. Example: tab 1 closed and tabs 2 and 3 open
            // gives m_tabType 2, so curSelectIndex 1.
            if(m_manager.buttonOpen[m_tabType-1] == false)
            {
                for(int i=0;i< m_manager.buttonOpen.Length;i++)
                {
                    if(m_manager.buttonOpen[i] == true)
                    {
                        m_tabType = i + 1;
                        break;
                    }
                }
            }
            if (m_tabType <= buttonName.Length && m_tabType > 0)
            {
                curSelectIndex = m_tabType - 1;
                for (int i = 0; i < m_titleBtn.Count; i++)
                {
                    m_titleBtn[i].Selected = i+1 == m_tabType;
                }
               
            }
            else
            {
                curSelectIndex = 0;             
            }
            onChangeBtn(m_titleBtn[curSelectIndex].gameObject);
        }
    }
    private void onChangeBtn(GameObject go)
    {
        // The previous panel is hidden first. An index with no sub-panel then returns before the
        // selection and label colors change, which leaves no panel showing.
        if (curSubPanel != null)
        {
            curSubPanel.gameObject.SetActive(false);
        }
        curSelectIndex = int.Parse(go.name);
        if(curSelectIndex >= lsSubPanel.Count)
        {
            return;
        }
        curSubPanel = lsSubPanel[curSelectIndex];
        curSubPanel.gameObject.SetActive(true);

        for (int i = 0; i < m_titleBtn.Count; i++)
        {
            m_titleBtn[i].Selected = i == curSelectIndex;
            // The selected tab gets a white label and every other tab gets the colorNoSelect tint.
            m_titleBtn[i].changeLabelColor(i == curSelectIndex ? Color.white : colorNoSelect);
        }
    }
    #endregion
    #region 更新活跃度
    /// <summary>
    /// 更新信息
    /// </summary>
    public void UpdataHight()
    {
        // Each Updata method checks that the list is long enough for its fixed index, so a refresh
        // for a panel that does not exist is ignored.
        if (lsSubPanel == null || lsSubPanel.Count <= 0) return;
        lsSubPanel[0].updataLeft();
        lsSubPanel[0].updataRight();
    }
    #endregion
    #region 烟花豪礼
    public void UpdataCostMoney()
    {
        if (lsSubPanel == null || lsSubPanel.Count <= 1) return;
        this.lsSubPanel[1].updataLeft();
    }
    public void UpdataCostRank()
    {
        if (lsSubPanel == null || lsSubPanel.Count <= 1) return;
        this.lsSubPanel[1].updataMiddle();
    }
    #endregion
    #region 烟花汇礼
    public void UpdataFireworks()
    {
        if (lsSubPanel == null || lsSubPanel.Count <= 2) return;
        lsSubPanel[2].updataMiddle();
    }
    public void OpenFireworksReword()
    {
        if (lsSubPanel == null || lsSubPanel.Count <= 2) return;
        lsSubPanel[2].updataLeft();
    }
    #endregion
    /// <summary>
    /// Switches straight to the third tab, whatever its open flag.
    /// </summary>
    public void ToFirWork()
    {
        this.onChangeBtn(m_titleBtn[2].gameObject);
    }
}
