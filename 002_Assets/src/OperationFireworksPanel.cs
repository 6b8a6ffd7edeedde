/*
 * Fireworks activity window. On start it builds a switch-button bar, a background, a four-per-row
 * reward grid inside a vertical drag panel, an icon for the activity item, a countdown to
 * m_closeTime, and a buy button labelled with the price. updataMiddle matches the grid to
 * m_fireData.m_listReward by reusing existing ToolImage cells, hiding extras and creating missing
 * ones. updataLeft refreshes the shared OperationFireworksRewards popup. Buying first asks for
 * confirmation. It then sends the purchase notification if money type 3 covers the price, or opens
 * the charge prompt if not.
 */
using System.Collections.Generic;
using AssemblyCSharp;

using UnityEngine;

public class OperationFireworksPanel : ActvityBaseWindow
{

    private OperationManager m_maneger = null;
    private TimeCountDown m_timeDown = null;
    private UILabel m_endTip = null;
    private UILabel m_tipLabel = null;
    private ToolImage m_itemImage = null;
    private GameObject m_gridList = null;
    private UIGrid gridI = null;
    private UILabel m_labelCount = null;
    private List<ToolImage> m_toolImage = null;
    private ToolVO m_vo;
    private Button m_buyCost = null;
    LuaActvityButtonList buttonList = null;

    private OperationFireworksRewards m_view = null;

    private int childCount;
    private int showCount;
    protected override void OnStart()
    {

        base.OnStart();
        Init();

    }

    void Init()
    {
        this.titleRes = LanUtil.getValue(310630);
        GameObject gm = UICreate.createGameObject(this.gameObject, -502, 294, 0);
        GameObject tipObj = new GameObject();

        buttonList = tipObj.AddComponent<LuaActvityButtonList>();
        tipObj.name = "ButtonList";
        tipObj.layer = content.layer;
        // Unlike the root-relative widgets below, the button bar is parented to content, so its
        // location (-521, 311) is relative to content.
        tipObj.transform.parent = content.transform;

        buttonList.setType(1, "OperationFireworksPanel", "ButtonSwitch", 22, 0);
        buttonList.setLocation(-521, 311, 0);
        
        m_maneger = OperationManager.GetInstance();
        m_toolImage = new List<ToolImage>();
        Image contentSp = UICreate.createImage(gm.gameObject, UrlManager.GetImagesPath("bg/Sd_bg3.png"), 500, -308, 960, 450);
        contentSp.setDepth(1);
        contentSp.setEnable(false,false);
        GameObject dragPanel = UICreate.initDragPanel(gm.gameObject.transform, "", new Vector4(139.6F, -46.7F, 380, 180), this.getParentDepth() + 1, true, null, UIScrollView.Movement.Vertical);  
        dragPanel.transform.localPosition = new Vector3(615,-358);

        this.m_gridList = UICreate.createGameObject(dragPanel, 0, 0, 0);
        this.m_gridList.transform.name = "Ugrid";
         this.m_gridList.transform.localPosition =new Vector3(0,0);
         // Cells are 92 wide and 90 tall with 4 per row; for example, 6 rewards fill one row of 4
         // and a second row of 2.
         gridI = this.m_gridList.AddComponent<UIGrid>();
         gridI.cellHeight = 90f;
         gridI.cellWidth = 92f;
         gridI.maxPerLine = 4;
         m_tipLabel = UICreate.createLabelType(gm.gameObject, LanUtil.getValue(275009), 124020, 20, -482, 1, 1, 20);
         m_tipLabel.pivot = UIWidget.Pivot.Left;
         m_tipLabel.transform.localPosition = new Vector3(20, -570, 0);
         m_itemImage = UICreate.create<ToolImage>(gm.gameObject, 442, -406.5f, 0);
         m_itemImage.setPackImageDepth(2);
         m_itemImage.isBindImageShow = false;
         m_itemImage.isCountLabelShow = false;
         m_itemImage.cellType = PackConfig.cellClickType.DEFAULT;

         // Same remaining-time calculation as the cost panel, but the countdown is shown whenever
         // time remains, with no state check.
         if (m_maneger.m_fireData.m_closeTime > 0)
         {
             long time_end = m_maneger.m_fireData.m_closeTime - TimeUtil.getNowTick() / 1000;

             if (time_end > 0)
             {
                 TimeCountDown.m_titleType = 116;
                 m_timeDown = UICreate.CreateTimeCountDowm(gm.gameObject, "time", (int)time_end, 0, 0, 1, 20, doEndTime);
                 m_timeDown.setDeth(5);
                 m_timeDown.setLocation(165, -570);
                 m_timeDown.setColor(new Color32(60, 100, 110, 255));

             }
         }

         m_buyCost = UICreate.createButton(gm.gameObject, "", 905, -564, 154, 56, 28);
         m_buyCost.setDepth(2);
         m_buyCost.onClick = OnclickBuy;
         m_buyCost.styleName = "ButtonOrange";


         UILabel buyLabel = UICreate.createLabelType(m_buyCost.gameObject, LanUtil.getValue(275016), 125, 0, 10, 1, 1, 22);
         buyLabel.depth = 4;

        
         UISprite moneySp = UICreate.createUISprite(m_buyCost.gameObject, "money_3", 25, -14);
         moneySp.SetDimensions(30,24);
         moneySp.depth = 3;
         // The price label is a child of the coin sprite and right-pivoted at x -17, so the number
         // ends just left of the coin.
         UILabel Count3 = UICreate.createLabelType(moneySp.gameObject, m_maneger.m_fireData.m_countMoney.ToString(), 125, -15, 2, 1, 1, 20);
         Count3.pivot = UIWidget.Pivot.Right;
         Count3.transform.localPosition = new Vector3(-17, 2, 0);
         


       updataMiddle();
       
    }


    void updataMiddle()
    {
        // Slot 2 of buttonOpen gates the fireworks content; when it is false, neither the grid nor
        // the item icon is updated.
        if (!OperationManager.GetInstance().buttonOpen[2])
        {
            return;
        }

        if (this.m_gridList == null)
        {
            return;
        }

        // childCount is the number of cells already in the grid and showCount the number of
        // rewards to show. The branches below make exactly showCount cells visible, indexing
        // m_toolImage with the same positions.
        childCount = m_gridList.transform.childCount;

        showCount = m_maneger.m_fireData.m_listReward.Count;
        if (showCount == 0)
        {
            for (int i = 0; i < childCount; i++)
            {
                m_toolImage[i].gameObject.SetActive(false);
            }
        }
        else
        {
            // Enough cells: fill the first showCount and hide the rest. For example, 8 cells and 5
            // rewards fill cells 0 to 4 and hide cells 7 down to 5.
            if (childCount >= showCount)
            {
                for (int i = 0; i < showCount; i++)
                {
                    m_vo = MoreUtil.getVoById(m_maneger.m_fireData.m_listReward[i].m_itemId);
                    m_vo.counts = m_maneger.m_fireData.m_listReward[i].m_itemCount;
                    m_toolImage[i].Value = m_vo;
                    m_toolImage[i].gameObject.SetActive(true);
                }

                for (int i = childCount - 1; i >= showCount; i--)
                {
                    m_toolImage[i].gameObject.SetActive(false);

                }

            }
            else 
            {
                // Too few cells: refill every existing one, then create a ToolImage for each
                // remaining reward. For example, 4 cells and 6 rewards fill cells 0 to 3 and
                // create cells 4 and 5.
                for (int i = 0; i < childCount; i++)
                {
                    m_vo = MoreUtil.getVoById(m_maneger.m_fireData.m_listReward[i].m_itemId);
                    m_vo.counts = m_maneger.m_fireData.m_listReward[i].m_itemCount;
                    m_toolImage[i].Value = m_vo;
                    m_toolImage[i].gameObject.SetActive(true);
                }

                for (int i = childCount; i < showCount; i++)
                {

                    ToolImage ti = UICreate.create<ToolImage>(this.m_gridList.gameObject, 0, 0, 0);
                    ti.setPackImageDepth(2);
                    ti.cellType = PackConfig.cellClickType.DEFAULT;
                    m_vo = MoreUtil.getVoById(m_maneger.m_fireData.m_listReward[i].m_itemId);
                    m_vo.counts = m_maneger.m_fireData.m_listReward[i].m_itemCount;
                    ti.Value = m_vo;

                    m_toolImage.Add(ti);

                }
            }

            // Lays out the shown and newly created cells again; the all-hidden branch above skips
            // this.
            gridI.Reposition();
        }

        // The activity item icon is refreshed whether or not there are rewards.
        m_vo = MoreUtil.getVoById(m_maneger.m_fireData.m_iconId);
        m_itemImage.Value = m_vo;

        UpdataMoney();

    }

    /// <summary>
    /// Reuses the single OperationFireworksRewards instance and passes it the current fireworks
    /// data.
    /// </summary>
    void updataLeft()
    {
        if (!OperationManager.GetInstance().buttonOpen[2])
        {
            return;
        }
        UpdataMoney();
        if (m_view == null)
        {
            m_view = OperationFireworksRewards.getInstance();
            
        }
        m_view.SetData(m_maneger.m_fireData);
    }

    void OnclickBuy(GameObject obj)
    {
        // The price is formatted into the confirmation text. The money check runs only after the
        // player confirms, using the price at that moment.
        MyAlert.getInstance().showWindow(string.Format(LanUtil.getValue(275018),m_maneger.m_fireData.m_countMoney.ToString()), () =>
        {

            if (MoneyConfig.isEnoughMoney(m_maneger.m_fireData.m_countMoney, 3))
            {
                AppFacade.getInstance().SendNotification("s_fireworks_buy");
            }
            else
            {
                ChargePromptWindow.getInstance().ShowWindow(m_maneger.m_fireData.m_countMoney);
            }
                
      
               
            

        } , "", null, 0, false, 24, 400, 250, 480, true);
    }

    void doEndTime()
    {
        if (m_timeDown != null)
        {
            m_timeDown.gameObject.SetActive(false);
        }
        // Uses a different tip text from the cost panel's end handler.
        m_tipLabel.text = LanUtil.getValue(275015);
    }

    void UpdataMoney()
    {
    }


}
