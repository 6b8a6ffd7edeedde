/*
 * Builds a vertical, clipped, scrollable list from NGUI's UIPanel, UIScrollView and UIGrid, with
 * an XScrollBar beside it. CreateSubviews<T> must come first: it records the cell component type
 * and sizes the panel, grid and bar. SetCellData then rebuilds one cell of that type per data
 * item, wires each cell's click back into XTableViewCellDidSeletedHandler, and selects cell 0.
 * That handler keeps selectIndex and every cell's isSelected in step.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 表视图单元格
/// 主要利用NGUI中的ScrollView+UIGrid实现
/// </summary>
public class XTableView : MonoBehaviour
{
    //cell单元格宽度调整参数
    public const int MarginOfCellWidth = 20;
    //scrollbar高度调整参数
    public const int MarginOfScrollBarHeight = 15;
    //scrollbar宽度
    public const int ScrollBarWidth = 5;
	/// <summary>
	/// 锚点panel
	/// </summary>
	public UIPanel panel;

	/// <summary>
	/// 拖动滚动控制
	/// </summary>
	public UIScrollView scrollView;

	/// <summary>
	/// 弹簧移动
	/// </summary>
	public SpringPanel springPanel;

	/// <summary>
	/// 列表
	/// </summary>
	public UIGrid grid;

	/// <summary>
	/// 滚动条
	/// </summary>
	public XScrollBar xScrollBar;

    /// <summary>
    /// 选中节点index
    /// </summary>
    public int selectIndex = -1;

	/// <summary>
	/// cell列表
	/// </summary>
	public List<XTableViewCell> cellList = new List<XTableViewCell>();

    /// <summary>
    /// cell类型
    /// </summary>
    public System.Type cellType;

    /// <summary>
    /// 已经绑定的GameObject上创建子控件
    /// </summary>
    public void CreateSubviews<T>(int panelWidth = 100, int panelHeight = 200,int gridCellHeight = 50)
    {
        // T is later added as a component and cast with as, so it must derive from XTableViewCell
        // for SetCellData to build cells.
        cellType = typeof(T);
        // panel
        panel = UICreate.create<UIPanel>(gameObject);
        panel.clipping = UIDrawCall.Clipping.SoftClip; // 裁剪方式
        panel.baseClipRegion = new Vector4(0, 0, panelWidth, panelHeight); // 对称的裁剪边界
        panel.depth = PopupUtil.getNewDepth();
    

		// scrollView
		scrollView = panel.gameObject.AddComponent<UIScrollView>();
        scrollView.movement = UIScrollView.Movement.Vertical;
		scrollView.name = "ScrollView";

		// grid
		grid = UICreate.create<UIGrid>(panel.gameObject);
		grid.name = "Grid";
		grid.arrangement = UIGrid.Arrangement.Vertical;
        // Cells are 20 narrower than the panel, so the default panel width of 100 gives cells 80
        // wide.
        grid.cellWidth = panelWidth - MarginOfCellWidth; // 20代表列表距离边框的距离
        grid.cellHeight = gridCellHeight;

		// scrollbar
		xScrollBar = UICreate.create<XScrollBar>(gameObject,panelWidth/2);
		xScrollBar.name = "XScrollBar";
		xScrollBar.CreateSubviews();
        // The bar is 5 wide and 15 shorter than the panel, which is 185 for the default height of
        // 200.
        xScrollBar.SetSize(ScrollBarWidth, panelHeight - MarginOfScrollBarHeight);
		scrollView.verticalScrollBar = xScrollBar.scrollBar;
        // The bar is shown only while the list is being dragged.
        scrollView.showScrollBars = UIScrollView.ShowCondition.WhenDragging;
    }

    /// <summary>
    /// 销毁节点列表
    /// </summary>
    private void DestroyCellList()
    {
        // There is nothing to clear when the list is null or empty.
        if (cellList == null || cellList.Count == 0)
        {
            return;
        }
        int count = cellList.Count;
        for (int i = 0; i < count; i++)
        {
            cellList[i].DestroySubviews();
            // DestroySubviews runs before the GameObject is destroyed so that a subclass can
            // release its own widgets first.
            Destroy(cellList[i].gameObject);
            cellList[i] = null;
        }
        cellList.Clear();
    }

    /// <summary>
    /// 添加表单元
    /// </summary>
    /// <param name="dataList"></param>
    public void SetCellData(List<object> dataList)
    {
        DestroyCellList();
        grid.repositionNow = true;
        // A null or empty list leaves the view with no cells and skips the default selection, so
        // selectIndex keeps its earlier value.
        if (dataList == null || dataList.Count == 0)
        {
            return;
        }
        int count = dataList.Count;
        // Scrolling is needed when there are more items than whole cells fit in the clip height;
        // 200 / 50 gives 4, so 5 items need it.
        bool needScroll = count > Math.Floor(panel.baseClipRegion.w/grid.cellHeight);
        for (int i = 0; i < count; i++)
        {
			GameObject cellGameObject = UICreate.createGameObject(grid.gameObject);
            // AddComponent with the recorded type creates the subclass that was chosen in
            // CreateSubviews<T>.
            XTableViewCell cell = cellGameObject.AddComponent(cellType) as XTableViewCell; // 动态添加脚本
            cell.CreateSubviews(new Vector2(grid.cellWidth,grid.cellHeight));
            cell.cellIndex = i;
            cell.name = "cell_" + i;
            // Each cell's click calls the table's handler with that cell's index.
            cell.cellDidSelected = XTableViewCellDidSeletedHandler;

            //如果节点个数超出界限，那么都需要添加UIDragScrollView
            if (needScroll)
            {
                // This component is added only when the items overflow, so that drags that start
                // on cells scroll the list.
                cell.gameObject.AddComponent<UIDragScrollView>();
            }
			cell.SetData(dataList[i]);
			cellList.Add(cell);
        }
        // 更新scrollView，否则position参数不正确。
        grid.repositionNow = true;
        // The grid is repositioned and the view reset after all cells exist, so the scroll view
        // measures the full content; cell 0 is then selected with no clicked object.
        scrollView.ResetPosition();
        // 默认选中第一page
        XTableViewCellDidSeletedHandler(null, 0);
    }

    /// <summary>
    /// cell选中处理
    /// </summary>
    /// <param name="cellIndex"></param>
    public void XTableViewCellDidSeletedHandler(GameObject obj, int cellIndex)
    {
        selectIndex = cellIndex;
        foreach(XTableViewCell cell in cellList)
        {
            // CellDidSelected is called on every cell, not only the chosen one, so each subclass
            // can redraw from its own isSelected; an index with no matching cell deselects all of
            // them.
            cell.isSelected = cell.cellIndex == cellIndex;
            cell.CellDidSelected(obj);
        }
    }

    /// <summary>
    /// 强制更新，让cell回到最初的位置
    /// </summary>
    public void ResetPosition()
    {
        grid.repositionNow = true;
        scrollView.ResetPosition();
    }

    /// <summary>
    /// 销毁组件
    /// </summary>
    public void DestroySubviews()
    {
        DestroyCellList();
        // Only the cells are removed; the panel, grid and scroll bar stay in place for the next
        // SetCellData.
        selectIndex = -1;
    }
}
