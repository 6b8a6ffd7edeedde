/*
 * Shows a titled rule window whose description text sits in a vertically scrolling, clipped panel.
 * SetOpenData must supply a RuleData before OnStart runs, because InitUI reads its title and
 * description straight away. InitUI builds the board, then calls initDragPanel, which also stores
 * the grid that InitUI repositions at the end. Each text entry becomes a child that carries a
 * drag-scroll collider, so dragging on the text scrolls the panel.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using AssemblyCSharp;

public class fieldDesView:SubWindow
{
    private string des;
    private AssemblyCSharp.DragList m_draglist;
    private GameObject DragP;
    private UIGrid grid;
    private int posY;
    private RuleData m_panelData;

    protected override void OnStart()
    {
        base.OnStart();
        InitUI();
    }

    public void InitUI()
    {
        setSize(600,440);
        z = -550;

        // The window title comes from the RuleData; a null m_panelData fails here.
        abt = m_panelData.m_title;

        UISprite boardSprite = UICreate.createUISprite(gameObject, "board2", 0, 0);
        boardSprite.pivot = UIWidget.Pivot.Top;
        boardSprite.SetDimensions(556, 405);
        boardSprite.transform.localPosition = new Vector3(300, -16);


        // The description is wrapped in a one-item list, so the single-entry case goes through the
        // same per-entry loop.
        List<string> list=new List<string>();
        list.Add(m_panelData.m_des);

        DragP = initDragPanel(gameObject.transform, "", 522, 312);

        for (int j = 0; j < list.Count; j++)
        {
            createListContent(DragP, list[j]);
        }

        // grid is assigned inside initDragPanel, so this call only works after the drag panel has
        // been created.
        grid.Reposition();
    }

    void createListContent(GameObject p, string d)
    {
        GameObject g = new GameObject();
        g.name = "coc";
        g.transform.parent = p.transform;
        g.transform.localPosition = new Vector3(0, 0, 0);
        g.transform.localScale = Vector3.one;

        UILabel desLabel = UICreate.createLabelType(g, "", 101, 0, 0, 1, 1, 20);
        // ResizeHeight keeps the 525 width and grows the height with the text, so the collider
        // below can take the real height once the text has been set.
        desLabel.overflowMethod = UILabel.Overflow.ResizeHeight;
        
        desLabel.pivot = UIWidget.Pivot.TopLeft;
        desLabel.transform.localPosition = new Vector3(0, 0);
        desLabel.SetDimensions(525, 20);
        desLabel.spacingY = 3;
        // The bracketed hex prefix is NGUI colour markup that tints the whole description.
        desLabel.text = "[3c646e]" +d;

        BoxCollider boxCollider = g.AddComponent<BoxCollider>();
        // The collider is as tall as the wrapped text, so drags anywhere on the text reach
        // UIDragScrollView.
        boxCollider.size = new Vector3(525, desLabel.height);
        boxCollider.center = new Vector3(255, -85);
        UIDragScrollView scrollView = g.AddComponent<UIDragScrollView>();
        scrollView.scrollView = p.GetComponent<UIScrollView>();
    }

    public override void SetOpenData(object data)
    {
        m_panelData = data as RuleData;
    }
    void InitList(GameObject obj)
    {

        List<string> list = new List<string>();

        list.Add(des);
        m_draglist.setListData(list.ToArray().ToList<object>());
    }
    public GameObject initDragPanel(Transform parent, string name, float sizeX, float sizeY)
    {
        GameObject dragPanel = new GameObject();

        dragPanel.name = "DragPanel";
        dragPanel.transform.parent = parent;
        dragPanel.transform.localPosition = new Vector3(35, -30, 0);
        dragPanel.transform.localScale = Vector3.one;

        UIScrollView scrollView = dragPanel.AddComponent<UIScrollView>();
        scrollView.disableDragIfFits = true;
        // Adding UIScrollView also attaches a UIPanel, which is why this lookup finds one to
        // configure for clipping.
        UIPanel panel = dragPanel.GetComponent<UIPanel>();
        panel.clipping = UIDrawCall.Clipping.SoftClip;

        panel.clipOffset = new Vector2(0, 0);
        panel.clipSoftness = new Vector2(4, 4);
        panel.clipRange = new Vector4(264, -188, 560, 397);

        // The panel draws 12 above the parent depth so the scrolled text stays above the board
        // sprite.
        panel.depth = getParentDepth() + 12;


        grid = dragPanel.AddComponent<UIGrid>();
        grid.sorting = UIGrid.Sorting.Alphabetic;
        grid.maxPerLine = 1;
        grid.cellHeight = 60;
        scrollView.movement = UIScrollView.Movement.Vertical;
        scrollView.contentPivot = UIWidget.Pivot.Bottom;

        return dragPanel;
    }
    protected override void OnLaterStart()
    {
        base.OnLaterStart();
        AddReaderQ(180);
        // The parent depth is raised by 10 after start.
        setParentDepth(getParentDepth() + 10);
    }
}

public class RuleData
{
    public string m_des;
    public string m_title = LanUtil.getValue(115019);
}
