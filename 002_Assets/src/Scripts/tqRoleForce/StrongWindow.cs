/*
 * Builds an 870 by 524 window that holds a button list, a background board, labels for the
 * fighting value and the score, and a horizontal drag list of StrongCell rows. OnStart builds the
 * widgets, registers a StrongMediator with the facade and sends "sStrongInfo". UpdateData then
 * fills the two numbers and the list from PlayerData and StrongManager. destroy unloads unused
 * assets and removes the mediator registered as "StrongMediator" before the base teardown runs.
 */
using UnityEngine;
using System.Linq;
using AssemblyCSharp;

public class StrongWindow : Window
{
    StrongMediator strongMediator;

    private LuaButtonList buttonList;

    private DragList m_draglist;
    private UILabel m_fightLabel;
    private UILabel m_fightNum;
    private UILabel m_ScoreLabel;
    private UILabel m_ScoreNum;

    private GameObject propertyContainer;

    public override void destroy()
    {
        LoadManager.UnloadUnusedAssets();
        //回收mediator
        AppFacade.getInstance().RemoveMediator("StrongMediator");
        base.destroy();
    }

    protected override void OnStart()
    {
        // InitUI runs first, so the labels and drag list that UpdateData writes already exist when
        // the mediator is registered and "sStrongInfo" is sent.
        InitUI();
        strongMediator = new StrongMediator(this);
        AppFacade.getInstance().RegisterMediator(strongMediator);

        AppFacade.getInstance().SendNotification("sStrongInfo");
    }

    protected void InitUI()
    {
        setSize(870, 524);
        gameObject.name = "StrongWindow";
        buttonList = UICreate.create<LuaButtonList>(content, -140, 20 + 10, 0);
        buttonList.setType(22, "StrongWindow", "ButtonSwitch");

        var boardBg = UICreate.createUISprite(content, "board2", 435.7f, (float)(-17.5f - 217.5f), null, null);
        boardBg.SetDimensions(835, 430 + 10);
        boardBg.depth = -3;


        m_fightLabel = UICreate.createLabelType(content, LanUtil.getValue(171003), 101, 29, -330 - 155, 170, 30, 22);
        m_fightNum = UICreate.createLabelType(content, "", 124, 120 + 39, -330 - 155, 170, 30, 24);
        m_fightNum.pivot = UIWidget.Pivot.Left;

        m_ScoreLabel = UICreate.createLabelType(content, LanUtil.getValue(171004), 101, 440 + 247, -330 - 155, 170, 30, 22);
        m_ScoreNum = UICreate.createLabelType(content, "", 124, 796, -330 - 155, 170, 30 + 17, 22);
        m_ScoreNum.pivot = UIWidget.Pivot.Left;
        m_ScoreNum.spacingY = 1;

        //dragList
        m_draglist = new DragList(content, new Vector4(0, -77 - 85, 855, 428), DragList.Horizontal, "dragList");
        m_draglist.setLocation(435, -77, 0);
        m_draglist.setCell<StrongCell>(110, 825, 1, 1);
        m_draglist.setBarVisible(false);
        m_draglist.depth = PopupUtil.getNewDepth();


        propertyContainer = UICreate.createGameObject(content, 35, -55 + (float)(-321 - 24), 0);


    }

    public void UpdateData()
    {
        // "[ffe600]" is an NGUI colour tag that tints the number after it.
        m_fightNum.text = "[ffe600]" + PlayerData.getInstance().data.fighting.ToString();
        m_ScoreNum.text = "[ffe600]" + StrongManager.GetInstance().ReturnScore();

        // The shown list is copied into a List<object> for setListData, and each element becomes
        // one row of the StrongCell type set in InitUI.
        m_draglist.setListData(StrongManager.GetInstance().ReturnShowStrongList().ToArray().ToList<object>());
    }
}
