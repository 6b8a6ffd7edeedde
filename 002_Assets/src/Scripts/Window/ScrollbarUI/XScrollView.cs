/*
 * Turns its own GameObject into a clipped panel that is dragged through the older NGUI
 * UIDraggablePanel and UIDragPanelContents pair, with a BoxCollider to catch the drag. Update
 * keeps that collider matched to the panel's content bounds. canDraggable turns dragging off by
 * disabling the collider, so input can reach what lies beneath.
 */
using System;
using UnityEngine;

/// <summary>
/// 滚动容器：ScrollView
/// 
/// </summary>
public class XScrollView : MonoBehaviour
{
    /// <summary>
    /// 锚点panel
    /// </summary>
    private UIPanel panel;

    /// <summary>
    /// UIDragPanelContents
    /// </summary>
    private UIDragPanelContents dragPanelContents;

    /// <summary>
    /// 拖动滚动控制
    /// </summary>
    private UIDraggablePanel draggablePanel;

    /// <summary>
    /// 碰撞盒
    /// </summary>
    private BoxCollider boxCollider;

    /// <summary>
    /// 根据bound的值，设置boxCollider的范围边界
    /// </summary>
    private Bounds bounds;

    /// <summary>
    /// 已经绑定的GameObject上创建子控件
    /// </summary>
    public void CreateSubviews(int panelWidth = 100, int panelHeight = 200)
    {
        //panel
        panel = gameObject.AddComponent<UIPanel>();
        panel.clipping = UIDrawCall.Clipping.SoftClip; // 裁剪方式
        panel.baseClipRegion = new Vector4(0, 0, panelWidth, panelHeight); // 对称的裁剪边界
        panel.depth = PopupUtil.getNewDepth();

        //UIDraggablePanel
        draggablePanel = gameObject.AddComponent<UIDraggablePanel>();
        // A scale of zero on x and one on y limits dragging to the vertical axis.
        draggablePanel.scale = new Vector3(0, 1, 0);
        
        //UIDragPanelContents
        // 参考自定义滚动列表示例NGUIStock.scrollingStockList（1.73版本中存在）
        dragPanelContents = gameObject.AddComponent<UIDragPanelContents>();
        // UIDragPanelContents forwards drags that land on this GameObject's collider to the
        // draggable panel.
        dragPanelContents.draggablePanel = draggablePanel;

        //BoxCollider
        boxCollider = gameObject.AddComponent<BoxCollider>();
        // The collider first covers the clip area, and Update later resizes it to the content.
        boxCollider.size = new Vector2(panelWidth, panelHeight);
    }

    /// <summary>
    /// 实时修改boxCollider尺寸
    /// </summary>
    public void Update()
    {
        // The collider is updated only once both components exist and the bounds differ from the
        // cached copy, so it is rewritten only when the content changes.
        if (draggablePanel != null&&boxCollider!=null && !draggablePanel.bounds.Equals(this.bounds))
        {
            this.bounds = draggablePanel.bounds;
            // The z value is dropped, which puts the collider centre on the z = 0 plane.
            boxCollider.center = new Vector3(this.bounds.center.x, this.bounds.center.y);
            boxCollider.size = this.bounds.size;
        }
    }

    /// <summary>
    /// 是否允许拖动（用于屏蔽底层滚动）
    /// </summary>
    private bool _canDraggable = true;
    public bool canDraggable
    {
        get
        {
            return _canDraggable;
        }
        set
        {
            // Before CreateSubviews there is no collider, so assignments are ignored and the flag
            // stays true.
            if (_canDraggable != value && boxCollider != null)
            {
                _canDraggable = value;
                boxCollider.enabled = value;
            }
        }
    }
}
