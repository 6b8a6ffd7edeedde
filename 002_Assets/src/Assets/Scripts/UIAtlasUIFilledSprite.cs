/*
 * Wraps an NGUI UIFilledSprite whose atlas and sprite come either from a Url split at its last '?'
 * or directly from setUIAtlas. Fill amount, direction, inversion, pivot, depth and position are
 * stored in fields, so they can be set before Start. CompleteCallBack applies them again after
 * each load. Size changes are deferred: setSize marks isChange and Update applies w and h.
 */
using AssemblyCSharp;
using System;
using UnityEngine;

/// <summary>
/// 使用模拟图集来显示图片
/// </summary>
public class UIAtlasUIFilledSprite : MonoBehaviour
{
	protected UIFilledSprite sprite;
    public int w = 1;
    public int h = 1;
    protected string _url = "";
    private bool isChange = false;
    private int depth = 0;
    private UIWidget.Pivot _pivot = UIWidget.Pivot.Center;
    private float _fillAmount = 1.0f;
    private bool _isInvert;
    private UISprite.FillDirection _fillDirection = UISprite.FillDirection.Vertical;
    /** 图片宽高是不是0 */
    public bool isSpriteZero = false;
    float px = 0;
    float py = 0;
    float pz = 0;


    /// <summary>
    /// Holds the atlas and sprite name given to setUIAtlas, so beginLoad can apply them if the
    /// sprite did not exist yet.
    /// </summary>
    private LoadParam secondLoadParam;

    public float originalWidth = 0;
    public float originalHeight = 0;
    public object data;

    private void Start()
    {
        createChildren();
    }

    protected virtual void createChildren()
    {
		// Created in Start, so setters called earlier only store their values.
		sprite = NGUITools.AddWidget<UIFilledSprite>(gameObject);
        sprite.name = "pic";
		sprite.transform.localPosition = new Vector3(0, 0, 0);
        this.gameObject.transform.localScale = Vector3.one;
        beginLoad();
    }

    protected virtual void beginLoad()
    {
        // Loads any Url set before Start, then applies any atlas given to setUIAtlas before Start.
        LoadUrl(_url);
        if (secondLoadParam != null)
        {
            CompleteCallBack(secondLoadParam);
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
            if (value != null)
            {
                if (_url == value)
                    return;
                
                _url = value;
                LoadUrl(value);
            }
        }
    }

    public void setUIAtlas(UIAtlas atlas, string spriteName)
    {
        // A null atlas falls back to MyUISettings.atlas. The request is kept in secondLoadParam
        // and applied at once only if the sprite already exists.
        if(atlas == null)
            atlas = MyUISettings.atlas;
        secondLoadParam = new LoadParam();
        secondLoadParam.uiatlas = atlas;
        secondLoadParam.customParam = spriteName;
        if (sprite != null)
        {
            CompleteCallBack(secondLoadParam);
        }
    }

    public void setPivot(UIWidget.Pivot p)
    {
        _pivot = p;
		if(sprite != null)
        {
            sprite.pivot = p;
            if (isSpriteZero)
            {
                sprite.transform.localPosition = Vector3.zero;
            }
        }
    }

    public void setSize(int w, int h)
    {
        this.w = w;
        this.h = h;
        isChange = true;
    }

    public void setDepth(int d)
    {
        depth = d;
		if(sprite != null)
        {
            sprite.depth = depth;
        }
    }

    public void setLocation(float x, float y, float z = 0)
    {
        px = x;
        py = y;
        pz = z;
        this.gameObject.transform.localPosition = new Vector3(x, y, z);
    }

    protected virtual void changeSize()
    {
		// Resizes to w and h and clears the flag, so each setSize leads to one resize.
		sprite.SetDimensions(w, h);
        isChange = false;
    }

    private void Update()
    {
        if (isChange)
        {
            changeSize();
        }
    }

    public void setGray(bool show)
    {
        if (sprite == null)
            return;
        // The gray state is not stored, so a call made before Start has no effect while sprite is
        // still null.
        if (show)
			sprite.color = Color.gray;
        else
			sprite.color = Color.white;
    }

    protected virtual void LoadUrl(string url)
    {
        if (sprite == null || string.IsNullOrEmpty(url))
            return;
		
		sprite.gameObject.SetActive(true);
        int n = url.LastIndexOf("?");
        string u = url.Substring(0, n);
        string p = url.Substring(n + 1);
        LoadManager.getInstance().LoadModuleResource(u, CompleteCallBack, p,null,null,2);
    }

    /// <summary>
    /// MakePixelPerfect first sizes the sprite to its atlas pixels, so originalWidth and
    /// originalHeight capture that size, for example 64x16, before SetDimensions forces it to w by
    /// h. The stored pivot, fill and position values are then pushed again, so changes made while
    /// loading are kept.
    /// </summary>
    private void CompleteCallBack(LoadParam param)
    {
		sprite.atlas = param.uiatlas;
        sprite.depth = depth;
		sprite.name = param.customParam.ToString();
		sprite.spriteName = param.customParam.ToString();
        sprite.MakePixelPerfect();
        originalWidth = sprite.width;                               //图片原始宽高
        originalHeight = sprite.height;                             //图片原始宽高
        sprite.SetDimensions(w, h);
		sprite.material.shader = Shader.Find("Unlit/Transparent Colored");

        setPivot(_pivot);
        setFillAmount(_fillAmount);
        setFillDirection(_fillDirection);
        setInvertFill(_isInvert);
        setLocation(px, py, pz);
    }

    /// <summary>
    /// 反向
    /// </summary>
    /// <param name="isInvert">是否反向</param>
    public void setInvertFill(bool isInvert)
    {
        _isInvert = isInvert;
        if (sprite != null)
        {
            sprite.invert = isInvert;
        }
    }

    /// <summary>
    /// 设置填充量
    /// </summary>
    /// <param name="v"></param>
    public void setFillAmount(float v)
    {
        _fillAmount = v;
        if (sprite != null)
        {
            sprite.fillAmount = _fillAmount;
        }
    }

    /// <summary>
    /// 设置填充方向
    /// </summary>
    /// <param name="v">填充方向</param>
    public void setFillDirection(UISprite.FillDirection v)
    {
        _fillDirection = v;
        if (sprite != null)
        {
            sprite.fillDirection = v;
        }
    }

    /// <summary>
    /// Only hides the sprite and clears _url, so setting the same Url again loads it again.
    /// </summary>
    public virtual void Unload()
    {
		if(sprite != null)
			sprite.gameObject.SetActive(false);
        
        _url = "";
    }

    public Color color
    {
        set
        {
            if (sprite != null)
            {
                sprite.color = value;
            }
        }
    }

    /// <summary>
    /// Drops the sprite reference, then destroys the whole GameObject.
    /// </summary>
    public virtual void Clean()
    {
        Unload();
		sprite = null;
        GameObject.Destroy(gameObject);
    }
}
