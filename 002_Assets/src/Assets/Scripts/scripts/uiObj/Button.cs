/*
 * Builds an NGUI button in Start: a collider and event listener, a sliced-sprite background, a
 * label, an optional red point, and hover/press components. Sprite names and label styles come
 * from Style.getValue(styleName, key). Most setters only store a value and set isChange, and
 * Update then calls changeSize once to apply them. Buttons with a groupName register in a static
 * ButtonGroup registry, and clicking an unselected grouped button clears the whole group before
 * selecting itself.
 */
using UnityEngine;
using AssemblyCSharp;
using System.Collections.Generic;
public class Button : NewBieButton
{
	public UILabel.Overflow labelOverflow = UILabel.Overflow.ShrinkContent;
	public string styleName = "Button";
	protected UISprite bg;
	public UILabel  label;
	/// <summary>
	/// Logical size used for the background dimensions, the collider and the width/height
	/// properties; 1x1 until setSize is called.
	/// </summary>
	private int w = 1;
	private int h = 1;
	
	private bool _enable = true;
	private bool _selected = false;
	private string _groupName;
	public UIAtlas atlas = null;
	public UIEventListener.VoidDelegate onClick;
	protected BoxCollider collider;
	private int _depth = 0;
	public bool isClickSound = true;
	public Color labelColor = Color.white;
	private UILabel.Effect labelEffect = UILabel.Effect.Outline;
	private Color effectColor = new Color(50/255f, 50/255f, 50/255f);
	private bool _isGray = false;
	private Vector3 fontSize = Vector3.zero;
	/// <summary>
	/// Optional collider size override; while both are nonzero, changeSize re-applies it after
	/// resetting the collider to w x h.
	/// </summary>
	private int cSizeW = 0, cSizeH = 0;
	private float labelZ = 0;
	public int spaceY = 0;
	
	private UISprite tipsSprite;
	private UIEffect effect;
	public GameObject content;
	private string redPointName;
	private RedPoint redPoint;
	private GameObject streamerEffect;
	/// <summary>
	/// Dirty flag polled by Update; when set, changeSize rebuilds text, skin, size and collider on
	/// the next frame.
	/// </summary>
	private bool isChange = false;
	private float colliderZ = 0;
	private int labelFontSize = 24;
	private string text;
	private bool isShowStreamerEffect = false;
	private bool isClockwise = false;
	public bool isHasTips = false;
	private int _typeID = 0;
	
	public Vector3 labelPoint = new Vector3(0,0,0);
	public Vector3 labelRotate = new Vector3(0, 0, 0);
	/// <summary>
	/// Uniform scale given to the red point when it is created.
	/// </summary>
	private float redw = 1;
	public bool isHaveGetEffect = false;
	private bool useButtonColor = false;
	
	protected virtual void Start ()
	{
		createChildren ();
	}
	
	public void SetlabelRotate(Vector3 v3)
	{
		labelRotate = v3;
		if(label != null)
		{
			label.transform.localEulerAngles = v3;
		}
	}
	
	protected void createChildren ()
	{
		GameObject itemObj = gameObject;
		gameObject.transform.localScale = new Vector3 (1, 1, 1);
		// Order matters: the listener and the background must exist before the state calls at the
		// end, which replay values set before Start.
		gameObject.transform.localPosition = new Vector3(gameObject.transform.localPosition.x, gameObject.transform.localPosition.y, gameObject.transform.localPosition.z);
		content = gameObject;
		collider = NGUITools.AddWidgetCollider (gameObject);
		UIEventListener listener = UIEventListener.Get (gameObject);
		// onClick fires on press-down via onPress, while the NGUI click (release) goes to onChange
		// for selection and sound.
		listener.onPress += onPress;
		listener.onClick += onChange;

		bg = NGUITools.AddWidget<UISlicedSprite> (itemObj);
		bg.depth = _depth;
		bg.name = "Background";

		// addGetEffect called before Start only records isHaveGetEffect, so the effect is created
		// here once bg exists.
		if (isHaveGetEffect)
		{
			addGetEffect ();
		} else
		{
			delectGetEffect();
		}
		// If no atlas was assigned, or it lacks the upSkin sprite, atlases 1 to 4 are searched in
		// order; with no match the field keeps its previous value.
		if(atlas == null || (atlas != null && atlas.GetSprite(Style.getValue(styleName,"upSkin")) == null))
		{
			if (MyUISettings.atlas.GetSprite(Style.getValue(styleName,"upSkin")) != null)
				atlas = MyUISettings.atlas;
			else if (MyUISettings.atlas2.GetSprite(Style.getValue(styleName,"upSkin")) != null)
				atlas = MyUISettings.atlas2;
			else if (MyUISettings.atlas3.GetSprite(Style.getValue(styleName,"upSkin")) != null)
				atlas = MyUISettings.atlas3;
			else if (MyUISettings.atlas4.GetSprite(Style.getValue(styleName,"upSkin")) != null)
				atlas = MyUISettings.atlas4;
		}
		bg.atlas = atlas;
		bg.spriteName = Style.getValue(styleName,"upSkin");
		bg.transform.localPosition = new Vector3(0, 0, 0);
		// With the default w = h = 1 this is unit scale; changeSize later resets scale to 1 and
		// sizes via SetDimensions instead.
		bg.transform.localScale = new Vector3(w, h, 1);
		
		
		label = NGUITools.AddWidget<UILabel> (itemObj);
		label.name = "label";
		label.text = "button";
		label.spacingY = spaceY;
		
		label.transform.localPosition = new Vector3(labelPoint.x, labelPoint.y, labelZ);
		label.transform.localEulerAngles = labelRotate;
		if(MyUISettings.HeitiFont != null)
		{
			label.bitmapFont = MyUISettings.HeitiFont;
		}
		label.overflowMethod = labelOverflow;
		// Label height is 10 less than the button, e.g. h = 56 gives 46.
		label.SetDimensions (w, h-10);
		UpdateLabelStyle ();
		
		//红点
		if (!string.IsNullOrEmpty(redPointName))
			{
				redPoint = UICreate.createRedPoint(itemObj, redPointName, width/2-10, height/2-10);
				
				redPoint.depth = _depth + 2;
				redPoint.transform.localScale = redw *Vector3.one;
			}
		
		itemObj.AddComponent<UIButtonEffect>();
		
		ImageButtonTest test = itemObj.AddComponent<ImageButtonTest>();
		test.target = bg;
		
		
		setSelect ();
		setDepth (_depth);
		SetBtnGray (_isGray);
		updateLabelZ (labelZ);
	}
	
	public void settextoverf(UILabel.Overflow over)
	{
		labelOverflow = over;
		
		if (label != null)
		{
			label.overflowMethod = over;
		}
	}
	public void UpdateLabelStyle()
	{
		if(label == null)
			return;

		// A missing or non-numeric fontType leaves _typeID at 0 after TryParse, which selects the
		// manual style branch using the stored colour, effect and font size.
		string typeID = Style.getValue (styleName, "fontType");
		_typeID = 0;
		
		int.TryParse(typeID, out _typeID);
		if (_typeID != 0)
			UILabelUtil.setLabel (ref label, _typeID, 20);
		else
		{
			label.effectStyle = labelEffect;
			label.effectColor = effectColor;
			label.color = labelColor;
			label.effectDistance = new Vector2(1, 1);
			label.fontSize = labelFontSize;
			label.keepCrispWhenShrunk = UILabel.Crispness.Never;
		}
	}
	
	
	/// <summary>
	/// If visibility does not change, only the rotation is updated when the direction flips (180
	/// degrees about Y for clockwise). Showing for the first time starts an asynchronous load that
	/// finishes in OnLoadEffectCompleted.
	/// </summary>
	public void setEffect(bool isShow, bool isClockwise = false)
	{
		bool wasClockwise = this.isClockwise;
		this.isClockwise = isClockwise;
		if (isShow == isShowStreamerEffect)
		{
			if (isClockwise != wasClockwise && streamerEffect != null)
				streamerEffect.transform.localEulerAngles = 180 * ( isClockwise ? Vector3.up : Vector3.zero);
			
			return;
		}
		
		isShowStreamerEffect = isShow;
		if (isShow)
		{		
			if (streamerEffect != null)
			{
				streamerEffect.gameObject.SetActive(true);

			} else
			{
				LoadManager.getInstance().LoadSceneUnity3d( UrlManager.ModelPath("GUI_tianDiBaoKu", "effects"), OnLoadEffectCompleted, null, null , null, 2);
			}
		} else
		{
			if (streamerEffect != null)
			{
				streamerEffect.gameObject.SetActive(false);
			}
	}
		}
	
	public void OnLoadEffectCompleted(LoadParam param)
	{
		// The callback may arrive after this component is destroyed (Unity's null check) or after
		// an earlier load already created the effect.
		if (this == null || streamerEffect != null)
			return;
		
		streamerEffect = Object.Instantiate(param.assetbundle.Load("GUI_tianDiBaoKu")) as GameObject;
		streamerEffect.transform.parent = gameObject.transform;
		streamerEffect.transform.localPosition = new Vector3(-1, 1, 0);
		// Integer arithmetic: height 56 gives 56 * 12 / 5 = 134.
		streamerEffect.transform.localScale = new Vector3(width, height * 12 / 5, 1);
		streamerEffect.transform.localEulerAngles = 180 * ( isClockwise ? Vector3.up : Vector3.zero);
		
		Transform bigFire  = streamerEffect.transform.GetChild(0);
		
		if (bigFire != null)
		{
			bigFire.renderer.material.renderQueue = 3400;
			bigFire.localPosition = Vector3.zero;
			bigFire.localEulerAngles = Vector3.zero;
			bigFire.localScale = Vector3.one;
		}
	}
	
	
	public void updateLabelZ(float z)
	{
		labelZ = z;
		if (label != null) {
			label.transform.localPosition = new Vector3(labelPoint.x, labelPoint.y, z);
		}
	}
	
	/// <summary>
	/// Replaces the whole position including z, without updating labelZ.
	/// </summary>
	public void updateLabelPos(Vector3 ver)
	{
		labelPoint = ver;
		if (label != null) {
			label.transform.localPosition = ver;
		}
	}
	
	private void onPress (GameObject g, bool press)
	{
		if (press && onClick != null) onClick (g);
	
	
	}
	
	/// <summary>
	/// The label is kept two depth levels above the background so it draws on top.
	/// </summary>
	public void setDepth (int d)
	{
		_depth = d;
		if (bg != null) {
			bg.depth = _depth;
		}
		if (label != null) {
			label.depth = _depth + 2;
		}
	}
	
	/// <summary>
	/// Reads the label's depth, so it needs Start to have run; after setDepth(d) it returns d + 2.
	/// </summary>
	public int GetDepth()
	{
		return label.depth;
	}
	
	public void showClickSound()
	{
		AudioUtil.playClickBtnSound ();
	}
	
	/// <summary>
	/// Before Start (bg null) this only sets the flag; afterwards it creates the effect once and
	/// later just re-activates it.
	/// </summary>
	public void addGetEffect()
	{
		if (effect == null)
		{
			if (bg != null)
			{
				effect = UICreate.createEffect (bg.gameObject, UrlManager.ModelPath ("GUI_lingquan", "effects/mainUI"), 0,-5,-500, LoadFinish, true);
			}
			else
			{
				isHaveGetEffect = true;
			}
		} else
		{
			effect.gameObject.SetActive(true);
		}
	}
	
	public void delectGetEffect()
	{
		if(effect != null)
		{
			effect.gameObject.SetActive(false);
		}
	}
	
	private void LoadFinish(GameObject go)
	{
		EffectUtil.SetRenderQueue_Test(go.transform, 3590);
		EffectUtil.SetClip(go);
	}
	
	/// <summary>
	/// For an unselected grouped button, reset runs first because it also clears this button, then
	/// Selected = true applies the selected skin. The grouped path plays no click sound, and
	/// clicking an already selected button does nothing.
	/// </summary>
	private void onChange (GameObject gameobject)
	{
		if (groupName != null && !_selected)
		{
			bool seleted = !_selected;
			ButtonGroup.getGroup (groupName).reset ();
			
			Selected = seleted;
		} else if (!_selected && isClickSound) showClickSound();
	}
	
	/// <summary>
	/// SetLabelType ignores 0, so a missing colour key keeps the current label style. While
	/// selected, all three ImageButtonTest states use the same selected skin. Needs bg to exist.
	/// </summary>
	private void setSelect ()
	{
		ImageButtonTest test = gameObject.GetComponent<ImageButtonTest> ();
		
		int temp = 0;
		if (Selected) {
			temp = 0;
			int.TryParse(Style.getValue(styleName,"selectedLabelColor"), out temp);
			SetLabelType(temp, FontSize);
			bg.spriteName = Style.getValue(styleName,"selectedUpSkin");

			if (test != null) {
				test.normalSprite = Style.getValue(styleName,"selectedUpSkin");
				test.hoverSprite = Style.getValue(styleName,"selectedUpSkin");
				test.pressedSprite = Style.getValue(styleName,"selectedUpSkin");
			}
		} else {
			temp = 0;
			int.TryParse(Style.getValue(styleName,"unselectLabelColor"), out temp);
			SetLabelType(temp, FontSize);
			bg.spriteName = Style.getValue(styleName,"upSkin");
			if (test != null) {
				test.normalSprite = Style.getValue(styleName,"upSkin");
				test.hoverSprite = Style.getValue(styleName,"overSkin");
				test.pressedSprite = Style.getValue(styleName,"downSkin");
			}
		}
	}
	
	/// <summary>
	/// Reports the logical size w, not the sprite's current dimensions.
	/// </summary>
	public override int width
	{
		get
		{
			return w;
		}
		set
		{
			w = value;
		}
	}
	
	public override int height
	{
		get
		{
			return h;
		}
		set
		{
			h = value;
		}
	}
	
	public bool Selected
	{
		get
		{
			return _selected;
		}
		// Before Start the value is only stored; createChildren applies it through setSelect.
		set
		{
			if (_selected == value) return;
			_selected = value;
			if(bg != null)
				setSelect();
		}
	}
	
	public string groupName
	{
		get
		{
			return _groupName;
		}
		// Moving to another group removes the button from the old group's list first, so one
		// button is never reset by two groups.
		set
		{
			if (_groupName == value) return;
			if (_groupName != null) ButtonGroup.getGroup(_groupName).reomve(this);
			_groupName= value;
			ButtonGroup.getGroup(_groupName).add(this);
		}
	}
	
	public bool enable
	{
		get
		{
			return _enable;
		}
		// Only marks dirty; changeSize then swaps every state to disabledSkin and turns the
		// collider off.
		set
		{
			if (_enable == value) return;
			_enable = value;
			ImageButtonTest test = gameObject.GetComponent<ImageButtonTest> ();
			
			isChange = true;
		}
	}

	public void setFontSize(Vector3 fSize)
	{
		fontSize = fSize;
		isChange = true;
	}
	
	public void setSize(int w, int h)
	{
		this.w = w;
		this.h = h;
		isChange = true;
	}
	
	public void setLocation(int x, int y, int z = -10)
	{
		gameObject.transform.localPosition = new Vector3 (x, y, z);
	}
	
	public void setText(string txt)
	{
		text = txt;
		isChange = true;
	}

	/// <summary>
	/// Removes spaces; a result of exactly two characters is rebuilt as first char, double space,
	/// second char via LanUtil.StringProfile. Used only for 154x56 buttons.
	/// </summary>
	private string SplitTxt(string txt)
	{
		string str = txt.Replace(" ", "");

		if(str.Length == 2)
		{
			return LanUtil.StringProfile(new string[]{str[0].ToString(), "  ", str[1].ToString() });
		}
		else
			return txt;
	}
	
	public string getText()
	{
		return text;
	}
	
	private void changeSize()
	{
		if (label == null)
			return;

		string _txt = text;
		if(154 == w && 56 == h && _txt != null)
		{
			_txt = SplitTxt(_txt);
		}

		label.text = _txt;
		label.fontSize = labelFontSize;

		if (!_enable) {
			bg.spriteName = Style.getValue(styleName,"disabledSkin");
			ImageButtonTest test = gameObject.GetComponent<ImageButtonTest> ();
			test.normalSprite = Style.getValue(styleName,"disabledSkin");
			test.hoverSprite = Style.getValue(styleName,"disabledSkin");
			test.pressedSprite = Style.getValue(styleName,"disabledSkin");
		} else {
			setSelect ();
		}
		// Scale is reset before MakePixelPerfect so that SetDimensions leaves the sprite at
		// exactly w x h.
		bg.transform.localScale = new Vector3 (1, 1, 1);
		bg.MakePixelPerfect ();
		bg.SetDimensions (w, h);
		
		int depth = NGUITools.CalculateNextDepth(gameObject);
		
		collider.enabled = _enable;
		collider.center = new Vector3 (0, 0, colliderZ);
		collider.size = new Vector3 (w, h, 0);
		
		SetButtonColor(useButtonColor);
		isChange = false;
		
		// Runs after the collider was set to w x h so that a stored override wins.
		if(cSizeW != 0 && cSizeH != 0)
		{
			setColliderSize(cSizeW, cSizeH);
		}
		
	}
	
	public void setColliderSize(int cw, int ch)
	{
		cSizeW = cw;
		cSizeH = ch;
		if (collider != null) collider.size = new Vector3 (cw, ch, 0);
	}
	
	public void setNormalState()
	{
		if(bg != null)
			bg.spriteName = Style.getValue(styleName,"upSkin");
	}
	
	
	/// <summary>
	/// Changes the current sprite and atlas at once, but the ImageButtonTest hover and pressed
	/// sprites keep the old style until setSelect runs again.
	/// </summary>
	public void SetStyleName(string styleName)
	{
		this.styleName = styleName;
		if(bg != null)
		{
			string name = Style.getValue(styleName,"upSkin");
			bg.spriteName = name;
			bg.atlas = UIUtil.GetAtlas(name);
		}

		UpdateLabelStyle ();
	}
	
	public void setColloderZ(float z)
	{
		colliderZ = z;
		isChange = true;
	}
	
	private void Update()
	{
		if (isChange)
		{
			
			changeSize();
		}
	}
	
	/// <summary>
	/// Leaving the group prevents a later reset from touching a destroyed button.
	/// </summary>
	private void OnDestroy()
	{
		//组内删除  
		if (_groupName != null) ButtonGroup.getGroup(_groupName).reomve(this);
	}
	/// <summary>
	/// Both branches disable the button, so on the next frame changeSize switches to disabledSkin.
	/// The bg null check also guards label, since both are created together.
	/// </summary>
	public void SetBtnGrayAndLabel(bool outLine = true)
	{
		if (bg == null) return;
		
		bg.color =  new Color(outLine ? 0 : 1f,1f,1f,1f);
		if (outLine)
		{
			label.color = new Color(1f,1f,1f,1f);
			label.applyGradient = true;
			label.gradientTop = new Color(0.9411765f, 0.9411765f, 0.9411765f);
			label.gradientBottom = new Color(0.6666667f, 0.6666667f, 0.6666667f);
			
			label.effectStyle = UILabel.Effect.Outline;
			label.effectDistance = new Vector2(1.3f,1.3f);
			label.effectColor = new Color(0.43137255f, 0.43137255f, 0.43137255f);
		}
		else
		{
			label.color = new Color(1,1,1, 1);
			label.applyGradient = true;
			label.effectStyle = UILabel.Effect.None;
			
			label.gradientTop = new Color(0.9411765f, 0.9411765f, 0.9411765f);
			label.gradientBottom = new Color(0.6666667f, 0.6666667f, 0.6666667f);
		}
		enable = false;
	}
	public void ReSetBtnState(bool outLine = true)
	{
		if (bg == null) return;

		bg.color =  new Color(1f,1f,1f,1f);
		if (outLine)
		{
			label.color = new Color(1,1,1, 1);
			label.applyGradient = true;
			label.gradientTop = new Color(1, 0.9333334f, 0.68235296f);
			label.gradientBottom = new Color(1, 0.74509805f, 0.4117647f);
			
			label.effectStyle = UILabel.Effect.Outline;
			label.effectDistance = new Vector2(1.3f,1.3f);
			label.effectColor = new Color(0.7294118f, 0.18039216f, 0);
		}
		else
		{
			label.color = new Color(1,1,1, 1);
			label.applyGradient = true;
			label.effectStyle = UILabel.Effect.None;
			
			label.gradientTop = new Color(1, 0.9333334f, 0.68235296f);
			label.gradientBottom = new Color(1, 0.74509805f, 0.4117647f);
		}
		enable = true;
	}
	/// <summary>
	/// Stored so createChildren re-applies it when called before Start; the tint zeroes the red
	/// channel.
	/// </summary>
	public void SetBtnGray(bool isGray)
	{
		_isGray = isGray;
		if (bg == null)
			return;
		bg.color = isGray ? new Color(0f, 1f, 1f, 1f) : new Color(1f, 1f, 1f, 1f);
	}

	public void changeLabelColor(Color color)
	{
		labelColor = color;
		if(label != null)
			label.color = color;
	}

	/// <summary>
	/// The default colour is default(Color), i.e. (0,0,0,0). UpdateLabelStyle only reuses these
	/// values when fontType is 0.
	/// </summary>
	public void effectStyle(UILabel.Effect effect = UILabel.Effect.None, Color color = default)
	{
		labelEffect = effect;
		effectColor = color;
		if(label != null)
		{
			label.effectStyle = labelEffect;
			label.effectColor = effectColor;
		}
	}

	/// <summary>
	/// A typeID of 0 is ignored, and not stored either.
	/// </summary>
	public void SetLabelType(int typeID, int fontSize = 28){
		if (typeID == 0)	return;
		_typeID = typeID;
		if (label != null)
			UILabelUtil.setLabel (ref label, typeID, fontSize);
	}

	public int FontSize
	{
		get
		{
			return labelFontSize;
		}
		set
		{
			labelFontSize = value;
			isChange = true;
		}
	}
	
	/// <summary>
	/// Before Start this only marks dirty, and changeSize calls it again with the stored flag.
	/// Passing false does not remove an existing UIButtonColor.
	/// </summary>
	public void SetButtonColor(bool isUseButtonColor = true)
	{
		useButtonColor = isUseButtonColor;
		if(bg == null)
		{
			isChange = true;
		}
		else if (useButtonColor)
		{
			UIButtonColor uibc = gameObject.GetComponent<UIButtonColor>();

			if(uibc == null)
				uibc = gameObject.AddComponent<UIButtonColor>();
			uibc.tweenTarget = bg.gameObject;
			uibc.hover = new Color(0.6f, 1f, 0.2f);
		}
	}
	
	
	/// <summary>
	/// Created once and placed near the top-right corner, one depth level above the red point.
	/// </summary>
	public void ShowTips(bool show)
	{
		if (show)
		{
			if (tipsSprite == null) {
				isHasTips = true;
				tipsSprite = UICreate.createUISprite (gameObject, "tipsIcon", width/2 - 5, height/2 - 10);
				tipsSprite.name = "tipsSprite";
				tipsSprite.depth = _depth + 3;
				tipsSprite.SetDimensions(15,15);
			}
		} else
		{		
			isHasTips = false;
			if (tipsSprite != null)
			{
				Destroy (tipsSprite.gameObject);
				tipsSprite = null;
			}
		}
	}
	
	/// <summary>
	/// Destroys the loaded streamer effect and releases the bundle loaded by setEffect.
	/// </summary>
	public void Clean()
	{
		if (streamerEffect != null) {
			Destroy (streamerEffect);
			streamerEffect = null;
			LoadManager.getInstance ().removeResource (UrlManager.ModelPath("GUI_tianDiBaoKu", "effects"));
			}
	}
	
	public UISprite GetBackground()
	{
		return bg;
	}
	
	/// <summary>
	/// Must be called before Start; createChildren reads it only once.
	/// </summary>
	public void SetRedPointName(string redPointName)
	{
		this.redPointName = redPointName;
	}
	
	public void SetRedPointsize(float ver)
	{
		redw = ver;
	}
}

/// <summary>
/// Named groups live in a static dictionary for the whole program and are never removed from it.
/// Members are kept as Components, and reset clears Selected on any of the four known button types.
/// </summary>
public class ButtonGroup
{
	private List<Component> list = new List<Component>();

	private static Dictionary<string, ButtonGroup> groupDic = new Dictionary<string, ButtonGroup> ();
		
	public ButtonGroup ()
	{
	}
	
	public static ButtonGroup getGroup(string groupName)
	{
		if (!groupDic.ContainsKey(groupName)) groupDic[groupName] = new ButtonGroup ();
		return groupDic[groupName];
	}
	
	public void add(Component ponent)
	{
		// IndexOf guards against duplicates, so repeated add calls keep a single entry.
		if (list.IndexOf(ponent) < 0) list.Add(ponent);
	}
	
	public void reomve(Component ponent)
	{
		if (list.IndexOf(ponent) < 0) return;
		list.Remove(ponent);
	}
	
	public void reset()
	{
		Component ponent;
		int listLen = list.Count;
		// The count is read once before the loop, so setting Selected must not add or remove group
		// members.
		for (int i=0; i<listLen; ++i)	
		{                                            
			ponent = list[i];
			if (ponent is Button) (ponent as Button).Selected = false;
			if (ponent is CheckBox) (ponent as CheckBox).Selected = false;
			if (ponent is CheckDots) (ponent as CheckDots).Selected = false;
			if (ponent is TabButton) (ponent as TabButton).Selected = false;
		}
	}
}
