/*
 * Shows one sprite from a loaded atlas on its own GameObject, optionally clickable through an NGUI
 * collider and event listener. Setting Url splits the string at its last '?' into a resource path
 * and a sprite name, then asks LoadManager for the atlas. CompleteCallBack then applies the atlas
 * with the cached depth, alpha, pivot and gray state. Changes to size, enable and fill direction
 * only set isChange, and Update applies them in changeSize on the next frame; values set before
 * Start are held in fields until the sprite exists.
 */
using AssemblyCSharp;
using System;
using UnityEngine;

/// <summary>
/// 使用模拟图集来显示图片
/// </summary>
public class UIAtlasImage : NewBieButton
{
    /// <summary>
    /// Handlers copied onto the listener in createChildren; assigning them later reaches the
    /// listener only through addRemoveListener.
    /// </summary>
    public UIEventListener.VoidDelegate onClick;
    public UIEventListener.BoolDelegate onPress;
    public UIEventListener.VoidDelegate onLoadComplete;
    protected UISprite sprite;
    public int w = 1;
    public int h = 1;
    private string _url = "";
    private bool _enable = true;
    private bool _isGray = false;
    /// <summary>
    /// Must be set before Start; when true no collider or listener is created, so clicks and
    /// presses are never reported.
    /// </summary>
    public bool isBanClick = false;
    private int depth = 0;
    /** 图片宽高是不是0  */
    public bool isSpriteZero = false;
    public float scale = 1;
    private float alpha = 1;
    private UIWidget.Pivot _pivot = UIWidget.Pivot.Center;
    float px = 0;
    float py = 0;
    float pz = 0;

    protected BoxCollider boxCollider;
    public bool isChange = false;
    Vector3 boxCenter = Vector3.zero;
    /// <summary>
    /// Vector3.one marks a collider size not yet chosen; changeSize replaces it once with (w, h,
    /// 0).
    /// </summary>
    Vector3 boxSize = Vector3.one;
    bool hasEventListener = false;
    protected UIEventListener listener;

    Color _color = Color.white;
    /// <summary>
    ///  填充方向，用于进度条
    /// </summary>
    private UISprite.FillDirection dir = UISprite.FillDirection.Radial360;

    public float originalWidth = 0;
    public float originalHeight = 0;
    public object data;

    private void Start()
    {
        createChildren();
    }

    protected virtual void createChildren()
    {
        initTexture();
        this.gameObject.transform.localScale = Vector3.one * scale;

		// The delegates are copied here once, so later changes to onClick or onPress need
		// addRemoveListener to take effect.
		if(!isBanClick)
		{
			boxCollider = NGUITools.AddWidgetCollider(gameObject);
			listener = UIEventListener.Get(gameObject);
			listener.onClick = onClick;
			listener.onPress = onPress;
		}
    }

    /// <summary>
    /// Setting true binds the current onClick and onPress to the listener, and setting false clears
    /// both; without a listener only the flag is stored.
    /// </summary>
    public bool addRemoveListener
    {
        get { return hasEventListener; }
        set
        {
            hasEventListener = value;

            if(listener != null)
            {
                listener.onClick = hasEventListener ? onClick : null;
                listener.onPress = hasEventListener ? onPress : null;
            }
        }
    }

    public void setPivot(UIWidget.Pivot p)
    {
        _pivot = p;
        if (sprite != null)
        {
            sprite.pivot = p;
            if (isSpriteZero)
            {
                sprite.transform.localPosition = Vector3.zero;
            }
        }
    }

    /// <summary>
    /// Adds the sprite widget to this same GameObject and starts loading any Url assigned before
    /// Start, since the Url setter cannot load while sprite is null.
    /// </summary>
    protected virtual void initTexture()
    {
        GameObject cacheGameobject = this.gameObject;

        sprite = NGUITools.AddWidget<UISprite>(cacheGameobject);
        sprite.name = "UIAtlasImage";
        sprite.type = UIBasicSprite.Type.Sliced;
        sprite.transform.localPosition = new Vector3(0, 0, 0);
        sprite.pivot = _pivot;
        LoadUrl(_url);
    }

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

    public bool enable
    {
        get
        {
            return _enable;
        }
        set
        {
            if (_enable == value)
                return;
            _enable = value;
            isChange = true;
        }
    }

    public string Url
    {
        get
        {
            return _url;
        }
        set
        {
            // Null is logged and ignored; an unchanged value does not reload.
            if (value == null)
            {
                DebugManager.LogError(this.name + "物品图标路径为空");
                return;
            }
            if (_url == value)
                return;
            _url = value;
            LoadUrl(value);
        }
    }

    public Texture MainTexture
    {
        get
        {
            if (sprite == null)
                return null;

            return sprite.mainTexture;
        }
    }

    public void setSize(int w, int h)
    {
        this.w = w;
        this.h = h;
        isChange = true;
    }

    public void setLocation(float x, float y, float z = 0)
    {
		px = x;
		py = y;
		pz = z;
        this.gameObject.transform.localPosition = new Vector3(x, y, z);
    }

    public void setGray(bool show)
    {
        _isGray = show;
        if (sprite == null)
            return;
        if(show)
            sprite.color = new Color(0, 255, 255, 255);
        else
            this.sprite.color = _color;
    }

    public void setAlpha(float a)
    {
        alpha = a;
        if (sprite == null)
            return;

        sprite.alpha = a;
    }

    /// <summary>
    /// Applies w, h and fill direction to the sprite, enables the collider according to enable, and
    /// sizes the collider. After the first run boxSize is no longer Vector3.one, so later setSize
    /// calls leave the collider size alone unless setBoxColliderPro is called.
    /// </summary>
    protected virtual void changeSize()
    {
        if(sprite != null)
        {
            sprite.SetDimensions(w, h);
            sprite.fillDirection = dir;
        }

        Bounds bound = NGUIMath.CalculateRelativeWidgetBounds(this.gameObject.transform);

        if (boxCollider != null)
        {
            boxCollider.enabled = _enable;
        }

        if(boxSize == Vector3.one)
        {
            boxSize = new Vector3(w, h, 0);
        }

        setBoxColliderPro(boxCenter, boxSize);
        isChange = false;
    }

    virtual public void setBoxColliderPro(Vector3 center,Vector3 size)
    {
        boxCenter = center;
        boxSize = size;
        if (boxCollider != null)
        {
            boxCollider.center = boxCenter;
            boxCollider.size = boxSize;
        }
    }

    private void Update()
    {
        if (isChange)
        {
            changeSize();
        }
    }

    /// <summary>
    /// A url such as "path?name" gives u = "path" and p = "name". p comes back as customParam and
    /// is used as the sprite name.
    /// </summary>
    protected virtual void LoadUrl(string url)
    {
        if (sprite == null || url.Trim().Length == 0)
            return;
        
        sprite.gameObject.SetActive(true);
        int n = url.LastIndexOf("?");
        string u = url.Substring(0, n);
        string p = url.Substring(n + 1);

                    LoadManager.getInstance().LoadModuleResource(u, CompleteCallBack, p,null,null,2);
    }

    protected virtual void Unload()
    {
        if (sprite != null)
            sprite.gameObject.SetActive(false);        
        _url = "";
    }

    /// <summary>
    /// When the atlas has the requested sprite, the callback stores that sprite's atlas size in
    /// originalWidth and originalHeight and sets isChange so Update resizes it. Otherwise it shows
    /// "loaded_icon" at w by h directly. In both cases onLoadComplete fires, and depth and pivot
    /// are applied again at the end.
    /// </summary>
    private void CompleteCallBack(LoadParam param)
    {
        UIAtlas atlas = param.uiatlas;
        if (sprite == null)
            return;
        if (atlas.GetSprite(param.customParam.ToString()) != null)
        {
            sprite.atlas = atlas;
            sprite.depth = depth;
            sprite.alpha = alpha;
            sprite.name = param.customParam.ToString();
            sprite.spriteName = param.customParam.ToString();
            originalWidth = sprite.GetAtlasSprite().width;
            originalHeight = sprite.GetAtlasSprite().height;        //图片原始宽高
            if (onLoadComplete != null) onLoadComplete(this.gameObject);
            isChange = true;
            sprite.material.shader = Shader.Find("Unlit/Transparent Colored");
            // Applies again any gray state that setGray stored before the load finished.
            setGray(_isGray);
        }
        else
        {
            sprite.atlas = atlas;
            sprite.depth = depth;
            sprite.alpha = alpha;
            sprite.name = "loaded_icon";
            sprite.spriteName = "loaded_icon";
            sprite.SetDimensions(w, h);
            sprite.material.shader = Shader.Find("Unlit/Transparent Colored");
            if (onLoadComplete != null) onLoadComplete(this.gameObject);
        }
        setDepth(depth);
        setPivot(_pivot);
    }

    /// <summary>
    /// 设置深度
    /// </summary>
    public void setDepth(int d)
    {
        depth = d;
        if (sprite != null)
        {
            sprite.depth = depth;
        }
    }

    /// <summary>
    /// 获取深度
    /// </summary>
    public int getDepth()
    {
        // Reports the sprite's own depth once the sprite exists, otherwise the stored value.
        if (sprite != null)
        {
            return sprite.depth;
        }
        return depth;
    }

    public Color color
    {
        set
        {
            _color = value;
            if (sprite != null)
            {
                sprite.color = value;
            }
        }
    }

    private void LoadImageError(string error)
    {
        if (sprite == null)
            return;
        sprite.atlas = MyUISettings.atlas;
        sprite.depth = depth;
        sprite.alpha = alpha;
        sprite.name = "loaded_icon";
        sprite.spriteName = "loaded_icon";
        sprite.SetDimensions(w, h);
        sprite.material.shader = Shader.Find("Unlit/Transparent Colored");
        if (onLoadComplete != null) onLoadComplete(this.gameObject);
    }

    protected virtual void SetValue(IToolVO data) { }

    /// <summary>
    /// Hides the sprite and clears the url, then drops the sprite reference, so later setters only
    /// store their values.
    /// </summary>
    public virtual void Clean()
    {
        Unload();
        if (sprite != null)
            sprite = null;
    }
    /// <summary>
    ///  设置填充方向
    /// </summary>
    /// <param name="dir"></param>
    public void SetFilpType(UISprite.FillDirection dir)
    {
        this.dir = dir;
        isChange = true;
    }
}
