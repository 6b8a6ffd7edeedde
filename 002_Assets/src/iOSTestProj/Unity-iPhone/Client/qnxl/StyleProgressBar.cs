/*
 * Builds an NGUI progress bar at Start: a background, a foreground bar, optional end caps, an
 * outlined label, a UISlider and a particle effect that rides the slider thumb. Setters may run
 * before or after Start. They store their values in the obj dictionary and raise isChange, and
 * Update then applies them once through setData. setData turns value and max into a target ratio,
 * finalValue. PlayEffect then moves the slider toward that ratio a little each frame, and it first
 * runs the bar full and back to zero once for each wrap counted in fullCount.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// style的ProgressBar实现
/// </summary>

public class StyleProgressBar : MonoBehaviour {

	public UISlicedSprite bg;
	protected UISlicedSprite fg;
	private UISprite left;
	private UISprite right;
	public UISlider uiSlider;
	protected UILabel label;
	public string styleName = "ProgressBar";

	/// <summary>
	/// Set by setScale so that createChildren keeps a scale chosen before Start instead of
	/// resetting it to 1.
	/// </summary>
	private bool isChangeScale = false;
	/// <summary>
	/// Raised by setFgSize and setBgSize so that the next setData resizes bg and fg; setData clears
	/// it.
	/// </summary>
	private bool isChangeSize = false;

	/// <summary>
	/// Number of full-then-empty wraps PlayEffect still has to animate; setMax adds to it and
	/// StopEffect clears it.
	/// </summary>
	private int fullCount = 0;
	/// <summary>
	/// Slider units per second, so filling an empty bar takes 1.25 seconds.
	/// </summary>
	private float Speed = 0.8f;

	/// <summary>
	/// Target fill ratio written by setData and chased by PlayEffect.
	/// </summary>
	private float finalValue;
	private UIEffect effect;
	private GameObject effgo;

	/// <summary>
	/// Held here until the label exists, because setEffectColor only stores the colour while there
	/// is no label.
	/// </summary>
	Color effectColor = new Color(50f/255,160f/255,50f/255);
	
	int fontsize = 20;
	
	void Start()
	{
		transform.name = "StyleProgressBar";
		// Seed defaults so that setData always finds "max" and "value" to parse; values set before
		// Start are kept.
		if(!obj.ContainsKey("max"))
			obj["max"] = 1;
		if(!obj.ContainsKey("value"))
			obj["value"] = 0;

		createChildren();
	}
	
	protected void createChildren()
	{
		GameObject go = gameObject;

		// The scale is reset to 1 unless setScale already chose one.
		if(!isChangeScale)
			gameObject.transform.localScale = new Vector3(1,1,1);

		bg = NGUITools.AddWidget<UISlicedSprite>(go);
		bg.name = "Background";

		string texture = Style.getValue(styleName,"trackSkin");
		bg.atlas = MyUISettings.atlas;
		// The first atlas that holds the sprite wins; if none holds it, bg keeps the first atlas.
		if (MyUISettings.atlas.GetSprite(texture) != null)
			bg.atlas = MyUISettings.atlas;
		else if (MyUISettings.atlas2.GetSprite(texture) != null)
			bg.atlas = MyUISettings.atlas2;
		else if (MyUISettings.atlas3.GetSprite(texture) != null)
			bg.atlas = MyUISettings.atlas3;
		else if (MyUISettings.atlas4.GetSprite(texture) != null)
			bg.atlas = MyUISettings.atlas4;
		bg.spriteName = texture;

		bg.transform.localPosition = new Vector3(0,0,0);
		bg.transform.localScale = new Vector3(1,1,1);
		bg.SetDimensions(43, 26);

		fg = NGUITools.AddWidget<UISlicedSprite>(go);
		fg.name = "Foreground";
	
		texture = Style.getValue(styleName,"barSkin");
		fg.atlas = MyUISettings.atlas;
		if (MyUISettings.atlas.GetSprite(texture) != null)
			fg.atlas = MyUISettings.atlas;
		else if (MyUISettings.atlas2.GetSprite(texture) != null)
			fg.atlas = MyUISettings.atlas2;
		else if (MyUISettings.atlas3.GetSprite(texture) != null)
			fg.atlas = MyUISettings.atlas3;
		else if (MyUISettings.atlas4.GetSprite(texture) != null)
			fg.atlas = MyUISettings.atlas4;
		fg.spriteName = texture;

		fg.transform.localPosition = new Vector3(0, 0, 0);
		fg.transform.localScale = Vector3.one;
		fg.SetDimensions(17, 20);

		// The left pivot keeps the fill anchored at the bar's left edge.
		fg.pivot = UIWidget.Pivot.Left;

		string styleLeft = Style.getValue(styleName,"barLeft");
		if(!String.IsNullOrEmpty(styleLeft))
		{
			left = UICreate.createUISprite(go, "bar_left", -5, 1, null, null);
			left.name = Style.getValue(styleName,"barLeft");
			left.SetDimensions(23, 27);
		}

		string styleRight = Style.getValue(styleName,"barRight");
		if(!String.IsNullOrEmpty(styleRight))
		{
			right = UICreate.createUISprite(go, "bar_right", 0, 0, null, null);
			right.name = Style.getValue(styleName,"barRight");
			right.SetDimensions(23, 27);
		}
		
		if(MyUISettings.font != null)
		{
			label = NGUITools.AddWidget<UILabel>(go);
			label.bitmapFont = MyUISettings.font;
			label.fontSize = fontsize;
			label.pivot = UIWidget.Pivot.Center;
			label.text = "";
			label.transform.localScale = Vector3.one;
			label.keepCrispWhenShrunk = UILabel.Crispness.Never;
			label.transform.localPosition = new Vector3(0,0,0);
			label.width = 200;

			label.effectStyle = UILabel.Effect.Outline;
			label.effectColor = effectColor;
			
			// Uses the width stored by setFgSize if that ran before Start, else 200.
			label.SetDimensions(obj.ContainsKey("fw") ? int.Parse(obj["fw"].ToString()) : label.width, 30);
		}

		// The slider drives fg through foregroundWidget, so a value in 0..1 sets how full the bar
		// looks.
		uiSlider = go.AddComponent<UISlider>();
		uiSlider.foregroundWidget = fg;
		uiSlider.value = 0.0f;
		
		effgo = UICreate.createGameObject( bg.gameObject, 0, 200, 0);
		// The effect's render queue is set to 3450 through the SetQueue callback. effgo becomes
		// the slider thumb, so the effect follows the fill edge.
		effect = UICreate.createEffect(effgo, UrlManager.ModelPath("GUI_jingyantiao","effects/mainUI"), -270, 200f, -500, SetQueue, true);
		uiSlider.thumb = effgo.transform;

		// 处理depth
		setDepth(_depth);
		// Applies any values that setters stored before Start.
		setData();
	}

	private void SetQueue(GameObject go)
	{
		EffectUtil.SetRenderQueue(go.transform, 3450);
	}
	
	public void setText(String txt)
	{
		obj["label"] = txt;
		// The text reaches the label on the next Update.
		isChange = true;
	}

	public void setFont(int size)
	{
		fontsize = size;
		if(label != null)
		{
			label.fontSize = size;
		}
	}

	public void setScale(Vector3 scale)
	{
		gameObject.transform.localScale = scale;

		isChangeScale = true;
	}
	
	public void setLocation(float x, float y)
	{
		gameObject.transform.localPosition = new Vector3(x, y, 0);
	}

	public void setEffectColor(Color color)
	{
		// Before createChildren the colour is only stored; after it, only the live label is
		// changed.
		if (label == null)
		{
			effectColor = color;
		}
		else
		{
			label.effectColor = color;
		}
	}
	
	int _depth;
	/// <summary>
	/// 设置Depth
	/// </summary>
	/// <param name="d"></param>
	public void setDepth(int d) {
		// Layers from back to front: bg at d, fg at d+1, and the label and caps at d+2. Calls made
		// before createChildren only record d, and createChildren applies it again.
		_depth = d;
		if(bg != null) {
			bg.depth = _depth;
		}
		if(fg != null) {
			fg.depth = _depth + 1;
		}
		if(label != null) {
			label.depth = _depth + 2;
		}

		if (left != null) left.depth = _depth + 2;
		if (right != null)right.depth = _depth + 2;
		
	}
	
	/// <summary>
	/// Pending state under string keys. Numbers are read back with Parse on ToString, so stored
	/// ints and longs both work.
	/// </summary>
	Dictionary<String, object> obj = new Dictionary<string, object>();
	
	public void setMax(long max)
	{
		// The old max goes to "preMax". A max of 0 is stored as 1, so setData never divides by
		// zero.
		if (obj.ContainsKey("max"))
			obj["preMax"] = obj["max"];
		else
			obj["preMax"] = max == 0? 1 : max;
		
		obj["max"] = max == 0? 1 : max;
		

			// Counts a wrap when the previous max was not 1 and differs from the new one; for
			// example max 100 then setMax(150) gives fullCount 1, while the first setMax after the
			// seeded max of 1 adds nothing.
			if (long.Parse(obj["preMax"].ToString()) != max && long.Parse(obj["preMax"].ToString()) != 1)
				fullCount++;
		
	}

	public void StopEffect()
	{
		// Drops all pending wraps and advances the animation by one step.
		fullCount = 0;
		PlayEffect();
	}
	
	public void setValue(long value)
	{
		if (obj.ContainsKey("value"))
		{
			// An unchanged value returns early and does not raise isChange.
			if (value == double.Parse(obj["value"].ToString()))
				return;
		}

		if (obj.ContainsKey("value"))
			obj["preValue"] = obj["value"];
		else
			obj["preValue"] = value;
		
		obj["value"] = value;
		
		isChange = true;
	}

	void setData()
	{
		// fg becomes fw×fh, and bg defaults to 7 wider and 5 taller unless bw and bh are set;
		// setFgSize(300,20) alone gives a 307×25 background.
		if(isChangeSize)
		{
			int w = int.Parse(obj["fw"].ToString());
			int h = int.Parse(obj["fh"].ToString());

			if (obj.ContainsKey("fgPos"))
				fg.transform.localPosition = (Vector3)obj["fgPos"];

			int bgW = w + 7;
			int bgH = h + 5;
			if (obj.ContainsKey("bw"))
				bgW =  int.Parse(obj["bw"].ToString());
			if (obj.ContainsKey("bh"))
				bgH = int.Parse(obj["bh"].ToString());
			
			bg.SetDimensions(bgW, bgH);
			fg.SetDimensions(w, h);
		}

		double value = double.Parse(obj["value"].ToString()), max = double.Parse(obj["max"].ToString());
		double old_value = value, old_max = max;
		if (obj.ContainsKey("preValue"))
			old_value = double.Parse(obj["preValue"].ToString());
		if (obj.ContainsKey("preMax"))
			old_max = double.Parse(obj["preMax"].ToString());
		float old_data = (float)(old_value / old_max);
		// Target ratio, for example value 30 and max 120 give 0.25.
		float data = (float)(value / max);

		finalValue = data;

		if(obj.ContainsKey("label"))
			label.text = obj["label"].ToString();
		if(obj.ContainsKey("labPos"))
			label.transform.localPosition = (Vector3)obj["labPos"];
		if(obj.ContainsKey("Pivot"))
			label.pivot = (UIWidget.Pivot)obj["Pivot"];

		// The bar and its effect are hidden while the ratio is 0 or less.
		fg.gameObject.SetActive(data > 0.0f);
		effgo.gameObject.SetActive(data > 0.0f);

		isChange = false;
		isChangeSize = false;
	}
	
	private bool isChange;
	void Update()
	{
		// Setter calls made in one frame are applied once, here.
		if(isChange)
			setData();
		
		PlayEffect();
	}
	
	void PlayEffect()
	{
		if (uiSlider == null)
			return;
		// Nothing to do once the bar is at its target and no wraps are pending.
		if (uiSlider.value == finalValue && fullCount <= 0)
			return;
		
		if (fullCount <= 0 && uiSlider.value >= 1)
		{
			uiSlider.value = 1;
			return;
		}
		
		// A wrap: with wraps pending, a full bar drops to 0 and one wrap is used up.
		if (uiSlider.value >= 1)
		{
			uiSlider.value = 0;
			fullCount--;
		}
		
		// At 60 fps this adds about 0.013 per frame.
		uiSlider.value += Time.deltaTime * Speed;
			
		// The bar stops at its target only after the last wrap; before that it keeps rising to 1.
		if (uiSlider.value >= finalValue && fullCount <= 0)
		{
			uiSlider.value = finalValue;
		}

		// Simple type at 24 px of fill or less, Sliced above that; a 300 px bar at 0.05 fills 15
		// px and so draws Simple.
		if (uiSlider.value * fg.width <= 24)
		{
			fg.type = UISprite.Type.Simple;
		}
		else
		{
			fg.type = UISprite.Type.Sliced;
		}
		
	}
	
	public void setLabelPosition(Vector3 v)
	{
		obj["labPos"] = v;
		isChange = true;
	}

	public void setLabelPivot(UIWidget.Pivot v)
	{
		obj["Pivot"] = v;
		isChange = true;
	}
	
	public void setFgSize(int w, int h)
	{
		obj["fw"] = w;
		obj["fh"] = h;
		isChange = true;
		isChangeSize = true;
		
	}

	public void setBgSize(int w, int h)
	{
		obj["bw"] = w;
		obj["bh"] = h;
		isChange = true;
		isChangeSize = true;
	}

	public void setFgPosition(int x, int y)
	{
		obj["fgPos"] = new Vector3(x,y,0);
		isChange = true;
	}
}
