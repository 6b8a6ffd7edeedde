/*
 * Shows one exchange entry: the item icon, name, property lines, get-way text and a button with
 * the piece cost. setData fills the entry from a FayinConfVO and colours the cost by whether
 * FayinManager's piece count covers it, and UpdateExchangeCell repeats that check when the pieces
 * change. Pressing the button either asks for confirmation and then sends sFayinExchange and
 * reports the entry through m_clickOk, or, when pieces fall short, opens the detail view for a
 * fixed item. The owning window has to set m_clickOk before an exchange is confirmed.
 */
using System.Collections.Generic;
using UnityEngine;
using AssemblyCSharp;

public class FayinExchangeCell : DragListCell {

    public FayinConfVO fayinConfVO;

    private FayinItem fayinItem;

    private UILabel labName;
    private UILabel labDesc;
    private UILabel labGetWay;

    private CustomInlayButton btnExchange;

    private UIEventListener m_clikKuang;//点击武魂的回调

    protected override void createChildren()
    {
        base.createChildren();

        GameObject panelBg = UICreate.createGameObject(gameObject, 0, 0, 0);

        UIAtlasImage atlas = UICreate.createUIAtlasImage(panelBg, UrlManager.ModuleAtlasPath("Intensify", "qianghua_frame"), 0, 0, 465, 110);
        atlas.setDepth(-1);
        atlas.enable = false;

        fayinItem = UICreate.create<FayinItem>(panelBg, -183, 0);
        fayinItem.fayinID = 101;
        // Clicking the icon, or the cell itself when it carries a UIEventListener, opens the item
        // detail.
        fayinItem.clickFayin = ClickKuang;
        // UIDragPanelContents on the icon and the button lets drags that start on them still
        // scroll the list.
        fayinItem.gameObject.AddComponent<UIDragPanelContents>();

        labName = UICreate.createLabelType(panelBg, "", 101, -145, 34, 170, 30, 24);
        labName.effectStyle = UILabel.Effect.None;

        labDesc = UICreate.createLabelType(panelBg, "", 107, 0, 0, 170, 47, 20);
        labDesc.pivot = UIWidget.Pivot.Right;
        labDesc.transform.localPosition = new Vector3(-145, 0, 0);
        labDesc.spacingY = 1;
        labDesc.effectStyle = UILabel.Effect.None;

        labGetWay = UICreate.createLabelType(panelBg, "", 105, -145, -28, 170, 30, 20);
        labGetWay.effectStyle = UILabel.Effect.None;

        btnExchange = UICreate.createCustomInlayButton(gameObject, "BtnExchange", "btn3", "click_Mask", "", 135, -17, OnBtnClick);
        btnExchange.setSize(154, 55);
        btnExchange.plabelEffect = UILabel.Effect.None;
        btnExchange.setTextlabelPosition(new Vector3(-25, 44, 0));
        btnExchange.gameObject.AddComponent<UIDragPanelContents>();


        UILabel labvalue = UICreate.createLabel(btnExchange.gameObject, LanUtil.getValue(310366), -30, 0, 100, 30, 28);
        labvalue.effectStyle = UILabel.Effect.None;
        labvalue.color = new Color32(130, 70, 10, 255);

        UIAtlasImage valuei = UICreate.createUIAtlasImage(btnExchange.gameObject, UrlManager.ModuleAtlasPath("fayin", "fayin_piece"), 30, 47, 31, 30);
        valuei.setDepth(1);


        m_clikKuang = gameObject.GetComponent<UIEventListener>();
        if (m_clikKuang != null)
        {
            m_clikKuang.onClick = ClickKuang;
        }
    }

    private void ClickKuang(GameObject obj) {

        //获取该工具
        ToolVO toolVO =  FayinShowData.ReturnFashTool(fayinConfVO, 1);
        ItemDetailUtil.openDetail(PackConfig.cellClickType.GETURL, toolVO);
    }

    /// <summary>
    /// The confirmation text uses showName from setData, so setData must have run first. The cost
    /// shown is the entry's exchange value.
    /// </summary>
    private void OnBtnClick(GameObject go)
    {
        bool isEnough = IsEnoughPiece();
        if (isEnough)
        {
            MyAlert.getInstance().showWindow(string.Format(LanUtil.getValue(151006), fayinConfVO.exchange, showName),
            OkClick, "", null, 0, false, 24, 450, 250, 480, true);
        }
        else
        {
            ItemDetailUtil.openDetail(PackConfig.cellClickType.GETURL, MoreUtil.PackVo("3990040000008"));
        }
    }

    /// <summary>
    /// Sends the quality as the message colour and the type as its id, then hands the entry to the
    /// window's callback so the window can show a success message when the piece update arrives.
    /// </summary>
    private void OkClick()
    {
        msg.ExchangeFayin msgA = new msg.ExchangeFayin();
        msgA.color = fayinConfVO.quality;
        msgA.id = fayinConfVO.type;
        AppFacade.getInstance().SendNotification("sFayinExchange", msgA);

        m_clickOk(fayinConfVO);
    }

    string showName = "";
    /// <summary>
    /// Property text comes from index 1 of propertys: each name is followed by its formatValue, and
    /// entries are joined with newlines and no trailing one, so two properties give
    /// "name1value1\nname2value2".
    /// </summary>
    protected override void setData(object data)
    {
        fayinConfVO = data as FayinConfVO;
        fayinItem.fayinID = fayinConfVO.id;

        showName = string.Format(LanUtil.getValue(151018), fayinConfVO.colorStr, "1", fayinConfVO.colorName);
        labName.text = showName;

        string propertyName = "";
        List<FayinPropertyVO> pro = fayinConfVO.propertys[1];
        for (int i = 0, max = pro.Count; i < max; i++)
        {
            FayinPropertyVO vo = pro[i];
            propertyName += vo.name;
            propertyName += vo.formatValue;
            if((max-1) != i)
                propertyName += "\n";
        }
        labDesc.text = propertyName;

        labGetWay.text = fayinConfVO.getWay;

        UpdateExchangeCell();
    }


    /// <summary>
    /// [1e1e1e] and [e61e1e] are NGUI colour tags: dark text at font size 24 when the entry is
    /// affordable, red at size 20 when it is not.
    /// </summary>
    public void UpdateExchangeCell()
    {
        bool isEnough = IsEnoughPiece();
        if (isEnough)
        {
            btnExchange.setChargeFont(24);
            btnExchange.setText("[1e1e1e]" + fayinConfVO.exchange, false);

        }
        else
        {
            btnExchange.setChargeFont(20);
            btnExchange.setText(string.Format("{0}", "[e61e1e]" + fayinConfVO.exchange), false);
        }
    }

    /// <summary>
    /// Equal counts pass, so a cost of 50 with 50 pieces counts as enough.
    /// </summary>
    private bool IsEnoughPiece() {
        double piece = FayinManager.GetInstance().piece;
        return fayinConfVO.exchange <= piece;
    }

    //兑换成功回调
    public delegate void OnclikOk(FayinConfVO vofo);
    public OnclikOk m_clickOk;
}
