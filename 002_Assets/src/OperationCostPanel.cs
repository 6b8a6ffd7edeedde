/*
 * Activity window for the spending ranking. On start it sets the title and adds a switch-button
 * bar, a background image, column headers and a status tip. While the activity still has time
 * left, it also adds a countdown to its end. It then fills a vertical drag list with one
 * OperationCostCell per rank tier. All data comes from OperationManager's m_costData and
 * ReturnCostList. When the countdown finishes, doEndTime hides it and sets the tip to the text
 * used when m_state is 1.
 */
using System.Collections.Generic;
using System.Linq;
using AssemblyCSharp;

using UnityEngine;

public class OperationCostPanel : ActvityBaseWindow {

    private OperationManager m_maneger = null;
    private TimeCountDown m_timeDown = null;
    private UILabel m_endTip = null;
    private GameObject m_dragMiddleList = null;
    private UILabel m_tipLabel = null;

   
    private List<UISprite> m_numCoust=null;
    LuaActvityButtonList buttonList = null;

    private int childCount;
    private int showCount;
    private string countStr;
    protected override void OnStart()
    {

        base.OnStart();
         Init();
    
    }

    void Init()
    {

        this.titleRes = LanUtil.getValue(310630);
        // Root container at (-502, 294); the background, drag panel, tips and countdown are all
        // placed relative to it.
        GameObject gm = UICreate.createGameObject(this.gameObject, -502, 294, 0);
        GameObject tipObj = new GameObject();

        buttonList = tipObj.AddComponent<LuaActvityButtonList>();
        tipObj.name = "ButtonList";
        tipObj.layer = content.layer;
        tipObj.transform.parent = gm.transform;

        buttonList.setType(1, "OperationCostPanel", "ButtonSwitch", 22, 0);
        buttonList.setLocation(-20,-55, 0);
        
        m_maneger = OperationManager.GetInstance();
        m_numCoust = new List<UISprite>();

        Image contentSp = UICreate.createImage(gm.gameObject, UrlManager.GetImagesPath("bg/Sd_bg2.png"), 500, -308, 960, 450);
        contentSp.setDepth(1);
        contentSp.setEnable(false,false);
        this.m_dragMiddleList = UICreate.initDragPanel(gm.gameObject.transform, "", new Vector4(-19, -119, 572, 332), this.getParentDepth() + 1, true,null,UIScrollView.Movement.Vertical);
        this.m_dragMiddleList.transform.localPosition = new Vector3(712, -247);
       // 左部UI
        GameObject m_leftObj = UICreate.createGameObject(contentSp.gameObject, 205, 135, 0);
        

        UILabel itemLabel = UICreate.createLabelType(m_leftObj, LanUtil.getValue(181107), 116025, -221, 0, 1, 1, 20);
        itemLabel.depth = 2;
        UILabel yuanBaoLabel = UICreate.createLabelType(m_leftObj, LanUtil.getValue(275005), 116025, -15, 0, 1, 1, 20);
        yuanBaoLabel.depth = 2;
        UILabel numLabel = UICreate.createLabelType(m_leftObj, LanUtil.getValue(275006), 116025, 192, 0, 1, 1, 20);
        numLabel.depth = 2;

        m_tipLabel = UICreate.createLabelType(gm.gameObject, LanUtil.getValue(275009), 124022, 20, -562, 1, 1, 20);
        UILabel showTip =  UICreate.createLabelType(gm.gameObject, LanUtil.getValue(310631), 124020, 803, -568, 1, 1, 20);
        m_tipLabel.pivot = UIWidget.Pivot.Left;
        m_tipLabel.transform.localPosition = new Vector3(20, -570, 0);
        // State 1 shows the alternate tip at once and also suppresses the countdown below.
        if (m_maneger.m_costData.m_state == 1)
        {
            m_tipLabel.text = LanUtil.getValue(275010);
        }

        if (m_maneger.m_costData.m_endTime > 0)
        {
            // The tick is divided by 1000 to match m_endTime's scale. For example, m_endTime 5000
            // and a tick of 4,880,000 leave 120.
            long time_end = m_maneger.m_costData.m_endTime - TimeUtil.getNowTick() / 1000;
            if (time_end > 0 && m_maneger.m_costData.m_state !=1)
            {
                // This is a static field on TimeCountDown, so it is set before CreateTimeCountDowm
                // and carries over to later countdowns.
                TimeCountDown.m_titleType = 116;
                m_timeDown = UICreate.CreateTimeCountDowm(gm.gameObject, "time", (int)time_end, 0, 0, 1, 20, doEndTime);
                m_timeDown.setDeth(5);
                m_timeDown.setLocation(165, -477);
                m_timeDown.m_fontSize = 25;
                m_timeDown.setColor(new Color32(60, 100, 110, 255));

            }


        }

        updataMiddle();
        updataLeft();

    }


    void updataMiddle()
    {
       
        // Slot 1 of buttonOpen gates this panel's list; when it is false the drag list is never
        // filled.
        if (!OperationManager.GetInstance().buttonOpen[1])
        {
            return;
        }

        if (this.m_dragMiddleList != null)
        {

            // One column, 115-unit rows and a width of 590; the tier list is converted to a
            // List<object> for CreateDragList.
            DragNewSet.CreateDragList<OperationCostCell>(this.m_dragMiddleList, 1, 115f,590f, "", m_maneger.ReturnCostList().ToArray().ToList<object>());
        }
    }

    void updataLeft()
    {
    }

 

    /// <summary>
    /// Runs when the countdown reaches zero; hiding the countdown rather than destroying it keeps
    /// m_timeDown usable.
    /// </summary>
    void doEndTime()
    {
        if (m_timeDown != null)
        {
            m_timeDown.gameObject.SetActive(false) ;
        }
        m_tipLabel.text = LanUtil.getValue(275010);
    }





}
