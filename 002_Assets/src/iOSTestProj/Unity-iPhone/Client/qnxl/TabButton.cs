/*
 * Builds a tab-style NGUI button at Start: a styled background, an optional black label, a
 * collider, press and click listeners and an ImageButtonTest that takes the background as its
 * target. Buttons that share a groupName are kept in a ButtonGroup, and clicking an unselected one
 * in a group resets the group and selects it. Selection swaps the skin between "tabDownSkin" and
 * "tabUpSkin". Text, size, enable and collider-depth setters only raise isChange, and changeSize
 * applies them in the next Update. Gray requests made before the background exists are held in
 * flags and applied later.
 */
using System;
using UnityEngine;


public class TabButton : NewBieButton
{
	public string styleName = "TabButton";

	protected UISprite bg;
	public UILabel label;

	private string _groupName;

	/// <summary>
	/// Called on press-down, not on click release.
	/// </summary>
	public UIEventListener.VoidDelegate onClick = null;

	protected BoxCollider collider;

	private bool _enable = true;

	private int _depth;
	
	/// <summary>
	/// 是否有点击音效
	/// </summary>
	public bool isClickSound = true;
	
	/// <summary>
	/// 是否被选中
	/// 
	/// 不要直接设置该属性, 如果非要直接设置， 请添加isOnClick控制客户端行为
	/// </summary>
	private bool _selected = false;
	/// <summary>
	/// 存储纹理的Atlas资源
	/// </summary>
	public UIAtlas atlas = MyUISettings.atlas;

	/// <summary>
	/// 按钮文字偏移量
	/// </summary>
	public int labelOffset = -2;

	/// <summary>
	/// Background and collider size in pixels, set by setSize or the width and height overrides,
	/// with 1 as the default.
	/// </summary>
	private int w = 1;
	private int h = 1;

	private Vector3 fontSize = Vector3.zero;
	
	private float colliderZ = 0;
	
	/// <summary>
	/// 1 means setGray ran before bg existed; createChildren replays it.
	/// </summary>
	private int isSetGray = 0;
	private bool _isGray = false;

	/// <summary>
	/// 0 means no request, 1 means gray and 2 means restore to white; Update applies it once bg
	/// exists.
	/// </summary>
	private int isSetBtnGray = 0;

	void Start () {
		createChildren ();
	}

	protected void createChildren()
	{
		GameObject go = gameObject;
		
		// 恢复未缩放状态, 避免状态异常导致生成的按钮显示状态异常
		gameObject.transform.localScale = new Vector3(1f,1f,1f);
		// 修复坐标
		gameObject.transform.localPosition = new Vector3(gameObject.transform.localPosition.x,gameObject.transform.localPosition.y,gameObject.transform.localPosition.z);
		
		bg = NGUITools.AddWidget<UISlicedSprite> (go);
		bg.depth = _depth;
		bg.name = "Background";
		bg.atlas = atlas;
		bg.spriteName = Style.getValue(styleName,"tabUpSkin");

		bg.transform.localPosition = new Vector3(0, 0, 0);
		// At first w and h act as scale; changeSize later resets the scale to 1 and uses them as
		// dimensions.
		bg.transform.localScale = new Vector3(w, h, 1);

		if(MyUISettings.HeitiFont != null) 
		{
			label = UICreate.createLabel(go, "label", 0, 0, 100, 30, 20);
			label.name = "label";
			label.bitmapFont = MyUISettings.HeitiFont;
			label.text = "button";
			label.pivot = UIWidget.Pivot.Center;
			label.effectStyle = UILabel.Effect.None;
			label.color = Color.black;


			label.transform.localPosition = new Vector3(0,labelOffset,-0.1f);
			label.fontSize = 24;
		}
		
		if (isSetGray == 1)
		{
			setGray(_isGray);
			isSetGray = 0;
		}
		
		collider = NGUITools.AddWidgetCollider(gameObject);

		UIEventListener listener = UIEventListener.Get(gameObject);
		// A press fires the public onClick, and a click runs onChange for group selection and
		// sound.
		listener.onPress += onPress;
		listener.onClick += onChange;


		ImageButtonTest imgButton = go.AddComponent<ImageButtonTest>();
		imgButton.target = bg;

		// Runs after ImageButtonTest is added, because setSelect writes its sprite names.
		setSelect();
		// 处理depth
		setDepth(_depth);
	}

	public void setLabelOutline(bool enable = false)
	{
		if (label != null)
		{
			if (enable)
			{
				label.effectStyle = UILabel.Effect.Outline;
				label.effectColor = new Color(115f/225,58f/225,19f/225);
			}
			else
			{
				label.effectStyle = UILabel.Effect.None;
			}
		}
	}
	
	private void onPress(GameObject g,bool press)
	{
		if(press && onClick != null)
			onClick(g);
	}
	
	/// <summary>
	/// 处理Depth
	/// </summary>
	public void setDepth(int d) {
		_depth = d;
		if(bg != null) {
			bg.depth = _depth;
		}
		if(label != null) {
			label.depth = _depth+1;
		}
	}


	/// <summary>
	/// 点击按钮音效
	/// </summary>
	public void showClickSound() {
		AudioUtil.playClickBtnSound();
	}

	private void onChange(GameObject gameobject) {
		// A grouped, unselected button resets its group and then selects itself. A selected button
		// does nothing here. Only an ungrouped, unselected button plays the click sound.
		if(groupName != null && !_selected) {
			bool isSelect = !_selected;
			ButtonGroup.getGroup(groupName).reset();
			
			Selected = isSelect;
		} else if (!_selected && isClickSound) {
			showClickSound();
		}
	}

	/// <summary>
	/// 获取/设置组名
	/// 
	/// 相同组名的按钮只能有一个被选中
	/// </summary>
	public string groupName {
		get{
			return _groupName;
		}
		set{
			// Leaves the old group before joining the new one; setting the same name does nothing.
			if(_groupName == value) return;

			if(_groupName != null)  
				ButtonGroup.getGroup(_groupName).reomve(this);

			_groupName = value;
			ButtonGroup.getGroup(_groupName).add(this);
		}
	}

	private void setSelect() {
		ImageButtonTest img = gameObject.GetComponent<ImageButtonTest>();

		// All three ImageButtonTest states get the same sprite, so hovering or pressing does not
		// change the look.
		if(Selected) {
			bg.spriteName = Style.getValue(styleName,"tabDownSkin");

			img.normalSprite = Style.getValue(styleName,"tabDownSkin");
			img.hoverSprite = Style.getValue(styleName,"tabDownSkin");
			img.pressedSprite = Style.getValue(styleName,"tabDownSkin");

		} else {
			bg.spriteName = Style.getValue(styleName,"tabUpSkin");
			img.normalSprite = Style.getValue(styleName,"tabUpSkin");
			img.hoverSprite = Style.getValue(styleName,"tabUpSkin");
			img.pressedSprite = Style.getValue(styleName,"tabUpSkin");
		}
	}

	public override int width {
		get { return w; }
		set { w = value; }
	}
	public override int height {
		get { return h; }
		set { h = value; }
	}

	public bool Selected {
		get {
			return _selected;
		}
		set {
			if(_selected == value) return;
			_selected = value;
			// Before Start only the flag changes, and createChildren applies it through setSelect.
			if(bg != null) setSelect();
		}
	}

	public bool enable {
		get {
			return _enable;
		}
		set {
			if(_enable == value) return;
			_enable = value;

			ImageButtonTest img = gameObject.GetComponent<ImageButtonTest>();
			isChange = true;
		}
	}

	/// <summary>
	/// 字体大小
	/// </summary>
	public void setFontSize(Vector3 fSize)
	{
		fontSize = fSize;

		isChange = true;
	}

	/// <summary>
	/// 设置尺寸
	/// 
	/// 适用于9宫格图片
	/// </summary>
	public void setSize(int w, int h) {
		this.w = w;
		this.h = h;
		isChange = true;
	}

	/// <summary>
	/// 设置x, y, z, labelY的偏移
	/// </summary>
	/// <param name="x"></param>
	/// <param name="y"></param>
	/// <param name="z"></param>
	/// <param name="labelY"></param>
	public void setLocation(int x, int y,int z = 0,int labelY = -2) {
		gameObject.transform.localPosition = new Vector3(x, y, z);

		if(label != null) {
			label.transform.localPosition = new Vector3(0, labelY, 0.01f);
		}
	}

	private string text;
	/// <summary>
	/// 设置label文字
	/// </summary>
	/// <param name="txt"></param>
	public void setText(String txt) {
		text = txt;

		isChange = true;
	}

	public String getText() {
		return text;
	}

	private void changeSize() {
		label.text = text;

		// The disabled skin takes precedence over the selected and up skins.
		if(!_enable)
		{
			bg.spriteName = Style.getValue(styleName,"disabledSkin");

			ImageButtonTest img = gameObject.GetComponent<ImageButtonTest>();
			img.normalSprite = Style.getValue(styleName,"disabledSkin");
			img.hoverSprite = Style.getValue(styleName,"disabledSkin");
			img.pressedSprite = Style.getValue(styleName,"disabledSkin");
		}
		else
		{
			setSelect();
		}

		// The scale is reset to 1 first so that SetDimensions gives real pixel sizes rather than
		// multiplying the w×h scale set in createChildren.
		bg.transform.localScale = new Vector3(1,1,1);
		bg.MakePixelPerfect();

		bg.SetDimensions(this.w,this.h);

		int d = NGUITools.CalculateNextDepth(gameObject);

		// A disabled button's collider is off, so it gets no press or click events.
		collider.enabled = _enable;
		collider.center = new Vector3(0,0,colliderZ);
		collider.size = new Vector3(this.w,this.h,0);

		isChange = false;
	}

	public void setColloderZ(float z)
	{
		colliderZ = z;
		isChange = true;
	}
	
	
	private bool isChange = false;
	void Update()
	{
		if(isChange)
		{	
			changeSize();
		}
		if (isSetBtnGray != 0)
		{
			SetDelayGray();
		}
	}

	void OnDestroy()
	{
		isSetGray = 0;
		// Removes the button from its group when the GameObject is destroyed.
		if(_groupName != null)  
			ButtonGroup.getGroup(_groupName).reomve(this);
	}

	/// <summary>
	/// 简易化置灰
	/// </summary>
	/// <param name="isGray"></param>
	public void setGray(bool isGray)
	{
		_isGray = isGray;

		if (bg == null)
		{
			isSetGray = 1;
		}
		else
		{
			if(_isGray)
				bg.color = Color.gray;
		}
	}

	/// <summary>
	/// 精灵置灰
	/// </summary>
	/// <param name="isGray"></param>
	public void SetBtnGray(bool isGray)
	{
		if (isGray)
		{
			bg.color = new Color(0,255,255,255);
		}
		else
		{
			bg.color = Color.white;
		}
	}

	void SetDelayGray()
	{
		// The flag stays set while bg is missing, so Update tries again each frame.
		if (isSetBtnGray == 0 || bg == null)
			return;
		
		SetBtnGray(isSetBtnGray == 1);
		
		isSetBtnGray = 0;
	}

	public void SetButtonGray(bool isGray)
	{
		isSetBtnGray = isGray ? 1 : 2;
	}
}
