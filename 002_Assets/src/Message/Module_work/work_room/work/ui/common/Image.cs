/*
 * Displays a texture loaded from an address as a clickable widget that can be greyed out. Start
 * calls createChildren, which builds the UITexture through initTexture, applying any gray state,
 * depth and address set beforehand, and then adds the collider and wires the delegates. Size and
 * enable changes only raise isChange, and Update applies them through changeSize. CompleteCallBack
 * drops any loaded result whose address no longer matches Url.
 */
using UnityEngine;
using AssemblyCSharp;
using UnityEngineInternal;

public class Image:NewBieButton
{
	/// <summary>
	/// A size of 1 by 1 makes CompleteCallBack adopt the loaded texture's own dimensions.
	/// </summary>
	public int w = 1;  //设置大小
	public int h = 1;
	public bool isChangeColor = true;	//是否改变颜色
	public UIEventListener.VoidDelegate onClick;
	public UIEventListener.BoolDelegate onPress;
	private string _url = "";
	private string _name ="image";

	private bool  _enable= true; //是否活动的图片
	private bool isGray = false;	// 是否变灰色/over
	private UIWidget.Pivot _pivot = UIWidget.Pivot.Center;	//设置图片位置
	public int depth = 0;
	protected UITexture texture; //当前纹理
	protected BoxCollider boxCollider;
	private bool isChange = false;  //是否需要改变
	private bool _isEnable = true;//是否为可用状态/changed
	private bool hasEventListener; //是否添加了事件监听器

	public  UIEventListener.VoidDelegate  onLoadComplete; //加载完成监听器
	
	protected  UIEventListener listener;//监听器
	private GameObject go;
	
	
	///* 初始化工作
	void Start ()
	{
		createChildren();
	}
	
	/* 初始化工作 */ 
	protected virtual void createChildren(){
		initTexture();
		gameObject.transform.localScale = new Vector3(1,1,1);
		boxCollider = NGUITools.AddWidgetCollider(gameObject);
		listener = UIEventListener.Get(gameObject);
		// The delegate values are copied here, so assigning onClick or onPress after Start does
		// not reach the listener. Only addRemoveListener copies onClick again.
		listener.onClick = onClick;
		listener.onPress = onPress;
		// Applies an enable state that setEnable stored before the collider existed.
		boxCollider.enabled = _isEnable;
	}
	/* 是否添加事件监听器 */
	public bool addRemoveListener
	{
		get{ return hasEventListener;}
		set{ hasEventListener = value;
			if(listener != null)
			{
				listener.onClick = hasEventListener ? onClick : null;
			}
		}
	}
	/* 图片按下 */ 
	void OnPress ( bool pressed)
	{
		// No press tint while enable is false, while greyed, or while isChangeColor is off.
		if ( enable && !isGray && isChangeColor)
		{
			if (pressed)
			{
				texture.color = new Color ( 0.7294118f, 0.7294118f, 0.7294118f, 255);
			}
			else
			{

				texture.color = new Color ( 255, 255 , 255, 255);
			}
		}
	}
	/* 初始化纹理  */
	protected virtual void  initTexture (){
		go = this.gameObject;
		go.name = _name;
		texture = NGUITools.AddWidget<UITexture>(go);
		texture.name = "texture";
		texture.transform.localPosition = new Vector3 (0,0,-1);
		texture.shader = Shader.Find ( "Unlit/Transparent Colored" );
		setGray(isGray);
		setDepth(depth);
		LoadUrl(_url);
	}
	
	//设置宽度
	public override int width{
		get{return w;}
		set{w = value;
			
		}
	}

	//设置 Height
	public override int height{
		get{return h;}
		set{h = value;
			
		}
	}
	
	/* 是否活动  */
	public bool enable
	{
		
		get { return _enable  ;} 
		
		// Changing enable only marks isChange, so the next Update reruns changeSize.
		set{ if ( _enable == value)
				return;
			_enable = value;
			isChange = true;
		}
	}
	
	/* 图片地址  */
	public string Url
	{
		get { return _url  ;} 
		
		set{
			if(value == null)
			{
				return;
			}
				
			// Null and unchanged addresses are ignored, so a repeated address reloads only after
			// Unload has emptied _url.
			if(_url == value ) 
				return;
			_url = value;
			LoadUrl(value );
			}
	}
	
	/* 获取name */
	public new string name
	{
		get { return _name  ;} 
		
		set{
			if (value == null )
				return;
			if ( _name == value)
				return;
			_name = value;
		}
	}
	
	
	/* 获取当前纹理   */
	public Texture MainTexture 
	{
		get { 
			if ( texture == null)
				return null; 
			return texture.mainTexture; 
		} 
	}
	
	/* 获取UITexture */
	public UITexture MainUITexture
	{
		get { return texture;}
	}
	
	/* 设置图片大小 */
	public void setSize ( int w, int h)
	{
		this.w = w;
		this.h = h;
		isChange = true;
	}

	/* 设置图片位置, z坐标为0 */
	public void setLocation ( float x, float y, float z = 0)
	{
		gameObject.transform.localPosition = new Vector3(x,y,z);
	}
	
	/* 改变图片颜色 */
	public void setGray ( bool show)
	{
		isGray = show;
		if  (texture == null)
			return;
		if ( show)
			texture.color = new Color32(0,255,255,255);
		else
			texture.color = Color.white;
		
	}
	
	/* 不可用 (点不到), 不变灰 */
	public void setEnable ()
	{
		setEnable (  false , false );
	}
	
	/* 设置是否可用 以及是否需要灰色（ 覆盖前面的 ）  */
	public void setEnable ( bool isEnable)
	{
		setEnable (  isEnable , true );
	}
	
	/* 设置是否可用 以及是否需要灰色（ 覆盖前面的 ）  */
	public void setEnable ( bool isEnable , bool gray)
	{
		// With gray false, isGray keeps its previous value, so setEnable() blocks clicks without
		// touching the tint. Before Start these values are only stored, and createChildren and
		// initTexture apply them.
		_isEnable = isEnable;
		if ( gray)
			isGray = !isEnable;
		if ( boxCollider == null)
			return;
		boxCollider.enabled = _isEnable;
		if ( gray )
			setGray(isGray);
	}

	/* 改变大小 */
	protected virtual void changeSize()
	{
		// Scale is reset first so the size comes from w and h alone. The collider is then centred
		// and given the same size.
		texture.transform.localScale = Vector3.one;
		texture.SetDimensions(w,h);
		int nextDepth = NGUITools.CalculateNextDepth(gameObject);

		boxCollider.center = Vector3.zero;
		boxCollider.size = new Vector3(w,h,0);
		isChange = false;
	}
	
	/* 设置改变 */
	void Update()
	{
		if (isChange)
		{
			changeSize();
		}
	}
	
	/* 设置深度 */
	public void setDepth(int d)
	{
		
		depth = d;
		if (texture != null)
		{
			texture.depth = depth;
		}
	}
	
	/* 使图片按照像素完美显示 */
	public void makePixelPerfect()
	{
		if (texture != null)
		{
			
			texture.MakePixelPerfect();
		}
	}
	
	/* 请求资源  */
	protected virtual void LoadUrl( string url )
	{
		// If this is called before initTexture, texture is still null and nothing loads;
		// initTexture repeats the load with the stored _url.
		if (texture == null || url == "")
			return;	
		//加显示逻辑
		texture.gameObject.SetActive(true);
		// _url is passed as the custom parameter so CompleteCallBack can recognise stale results.
		LoadManager.getInstance().LoadImg(url, CompleteCallBack, _url, LoadImageError, null, 2);

		texture.transform.localScale = Vector3.one;
		texture.SetDimensions(w,h);
		setPivot(_pivot);
	}

	//设置图片布局类型
	public void setPivot(UIWidget.Pivot p){
		this._pivot = p;
		if (  texture != null)
		{
			texture.pivot = p;
		}
	}
	
	
	/* 卸载函数   */
	protected virtual void Unload()
	{
		//加显示逻辑
		if(texture!=null)
		texture.gameObject.SetActive(false);
		//清理之前的url
		this._url = "";
	}
	
	/* 资源加载完毕监听器  */
	
	protected virtual void CompleteCallBack (LoadParam param)
	{
		// If Url changes from A to B while A is loading, A's result arrives carrying A rather than
		// B and is discarded.
		if ( _url != (string) param.customParam)
			return;
		param.texture2d.Compress(false);
		texture.mainTexture = param.texture2d;
		// For example, w and h still at 1 with a 64 by 32 texture give w 64 and h 32, and the
		// collider follows.
		if ( w == 1 && h == 1)
		{
			w = texture.mainTexture.width;
			h = texture.mainTexture.height;
		}
		texture.SetDimensions(w,h);
		if ( boxCollider != null)
		{
			boxCollider.size = new Vector3(w,h,0);
		}
		if (onLoadComplete != null) {
			onLoadComplete(gameObject);
		}

	}
	
	public void setColliderSize(float x , float y)
	{
		if ( boxCollider != null)
		{
			boxCollider.size = new Vector3(x,y,0);
		}
	}
	
	/* 加载出错 */
	private void LoadImageError(LoadRequest error)
	{
		// A failed load shows a bundled placeholder and still fires onLoadComplete, just as a
		// success does.
		texture.mainTexture = Resources.Load("image/icon/loaded_icon") as Texture2D;
		if ( onLoadComplete != null)
			onLoadComplete(gameObject);
	}
	
	/* 实现抽象函数 */
	protected  virtual void SetValue(IToolVO data)
	{
		
	}
	
	/* 清理 */
	protected virtual  void Clean()
	{
		Unload();
	}

	public new void dispose()
	{
		Unload();
		if (texture != null&& texture.transform.parent != null)
		{
			// Destroys the object the texture was added under in initTexture, removing the whole
			// image.
			GameObject.Destroy( texture.transform.parent.gameObject);
		}
	}
}
