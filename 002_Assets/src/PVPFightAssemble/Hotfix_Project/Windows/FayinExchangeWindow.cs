/*
 * Shows the list of exchangeable entries and the player's piece count. OnStart builds the widgets,
 * registers FayinExchangeMediator and fills the list from FayinManager. When the list completes,
 * each cell's m_clickOk is pointed at ExchageSuccess. A confirmed exchange stores its entry in
 * currentF, and when the mediator relays updateFayinPiece, the window recolours every cell and
 * shows a success message naming that entry.
 */
using System.Collections.Generic;
using UnityEngine;
using AssemblyCSharp;
using System.Linq;

public class FayinExchangeWindow : Window
{
    private FayinExchangeMediator fayinExchangeMediator;

    private AssemblyCSharp.DragList draglist;//列表

    private LuaButtonList buttonList;

    private UILabel labPiece;

    public override void destroy()
    {
        LoadManager.UnloadUnusedAssets();
        // Removes the mediator by the name it was registered under, so it receives no
        // notifications after teardown.
        AppFacade.getInstance().RemoveMediator("FayinExchangeMediator");

        base.destroy();
    }

    protected override void OnStart()
    {
        InitUI();
        fayinExchangeMediator = new FayinExchangeMediator(this);
        AppFacade.getInstance().RegisterMediator(fayinExchangeMediator);
        UpdateData();
    }

    protected void InitUI()
    {
        setSize(1000, 524);
        gameObject.name = "FayinExchangeWindow";

        buttonList = UICreate.create<LuaButtonList>(content, -140, 30);
        buttonList.setType(21, "FayinExchangeWindow", "ButtonSwitch");

        //总背景块
        var board = UICreate.createUISprite(content, "window_board", 500, -231);
        board.SetDimensions(963, 430);
        board.depth = abu.depth + 1;

        draglist = new DragList(content, new Vector4(235, -151, 950, 415), DragList.Horizontal, "dragList");
        draglist.setLocation(262, -83, 0);
        draglist.setCell<FayinExchangeCell>(120, 475, 2, 1, 0);
        draglist.setBarVisible(false);
        draglist.depth = PopupUtil.getNewDepth(); ;
        // Cell callbacks are attached in OnClickSetIcon, which runs from this completion hook.
        draglist.onComplete = OnClickSetIcon;
        draglist.getTileList.initPositionNums = 8;

        UILabel labpie = UICreate.createLabelType(content, LanUtil.getValue("151024"), 107, 20, -487, 305, 50, 24);
        labPiece = UICreate.createLabelType(labpie.gameObject, "0", 107, 157, 0, 305, 30, 24);
        UIAtlasImage valuei = UICreate.createUIAtlasImage(labpie.gameObject, UrlManager.ModuleAtlasPath("fayin", "fayin_piece"), 265, 1, 31, 30);
    }

    public override void onClose(UnityEngine.GameObject gameobject)
    {
        base.onClose(gameobject);
        FuBenManager.getInstance().isFailPopUpStop = false;
    }

    public void UpdateData()
    {
        UpdatePiece();

        List<FayinConfVO> list = FayinManager.GetInstance().GetExchangeList();

        // The list is copied into an object list because that is what setListData takes.
        draglist.setListData(list.ToArray().ToList<object>());
    }

    private void OnClickSetIcon(UnityEngine.GameObject obj)
    {
        for (int i = 0, max = draglist.getTileList.cellList.Count; i < max; i++)
        {
            FayinExchangeCell cell = draglist.getTileList.cellList[i].GetComponent<FayinExchangeCell>();
            if (cell != null)
            {
                cell.m_clickOk = ExchageSuccess;
            }
        }
    }

    public void UpdatePiece() {
        double piece = FayinManager.GetInstance().piece;

        labPiece.text = piece.ToString();
    }

    /// <summary>
    /// Runs for both mediator notifications. It updates the count label and recolours each cell
    /// against the manager's current piece count.
    /// </summary>
    public void UpdateCellList() {
        UpdatePiece();
        for (int i = 0, max = draglist.getTileList.cellList.Count; i < max; i++)
        {
            FayinExchangeCell cell = draglist.getTileList.cellList[i].GetComponent<FayinExchangeCell>();
            if (cell != null)
            {
                cell.UpdateExchangeCell();
            }
        }
    }


    private FayinConfVO currentF;//当前兑换的魂骨
    private void ExchageSuccess(FayinConfVO fayinInfo)
    {

        currentF = fayinInfo;
    }

    /// <summary>
    /// Shows nothing until a confirmed exchange has set currentF; the message includes that entry's
    /// colour text and name.
    /// </summary>
    public void ExchageSuccessDo() {
        if (currentF != null)
        {
            string colorName = currentF.colorStr + 1;
            FloatTextControl.Show(string.Format(LanUtil.getValue(151007), colorName, currentF.name));
        }
    }

}
