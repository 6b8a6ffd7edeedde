// Stand-in for NGUI: panels and scrolling (UIPanel, UIDrawCall, UIScrollView, UIDraggablePanel, drag helpers, SpringPanel).
using UnityEngine;

public class UIDrawCall : MonoBehaviour
{
	public enum Clipping { None, SoftClip, ConstrainButDontClip }
	public int renderQueue;
}

public class UIPanel : UIRect
{
	public enum RenderQueue { Automatic, StartAt, Explicit }
	public delegate void OnClippingMoved(UIPanel panel);

	public int depth;
	public RenderQueue renderQueue = RenderQueue.Automatic;
	public int startingRenderQueue = 3000;
	public UIDrawCall.Clipping clipping = UIDrawCall.Clipping.None;
	public Vector4 baseClipRegion;
	public Vector2 clipOffset;
	public Vector2 clipSoftness = new Vector2(4f, 4f);
	public bool widgetsAreStatic, anchorOffset;
	public int sortingOrder;
	public OnClippingMoved onClipMove;

	// x, y: centre; z, w: size (the older name of the base clip region).
	public Vector4 clipRange { get { return baseClipRegion; } set { baseClipRegion = value; } }

	// The clip region moved by the clip offset: centre x, y and size z, w.
	public Vector4 finalClipRegion { get { Vector4 r = baseClipRegion; return new Vector4(r.x + clipOffset.x, r.y + clipOffset.y, r.z, r.w); } }

	// The corners of the clipped area, in world space.
	public override Vector3[] worldCorners
	{
		get
		{
			Vector4 r = finalClipRegion;
			float x0 = r.x - r.z * 0.5f, y0 = r.y - r.w * 0.5f, x1 = x0 + r.z, y1 = y0 + r.w;
			Transform t = transform;
			return new Vector3[] { t.TransformPoint(new Vector3(x0, y0)), t.TransformPoint(new Vector3(x0, y1)),
				t.TransformPoint(new Vector3(x1, y1)), t.TransformPoint(new Vector3(x1, y0)) };
		}
	}

	public static UIPanel Find(Transform trans, bool createIfMissing)
	{
		UIPanel p = NGUITools.FindInParents<UIPanel>(trans);
		if (p == null && createIfMissing) p = trans.gameObject.AddComponent<UIPanel>();
		return p;
	}

	// Is the point inside the clipped area (always, when the panel doesn't clip)?
	public bool IsVisible(Vector3 worldPos)
	{
		if (clipping == UIDrawCall.Clipping.None || clipping == UIDrawCall.Clipping.ConstrainButDontClip) return true;
		Vector3 p = transform.InverseTransformPoint(worldPos);
		Vector4 r = finalClipRegion;
		return Mathf.Abs(p.x - r.x) <= r.z * 0.5f && Mathf.Abs(p.y - r.y) <= r.w * 0.5f;
	}

	public bool IsVisible(UIWidget w)
	{
		if (w == null || !w.isVisible) return false;
		foreach (Vector3 c in w.worldCorners) if (IsVisible(c)) return true;
		return false;
	}
}

[RequireComponent(typeof(UIPanel))]
public class UIScrollView : MonoBehaviour
{
	public enum Movement { Horizontal, Vertical, Unrestrained }
	public enum DragEffect { None, MomentumAndSpring }
	public enum ShowCondition { OnlyIfNeeded, WhenDragging }
	public delegate void OnDragFinished();

	public Movement movement = Movement.Horizontal;
	public DragEffect dragEffect = DragEffect.MomentumAndSpring;
	public ShowCondition showScrollBars = ShowCondition.OnlyIfNeeded;
	public bool restrictWithinPanel = true;
	public bool disableDragIfFits;
	public float momentumAmount = 35f;
	public Vector3 scale = new Vector3(1f, 0f, 0f);
	public UIScrollBar horizontalScrollBar, verticalScrollBar;
	public UIWidget.Pivot contentPivot = UIWidget.Pivot.TopLeft;
	public float scrollWheelFactor = 0.25f;
	public OnDragFinished onDragFinished;

	public UIPanel panel { get { return NGUITools.Get<UIPanel>(gameObject); } }
	public Bounds bounds { get { return NGUIMath.CalculateRelativeWidgetBounds(transform, transform); } }

	public void ResetPosition() { transform.localPosition = Vector3.zero; UIPanel p = panel; if (p != null) p.clipOffset = Vector2.zero; }

	// Moves the content by a relative amount, the clip offset following so the view stays in place.
	public void MoveRelative(Vector3 relative)
	{
		transform.localPosition += relative;
		UIPanel p = panel;
		if (p != null) p.clipOffset = new Vector2(p.clipOffset.x - relative.x, p.clipOffset.y - relative.y);
	}

	public void RestrictWithinBounds(bool instant) { }
	public void UpdateScrollbars(bool recalculateBounds) { }

	// A touch on an item: the release ends the drag.
	public virtual void Press(bool pressed) { if (!pressed && onDragFinished != null) onDragFinished(); }
}

// The older name of the scroll view.
public class UIDraggablePanel : UIScrollView
{
	public delegate void OnDragStart();
	public OnDragStart onDragStart;

	public override void Press(bool pressed) { if (pressed && onDragStart != null) onDragStart(); base.Press(pressed); }
}

// Forwards touches on an item to its scroll view (the older and the newer name).
public class UIDragScrollView : MonoBehaviour
{
	public UIScrollView scrollView;
	public UIScrollView draggablePanel { get { return scrollView; } set { scrollView = value; } }
	void OnPress(bool pressed) { if (scrollView != null) scrollView.Press(pressed); }
}

public class UIDragPanelContents : UIDragScrollView { }

// Moves a panel's content to a target position over the frames, then calls onFinished.
public class SpringPanel : MonoBehaviour
{
	public delegate void OnFinished();
	public Vector3 target;
	public float strength = 10f;
	public OnFinished onFinished;

	public static SpringPanel Begin(GameObject go, Vector3 pos, float strength)
	{
		SpringPanel sp = go.GetComponent<SpringPanel>();
		if (sp == null) sp = go.AddComponent<SpringPanel>();
		sp.target = pos;
		sp.strength = strength;
		sp.enabled = true;
		return sp;
	}

	void Update()
	{
		Vector3 before = transform.localPosition;
		Vector3 after = Vector3.Lerp(before, target, Mathf.Clamp01(strength * Time.deltaTime));
		if ((after - target).sqrMagnitude < 0.01f) after = target;
		UIScrollView sv = NGUITools.Get<UIScrollView>(gameObject);
		if (sv != null) sv.MoveRelative(after - before); else transform.localPosition = after;
		if (after == target) { enabled = false; if (onFinished != null) onFinished(); }
	}
}

// The root of the UI: the height the UI is laid out for.
public class UIRoot : MonoBehaviour
{
	public int activeHeight = 640;
}

// Put on a scroll view's grid: when a drag ends, springs the view so that the child nearest its centre is centred.
public class UICenterOnChild : MonoBehaviour
{
	void Start()
	{
		UIScrollView sv = NGUITools.FindInParents<UIScrollView>(gameObject);
		if (sv != null) sv.onDragFinished += Recenter;
	}

	void Recenter()
	{
		UIScrollView sv = NGUITools.FindInParents<UIScrollView>(gameObject);
		if (sv == null || sv.panel == null || transform.childCount == 0) return;
		Transform pt = sv.panel.transform;
		Vector4 r = sv.panel.finalClipRegion;
		Vector3 centre = new Vector3(r.x, r.y), offset = Vector3.zero;
		float best = float.MaxValue;
		foreach (Transform t in transform)
		{
			if (!t.gameObject.activeInHierarchy) continue;
			Vector3 d = pt.InverseTransformPoint(t.position) - centre;
			if (d.sqrMagnitude < best) { best = d.sqrMagnitude; offset = d; }
		}
		if (sv.movement == UIScrollView.Movement.Horizontal) offset.y = 0f;
		else if (sv.movement == UIScrollView.Movement.Vertical) offset.x = 0f;
		offset.z = 0f;
		SpringPanel.Begin(sv.gameObject, pt.localPosition - offset, 8f);
	}
}

// Drags its target around with the touch (no drags are sent here: it keeps its settings).
public class UIDragObject : MonoBehaviour
{
	public enum DragEffect { None, MomentumAndSpring }
	public Transform target;
	public DragEffect dragEffect = DragEffect.MomentumAndSpring;
}
