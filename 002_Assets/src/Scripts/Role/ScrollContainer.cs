/*
 * Builds a vertically scrolling NGUI list at runtime: a scrollbar child, and a "panel" child with
 * a soft-clipped UIPanel, a UIDraggablePanel, a drag collider, UIDragPanelContents and a
 * SpringPanel. w, h, depth and the onComplete callback are read during Start, so setSize, setDepth
 * and onComplete must be set before then, or the clip region and scrollbar will keep the old size.
 * Update keeps the drag collider sized to the content bounds, and onComplete tells the caller when
 * the children exist so it can add items under the panel.
 */
using UnityEngine;

public class ScrollContainer : MonoBehaviour
{
	public int w = 200;
	public int h = 300;
	public UIEventListener.VoidDelegate onComplete;
	public int depth = 1;
	
    private UIScrollBar bar;
	public SpringPanel spritepanel;
    public UIDraggablePanel dragPanel;
	public UIDragPanelContents dragContent;
    public UIPanel content;
	public bool dragable = false;
	private BoxCollider dragcollider;
	private bool _isShowBar = false;

	// Use this for initialization
	void Start ()
	{
        this.gameObject.transform.localScale = Vector3.one;
		Style.init ();
        this.createChildren();
        
	}
	
	private void createChildren ()
	{
		GameObject p = new GameObject("scrollbar");
		p.layer = this.gameObject.layer;
		p.transform.parent = this.gameObject.transform;
		p.transform.localScale = Vector3.one;
		// The scrollbar sits just right of the clip area, at x = w.
		p.transform.localPosition = new Vector3(w, -180, 0);
        bar = p.AddComponent<UIScrollBar>();
		bar.backgroundWidget= NGUITools.AddWidget<UISlicedSprite>(bar.gameObject);
		(bar.backgroundWidget as UISprite).atlas = MyUISettings.atlas;
		(bar.backgroundWidget as UISprite).spriteName = "ScrollBar_verticalBGImage";
		bar.backgroundWidget.SetDimensions(6, h, 1);
		BoxCollider c = bar.backgroundWidget.gameObject.AddComponent<BoxCollider>();
		c.center = new Vector3(0,-0.5f,1);
		
		bar.foregroundWidget = NGUITools.AddWidget<UISlicedSprite>(bar.gameObject);
		(bar.foregroundWidget as UISprite).atlas = MyUISettings.atlas;
		(bar.foregroundWidget as UISprite).spriteName = "ScrollBar_thumbVertical_defaultImage";
		bar.foregroundWidget.SetDimensions(4, h, 1);
		bar.fillDirection = UIProgressBar.FillDirection.TopToBottom;
		bar.alpha = 1;
        // Uses any showBar choice made before Start.
        bar.gameObject.SetActive(_isShowBar);
		c = bar.foregroundWidget.gameObject.AddComponent<BoxCollider>();
		c.center = new Vector3(0,-0.5f,0);
		
		p = new GameObject("panel");
		p.layer = this.gameObject.layer;
		p.transform.parent = this.gameObject.transform;
		p.transform.localPosition = new Vector3(0, 0, 0);
		p.transform.localScale = Vector3.one;
        content = p.AddComponent<UIPanel>();
        content.clipping =  UIDrawCall.Clipping.SoftClip;
		// The clip rectangle is centred at (w/2, -h/2), so the local origin is its top-left
		// corner. For example, w 200 and h 300 clip x from 0 to 200 and y from 0 to -300.
		content.baseClipRegion = new Vector4(w / 2,-h / 2,w, h);
        content.clipSoftness = new Vector2(1,1);
		content.depth = depth;
		
		dragPanel = p.AddComponent<UIDraggablePanel>();
        dragPanel.verticalScrollBar = bar;
        dragPanel.disableDragIfFits = false;
        // A zero x scale with one for y limits dragging to the vertical axis.
        dragPanel.scale = new Vector3(0, 1, 0);
		dragPanel.onDragFinished = new UIDraggablePanel.OnDragFinished (onDragFinished);
		
		dragcollider = p.AddComponent<BoxCollider>();
		// The drag collider catches drags on empty space only when dragable was true at Start.
		dragcollider.enabled = dragable;
        dragContent = p.AddComponent<UIDragPanelContents>();

        dragContent.draggablePanel = dragPanel;

		spritepanel = p.AddComponent<SpringPanel>();
		spritepanel.strength = 13;

    
         

		// Runs after all children exist, so the callback can parent items under content.
		if (onComplete != null)
			onComplete (this.gameObject);

		// Registers onUpdateBar with FrameTimerManager so the scrollbar is refreshed from a frame
		// timer rather than on every drag.
		FrameTimerManager.getInstance ().add (30, 1, onUpdateBar);  
        
		this.setDepth (depth);
        
	}
    //时间换列表顺滑．．．
    private void onUpdateBar()
    {
        dragPanel.UpdateScrollbars(true);
    }
    private void onDragFinished()
    {
       
    }

	private void check()
	{
		// Waits until the spring animation has stopped before re-basing the clip region, then
		// unregisters itself.
		if (spritepanel.enabled == true)
						return;
		FrameTimerManager.getInstance().remove(check);
		Vector2 offset = content.clipOffset;

		// When the clip region has moved above its starting y of -h/2, the movement is folded back
		// into clipOffset and the panel is reset to its original place.
		if (content.baseClipRegion.y > -h / 2 )
		{
			content.clipOffset = new Vector2(offset.x , offset.y + content.baseClipRegion.y + h/2);
			content.transform.localPosition = Vector3.zero;
			content.baseClipRegion = new Vector4(w / 2,-h / 2,w, h);
			dragPanel.UpdateScrollbars(false);
		}
		
		if (-content.baseClipRegion.y > h)
		{
			content.clipOffset = new Vector2(offset.x ,0);
			content.transform.localPosition = new Vector3(0, 192, 0);
			content.baseClipRegion = new Vector4(w / 2, -h, w, h);
			dragPanel.UpdateScrollbars(false);
		}
	}
    private Bounds b = new Bounds(new Vector3(1, 1, 1), new Vector3(1, 1, 1));

	public void  Update()
	{
        // b starts as a sentinel bounds; the collider is refitted only when the content bounds
        // change and are wider than 50 units, which skips empty or not-yet-laid-out content.
        if (dragPanel.bounds.Equals(b) || dragPanel.bounds.size == new Vector3(0, 0, 0) || !(dragPanel.bounds.size.x > 50))
        {
            return;
        }
        b = dragPanel.bounds;
        dragcollider.center = new Vector3(b.center.x, b.center.y, 0);
        dragcollider.size = b.size;
	}

    
    /// <summary>
    /// Only stores the size; it takes effect only if called before Start builds the children.
    /// </summary>
    public void setSize(int w, int h)
    {
        this.w = w;
        this.h = h;
    }

    public void setLocation(float x, float y, float z = 0)
    {
        this.gameObject.transform.localPosition = new Vector3(x, y, z);
    }

	public void setBarLocation(Vector3 point)
	{
		bar.gameObject.transform.localPosition = point;
	}

	public void showBar(bool s)
	{
		_isShowBar = s;
		if (bar!=null)bar.gameObject.SetActive(s);
	}
	
	public void setDepth(int depth)
	{
		this.depth = depth;
		
		if (content != null)
		{
			content.GetComponent<UIPanel>().depth = depth;
		}
	}
}
