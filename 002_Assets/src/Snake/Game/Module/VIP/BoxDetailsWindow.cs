/*
 * A lazily created singleton sub-window that lists ToolVO items in a horizontal grid and has one
 * button that starts a payment for the first charge option. OnLaterStart builds the grid from the
 * static datas list that showWindow stores.
 */
using AssemblyCSharp;
using System.Collections.Generic;
using UnityEngine;

public class BoxDetailsWindow : SubWindow
{
    private static BoxDetailsWindow instance;
    private UISprite blackBG;
    private static List<ToolVO> datas;

    /// <summary>
    /// Creates a new GameObject carrying this component on the first call, or once Unity's null
    /// check reports the instance destroyed. Later calls return the same component.
    /// </summary>
    public static BoxDetailsWindow getInstance()
    {
        if (instance == null)
        {
            GameObject target = new GameObject();
            instance = target.AddComponent<BoxDetailsWindow>();
            target.name = "BoxDetailsWindow";
        }
        return instance;
    }

    public void showWindow(List<ToolVO> data)
    {
        base.show();
        datas = data;
    }

    protected override void OnStart()
    {
        base.setSize(490, 340);
    }

    protected override void OnLaterStart()
    {
        base.OnLaterStart();
        this.titleSprite.gameObject.SetActive(true);
        this.titlenameUILabel.text = LanUtil.getValue("109415");
        this.content.transform.localPosition = (Vector3) Vector2.zero;
        this.blackBG = UICreate.createUISprite(this.content, "board2", 244f, -140f, null, null);
        this.blackBG.width = 460;
        this.blackBG.height = 250;
        DragList list = new DragList(this.blackBG.gameObject, new Vector4(180f, -78f, 450f, 240f), DragList.Horizontal, "dragList");
        list.isHorizontalPage = false;
        list.setLocation(-180, 78, 0);
        list.depth = base.getParentDepth() + 1;
        list.getTileList._maxPerLine = 5;
        list.getTileList.arrangement = UIGrid.Arrangement.Horizontal;
        list.getTileList.cellHeight = 90f;
        list.getTileList.cellWidth = 90f;
        // With five cells per row, more than 15 items fill more than three rows, and the
        // SetDragIfFit flag switches there: 15 items pass true, 16 pass false.
        if (datas.Count > 15)
        {
            list.SetDragIfFit(false);
        }
        else
        {
            list.SetDragIfFit(true);
        }
        for (int i = 0; i < datas.Count; i++)
        {
            GameObject gameObject = UICreate.createGameObject(list.getTileList.gameObject, 0f, 0f, 0f);
            ToolImage image = gameObject.gameObject.AddComponent<ToolImage>();
            image.cellType = PackConfig.cellClickType.DEFAULT;
            image.Value = datas[i];
        }
        Button button = UICreate.createButton(this.content, LanUtil.getValue("109416"), 0xf6, -300, 0x9a, 0x38, 0x1c);
        button.onClick = new UIEventListener.VoidDelegate(this.onBtnClick);
        button.styleName = "ButtonOrange";
        button.setDepth(base.getParentDepth() + 1);
    }

    public override void destroy()
    {
        base.destroy();
    }

    /// <summary>
    /// Payment starts only when an SDK instance exists, using the first ChargeWindow.chargeList
    /// entry. The window is destroyed in either case.
    /// </summary>
    private void onBtnClick(GameObject go)
    {
        if (SDKInterface.Instance != null)
        {
            ChargeData.getInstance().SetChargeData(ChargeWindow.chargeList[0].name, ChargeWindow.chargeList[0].Des);
            SDKInterface.Instance.StartWork(ChargeWindow.chargeList[0].RMB, ChargeWindow.chargeList[0].index);
        }
        this.destroy();
    }
}
