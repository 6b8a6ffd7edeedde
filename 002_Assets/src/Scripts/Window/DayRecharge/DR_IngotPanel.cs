/*
 * Builds the horizontally scrolling row of ingot tiles from DayRechargeUtil's ingotList, four per
 * page, with page dots when there are more than four. A finished drag or a tile selection becomes
 * a page index. That index is clamped, shown on the page dots, and applied by shifting the clipped
 * panel by whole pages. cellList holds the tiles in list order, so a tile's index is also its
 * position in cellList and in ingotList.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

/// <summary>
/// 元宝Panel
/// </summary>
public class DR_IngotPanel : MonoBehaviour
{

    // 元宝偏移起始位置
    private const float BaseOffsetX = 279;
    // 元宝面板起始位置
    private const float BasePositionX = 130;
    // 列表单个元素宽度
    private const float itemWidth = 184;
    #region proprety

    /// <summary>
    /// 元宝面板
    /// </summary>
    public UIPanel panel;

    /// <summary>
    /// 拖动滚动控制
    /// </summary>
    public UIScrollView scrollView;

    /// <summary>
    /// 列表对象
    /// </summary>
    public UIGrid grid;

    /// <summary>
    /// 页图标
    /// </summary>
    public XPagePointView pagePointView;

    /// <summary>
    /// 单元格列表
    /// </summary>
    public List<DR_IngotCell> cellList = new List<DR_IngotCell>();
    #endregion proprety

    #region init

    /// <summary>
    /// 创建子视图
    /// </summary>
    public void CreateSubviews()
    {
        // panel
        panel = UICreate.create<UIPanel>(gameObject);
        panel.clipping = UIDrawCall.Clipping.SoftClip; // 裁剪方式
        // The clip window is 740 wide, about four 185-wide grid cells, which is why a page holds
        // four tiles.
        panel.baseClipRegion = new Vector4(0, 0, 740, 155); // 对称的裁剪边界
        panel.depth = PopupUtil.getNewDepth();
        panel.transform.localPosition = new Vector3(133f,-140,0);
        panel.clipOffset = new Vector2(277f, 0);


        // scrollView
        scrollView = panel.gameObject.AddComponent<UIScrollView>();
        scrollView.movement = UIScrollView.Movement.Horizontal;
        scrollView.name = "ScrollView";
        // When a drag ends, OnDragFinished snaps to a whole page instead of leaving the row where
        // the drag stopped.
        scrollView.onDragFinished = this.OnDragFinished;

        // grid
        grid = UICreate.create<UIGrid>(panel.gameObject);
        grid.name = "Grid";
        grid.arrangement = UIGrid.Arrangement.Horizontal;
        grid.cellWidth = 185;
        grid.cellHeight = 150;

        // 添加元宝单元格
        AddIngotCell();        
        pagePointView = UICreate.create<XPagePointView>(gameObject,410,-222);
        // (count + 3) / 4 is ceiling division: 4 tiles give 1 page, 5 give 2, and 9 give 3.
        pagePointView.CreateSubviews((cellList.Count + 3) / 4);
        pagePointView.name = "PagePointView";

        // 超过4个的，才添加页码
        if (DayRechargeUtil.GetInstance().ingotList.Count <= 4)
        {
            // With four or fewer ingots everything fits on one page, so the dots are hidden.
            pagePointView.gameObject.SetActive(false);
        }
    }    
    
    #endregion init

    #region update

    /// <summary>
    /// OnDragFinished
    /// </summary>
    public void OnDragFinished()
    {
        // Without a current touch there is no drag direction to read, so nothing moves.
        if (UICamera.currentTouch == null) return;
        // The sign of the total horizontal drag picks the neighbouring page. A leftward drag
        // (negative x) gives -1, so the index goes up by one to the next page, while a rightward
        // drag goes back one page; Mathf.Sign treats a zero delta as positive.
        SetPagePointViewIndex(pagePointView.index - (int)Mathf.Sign(UICamera.currentTouch.totalDelta.x));
    }

    /// <summary>
    /// 设置页码
    /// </summary>
    private void SetPagePointViewIndex(int index)
    {
        // 超过4个的，才进行页码跳转
        if (DayRechargeUtil.GetInstance().ingotList.Count > 4)
        {
            // The index is clamped to 0 .. count-1; with 2 pages, 2 becomes 1 and -1 becomes 0.
            if (index >= pagePointView.count)
            {
                index = pagePointView.count - 1;
            }
            else if (index < 0)
            {
                index = 0;
            }
            pagePointView.index = index;
        }
        // MovePanel is called in both cases, but the clamping applies only when there are more
        // than four ingots.
        MovePanel(index);
    }

    /// <summary>
    /// 滚动视图
    /// </summary>
    /// <param name="index"></param>
    private void MovePanel(int index)
    {
        // The clip offset moves right and the panel moves left by the same 736 per page, so the
        // window slides across the content; page 1 gives clipOffset x 1015 and panel x -606.
        panel.clipOffset = new Vector2(BaseOffsetX + 736f * index, 0);
        panel.transform.localPosition = new Vector3(BasePositionX - 736f * index, -140f, 0);
    }

    /// <summary>
    /// 添加每一个元宝子视图
    /// </summary>
    private void AddIngotCell()
    {
        // A null or empty ingotList creates no tiles, which leaves zero pages.
        if (DayRechargeUtil.GetInstance().ingotList != null && DayRechargeUtil.GetInstance().ingotList.Count > 0)
        {
            int count = DayRechargeUtil.GetInstance().ingotList.Count;
            for (int i = 0; i < count; i++)
            {
                DR_IngotCell cell = UICreate.create<DR_IngotCell>(grid.gameObject);
                cell.CreateSubviews();
                cell.ingotCount = DayRechargeUtil.GetInstance().ingotList[i];
                cell.name = "cell_" + i;
                // index is the tile's position, and it is what the tile's click sends back.
                cell.index = i;

                //如果节点个数超出界限，那么都需要添加UIDragScrollView
                if (count > 4)
                {
                    // UIDragScrollView lets a drag that starts on a tile scroll the view; it is
                    // added only when there is more than one page.
                    cell.gameObject.AddComponent<UIDragScrollView>();
                }
                cellList.Add(cell);
            }
        }
    }

    /// <summary>
    /// 销毁节点列表
    /// </summary>
    public void DestroySubviews()
    {
        int count = cellList.Count;
        for (int i = 0; i < count; i++)
        {
            // Each tile releases its own widgets here, but the tiles' GameObjects are not
            // destroyed.
            cellList[i].DestroySubviews();
            cellList[i] = null;
        }
        cellList.Clear();
        pagePointView.Dispose();
    }

    /// <summary>
    /// 更新选中状态
    /// </summary>
    /// <param name="index"></param>
    public void UpdateItemSeleted(int index)
    {
        int count = cellList.Count;
        DR_IngotCell cell;
        for (int i = 0; i < count; i++)
        {
            cell = cellList[i];
            // Every tile is cleared first so that exactly one ends up selected; index must be a
            // valid position in cellList.
            cell.isSelected = false;
        }
        cellList[index].isSelected = true;
        // 超过4个的，才滚动
        if (DayRechargeUtil.GetInstance().ingotList.Count > 4)
        {
            // Integer division maps a tile to its page, so tile 5 is on page 1.
            SetPagePointViewIndex(index/4);
        }
    }
    #endregion update
}
