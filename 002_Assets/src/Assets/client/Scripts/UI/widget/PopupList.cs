/*
 * A drop-down selector built from NGUI widgets. The SetSize, SetLocation, SetDepth, setFontsize,
 * setFontBg and ChangeStyleYellow setters only store values, which Start reads once to build the
 * background, current-value label, arrow and panel. A click on the widget toggles the list.
 * OnOpenSelects widens the collider and builds a scroll view with one tweened button per entry of
 * itemsList. OnItemClick records the chosen index, copies its text to the label, calls Close and
 * then raises OnItemSelect. Close destroys everything the open step built and restores the
 * collider, so each opening rebuilds the list.
 */
using UnityEngine;
using System.Collections.Generic;

public class PopupList : MonoBehaviour
{
    public enum Direction
    {
        Up,        //上
        Down       //下
    }

    public List<object> itemsList = new List<object>();
    private List<UILabel> labelList = new List<UILabel>();

    private string listBg = "board2";
    private int fontsize = 20;
	private bool isOpen = false;


    public Color currentColor = Color.white;

    public int Index
    {
        get { return index; }
        set { index = value; }
    }

    /// <summary>
    /// The getter indexes itemsList with index, so index must be in range. The setter writes
    /// label.text, so label must already exist, which Start ensures. A value not in itemsList makes
    /// IndexOf return -1, and Index becomes -1.
    /// </summary>
    public object Value
    {
        get { return itemsList[index]; }
        set { Index = itemsList.IndexOf(value); label.text = value.ToString(); }
    }

    public Direction dir = Direction.Up;

    public UIEventListener.VoidDelegate OnItemSelect;

    private int x;
    private int y;
    private int z;
    private UISprite backSprite;
    private UILabel label;
    private UISprite arrow;
    private int w;
    private int h;
    private GameObject selectPanel;
    private UISprite mBackground;
    private float labelW;
    private int index;//选择条目的下标
    private UIPanel panel;
    private BoxCollider bc;
    private TweenScale backTs;
    private int depth;
    private UIPanel Contentpanel;//显示上滑的剪注区域
    private bool isYellow = false;//是否用yellow的优化UI

    /// <summary>
    /// Each part is built only when its field is null. Because the setters only store values, any
    /// call to them after Start has no effect on the widget already built.
    /// </summary>
    void Start()
    {
		if (backSprite == null) {
			string listBg1 = listBg;
			if (isYellow) {
				listBg1 = "board2_cheng";
			}
			// listBg is used only if ChangeStyleYellow has not been called, because the yellow
			// style replaces the sprite name.
			backSprite = UICreate.createUISprite (gameObject, listBg1, 24, 0, null, null);
			backSprite.SetDimensions (w, h);
			backSprite.name = "backSprite";
			backSprite.depth = depth;
		}
        bc = gameObject.AddComponent<BoxCollider>();
        // This closed-state collider is rebuilt with the same centre and size in Close. Both
        // places must change together.
        bc.center = new Vector3(30, 0);
        bc.size = new Vector3(w + 20, h + 25);

        UIEventListener listener = UIEventListener.Get(gameObject);
        listener.onClick = OnOpenSelects;

        if (label == null)
        {
            // itemsList[index] is read here, so itemsList must hold at least one entry before
            // Start runs. SetLocation's x and y only matter for this creation call, because the
            // next lines move the label.
            label = UICreate.createLabelType(gameObject, "[3c646e]" + itemsList[index].ToString(), 101022, x, y, 1, 1, 20);
            label.name = "currentValue";
            label.overflowMethod = UILabel.Overflow.ResizeFreely;
            label.fontSize = fontsize;
            label.pivot = UIWidget.Pivot.Right;
            label.transform.localPosition = new Vector3((w - 35) / 2, 0, 0);
            label.depth = depth + 1;
        }
        if (arrow == null)
        {
            string arrows = "up1";
            if (isYellow)
            {
                arrows = "btn_down_cheng";
            }
            arrow = UICreate.createUISprite(gameObject, arrows, w / 2 + 5, 0, null, null);
            arrow.SetDimensions(35, 35);
            arrow.name = "arrow";
            arrow.depth = depth + 2;
            // Only the non-yellow Down style flips the arrow vertically. Up, and every yellow
            // style, keep scale 1.
            if (dir == Direction.Up)
            {
                arrow.transform.localScale = new Vector3(1, 1, 1);
            }
            else
            {
                if (isYellow)
                {
                    arrow.transform.localScale = new Vector3(1, 1, 1);
                }
                else
                {
                    arrow.transform.localScale = new Vector3(1, -1, 1);
                }
            }
        }
        if (panel == null)
        {
            panel = gameObject.AddComponent<UIPanel>();
            panel.depth = depth;
        }
    }

    public void ChangeStyleYellow()
    {
        isYellow = true;
    }

    /// <summary>
    /// 打开下拉列表
    /// </summary>
    /// <param name="go"></param>
    private void OnOpenSelects(GameObject go)
    {   
		// One click handler opens and closes the list. It is attached to the popup's own collider,
		// whose size depends on isOpen.
		if(isOpen)
		{
			Close();
		}
		else
		{
			// While the list is open, the collider is enlarged to 3000 by 2000, so a click almost
			// anywhere that misses an item lands here and closes the list.
			bc.size = new Vector3(3000, 2000, 0);
			bc.center = new Vector3(0, 0);
			if (selectPanel == null)
			{
				selectPanel = UICreate.createGameObject(gameObject, 24, 0, 0);
				selectPanel.name = "Drop-down List";
			}
			// A new scroller is created on each opening. It is a child of selectPanel, which Close
			// destroys, so earlier scrollers do not pile up.
			GameObject scroller = UICreate.createGameObject(selectPanel, 0, 0, 0);
			UIScrollView sv = scroller.AddComponent<UIScrollView>();
			sv.movement = UIScrollView.Movement.Vertical;
			// Adding UIScrollView brings along a UIPanel, and this code takes that panel to do the
			// clipping.
			Contentpanel = sv.GetComponent<UIPanel>();
			Contentpanel.depth = this.depth + 1;
			
			Contentpanel.clipping = UIDrawCall.Clipping.SoftClip;
			// This first clip region is replaced inside the item loop as soon as any label widens
			// labelW.
			Contentpanel.baseClipRegion = new Vector4(0, 110, 124, 190);
			if (mBackground == null)
			{
				string bgStrip = isYellow ? "window_bg" : "window_bg";
				mBackground = UICreate.createUISprite(selectPanel, bgStrip, 0, 0, null, null);
				mBackground.name = "mBackground";
				mBackground.depth = this.depth;
				mBackground.atlas = MyUISettings.atlas4;
			}
			if (mBackground.gameObject.GetComponent<TweenScale>() == null)
				backTs = mBackground.gameObject.AddComponent<TweenScale>();
			// Close clears labelList, so in practice the items are rebuilt on every opening.
			if (labelList == null || labelList.Count <= 0)
			{
				for (int i = 0; i < itemsList.Count; i++)
				{
					string itemName = itemsList[i].ToString();
					UISprite sp = UICreate.createUISprite(scroller, "btn4", 0, 0, null, null);
					sp.SetDimensions(w - 15, 50);
					sp.depth = this.depth + 1;
					UILabel lbl = UICreate.createLabel(sp.gameObject, "[3c646e]" + itemName, 0, 0, 100, 30,20);
					sp.name = "Btn_" + i;
					lbl.pivot = UIWidget.Pivot.Center;
					
					lbl.transform.localPosition = Vector2.zero;
					UIEventListener listener = UIEventListener.Get(lbl.gameObject);
					lbl.depth = this.depth + 3;
					lbl.fontSize = 20;
					listener.onClick = OnItemClick;
					listener.parameter = itemName;
					
					// labelW keeps the widest printed label, but never less than w. For example,
					// with w=120 and labels 80 and 150 wide, the first sets 120 and the second
					// sets 150, which gives a background 160 wide. The background and clip region
					// are resized each time a wider label appears.
					if (lbl.printedSize.x > labelW)
					{
						labelW = lbl.printedSize.x;
						if(labelW<w)
							labelW = w;

                        // With five or more items, the background is fixed at 220 high and the
                        // clip is centred at ±125. With fewer, it grows by 50 per item. For
                        // example, 3 items going Up give a height of 170 and a clip centre of
                        // y=100.
                        if (itemsList.Count > 4)
                        {
                            int _y = 0;
                            switch (dir)
                            {
                                case Direction.Up:
                                    _y = 125;
                                    break;
                                case Direction.Down:
                                    _y = -125;
                                    break;
                            }
                            mBackground.SetDimensions((int)labelW+10, 220);
                            Contentpanel.baseClipRegion = new Vector4(0, _y, labelW + 5, 200);
                        }
                        else
                        {
                            int _y = 0;
                            switch (dir)
                            {
                                case Direction.Up:
                                    _y = 30 * itemsList.Count + 10;
                                    break;
                                case Direction.Down:
                                    _y = -30 * itemsList.Count - 10;
                                    break;
                            }
                            mBackground.SetDimensions((int)labelW + 10, 50 * itemsList.Count + 20);
                            Contentpanel.baseClipRegion = new Vector4(0, _y, labelW + 5, mBackground.height);
                        }
						
					}
					
					// Each item slides out from ±35 to ±(50 + i*49) in 0.15 s. For example, item 2
					// going Up ends at y=148.
					TweenPosition tw = sp.gameObject.AddComponent<TweenPosition>();
					tw.duration = 0.15f;
					if (dir == Direction.Up)
					{
						tw.from = new Vector3(0, 35, this.z);
						tw.to = new Vector3(0, 50 + i * 49, this.z);
					}
					else if (dir == Direction.Down)
					{
						tw.from = new Vector3(0, -35, this.z);
						tw.to = new Vector3(0, -50 - i * 49, this.z);
					}
					
					BoxCollider bc = lbl.gameObject.AddComponent<BoxCollider>();
					
					// The click collider sits on the label, not the sprite, so OnItemClick
					// receives the label and can find it in labelList.
					bc.size = new Vector2(w - 15, lbl.printedSize.y + 20);
					// Drag-scrolling is attached only at five or more items, which is the same
					// threshold as the fixed-height clip above.
					if (itemsList.Count >= 5)
					{
					    lbl.gameObject.AddComponent<UIDragScrollView>();
					}
					labelList.Add(lbl);
				}
                // A single item uses a fixed clip centre of -36, whatever the direction.
                if (itemsList.Count == 1)
                {
                    Contentpanel.baseClipRegion = new Vector4(0, -36, labelW + 5, mBackground.height);
                }
				// The background opens from 20% height to full height in the same 0.15 s as the
				// items.
				backTs.from = new Vector3(1, 0.2f, 1);
				backTs.to = Vector3.one;
                backTs.duration = 0.15f;
				// For Up the pivot is Bottom, so the background grows upward from y=15. For Down
				// the pivot is Top, so it grows downward from y=-15.
				if (dir == Direction.Up)
				{
					mBackground.pivot = UIWidget.Pivot.Bottom;
					mBackground.transform.localPosition = new Vector3(0, 15, z);
				}
				else if (dir == Direction.Down)
				{
					mBackground.pivot = UIWidget.Pivot.Top;
					mBackground.transform.localPosition = new Vector3(0, -15, z);
				}
			}
			isOpen = true;
		}
    }

    /// <summary>
    /// The base depth. Start places the background at it, the label at +1 and the arrow at +2. The
    /// open list uses +1 for item sprites and +3 for item labels, so text draws above its button.
    /// </summary>
    public void SetDepth(int d)
    {
        depth = d;
    }

    /// <summary>
    /// This value is read only in Start, and only while backSprite is still null.
    /// </summary>
    public void setFontBg(string bgName)
    {
        listBg = bgName;
    }

    /// <summary>
    /// 选中某个条目
    /// </summary>
    /// <param name="go"></param>
    private void OnItemClick(GameObject go)
    {
        // The index comes from the label's place in labelList, which matches its place in
        // itemsList because both are filled in the same loop. The copied text keeps the colour
        // prefix.
        UILabel instant = go.GetComponent<UILabel>();
        if (instant != null)
        {
            int index = labelList.IndexOf(instant);
            label.text = labelList[index].text;
            this.index = index;
        }
       
        // Close runs before OnItemSelect, so the handler sees a closed list and the updated index.
        // The handler receives the popup's gameObject, not the clicked label.
        Close();
		if(OnItemSelect!=null)OnItemSelect(gameObject);
    }



    /// <summary>
    /// This value is applied only to the current-value label created in Start. List items always
    /// use size 20.
    /// </summary>
    public void setFontsize(int font)
    {
        fontsize = font;
    }

    public void setFontColor(Color color)
    {
        currentColor = color;
    }

    /// <summary>
    /// 关闭
    /// </summary>
    private void Close()
    {
        if (labelList != null && labelList.Count > 0)
        {
            int size = labelList.Count;
            for (int i = 0; i < size; i++)
            {
                // This destroys only the label objects. Their button sprites are removed with
                // selectPanel below.
                Destroy(labelList[i].gameObject);
            }
            labelList.Clear();
        }
        // Resetting labelW makes the next opening measure the widths again from scratch.
        labelW = 0;
        if (mBackground != null)
        {
            Destroy(mBackground.gameObject);
            mBackground = null;
        }
        if (selectPanel != null)
        {
            Destroy(selectPanel.gameObject);
            selectPanel = null;
        }
	    isOpen = false;
        bc.center = new Vector3(30, 0);
        bc.size = new Vector3(w + 20, h + 25);
    }

    /// <summary>
    /// x and y are used only when Start creates the label. z is used for the item tweens and the
    /// background position.
    /// </summary>
    public void SetLocation(int x, int y, int z)
    {
        this.x = x;
        this.y = y;
        this.z = z;
    }

    public void SetSize(int w, int h)
    {
        this.w = w;
        this.h = h;
    }
}
