/*
 * Builds an NGUI progress bar at runtime from a sliced background, a foreground driven by a
 * UISlider, optional left and right end caps and a centred label. Setters store their values in
 * the obj dictionary and raise isChange, and Update then calls setData on the next frame, so
 * several setters in one frame cost a single rebuild. setSize must run before Start, because
 * createChildren and setData parse obj["w"] and obj["h"] and give them no default.
 */
using UnityEngine;
using System.Collections.Generic;

public class ProgressBar : MonoBehaviour
{
    public string styleName = "ProgressBar";
	public UISlicedSprite bg;
	protected UISlicedSprite fg;
	private UISprite left;
	private UISprite right;

	private bool scaleChange = false;
	public UISlider uiSlider;
	protected UILabel label;

	protected BoxCollider collider;
    
	private int _depth;

	/// <summary>
	/// Holds the keys "w", "h", "max", "value" and "label"; every value is read back through
	/// ToString and parsed, so a long, int or float entry all work.
	/// </summary>
	private Dictionary<string, object> obj = new Dictionary<string, object>();
	
	private Vector3 labelPosition;
    private bool isMove = false;
    //  是否显示左右框
    public int showLeftRight =  0;

	// Use this for initialization
	void Start () {
		// These defaults fill only keys that no setter filled before Start, which gives a full bar
		// labelled "1/1".
		if (!obj.ContainsKey ("max"))
			obj ["max"] = 1;

		if (!obj.ContainsKey ("label"))
			obj ["label"] = "1/1";
		
		if (!obj.ContainsKey ("value"))
			obj ["value"] = 1;
		this.createChildren();
	}
    private bool textVisible = true;

	public void setTextVisible(bool visible = true)
    {
		textVisible = visible;
        isChange = true;
	}
	
	protected void createChildren()
	{
		GameObject p = this.gameObject;

        // Scale is reset to one unless setScale ran first and set scaleChange.
        if (!scaleChange) this.gameObject.transform.localScale = new Vector3(1, 1, 1);
		bg = NGUITools.AddWidget<UISlicedSprite>(p);
		bg.name = "Background";
		bg.pivot = UIWidget.Pivot.Left;
		bg.atlas = MyUISettings.atlas;
		bg.spriteName = Style.getValue(styleName,"trackSkin");
		bg.transform.localPosition = Vector3.zero;
		bg.transform.localScale = Vector3.one;
        bg.SetDimensions(43, 26);
        
		fg = NGUITools.AddWidget<UISlicedSprite>(p);
		fg.name = "Foreground";
		fg.pivot = UIWidget.Pivot.Left;
		fg.atlas = MyUISettings.atlas;
		fg.spriteName = Style.getValue(styleName,"barSkin");
		fg.transform.localPosition = new Vector3(3, -1, 0);
		fg.transform.localScale = Vector3.one;
		fg.SetDimensions(17, 20);
		// End caps are created only if showLeftRight is still 0 at Start, so calling hideLeftRight
		// earlier stops them from ever being made.
		if ( showLeftRight == 0 )
		{
			 left = UICreate.createUISprite(p,"bar_left",-5,1,null,null);
			left.name = "leftSp";
			left.SetDimensions(23, 27);
			right = UICreate.createUISprite(p,"bar_right",0,0,null,null);
			right.name = "rightSp";
			right.SetDimensions(23, 27);
		}
		if (MyUISettings.font != null) {
			label = NGUITools.AddWidget<UILabel>(p);
			label.bitmapFont = MyUISettings.font;
			label.fontSize = 20;
			label.pivot = UIWidget.Pivot.Center;
			label.text = "50%";
			label.transform.localScale = Vector3.one;
			label.keepCrispWhenShrunk = UILabel.Crispness.Never;
			// The label is centred horizontally by placing its centre pivot at half the width,
			// e.g. x = 100 for w = 200.
			label.transform.localPosition = new Vector3(int.Parse(obj["w"].ToString())/2, 0, -1);
			label.width = 200;
			label.SetDimensions(int.Parse(obj["w"].ToString()), int.Parse(obj["h"].ToString()));
		}

		uiSlider = p.AddComponent<UISlider>();
		uiSlider.foregroundWidget = fg;
		// setData, called below, replaces this value with value / max.
		uiSlider.value = 0.75f;
		// Applies any depth set before Start, now that the widgets exist.
		this.setDepth(_depth);
		this.setData();
	}

	public void setText(string txt)
	{
		obj ["label"] = txt;
		isChange = true;
	}

	//  隐藏 血条 左右边
	public void hideLeftRight()
	{
		showLeftRight = -1;
		if (left != null)
		{
			left.gameObject.SetActive( false);
		}
		if (right != null)
		{
			right.gameObject.SetActive( false);
		}
	}
	public void setScale(Vector3 scale)
	{
		this.gameObject.transform.localScale = scale;
		scaleChange = true;
	}

	public void setLocation(float x, float y)
	{
		this.gameObject.transform.localPosition = new Vector3(x, y, 0);
	}

	public void setDepth(int d)
	{
		// Layering: the background sits at d, the foreground at d + 1, and the label and both caps
		// at d + 2, so they draw over the fill.
		_depth = d;

		if (bg != null)
		{
			bg.depth = _depth;
		}

		if (fg != null)
		{
			fg.depth = _depth+1;
		}
		
		if (label != null)
		{
			label.depth = _depth+2;
		}
		
		if (left != null) left.depth = _depth + 2;
		if (right != null) right.depth = _depth + 2;
	}

	public void setSize(int w, int h)
	{
		obj ["w"] = w;
		obj ["h"] = h;
		isChange = true;
	}

	public void setMax(long max)
	{
		// A zero max becomes 0.01 so setData never divides by zero. This setter does not raise
		// isChange, so a new max appears only at the next rebuild that another setter triggers.
		obj ["max"] = max == 0 ? 0.01f : max;
	}

	public void setValue(long value)
	{
		obj ["value"] = value;
		isChange = true;
	}
	
	private void setData()
	{
		float what = float.Parse(obj ["value"].ToString());
		float allwhat = float.Parse(obj ["max"].ToString());

		// Example: value 30 with max 120 gives 0.25, a quarter-filled bar.
		uiSlider.value = what / allwhat;

		// With setSize(200, 30), the background is 200x30 and the foreground is 193x25, inset to
		// fit inside the track. Each cap is 23x33, and the right cap sits at x = 207.
		bg.SetDimensions(int.Parse(obj ["w"].ToString()), int.Parse(obj ["h"].ToString()));
		fg.SetDimensions (int.Parse(obj["w"].ToString())-7, int.Parse(obj["h"].ToString()) - 5 );

        if (left != null) left.SetDimensions(23, int.Parse(obj["h"].ToString()) + 3);

		if ( right != null) 
		{
			right.SetDimensions(23, int.Parse(obj["h"].ToString()) + 3);
			right.transform.localPosition = new Vector3(int.Parse(obj["w"].ToString()) +7 , 1);
		}
		label.text = obj["label"].ToString();
		label.gameObject.SetActive( textVisible);
		if (isMove)label.transform.localPosition = labelPosition;
				
		// The foreground is hidden at zero, so an empty bar shows no sliver of fill.
		fg.gameObject.SetActive(uiSlider.value > 0);
		
		this.isChange = false;

		// When the caps are hidden and the fill is 1% or less, the foreground is squashed
		// horizontally, e.g. value 0.005 gives x scale 0.5. Otherwise the scale returns to one.
		if ( showLeftRight == -1 && uiSlider.value <= 0.01f)
		{
			fg.transform.localScale = new Vector3(uiSlider.value * 100, 1);
		}else
		{
		fg.transform.localScale = Vector3.one;
		}

				
	}
	private bool isChange = false;
	
	void Update()
	{
		if (isChange) {
			this.setData ();		
		}
	}

    /// <summary>
    /// Once this is called, isMove keeps every later rebuild putting the label at this position
    /// instead of its centred default.
    /// </summary>
    public void setLabelPosition(Vector3 v)
    {
        labelPosition = v;
        isChange = true;
        isMove = true;
    }
}
