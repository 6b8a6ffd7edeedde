/*
 * Shows one category of fashion pieces, given through SetOpenData, as a horizontal list of
 * FashionListItem cells next to a rotating model of the player. OnStart registers a
 * FashionPanelMediaor before building the UI, and destroy removes it. Only SetOpenData and
 * UpdataItemPanel assign m_fashionList, and UpdateData binds it during InitUI, so the data must
 * arrive before OnStart. When the list finishes loading, SetPanel scrolls to the first piece that
 * can be activated and sends any pending bag-item use request once. UpdataItemOrModel refreshes
 * the cells and dresses the model in the pieces listed in m_inBody.
 */
using System.Collections.Generic;
using System.Diagnostics;
using AssemblyCSharp;
using UnityEngine;
using System.Linq;
using Debug = System.Diagnostics.Debug;

public class FashionPanel:SubWindow
{
    DragList m_draglist; //控件滚动
    List<FashionVO>     m_fashionList; 
    
    RotationPlayer  m_rotationPlayer;
    FashionPanelMediaor mediator;
    bool isCreat = false;
    UsData modelData = null;
    /// <summary>
    /// Id of a bag item waiting to be used once the list has loaded; zero means none is pending.
    /// </summary>
    private int SendActivity = 0;

    private int m_chooseType;

    /// <summary>
    /// Worn pieces keyed by type, rebuilt from m_inBody by each UpdataItemOrModel call.
    /// </summary>
    Dictionary<int,FashionVO>   m_putDic;

    protected override void OnStart()
    {
        base.OnStart();

        // The mediator is registered before the UI is built, and destroy removes it by its name.
        mediator = new FashionPanelMediaor(this);
        AppFacade.getInstance().RegisterMediator(mediator);
        InitUI();
    }

    public void InitUI()
    {
        z = -550;
        setSize(760, 490);
        abt = LanUtil.getValue("");
        updateReaderQ(3460);
        
        Image bg = UICreate.createImage(content, UrlManager.GetImagesPath("bg/fq_bg.png"), 378, -146, 733, 400);
        bg.setDepth(-2);
        bg.setEnable(false, false);

        Image bodyBg = UICreate.createImage(content, UrlManager.GetImagesPath("bg/shizhuang.png"), 243, -151, 493, 394);
        bodyBg.setEnable(false, false);
        bodyBg.setDepth(-1);

        //控件滚动
        m_draglist = new DragList(content, new Vector4(-3, - 143, 295, 386), DragList.Horizontal, "dragList");
        m_draglist.setLocation(599, -5, 0);
        m_draglist.setCell<FashionListItem>(105, 287, 1, 1, 0, 0);
        m_draglist.setBarVisible(false);
        m_draglist.depth = PopupUtil.getNewDepth();
        // SetPanel runs when the list has finished loading its cells.
        m_draglist.onComplete = SetPanel;
        
        if (m_rotationPlayer == null)
        {
            modelData = new UsData();
            modelData.occCareer = PlayerData.getInstance().data.occCareer;
            modelData.cid = PlayerData.getInstance().data.cid;
            modelData.srcCid = PlayerData.getInstance().data.srcCid;
            modelData.category = PlayerData.getInstance().data.category;
            modelData.nickname = "";
            modelData.hp = 1;
            modelData.kind = AnKind.USER;
            modelData.fashionList = PlayerData.getInstance().data.fashionList;
            modelData.isShowFahion = true;
            // The equip list is copied, so removing the wing slot changes only the preview.
            modelData.equipList = new Dictionary<int, EquipVO>(PlayerData.getInstance().data.equipList);
            if (modelData.equipList.ContainsKey(ToolUtil.PART_WING))
            {
                modelData.equipList.Remove(ToolUtil.PART_WING);
            }
            modelData.talismanId = PlayerData.getInstance().data.talismanId;
            modelData.talismanGrade = PlayerData.getInstance().data.talismanGrade;
            modelData.IsUI = true;
            modelData.dir = 0;
            m_rotationPlayer = new RotationPlayer(this.gameObject,"",modelData);
            m_rotationPlayer.setLocation(240, -345, -140);
            m_rotationPlayer.setLocalScale(1.18f,1.18f,1.18f);
            m_rotationPlayer.setColliderCenter(-15, 125, 0);
            m_rotationPlayer.setColliderSize(280,300);
        }

        UISprite left_left = UICreate.createUISprite(this.gameObject, "th", 18, -450, null, null);
        UILabel m_tipLabel = UICreate.createLabelType(left_left.gameObject, LanUtil.getValue(211007), 101, 95,-451, 1,1 ,20);
        m_tipLabel.pivot = UIWidget.Pivot.Left;
        m_tipLabel.transform.localPosition = new Vector3(12, -2, 0);
        
        isCreat = true;
        UpdateData();
    }

    /// <summary>
    /// Copies the given list, so later changes to the caller's list do not alter this panel; a null
    /// argument leaves m_fashionList as it was. If FashionManager holds a bag item to use, its id
    /// is kept for SetPanel.
    /// </summary>
    public override void SetOpenData(object data)
    {
        if (data != null)
        {
            m_fashionList = new List<FashionVO>(data as List<FashionVO>);
            if (FashionManager.GetInstance().m_bagUseFV != null)
            {
                SendActivity = FashionManager.GetInstance().m_bagUseFV.m_idInt;
            }
        }
    }

    private void SetData()
    {

    }

    public void ChargeModel()
    {
        if (m_rotationPlayer != null)
        {
            m_rotationPlayer.updateModel(modelData);
        }
    }

    private void UpdateData()
    {
        if (isCreat)
        {
            m_draglist.setListData(m_fashionList.ToArray().ToList<object>());

            // The window title follows the first entry's type: 7, 1 or 2. Any other type keeps the
            // title set in InitUI.
            switch (m_fashionList[0].m_type)
            {
                case 7:
                    abt = LanUtil.getValue("211008");  //时装标题
                    break;
                case 1:
                    abt = LanUtil.getValue("211009");  //武器标题
                    break;
                case 2:
                    abt = LanUtil.getValue("211010");
                    break;
            }

        }
    }

    /// <summary>
    /// SendActivity and m_bagUseFV are cleared around the send, so each pending item's use request
    /// goes out only once.
    /// </summary>
    void SetPanel(GameObject obj)
    {
        int scroll = ReturnJumpTo();
        m_draglist.jumpToVerticalPage(scroll, true);

        if (SendActivity != 0)
        {
            SendActivity = 0;
            ItemDetailWindow.isFashion = true;
            ItemCommand.myUseItem = FashionManager.GetInstance().m_bagUseFV;
            PackUtil.getInstance().useThingSendServer(FashionManager.GetInstance().m_bagUseFV, 1);
            FashionManager.GetInstance().m_bagUseFV = null;
        }
    }

    /// <summary>
    /// Returns a one-based position: the index of the first piece with m_canActivity above zero,
    /// plus one, or 1 when no piece qualifies. For example, if only the third piece qualifies, it
    /// returns 3.
    /// </summary>
    private int ReturnJumpTo()
    {
        for (int i = 0; i < m_fashionList.Count; i++)
        {
            if (m_fashionList[i].m_canActivity > 0)
            {
                return i+1;
            }
        }

        return 1;
    }

    /// <summary>
    /// State 0 refreshes every cell from FashionManager; any other state refreshes only the cell
    /// whose id equals chargeData.m_id. After that, the worn pieces are rebuilt from m_inBody,
    /// skipping ids of zero or less, and the model is redrawn.
    /// </summary>
    public void UpdataItemOrModel(ChangeData chargeData)
    {
        int i = 0;
        for (; i < m_draglist.getTileList.cellList.Count; i++)
        {
            FashionListItem cell = m_draglist.getTileList.cellList[i].GetComponent<FashionListItem>();
            if (cell != null)
            {
                if(chargeData.m_state == 0)
                {
                    FashionVO temp = FashionManager.GetInstance().ReturnInfo(cell.m_info.m_idInt);
                    cell.UpdataItem(temp);
                }
                else
                {
                    if (cell.m_info.m_idInt == chargeData.m_id)
                    {
                        FashionVO temp = FashionManager.GetInstance().ReturnInfo(chargeData.m_id);
                        cell.UpdataItem(temp);
                    }
                }
            }
        }

        m_putDic = new Dictionary<int, FashionVO>();
        for (i = 0; i <FashionManager.GetInstance().m_inBody.Count; i++)
        {
            if (FashionManager.GetInstance().m_inBody[i] > 0)
            {
                FashionVO body = FashionManager.GetInstance().ReturnInfo(FashionManager.GetInstance().m_inBody[i]);
                m_putDic.Add(body.m_type, body);
            }
        }

        modelData.fashionList = m_putDic;
        ChargeModel();
    }

    /// <summary>
    /// Reloads the current category from FashionManager, chosen by the first entry's type, and
    /// rebinds the list. An empty list, or a type other than 7, 1 or 2, rebinds the current list
    /// unchanged.
    /// </summary>
    public void UpdataItemPanel()
    {
        if (m_fashionList.Count > 0)
        {
            switch (m_fashionList[0].m_type)
            {
                case 7:
                    m_fashionList = FashionManager.GetInstance().m_clothesList; 
                    break;
                case 1:
                    m_fashionList = FashionManager.GetInstance().m_weaponLidt;
                    break;
                case 2:
                    m_fashionList = FashionManager.GetInstance().m_handList;
                    break;
            }
        } 

        m_draglist.setListData(m_fashionList.ToArray().ToList<object>());
    }
    /// <summary>
    /// Removes the mediator before the base teardown, then destroys the preview model.
    /// </summary>
    public override void destroy()
    {
        AppFacade.getInstance().RemoveMediator(mediator.MediatorName);
        base.destroy();

        if (m_rotationPlayer != null)
        {
            m_rotationPlayer.destroy();
        }
    }
}
