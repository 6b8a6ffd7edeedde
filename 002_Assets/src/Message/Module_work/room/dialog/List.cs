using UnityEngine;
using AssemblyCSharp;
using System;
using System.Collections;

/// <summary>
/// Drop-down list that builds a "Drop-down List" child holding one cell of type Cell per item.
/// </summary>
public class List : MonoBehaviour
{
	const float animSpeed = 0.15f;

	/// <summary>
	/// Non-null only while selection callbacks run.
	/// </summary>
	public static List current;

	public delegate void OnSelectionChange (int index,ListCell item);

	public enum Position
	{
		Auto,
		Above,
		Below,
	}

	/// <summary>
	/// Atlas used by the background and the highlight
	/// </summary>
	public UIAtlas atlas;

	public UIFont font;

	public UILabel textLabel;

	public string backgroundSprite;

	public string highlightSprite;

	public GameObject eventReceiver;

	public int cellHeight = 40;
	public int cellWidth = 200;
	public Position position = Position.Auto;

	/// <summary>
	/// List of items to show in the drop-down list
	/// </summary>
	public System.Collections.Generic.List <object>
		 items = new System.Collections.Generic.List<object>();
	
	/// <summary>
	/// Padding around the labels. X moves them left/right, Y moves them down.
	/// </summary>
	public Vector2 padding = new Vector3(4f, 4f);
	
	/// <summary>
	/// Scale value applied to the drop-down list's label.
	/// </summary>
	public float textScale = 1f;
	
	/// <summary>
	/// Color of the drop-down list's background.
	/// </summary>
	public Color textColor = Color.white;

	public Color backgroundColor = Color.white;

	public Color highlightColor = new Color(152/255f, 1f, 51/255f, 1f);

	public bool isAnimated = true;
	
	public bool isLocalized = false;
	public string functionName = "OnSelectionChange";
	
	public OnSelectionChange onSelectionChange;
	
	[HideInInspector][SerializeField]
	object mSelectedItem;
	
	UIPanel mPanel;
	GameObject mChild;
	UISprite mBackground;
	UISprite mHighlight;
	
	Component mHighlightedLabel = null;
	
		System.Collections.Generic.List<Component> 
		mLabelList = new System.Collections.Generic.List<Component>();

	float mBgBorder = 0f;

	bool isChange = true;

	/// <summary>
	/// Whether the drop-down list is currently open.
	/// </summary>
		
		public bool isOpen { get { return mChild != null;} }
	
	/// <summary>
	/// Current selection.
	/// </summary>
	
	public object selection
	{
		get
		{
			return mSelectedItem;
		}
		set
		{
			// Fires only on a change. The index is the position in mLabelList, or -1 if value is
			// not one of its labels.
			if(mSelectedItem != value){
			mSelectedItem = value;
			
			current = this;
			
			int i = mLabelList.IndexOf(value as Component);
			
			if (onSelectionChange != null)
			{
				onSelectionChange(i,(ListCell)value);
			}
			
			// Notify the list's event target
			if (eventReceiver != null && !string.IsNullOrEmpty(functionName) && Application.isPlaying)
				eventReceiver.SendMessage(functionName, i, SendMessageOptions.DontRequireReceiver);
			
			current = null;
			}
		}
	}
	
	/// <summary>
	/// Whether the drop-down list can respond to user input.
	/// </summary>
	
	bool handleEvents
	{
		get
		{
			UIButtonKeys key = GetComponent<UIButtonKeys>();
			// Inverted relative to UIButtonKeys: input is handled only when that component is
			// absent or disabled.
			return key == null || !key.enabled;
		}
		set
		{
			UIButtonKeys key = GetComponent<UIButtonKeys>();
			if (key != null) key.enabled = !value;
		}
	}
	
	///* 初始化工作
	void Start ()
	{
		atlas = MyUISettings.atlas;
		font = MyUISettings.font;
		backgroundSprite = "alert_bg";
		string option = "List Option ";
		// Placeholder items are used when none were supplied.
		if (items.Count == 0)
		{
			for (int i = 0; i < 5; ++i) items.Add(LanUtil.StringProfile(new string[]{option, i.ToString()}));
		}
		// Clears any serialized selection. The field is nulled first, so the setter sees no change
		// and fires no callback.
		if (mSelectedItem != null)
		{
			mSelectedItem = null;
			selection = mSelectedItem;
		}
	}
	
	/// <summary>
	/// Custom localization functionality.
	/// </summary>
	
	void OnLocalize (Localization loc)
	{
	}
	
	/// <summary>
	/// Highlight the specified label, moving the highlight sprite to its location.
	/// </summary>
	
	void Highlight (UnityEngine.Component lbl, bool instant)
	{
		if (mHighlight != null)
		{
			TweenPosition tw = lbl.GetComponent<TweenPosition>();
			
			// Skips the highlight while the label itself is tweening into place.
			if (tw != null && tw.enabled) return;
			mHighlightedLabel = lbl;
			
			Vector3 pos = lbl.transform.localPosition;
			pos.z = 0f;

			if (instant || !isAnimated)
			{
				mHighlight.cachedTransform.localPosition = pos;
			}
			else TweenPosition.Begin(mHighlight.gameObject, 0.1f, pos);
		}
	}
	
	/// <summary>
	/// When the mouse hovers over a control, the selection sprite should move to match its position.
	/// </summary>
	
	void OnItemHover (GameObject go, bool isOver)
	{
		if (isOver)
		{

			
			// setCell must be called before the list is built or hovered, because Cell is the
			// component type looked up here.
			UnityEngine.Component lbl = go.GetComponent(Cell);
				Highlight(lbl, false);
		}
	}
	
	/* getter和setter */
	
	/// <summary>
	/// Selection index. Changing this value highlights the item and triggers all of the relevant callbacks as if the user selected it.
	/// </summary>
	
	int selectedIndex
	{
		get
		{
			return mLabelList.IndexOf(mHighlightedLabel);
		}
		set
		{
			Select(mLabelList[value], false);
		}
	}
	
	/// <summary>
	/// Select the specified text label, optionally making it jump there instead of animating over time.
	/// </summary>
	
	void Select (UnityEngine.Component lbl, bool instant)
	{
		Highlight(lbl, instant);
		UIEventListener listener = lbl.gameObject.GetComponent<UIEventListener>();
		// OnClick stores each cell as its listener parameter, so the selection is the cell
		// component.
		selection = listener.parameter;

	}
	
	/// <summary>
	/// Item was clicked.
	/// </summary>
	
	void OnItemPress (GameObject go, bool isPressed)
	{
		if (isPressed) Select(go.GetComponent<UnityEngine.Component>(), true);
	}
	
	
	
	/// <summary>
	/// Support keyboard controls.
	/// </summary>
	
	void OnKey (GameObject go, KeyCode key)
	{
		if (enabled &&NGUITools.GetActive(gameObject) && handleEvents)
		{
			int i = mLabelList.IndexOf(mHighlightedLabel);
			
			if (key == KeyCode.UpArrow)
			{
				// Arrow keys stop at the first and last items and do not wrap.
				if(i > 0) { Select(mLabelList[--i], false); }
			}
			else if (key == KeyCode.DownArrow)
			{
				if(i + 1 < mLabelList.Count) { Select(mLabelList[++i], false); }
				
			}
			else if (key == KeyCode.Escape)
			{//escape close
				OnSelect(false);
			}
		}
	}

	/// <summary>
	/// Close the drop-down list when it loses selection.
	/// </summary>
	
	void OnSelect (bool isSelected)
	{
		if (!isSelected && mChild!=null)
		{
			// Cleared first so keys can no longer select labels that are being destroyed.
			mLabelList.Clear();
			handleEvents = false;
			
			if (isAnimated)
			{
				UIWidget[] widgets = mChild.GetComponentsInChildren<UIWidget>();

				for (int i = 0, imax = widgets.Length; i < imax; ++i)
				{
					UIWidget w = widgets[i];
					Color c = w.color;
					c.a = 0f;
					TweenColor.Begin(w.gameObject, animSpeed, c).method = UITweener.Method.EaseOut;
				}

				// Colliders are disabled and destruction is delayed by animSpeed, so the fade can
				// finish without taking input.
				Collider[] cols = mChild.GetComponentsInChildren<Collider>();
				for (int i = 0, imax = cols.Length; i < imax; ++i) cols[i].enabled = false;
				Destroy(mChild, animSpeed);
			}
			else Destroy(mChild);

			mBackground = null;
			mHighlight = null;
			mChild = null;
		}
	}
	
	/// <summary>
	/// Animate a widget over time.
	/// </summary>
	
	void AnimateColor (UIWidget widget)
	{
		Color c = widget.color;
		widget.color = new Color(c.r, c.g, c.b, 0f);
		TweenColor.Begin(widget.gameObject, animSpeed, c).method = UITweener.Method.EaseOut;
	}
	
	/// <summary>
	/// Animate a widget over time.
	/// </summary>
	
	void AnimatePosition (UIWidget widget, bool placeAbove, float bottom)
	{
		Vector3 pos = widget.cachedTransform.localPosition;
		Vector3 newPos = placeAbove ? new Vector3(pos.x, bottom, pos.z) : new Vector3(pos.x, 0f, pos.z);
		widget.cachedTransform.localPosition = newPos;

		GameObject go = widget.gameObject;
		TweenPosition tp = TweenPosition.Begin(go, animSpeed, pos);
		tp.method = UITweener.Method.EaseOut;
	}
	
	/// <summary>
	/// Animate a widget over time.
	/// </summary>
	
	void AnimateScale (UIWidget widget, bool placeAbove, float bottom)
	{
		GameObject go = widget.gameObject;
		Transform t = widget.cachedTransform;
		
		// The starting height is one text row plus the background border on both sides.
		float val = font.size * textScale + mBgBorder * 2f;
		Vector3 scale = t.localScale;
		t.localScale = new Vector3(scale.x, val, scale.z);
		TweenScale tsc = TweenScale.Begin(go, animSpeed, scale);
		tsc.method = UITweener.Method.EaseOut;
		if(placeAbove){
			Vector3 pos = t.localPosition;
			t.localPosition = new Vector3(pos.x, pos.y - scale.y + val , pos.z);
		TweenPosition tpc = TweenPosition.Begin(go, animSpeed, pos);
		tpc.method = UITweener.Method.EaseOut;
		}
	}
	
	/// <summary>
	/// Animate the specified widgets.
	/// </summary>
	
	void Animate(UIWidget widget, bool placeAbove, float bottom)
	{
		AnimateColor(widget);
		AnimatePosition(widget, placeAbove, bottom);
	}

	/* 设置显示数据 */
	public void setListData<T>( System.Collections.Generic.List<T> list)
	{
		// Copies the items, removes every widget on this object and its children, drops the child,
		// then rebuilds through OnClick.
		items.Clear();
		int len = list.Count;
		for (int i = 0; i<len ;i++)
		{
			items.Add(list[i]);
		}
		UIWidget[] widgets = GetComponentsInChildren<UIWidget>();
	
		for (int i =0,imax= widgets.Length; i<imax; ++i)
		{
			UIWidget w = widgets[i];
			w.enabled = false;
			Destroy(w);
		}

		if(mChild!=null)
			Destroy( mChild);
		mChild = null;
		OnClick();
	}

	public void setListData( System.Collections.ArrayList list)
	{
		items.Clear();
		int len = list.Count;
		for (int i = 0; i<len ;i++)
		{
			items.Add(list[i]);
		}
		UIWidget[] widgets = GetComponentsInChildren<UIWidget>();
		for (int i =0,imax= widgets.Length; i<imax; ++i)
		{
			UIWidget w = widgets[i];
			w.enabled = false;
			Destroy(w);
		}
		if(mChild!=null)
			Destroy( mChild);
		mChild = null;
		OnClick();
	}
	
	void OnClick ()
	{
		// Builds only when closed and when atlas, font and items are all present. Otherwise it
		// closes, so repeated clicks toggle the list.
		if (mChild == null && atlas != null && font != null && items.Count > 0)
		{
			mLabelList.Clear();
			handleEvents = true;

			if (mPanel == null) mPanel = UIPanel.Find(transform, true);
			Transform myTrans = transform;
			Bounds b = NGUIMath.CalculateRelativeWidgetBounds(myTrans.parent, myTrans);

			// Create the root object for the list
			mChild = new GameObject("Drop-down List");
			mChild.layer = gameObject.layer;
			
			Transform t = mChild.transform;
			t.parent = myTrans;
			t.localPosition = b.min;
			t.localRotation = Quaternion.identity;
			t.localScale = Vector3.one;
			t.localPosition = new Vector3(0, 0, 0);
			// Background
			mBackground = NGUITools.AddSprite(mChild, atlas, backgroundSprite);
			mBackground.pivot = UIWidget.Pivot.TopLeft;
			mBackground.depth = 1;
			mBackground.color = backgroundColor;
			
			// Saving the original sprite dimensions because they are about to change
			Vector4 bgPadding = mBackground.border;
			
			// We need to know background's padding before we can align labels correctly
			mBgBorder = bgPadding.y;
			// The background is shifted up by its top border so that cells start inside it.
			mBackground.cachedTransform.localPosition = new Vector3(0f, bgPadding.y, 0);
			// Highlight
			mHighlight = NGUITools.AddSprite(mChild, atlas, highlightSprite);
			mHighlight.pivot = UIWidget.Pivot.TopLeft;
			mHighlight.color = highlightColor;
			mHighlight.depth = 2;
			
			float x = 0f;
			float y = -padding.y;
			System.Collections.Generic.List<Component> labels = new System.Collections.Generic.List<Component>();
			// populate the list items
				for (int i=0, imax = items.Count; i<imax; i++)
				{
					GameObject g2 = new GameObject();
					
					ListCell lbl= g2.AddComponent(Cell) as ListCell;
					lbl.setValue(items[i]);
					g2.name = "cell";
					g2.layer = mChild.layer;

					g2.transform.parent = mChild.transform;
					g2.transform.localPosition  = new Vector3(  bgPadding.x + padding.x, y, -0.01f);
					
					labels.Add(lbl);
					
					// Cells stack downward cellHeight apart, starting at -padding.y. With padding
					// 4 and height 40 they sit at -4, -44, -84 and so on.
					y -=cellHeight;
					x = cellWidth;

					UIEventListener listener = UIEventListener.Get(lbl.gameObject);
					listener.onHover = OnItemHover;
					listener.onPress = OnItemPress;
					listener.onKey = OnKey;
					//keyevent
					listener.parameter = lbl;

					// Add a listener so we arrow over to it
					mLabelList.Add(lbl);
				}
			
		// The list is at least as wide as the button, minus horizontal padding on both sides.
		x = Mathf.Max(x , b.size.x - (bgPadding.x + padding.x) * 2f);
			Vector3 colliderCenter = new Vector3(80, -0.5f, 0f);
			Vector3 colliderSize = new Vector3(160, 30, 1);
			for (int i = 0, imax = labels.Count; i < imax; ++i)
			{
				UnityEngine.GameObject g3= labels[i].gameObject;
				UnityEngine.BoxCollider c = NGUITools.AddWidgetCollider(g3);
				colliderCenter.z = c.center.z;
				// The collider covers cellWidth x cellHeight from the cell's left edge. Integer
				// division truncates odd widths, so 201 gives a center of 100.
				c.center = new Vector3(cellWidth/2, 0f, 0f);
				c.size = new Vector3(cellWidth, cellHeight, 0);
			}
			
			// Scale the background sprite to envelop the entire set of items
			x+= (bgPadding.x + padding.x) * 2f;
			y -= bgPadding.y;
			// Example height: 5 items at 40 with padding 4 and border 4 gives y = -208, so the
			// scale height is 212.
			mBackground.cachedTransform.localScale = new Vector3( x , -y + bgPadding.y, 1f);
			
			// Check to see if there is enough room to make the popup appear above the button, so it doesn't go off the edge of the window.
			bool placeAbove = (position == Position.Above);
			
			if (position == Position.Auto)
			{
				UICamera cam = UICamera.FindCameraForLayer(gameObject.layer);
				
				if (cam != null)
				{
					Vector3 viewPos = cam.cachedCamera.WorldToViewportPoint(myTrans.position);
					placeAbove = (viewPos.y < 0.5f);
				}
			}
		}
		else OnSelect(false);
	}

	/* 需要显示的cell类型 */
	System.Type  Cell;
	
	/// <summary>
	/// T must be a ListCell component. Cells are added with AddComponent and cast to ListCell
	/// before setValue.
	/// </summary>
	public void setCell<T>()
	{
		Cell  = typeof(T);
		
		
	}

	public void setLocation(int x, int y)
	{
		gameObject.transform.localPosition = new Vector3(x,y,0);
	}
	
	/* 设置改变 */
	void Update()
	{
		// Builds the list once, on the first frame after the scale is forced to one.
		if (isChange)
		{
			gameObject.transform.localScale = Vector3.one;
			OnClick();
			isChange = false;
		}
	}
}
