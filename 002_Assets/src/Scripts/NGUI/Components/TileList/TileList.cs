/*
 * A UIGrid that turns a list of data objects into cells of a chosen ListCell subtype. setListData
 * clears the selection, stores the data and rewinds count. Init registers createChildren and
 * layout with a FrameTimerManager, and createChildren builds one item per call. It reuses existing
 * cells by index and creates new ones past the end. When all items are built, layout destroys
 * surplus cells, repositions the grid and fires onComplete. Clicks on the parent are mapped from
 * the hit point to a cell index. SelectedIndex then applies either single selection, with a
 * highlight sprite and onSelectionChange, or capped multi-selection. addNewData appends cells at
 * once without the timer.
 */
using AssemblyCSharp;
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

/// <summary>
/// 动态列表
/// </summary>
public class TileList : UIGrid
{    
    /// <summary>
    /// 列表数据
    /// </summary>
    public List<object> items = new List<object>();

    /// <summary>
    /// 计表对象 对应Assets/GameFrame/MidaTra_3/Scripts/List/ListCell.cs
    /// </summary>
    public List<ListCell> cellList = new List<ListCell>();

    /// <summary>
    /// 当前选择元素的序号
    /// </summary>
    private int _selectedIndex = -1;
    /// <summary>
    /// 是否横向排版
    /// </summary>
    public bool isHorizontalPage = false;
    /// <summary>
    /// 渲染延迟帧数
    /// </summary>
    public int delay = 1;    

    /// <summary>
    /// 是否正在生成子元素
    /// </summary>
    private bool isAdding = false;

    /// <summary>
    /// 选中规则，单选 还是多选
    /// </summary>
    public int selectedRule = 0;//单选 0 ， 多选1

    /// <summary>
    /// 最大选中
    /// </summary>
    public int maxSelectCount = 9999;//最大选中9999个，等同于所有都能选
    /// <summary>
    /// Number of checked cells in multi-select mode; it is compared with maxSelectCount and reset
    /// to 0 by clearSelection.
    /// </summary>
    private int selectedCount = 0;

    /// <summary>
    /// 背景框中心位置
    /// </summary>
    public Vector2 bgColliderCenter;

    /// <summary>
    /// 选中元素的背景图
    /// </summary>
    public string selectSpriteName;
    /// <summary>
    /// Highlight moved under the selected cell in single-select mode. It exists only if
    /// selectSpriteName was set before Init.
    /// </summary>
    private UISprite selectBg;

    /// <summary>
    /// 是否需要列表自己重新排序子级
    /// </summary>
    public bool isNeedRePostion = false;

    /// <summary>
    /// 数据初次加载时数据量展示项
    /// </summary>
    public int initPositionNums = 25;


    /// <summary>
    /// 每行展示个数
    /// </summary>
    public int perRowCounts;

    protected override void Init()
    {
        base.Init();

        this.transform.localScale = new Vector3(1, 1, 1);
        //按钮点击事件
        UIEventListener eventHandle = UIEventListener.Get(this.transform.parent.gameObject);
        eventHandle.onClick = onClick;

        if (selectSpriteName != null)
        {
            selectBg = UICreate.createUISprite(this.gameObject, selectSpriteName, 0, 0);
            selectBg.pivot = UIWidget.Pivot.Left;
            // The highlight is scaled to one cell's width and height.
            selectBg.gameObject.transform.localScale = new Vector3(this.cellWidth, this.cellHeight, 1);
            selectBg.gameObject.SetActive(false);
        }
        // Registers createChildren with the frame timer using delay, with layout passed as well;
        // OnDestroy removes it.
        FrameTimerManager.getInstance().add(delay, 0, createChildren, layout,-1);
    }


    /// <summary>
    /// 点击
    /// </summary>
    private void onClick(GameObject g)
    {
        // The hit point is converted to grid-local space, and y is made positive because rows run
        // downward.
        Vector3 pos = this.transform.InverseTransformPoint(UICamera.lastHit.point);
        pos.y = Mathf.Abs(pos.y);
        int row = (int)(pos.y / cellHeight);
        int col = (int)(pos.x / cellWidth);
        // Row-major with maxPerLine cells per row. Example: cells 100x80 and maxPerLine 4, a hit
        // at (250, -170) gives row 2, column 2 and index 10.
        int index = row * maxPerLine + col;
        SelectedIndex = index;
    }

    /// <summary>
    /// 设置选中
    /// </summary>
    /// <value>The index of the selected.</value>
    public int SelectedIndex
    {
        get
        {
            return _selectedIndex;
        }
        set
        {
            // Values out of range, including -1, are ignored, so this setter cannot clear a
            // selection; clearSelection does that.
            if (value < 0 || value >= cellList.Count) return;
            switch (selectedRule)
            {
                // Single select: picking the current index again returns early with no callback.
                // Otherwise the old cell is unmarked and the new one is marked, highlighted and
                // reported.
                case 0:
                    //反选键
                    if (_selectedIndex == value) return;
                    if (_selectedIndex != -1 && _selectedIndex < cellList.Count)
                        cellList[_selectedIndex].selected(false);
                    _selectedIndex = value;
                    if (_selectedIndex == -1 || _selectedIndex >= cellList.Count) return;
                    cellList[_selectedIndex].selected(true);
                    if (selectBg != null)
                    {
                        selectBg.gameObject.SetActive(true);
                        selectBg.transform.localPosition = cellList[_selectedIndex].transform.localPosition;
                    }
                    if (onSelectionChange != null)
                    {
                        onSelectionChange(_selectedIndex, cellList[_selectedIndex]);
                    }                        
                    break;
                // Multi select toggles a RecruitAvatarCell; for other cell types only
                // _selectedIndex changes. Example with maxSelectCount 3: checking the third cell
                // disables the unchecked boxes, and unchecking any cell enables them again.
                case 1:
                        //多选
                        _selectedIndex = value;
                        RecruitAvatarCell cell = cellList[_selectedIndex] as RecruitAvatarCell;
                        if (cell != null)
                        {
                            //整体多选
                            if (cell.isChecked() == true)
                            {
                                cell.selected(false);
                                selectedCount--;
                                if (selectedCount < maxSelectCount)
                                {
                                    SetCheckBoxEnable(true);
                                }
                            }
                            else if (selectedCount < maxSelectCount)
                            {
                                cell.selected(true);
                                selectedCount++;
                                if (selectedCount == maxSelectCount)
                                {
                                    SetCheckBoxEnable(false);
                                }
                            }
                        }
                    break;
            }
        }
    }


    /// <summary>
    /// 新数据: 上次的选中 (单选的序号, 多选的勾和个数) 清掉
    /// </summary>
    private void clearSelection()
    {
        // Multi mode unchecks every cell and re-enables the boxes; single mode unmarks only the
        // current cell. Both modes hide the highlight and reset the index and count.
        if (selectedRule == 1)
        {
            foreach (ListCell cell in cellList)
                cell.selected(false);
            SetCheckBoxEnable(true);
        }
        else if (_selectedIndex != -1 && _selectedIndex < cellList.Count)
            cellList[_selectedIndex].selected(false);
        if (selectBg != null)
            selectBg.gameObject.SetActive(false);
        _selectedIndex = -1;
        selectedCount = 0;
    }

    /// <summary>
    /// 设置复选框是否可选(主要针对问卷调查的复选框)
    /// </summary>
    private void SetCheckBoxEnable(bool isEnable)
    {
        // Does nothing unless the cell type is exactly RecruitAvatarCell, because the loop treats
        // every cell as that type.
        if (!this.Cell.Equals(typeof(RecruitAvatarCell)))return;
        foreach (RecruitAvatarCell cell in cellList)
        {
            if (cell.isChecked() == false)
            {
                cell.SetEnable(isEnable);
            }
        }
    }

    /// <summary>
    /// 选中索引改变回调
    /// </summary>
    /// <param name="index"></param>
    public delegate void OnSelectionChange(int index, ListCell item);
    /// <summary>
    /// Raised only in single-select mode, after the highlight has moved.
    /// </summary>
    public OnSelectionChange onSelectionChange;    
    /// <summary>
    /// 单元格数据完成回调
    /// </summary>
    public UIEventListener.VoidDelegate onComplete;
    /// <summary>
    /// Set through setCell or setCellType before data is built, since createChildren and addNewData
    /// add components of this type.
    /// </summary>
    private System.Type Cell;

    /// <summary>
    /// 设置元素类型
    /// </summary>
    public void setCell<T>()
    {
        this.Cell = typeof(T);
    }

    public void setCellType(System.Type type)
    {
        this.Cell = type;
    }
    /// <summary>
    /// 设置位置
    /// </summary>
    /// <param name="x"></param>
    /// <param name="y"></param>
    public void setLocation(int x, int y, float z = 0)
    {
        this.gameObject.transform.localPosition = new Vector3(x, y, z);
    }

    /// <summary>
    /// 设置列表数据
    /// </summary>
    /// <param name="list"></param>
    public void setListData(List<object> list)
    {
        // Stops any build in progress first. Rewinding count makes the timer start again from item
        // 0 and reuse existing cells. An empty list destroys all cells at once.
        isAdding = false;
        clearSelection();
        // The caller's list object itself is kept, so later changes to it show up in items.
        items = list;
        count = 0;
        if (items.Count == 0)
            removeChildren();
        else
            isAdding = true;
    }

    /// <summary>
    /// 设置列表数据
    /// </summary>
    /// <param name="list"></param>
    public void setListData(ArrayList list)
    {
        isAdding = false;
        clearSelection();
        // This overload copies the elements into a new list.
        items = new List<object>();
        //复制数组
        int size = list.Count;
        for (int i = 0; i < size; i++)
        {
            items.Add(list[i]);
        }
        count = 0;
        if (items.Count == 0)
            removeChildren();
        else
            isAdding = true;
    }

    /// <summary>
    /// 移除所有子容器
    /// </summary>
    public void removeChildren()
    {
        // Destroys cells from the end, then empties both cellList and items.
        isAdding = false;
        while (cellList.Count > 0)
        {
            ListCell cell = cellList[cellList.Count - 1];
            cellList.RemoveAt(cellList.Count - 1);
            UnityEngine.Object.Destroy(cell.gameObject);
        }
        cellList.Clear();
        items.Clear();
    }
    /// <summary>
    /// Index of the next item to build. setListData resets it, and createChildren advances it by
    /// one per call.
    /// </summary>
    private int count = 0;

    /// <summary>
    /// 从列表里获取数据 然后生成item
    /// </summary>
    protected void createChildren()
    {
        // Returns at once while idle, so the timer can keep calling without effect.
        if (!isAdding) return;//如果没有在添加则退出
        // Past the last item the build ends, and layout trims surplus cells.
        if (count >= items.Count)
        {
            isAdding = false;
            layout();
            return;
        }
        ListCell item;
        // Cells from an earlier data set are reused at the same index and given new data through
        // setValue.
        if (count < cellList.Count)
        {//如果索引小于 单元格数据总数的话 则直接对于的 cellList索引等于当前这个就用
            item = cellList[count];
        }
        else
        {//如果索引上越界的话
            GameObject go = UICreate.createGameObject(this.gameObject, 0, 0, 0);
            item = go.AddComponent(this.Cell) as ListCell;
            item.cellSeqIndex = count;
            // Names are zero-padded to three digits: 5 becomes "cell005", 42 becomes "cell042" and
            // 123 becomes "cell123".
            if (count < 10 && count >= 0) go.name = "cell00" + count;
            else if (count >= 10 && count < 100) go.name = "cell0" + count;
            else go.name = "cell" + count;
            cellList.Add(item);
        }
        item.setValue(items[count]);// 或者叫初始化数据，cell增加一个属性值
        item.w = cellWidth;
        item.h = cellHeight;
        item.isHorizontalPage = isHorizontalPage;
        item.bgColliderCenter = bgColliderCenter;

        // Only the first initPositionNums items trigger repositioning as they are built. Later
        // cells are parked 1000 units off the scroll axis until layout repositions the grid.
        if (count < initPositionNums)
        {
            this.repositionNow = true;
        }
        else
        {
            if (DragList.scrollingDirection == DragList.Horizontal)
                item.gameObject.transform.localPosition = new Vector3(0, 1000, 0);
            else
                item.gameObject.transform.localPosition = new Vector3(1000, 0, 0);
        }

        count++;
    }

    private void layout()
    {
        //移除多余child
        int childNum = cellList.Count;
        // Example: 10 cells and 6 items destroy the last 4 cells.
        while (childNum > items.Count)
        {
            if (cellList.Count > 0)
            {
                ListCell cell = cellList[cellList.Count - 1];
                cellList.RemoveAt(cellList.Count - 1);
                UnityEngine.Object.Destroy(cell.gameObject);
            }
            childNum--;
        }
        this.repositionNow = true;
        if (onComplete != null) onComplete(this.gameObject);
    }

    /// <summary>
    /// Builds a cell for each new object at once and then appends the objects to items. It does not
    /// use count or the frame timer.
    /// </summary>
    public void addNewData(List<object> list)
    {
        int i = 0;
        ListCell item;
        GameObject go;
        int index;
        for (; i < list.Count; i++)
        {
            go = new GameObject();
            item = go.AddComponent(this.Cell) as ListCell;
            // items.Count still holds the old length here, so the first new cell takes the next
            // free index.
            index = items.Count + i;
            if (index < 10 && index >= 0) go.name = "cell00" + index;
            else if (index >= 10 && index < 100) go.name = "cell0" + index;
            else go.name = "cell" + index;
            go.layer = this.gameObject.layer;
            go.transform.parent = this.gameObject.transform;
            cellList.Add(item);
            item.setValue(list[i]);
            item.w = cellWidth;
            item.h = cellHeight;
            item.bgColliderCenter = bgColliderCenter;
            item.isHorizontalPage = this.isHorizontalPage;
        }
        this.repositionNow = true;
        //复制数据，复制数组，此处注意，使用list的foreach方法时 不能跟新数组
        int num = list.Count;
        for (i = 0; i < num; i++)
        {
            items.Add(list[i]);
        }
    }

    void OnDestroy()
    {
        // Removes the timer callback so it no longer runs once the grid is destroyed.
        FrameTimerManager.getInstance().remove(createChildren);
    }

    /// <summary>
    /// 重新排版
    /// </summary>
    public override void Reposition()
    {
        base.Reposition();
        // The custom layout applies only when isNeedRePostion is set, the arrangement is Vertical
        // and the pivot is TopLeft. Each page holds perRowCounts columns by maxPerLine rows, and
        // pages sit side by side. Example with perRowCounts 3, maxPerLine 2 and cells 100x50: i =
        // 7 is on page 1 in column 1, so x = 100 + 300 = 400 and row (7/3) % 2 = 0 gives y = 0.
        if (!isNeedRePostion) return;
        if (arrangement == Arrangement.Vertical && pivot == Pivot.TopLeft)
        {
            int itemsCountInPage = maxPerLine * perRowCounts;
            float itemX = 0;
            float itemY = 0;
            //排序子级
            for (var i = 0; i < cellList.Count; i++)
            {
                itemX = cellWidth * (i % perRowCounts) + (i / itemsCountInPage) * cellWidth * perRowCounts;
                itemY = -cellHeight * (i / perRowCounts % (maxPerLine));
                cellList[i].transform.localPosition = new Vector3(itemX, itemY);
            }
        }
    }
}
