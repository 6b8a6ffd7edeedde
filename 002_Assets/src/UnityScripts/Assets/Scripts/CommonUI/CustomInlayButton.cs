/*
 * A clickable NGUI button built on ActivityIcon that shows a sprite from a preassigned atlas or
 * from a module atlas loaded asynchronously through LoadManager, then swaps sprite names or tints
 * to show normal, click and disable states. Start calls createChildren, which places the object,
 * starts the image load and optionally builds a text label and red point; createImage finishes
 * setup by sizing the sprite, fitting a box collider, applying initState and wiring
 * UIEventListener. Setters such as setSpriteName and playEffects store their arguments and act at
 * once only when isCreated is true, so values set before Start are applied when Start runs. Text
 * helpers drive second-by-second countdowns through InvokeRepeating, and dispose releases the
 * loaded resource and destroys the GameObject.
 */
using UnityEngine;
using u = UnityEngine;

namespace AssemblyCSharp
{
/** 继承自ActivityIcon，主要修改了setSpritename的方法，以便需要的时候，能调用一次，重新给icon换头像*/
public class CustomInlayButton : ActivityIcon
{
	/// <summary>
	/// If clickUrl contains this substring, createChildren sets hasMask, and the click state then
	/// tints the normal sprite grey instead of swapping to clickUrl.
	/// </summary>
	public const string CLICK_MASK = "click_Mask"; //声明一个点击时的遮罩
	private float x = 0f;
	private float y = 0f;
	private float z = 0f;
	/// <summary>
	/// A size of 1 x 1 means no size was set: createImage then adopts the sprite's pixel-perfect
	/// size instead of forcing w and h.
	/// </summary>
	protected int w = 1;
	protected int h = 1;
	public int fontSize = 24;

	private string normalUrl = "";
	private string clickUrl = "";
	private string disableUrl = "";
	private bool isEnable = true;
	/// <summary>
	/// Collider size overrides set by SetBoxSize; 0 means fall back to w or h.
	/// </summary>
	private int boxNw = 0;
	private int boxHw = 0;

	public const string NORMAL = "normal";
	public const string CLICK = "click";
	public const string DISABLE = "disable";
	/// <summary>
	/// State applied by createImage when the image first appears; showDisableState writes DISABLE
	/// here and setEnable(true) resets it to NORMAL.
	/// </summary>
	public string initState = NORMAL;

	private bool hasMask = false;
	/// <summary>
	/// When true, each click flips isClick between the click and normal states, and releasing a
	/// press does not revert to normal.
	/// </summary>
	public bool isChangeState = false;
	private bool isClick = false;

	public int depth = 0;

	protected UISprite uiSprite;
	public UIEventListener.VoidDelegate onClick;
	public UIEventListener.BoolDelegate onPress;
	protected UIEventListener listener;

	public object data;

	protected BoxCollider boxCollider;
	private UILabel textlabel;
	public UIAtlas atlas;
	private string atlasName;
	private string initText = "";

	/// <summary>
	/// URL of the last completed module load, kept so dispose can release it from LoadManager.
	/// </summary>
	private string currentLoadParamUrl = "";
	private LoadParam currentLoadParam;

	public bool isPlay = false;

	private GameObject effectObject;
	public string effectName = "GUI_zjmSG";
	public string effectPath = "effects/mainUI";


	public bool needBold = false;
	public UILabel.Effect labelEffect = UILabel.Effect.Outline;

	public Color effectColor = new Color (0.19607843f, 0.19607843f, 0.19607843f);

	public string currentBtnState;

	/// <summary>
	/// -1 means no vertical offset for the effect; any other value becomes its local Y.
	/// </summary>
	private int adjustY = -1;
	private Animator animator;

	public bool isHasTips = false;
	private UISprite tipsSprite;
	private int boxW;
	private int boxH;

	private RedPoint redPoint;
	private string redPointName;
	private float redPointscale;
	/// <summary>
	/// Set at the end of Start's setup; until then setSpriteName and playEffects only store their
	/// values.
	/// </summary>
	private bool isCreated = false;
	/// <summary>
	/// Kept separately because every state change rebuilds the sprite colour and must reapply this
	/// alpha.
	/// </summary>
	private float alpha = 1;
	/// <summary>
	/// Last clip from EffectUtil.CalcClip; UpdateEffectClip skips all work while it is unchanged.
	/// </summary>
	private Vector4 clipArea = new Vector4 (-1f, -1f, 1f, 1f);
	/// <summary>
	/// True once createImage has added the collider, which changeSize needs before Start finishes.
	/// </summary>
	private bool isbox = false;
	/// <summary>
	/// createChildren runs while isCreated is still false, and an effect requested earlier through
	/// isPlay is loaded only after creation.
	/// </summary>
	void Start ()
	{
		createChildren ();

		isCreated = true;

		if (isPlay)
			playEffects (true);
	}

	public void setEffectVisible (bool enable)
	{
		if (effectObject != null) {
			if (!enable) {
				// Clearing the particle system before deactivating removes particles already
				// emitted rather than keeping them while hidden.
				if (effectObject.GetComponentInChildren<ParticleSystem>() != null) {
					effectObject.GetComponentInChildren<ParticleSystem>().Clear();
				}
			}
			effectObject.SetActive (enable);
		}
	}

	protected virtual void  createChildren ()
	{
		this.gameObject.transform.localScale = new Vector3 (1, 1, 1);
		// Applies any position stored through init or setLocation before Start.
		setLocation (x, y, z);

		if (this.clickUrl.Length > 0 && this.clickUrl.IndexOf (CustomInlayButton.CLICK_MASK) >= 0) {
			hasMask = true;
		}

		beginToLoad ();

		// Text set before creation is only stored in initText; the label is built and filled here.
		if (this.initText != "") {
			initTextLabel ();
			setText (initText,needBold);
		}

		if (!string.IsNullOrEmpty (redPointName)) {
			if (redPoint == null) {
				// Placed at the top-right corner inset by 10 using w and h; for a 100 x 60 button
				// that is (40, 20).
				redPoint = UICreate.createRedPoint (this.gameObject, redPointName, width / 2 - 10, height / 2 - 10);
			} else if (redPoint.name != redPointName) {
				redPoint.UpdateData ();
			}
			redPoint.depth = depth + 3;
			redPoint.transform.localScale = Vector3.one * redPointscale;
		}
		this.gameObject.AddComponent<UIButtonEffect> ();
	}

	private void initTextLabel ()
	{
		if (textlabel == null) {
            textlabel = UICreate.createLabelType(this.gameObject, "", 1024, 0, 0, 1, 1, 20);
			textlabel.pivot = UIWidget.Pivot.Center;
			
			textlabel.transform.localPosition = new Vector3(0,0,0);
			textlabel.name = "textlabel";
			textlabel.effectStyle = this.labelEffect;
            textlabel.fontSize = this.fontSize;
            textlabel.effectDistance = FontConfig.stroke_0;

			// Derives a depth from the widgets under the label's own object; setDepth later
			// overrides it with depth + 2.
			textlabel.depth = NGUITools.CalculateNextDepth(textlabel.gameObject) + 1;
			textlabel.effectColor = effectColor;
			textlabel.color = new Color32 (255, 255, 255, 255);
		}
	}

	private void beginToLoad ()
	{
		//如果用的系统atlas,则直接加载
		if (this.atlas != null) {
			// A preassigned atlas, set directly or found by setSpriteName's MyUISettings lookup,
			// is used synchronously with no download.
			createImage (normalUrl, this.atlas);
		} else {
			// The URL must contain '?': the part before it is the resource path to load, the part
			// after it is handed to the loader, and CompleteCallBack later reads the sprite name
			// from param.customParam.
			string tmpUrl = UrlManager.ModuleAtlasPath (atlasName, normalUrl);
			
			int index = tmpUrl.LastIndexOf ("?");
			string path = tmpUrl.Substring (0, index);
			string str = tmpUrl.Substring (index + 1);
			
			LoadManager.getInstance ().LoadModuleResource (path, new LoadRequest.DownCompleteDelegate (CompleteCallBack), str, null, null, 2);
		}
	}

	public void setTextlabelPosition (Vector3 v)
	{

		initTextLabel ();

		if (textlabel != null) {
			textlabel.transform.localPosition = v;
		}
	}
	
	
	public void setTextlabelColor (Color color)
	{

		initTextLabel ();
		
		if (textlabel != null) {
			textlabel.color = color;
            // A white label switches to a shadow effect instead of the configured one.
            if (color == Color.white)
                textlabel.effectStyle = UILabel.Effect.Shadow;
		}
	}

    public void setTextEffect(UILabel.Effect effect)
    {
		if (textlabel != null)
			textlabel.effectStyle = effect;
	}

	private void setSprite (UIAtlas uiatlas)
	{

	}

	/// <summary>
	/// Keeps the load parameter and its URL for removeLoadParamReference and dispose, then builds
	/// the sprite from the loaded atlas.
	/// </summary>
	private void CompleteCallBack (LoadParam param)
	{	

		currentLoadParam = param;
		currentLoadParamUrl = currentLoadParam.url;
		createImage (param.customParam.ToString (), param.uiatlas);

	}

	protected virtual void onClickCallBack (GameObject btn)
	{
		
		// A disabled component or setEnable(false) swallows the click entirely, including the
		// sound and onClick.
		if (this.enabled && this.isEnable) {
			
			if (isChangeState) {
				isClick = !isClick;
				if (isClick) {
					showClickState ();
				} else {
					showNormalState ();
				}
			}
			AudioUtil.biaoqianClickBtnSound ();
			if (onClick != null)
				onClick (btn);
		}
	}

	/// <summary>
	/// Sets the toggle state directly without playing the sound or calling onClick.
	/// </summary>
	public bool Selected {
		set {
			isClick = value;
			if (isClick)
				showClickState ();
			else
				showNormalState ();
		}
		get{ return isClick; }
	}

	//用建好的底图做页签: 先定位置, 大小, 常态图和层次
	public void init (float _x, float _y, int _w, int _h, string _normalUrl, int d)
	{
		// Before the sprite exists, setSize only stores w and h for later use.
		setLocation (_x, _y, 0);
		setSize (_w, _h);
		normalUrl = _normalUrl;
		depth = d;
	}

	//再接上容器和底图 (底图原来的图作选中态), 先显示常态
	public void init (GameObject container, UISprite sprite)
	{
		// Uses the x, y, z stored by the other init overload, so that one must run first; the
		// sprite's current name becomes the click image.
		container.transform.localPosition = new Vector3 (x, y, z);
		uiSprite = sprite;
		clickUrl = sprite.spriteName;
		setSize (w, h);
		setDepth (depth);
		showNormalState ();
	}

	public UILabel Label {
		set{ textlabel = value; }
		get{ return textlabel; }
	}

	//特效挂点 (setEffectVisible 开关它)
	public GameObject effectContainer {
		set{ effectObject = value; }
		get{ return effectObject; }
	}

	public void playEffects (bool enable = true, int y = -1)
	{
		// enable is also passed as the load's custom parameter, so prepareLoad knows whether to
		// create or destroy the effect.
		isPlay = enable;
		adjustY = y;
		//如果btn已经创建好了，则开始播放动画
		if (isCreated)
			LoadManager.getInstance ().LoadSceneUnity3d (UrlManager.ModelPath (effectName, effectPath), prepareLoad, enable);
	}

	private void prepareLoad (LoadParam param)
	{
		bool b = (bool)param.customParam;

		if (b) {
            // The this != null check uses Unity's overloaded equality, so a load that completes
            // after the button is destroyed does nothing; an existing effect is never recreated.
            if (effectObject == null && this != null)
            {
				effectObject = Instantiate (param.assetbundle.Load (effectName)) as GameObject;
				effectObject.transform.parent = this.gameObject.transform;
				effectObject.transform.localScale = Vector3.one;
				effectObject.name = "effectObject";
				effectObject.transform.localPosition = new Vector3 (0, adjustY == -1 ? 0 : adjustY, 0);
				
				animator = effectObject.gameObject.GetComponent<Animator> ();
				replayPlayeffect ();

				// Recomputes the clip so the effect is cut to the widget's visible area.
				UpdateEffectClip ();
			}
		} else {
			if (effectObject != null) {
				Destroy (effectObject);
			}
		}
	}


	//更新Effect的剪切范围 
	public void UpdateEffectClip ()
	{
		if (effectObject == null) 
			return;

		Vector4 newClip = EffectUtil.CalcClip (effectObject);
		// Equal clips mean nothing changed, so the effect is neither reactivated nor reclipped.
		if (newClip == clipArea)
			return;

		clipArea = newClip;
		//这里必须保证effect当前是显示状态，否则计算会有问题
		effectObject.gameObject.SetActive (true); 
		// SetClip runs 0.1 seconds later on the effect just activated.
		Invoke ("delayUpdateEffectClip", 0.1f);
	}

	private void delayUpdateEffectClip ()
	{
		EffectUtil.SetClip (effectObject);
	}

	public void replayPlayeffect ()
	{
		if (animator != null) {
			animator.Play (0);
		}
	}

	public void setSpriteName (string normalPath, string clickPath = "",string disablePath="",string atlasNa="")
	{

		normalUrl = normalPath;
		clickUrl = clickPath;
		disableUrl = disablePath;

		atlasName = atlasNa;
		// For this atlas name the atlas is the first of four MyUISettings atlases containing
		// normalPath; if none does, atlas keeps its previous value and beginToLoad may fall back
		// to a module download.
		if (atlasNa == "MyUISettings")
        {
            if (MyUISettings.atlas.GetSprite(normalPath) != null)
                atlas = MyUISettings.atlas;
            else if (MyUISettings.atlas2.GetSprite(normalPath) != null)
                atlas = MyUISettings.atlas2;
            else if (MyUISettings.atlas3.GetSprite(normalPath) != null)
                atlas = MyUISettings.atlas3;
            else if (MyUISettings.atlas4.GetSprite(normalPath) != null)
                atlas = MyUISettings.atlas4;
        }

		//如果btn已经创建好了，则开始重新加载新的sprite
		if (isCreated) 
			beginToLoad ();
	}

	protected virtual void createImage (string spriteName, UIAtlas uiatlas)
	{
		
		// A blank sprite name or missing atlas leaves the button without an image, collider or
		// click listener.
		if (spriteName.Trim ().Length == 0 || uiatlas == null) {
			return;
		}

		if (uiSprite == null) {
			uiSprite = this.gameObject.AddComponent<UISprite> (); 
		}
		 
		this.atlas = uiatlas;


		uiSprite.depth = NGUITools.CalculateNextDepth (this.gameObject);
		uiSprite.transform.localScale = Vector3.one;

		
		uiSprite.atlas = uiatlas;
		
		uiSprite.spriteName = spriteName;
		
		uiSprite.type = UIBasicSprite.Type.Sliced;
		
		setDepth (depth);
		
		// The collider is fitted to the widget here; changeSize later resizes it to boxW by boxH.
		boxCollider = NGUITools.AddWidgetCollider (this.gameObject);

		isbox = true;

		uiSprite.MakePixelPerfect ();
		// Still 1 x 1 means no explicit size, so the sprite's native size is adopted and an
		// existing red point moves to the top-right inset by 15; otherwise the sprite is stretched
		// to w by h as a sliced sprite.
		if (w == 1 && h == 1) {
			setSize (uiSprite.width, uiSprite.height);
			//设置红点的位置
			if (redPoint != null)
				redPoint.transform.localPosition = new Vector3 (uiSprite.width / 2 - 15, uiSprite.height / 2 - 15, 0);
		} else {	
			setSize (w, h);
		}

		// Box overrides win over the button size; for example a 0 override on width with w 120
		// gives a collider 120 wide.
		boxW = boxNw == 0 ? w : boxNw;
		boxH = boxHw == 0 ? h : boxHw;
		//第一次创建时采用这个状态
		if (initState == NORMAL) {
			showNormalState ();
		} else if (initState == CLICK) {
			showClickState ();
		} else {
			showDisableState();
		}

		changeSize ();
		
		// Listener callbacks are attached only here, so the button ignores clicks until an image
		// has loaded.
		listener = UIEventListener.Get (this.gameObject);
		listener.onClick = onClickCallBack;
		listener.onPress = onPress;

		// After 0.3 seconds the load parameter's customParam and reference are cleared;
		// currentLoadParamUrl stays for dispose.
		Invoke("removeLoadParamReference",0.3f);
	}

	private void removeLoadParamReference(){
		if (currentLoadParam != null) {
			currentLoadParam.customParam = null;
			currentLoadParam = null;
		}
	}

	//设置是否激活(不可点击)
	public void setEnable(bool _isEnable){
		// Enabling also resets a stored DISABLE initState so a later createImage does not reapply
		// it.
		isEnable = _isEnable;
		if (isEnable) {
			if (initState == DISABLE)
				initState = NORMAL;
			showNormalState ();
		} else {
			showDisableState();
		}
	}
	
	/// <summary>
	/// Pressing shows the click state; releasing returns to normal unless isChangeState keeps the
	/// toggled state.
	/// </summary>
	public void OnPress (bool pressed)
	{	
		if (this.enabled && isEnable) {
			if (pressed) {
				
				showClickState ();
			} else {
				if (!isChangeState) {
					showNormalState ();
				}
			}
		}
	}
	
	private int time = 0;
	/**倒计时显示时间固定位 hh:mm:ss**/
	public void setCountDown (int sec)
	{
		// Shows the time at once, then ticks every second; a repeat already running is reused and
		// just picks up the new time, and 0 or less starts nothing.
		time = sec;
		if (time > 0)
			setText (TimeTransform.getInstance ().transSeconds6 (time),needBold);
		if (time > 0 && !IsInvoking ("countDown")) {
			InvokeRepeating ("countDown", 1, 1);
		}
	}

	void countDown ()
	{
		
		// With sec 2 the text shows 2, then 1, then 0, and the next tick stops both timers and
		// blanks the text.
		if (time <= 0) {
			stopCountDown ();
		} else {
			time--;
            // Only for an object with this exact name, once time is at or below the "time" value
            // read from TwConfig, the text becomes a localized prefix plus the transSeconds5
            // format.
            if (this.gameObject.name == "100000019" && time <= JsonUtil.getInt(TwConfig.getConfig(), "time"))
            {
                setText(LanUtil.getValue(106905) + TimeTransform.getInstance().transSeconds5(time), needBold);
            }
            else
				setText (TimeTransform.getInstance ().transSeconds6 (time), needBold);
		}
	}

	//倒计时有Label
	string labelStr = "";

	public void setCountDownWithLabel (string label, int sec)
	{
		// Cancels any running countdown first so the labelled timer replaces it.
		stopCountDown ();

		time = sec;
		labelStr = label;
		if (time > 0)
			setText (label + TimeTransform.getInstance ().transSeconds5 (time),needBold);
		if (time > 0 && !IsInvoking ("countDownWithLabel")) {
			InvokeRepeating ("countDownWithLabel", 1, 1);
		}
	}

	void countDownWithLabel ()
	{
		
		if (time <= 0) {
			stopCountDown ();
		} else {
			time--;
			setText (labelStr + TimeTransform.getInstance ().transSeconds5 (time),needBold);
		}
	}

	private void stopCountDown ()
	{
		if (IsInvoking ("countDownWithLabel"))
			CancelInvoke ("countDownWithLabel");
		if (IsInvoking ("countDown"))
			CancelInvoke ("countDown");

		// Stopping also blanks the label text.
		setText ("",needBold);
	}

	public void setText (string str,bool needBold=false)
	{
		// Stores the text and bold flag so createChildren can rebuild the label with them.
		this.needBold = needBold;
		initText = str;

		initTextLabel ();

		if (textlabel != null) {
			if(needBold){
				// Wraps the text in NGUI markup for bold.
				textlabel.text = "[b]"+str+"[-]";
			}else{
				textlabel.text = str;
			}
		}
	}
	
	public void setChargeFont(int fontNum)
	{
		if (textlabel != null)
			textlabel.fontSize = fontNum;
	}

	public void SettextAotuScale (int x, int y)
	{
		initTextLabel ();
		// ShrinkContent makes the label scale its text down to fit x by y.
		textlabel.overflowMethod = UILabel.Overflow.ShrinkContent;
		textlabel.SetDimensions(x, y);
	}

	public void showClickState ()
	{
		// With a mask the sprite is tinted grey; without one the colour resets to white before
		// swapping images.
		if (hasMask) {
			setNormalMask(true);
		}else{
			setNormalMask(false);
		}
		setClickVisible ();
		currentBtnState = CLICK;
	}

	public void showNormalState ()
	{
		setNormalMask(false);
		setNormalVisible ();
		currentBtnState = NORMAL;
	}

	public void showDisableState ()
	{
		setNormalMask(false);
		setDisableVisible ();
		currentBtnState = DISABLE;
		// Recording DISABLE here makes createImage reapply the disabled look if the image is
		// reloaded.
		initState = DISABLE;
	}
	
	//设置正常按钮的状态
	private void setNormalVisible ()
	{
        if (uiSprite != null && normalUrl != "")
        {
			uiSprite.color = new Color(1f,1f,1f,alpha);
			uiSprite.spriteName = normalUrl;
		}
		if (boxCollider != null)
			boxCollider.enabled = true;
		
	}

	//设置鼠标点下的mask;
	private void setNormalMask(bool isShow){

		if (isShow) {
            if (uiSprite!=null)
            {
                // A uniform tint of 186/255, about 0.73, darkens the sprite while keeping the
                // stored alpha.
                uiSprite.color = new Color(186f/255f, 186f/255, 186f/255, alpha);
			}
		} else {
            if (uiSprite != null)
            {
                uiSprite.color = new Color(1f,1f,1f,alpha);
			}
		}
	}

	/// <summary>
	/// Only alpha changes; the current tint's RGB is kept.
	/// </summary>
	public void SetAlpha(float alpha){
		this.alpha = alpha;
        if (uiSprite != null)
        {
            Color color = uiSprite.color;
			uiSprite.color = new Color(color.r,color.g,color.b,alpha);
		}
	}

	//设置点击按钮的状态
	private void setClickVisible ()
	{
        // With a mask the normal sprite stays and only setNormalMask's grey tint marks the press.
        if (uiSprite != null && clickUrl != "" && hasMask == false)
        {
			uiSprite.color = new Color(1f,1f,1f,alpha);
			uiSprite.spriteName = clickUrl;
		} 


		if (boxCollider != null)
			boxCollider.enabled = true;
		
	}

	private void setDisableVisible ()
	{
		
		// Without a disable image the current sprite is tinted with red removed, and the collider
		// is turned off so it cannot be clicked.
		if (uiSprite != null && disableUrl != "") {
			uiSprite.spriteName = disableUrl;
		}else if(uiSprite!=null &&disableUrl == "")
        {
			uiSprite.color = new Color(0,1,1,alpha);
		}
	

		if (boxCollider != null)
			boxCollider.enabled = false;
	}

	/// <summary>
	/// Layers from bottom to top: sprite at d, bg at d + 1, number and text labels at d + 2, red
	/// point at d + 3.
	/// </summary>
	public void setDepth (int d)
	{
		depth = d;
		if (uiSprite != null)
			uiSprite.depth = d;
		
		if (bg)
			bg.depth = d + 1;
		
		if (numLabel)
			numLabel.depth = d + 2;
		
		if (textlabel)
			textlabel.depth = d + 2;

		if (redPoint)
			redPoint.depth = depth + 3;

	}


	protected virtual void changeSize ()
	{

        // Before Start finishes the collider is touched only if createImage made it; afterwards
        // boxCollider and uiSprite must already exist. Both branches centre the collider and give
        // it zero depth.
        if (!isCreated)
        {
            if (isbox)
            {
                boxCollider.enabled = true;
                boxCollider.center = Vector3.zero;
                boxCollider.size = new Vector3(boxW, boxH, 0);
            }
        }
        else
        {
            int newdepth = NGUITools.CalculateNextDepth(uiSprite.gameObject);
            
            Bounds b = NGUIMath.CalculateRelativeWidgetBounds(this.gameObject.transform);
            boxCollider.enabled = true;
            boxCollider.center = Vector3.zero;
            boxCollider.size = new Vector3(boxW, boxH, 0);
		}
	}

	public void setSize (int w, int h)
	{
		// Stores the size even when no sprite exists yet so createImage can apply it later.
		this.w = w;
		this.h = h;
        if (uiSprite != null)
            uiSprite.SetDimensions(w, h);
		
	}

    public void SetBoxSize(Vector3 size)
    {
        // The vector's x and y are truncated to ints; z is ignored.
        this.boxNw = (int)size.x;
        this.boxHw = (int)size.y;
        boxW = boxNw == 0 ? w : boxNw;
        boxH = boxHw == 0 ? h : boxHw;
        if (isbox)
            changeSize();
    }
	
	public virtual void setScale (Vector3 scale)
	{
        if (uiSprite != null)
            uiSprite.gameObject.transform.localScale = scale;
	}

	//调整控件的位置
	public void setLocation (float _x, float _y, float _z = -10)
	{

		// Called directly, z defaults to -10, while createChildren passes the stored z.
		x = _x;
		y = _y;
		z = _z;
		if (this.gameObject != null) {
			this.gameObject.transform.localPosition = new Vector3 (x, y, z);
		}
	}

	public void setLocation(Vector3 pos){
		setLocation(pos.x,pos.y,pos.z);
	}

	public void setSpriteZ (float z)
	{
        if (uiSprite != null)
            uiSprite.transform.localPosition = new Vector3(0, 0, z);


	}
	public UISprite GetUISprite ()
	{
		return uiSprite;
	}

	/// <summary>
	/// width and height only read and write w and h; the sprite is resized only through setSize.
	/// </summary>
	public override int width {
		get {
			return w;
		}
		set {
			w = value;
		}
	}

	public override int height {
		get {
			return h;
		}
		set {
			h = value;
		}
	}
	/// <summary>
	/// Changing px, py or pz only updates stored values; the transform moves on the next
	/// setLocation, createChildren or second init call.
	/// </summary>
	public float px {
		get {
			return x;
		}
		
		set {
			this.x = value;
		}
	}
	
	public float pz {
		get {
			return z;
		}
		
		set {
			this.z = value;
		}
	}

	public float py {
		get {
			return y;
		}
		
		set {
			this.y = value;
		}
	}

    public UILabel.Effect plabelEffect
    {
		get {
			return labelEffect;
		}
		set {
			labelEffect = value;
			// Applies at once to an existing label; a label made later reads labelEffect when
			// created.
			if (textlabel != null)
            {
				textlabel.effectStyle = labelEffect;
			}
		}
	}

    /// <summary>
    /// 是否显示提示黄色的伤号
    /// </summary>
    /// <param name="show"></param>
    public void ShowTips(bool show)
    {
        // Creates one 15 x 15 tips sprite at the top-right inset by 10; repeated show calls keep
        // it, and hiding destroys it.
        if (show)
        {
            if (tipsSprite == null)
            {
                isHasTips = true;
                tipsSprite = UICreate.createUISprite(this.gameObject, "tipsIcon", width / 2 - 10, height / 2 - 10);
                tipsSprite.name = "tipsSprite";
                tipsSprite.depth = depth + 3;
                tipsSprite.SetDimensions(15, 15);
			}

		} else {
            isHasTips = false;
            if (tipsSprite != null)
            {
                Destroy(this.tipsSprite.gameObject);
                tipsSprite = null;
			}

		}
	}

	//可以设置固定的红点
	public void SetRedPointName(string redPointName,float scale = 1.0f){
		// Before creation only name and scale are stored for createChildren; afterwards an
		// existing red point is renamed and refreshed, but none is created here.
		this.redPointName =redPointName;
		this.redPointscale = scale;
		if(redPoint!=null){
			if(redPoint.name!=redPointName){
				redPoint.name = redPointName;
				redPoint.UpdateData();
			}
			redPoint.transform.localScale = Vector3.one*redPointscale;
		}
	}

	public void dispose ()
	{
		// Releases the loaded resource, destroys the sprite, effect, label, collider and listener,
		// clears delegates, calls clean and finally destroys the whole GameObject.
		if (currentLoadParamUrl != "") {
			LoadManager.getInstance ().removeResource (currentLoadParamUrl);
			currentLoadParamUrl = "";
		}

		if (uiSprite != null) {
			uiSprite.spriteName = "";
			uiSprite.atlas = null;
			UnityEngine.Object.Destroy (uiSprite);
			uiSprite = null;
		}	
		if (atlas != null) {
			atlas = null; 
		}

		if (effectObject != null) {
			UnityEngine.Object.Destroy (effectObject);
			effectObject = null;
		}

		if (textlabel != null) {
			UnityEngine.Object.Destroy (textlabel.gameObject);
		}

		if (boxCollider != null) {
			UnityEngine.Object.Destroy (boxCollider);
		}

		onClick = null;
		onPress = null;

		if (listener != null) {
			UnityEngine.Object.Destroy (listener);
			listener.onClick = null;
			listener.onPress = null;
			listener = null;
		}

		clean ();

		UnityEngine.Object.Destroy (this.gameObject);
	}


}
}
