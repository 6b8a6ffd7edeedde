/*
 * A UISprite subclass that loads its own atlas and sprite from a Url of the form path?spriteName.
 * OnStart resets the scale unless SetLocScale was called, then loads any Url set earlier.
 * CompleteCallBack assigns the atlas and sprite name and switches to Sliced when the sprite has
 * borders. It repeats MakePixelPerfect if that was requested before the load finished.
 */
using AssemblyCSharp;
using System;
using UnityEngine;

/// <summary>
/// 使用模拟图集来显示图片
/// </summary>
public class UIAtlasSimpleBg : UISprite, INewBieButton
{
    public int w;
    public int h;
    protected string _url = "";
    private LoadParam secondLoadParam;
    private bool isMakePixelPerfect = false;    //是否调用过makeperfect
    private bool isScale = false;
    private Vector3 scale;
    public object data;

    protected override void OnStart()
    {
        base.OnStart();
        this.name = "pic";
        if (!isScale)
            transform.localScale = Vector3.one;
        beginLoad();
    }

    protected virtual void beginLoad()
    {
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
                // A url containing "iconantlas" or "number" throws an exception with a localized
                // message instead of loading.
                if (_url.IndexOf("iconantlas") != -1 || _url.IndexOf("number") != -1)
                    throw new Exception(LanUtil.getValue(310111));

                LoadUrl(value);
            }
        }
    }

    /// <summary>
    /// Assigns atlas and sprite directly without a load; a null atlas falls back to
    /// MyUISettings.atlas.
    /// </summary>
    public void setUIAtlas(UIAtlas atlas, string spriteName)
    {
        if (atlas == null)
            atlas = MyUISettings.atlas;
        this.atlas = atlas;
        this.spriteName = spriteName;        
    }

	public void setPivot(UIWidget.Pivot p)
    {
        this.pivot = p;
    }

    public void setSize(int w,int h)
    {
        this.w = w;
        this.h = h;

        // A 1x1 size means use the sprite's own pixel size. MakePixelPerfect runs and is
        // remembered, so CompleteCallBack repeats it after a later load; any other size clears
        // that flag.
        if (w == 1 && h == 1)
        {
            MakePixelPerfect();
        }
        else
        {
            isMakePixelPerfect = false;
            base.SetDimensions(w, h);
        }
    }

    public void setDepth(int d)
    {
        depth = d;
    }

    public void setLocation(float x,float y,float z = 0)
    {
        gameObject.transform.localPosition = new Vector3(x, y, z);
    }

    public void setGray(bool show)
    {
        if (show)
            color = new Color(0, 255, 255, 255);
        else
            color = Color.white;
    }

    protected virtual void LoadUrl(string url)
    {
        if (string.IsNullOrEmpty(url))
            return;
        gameObject.SetActive(true);
        int n = url.LastIndexOf("?");
        string u = url.Substring(0, n);
        string p = url.Substring(n + 1);
        LoadManager.getInstance().LoadModuleResource(u, CompleteCallBack, p,null,null,2);
    }

    private void CompleteCallBack(LoadParam param)
    {
        // this == null catches a component that Unity has already destroyed by the time the load
        // finishes.
        if (this == null || gameObject == null)
            return;
        atlas = param.uiatlas;
        spriteName = param.customParam.ToString();
        gameObject.name = param.customParam.ToString();

        UISpriteData spriteData = atlas.GetSprite(spriteName);
        if (spriteData == null)
        {
            DebugManager.LogError("找不到图片名：" + spriteName + "  图集名：" + param.url);
            return;
        }

        // Any nonzero border switches the type to Sliced, so resizing stretches only the center;
        // the type is not reset when all borders are zero.
        if (spriteData.borderBottom != 0 || spriteData.borderTop != 0 || spriteData.borderLeft != 0 || spriteData.borderRight != 0)
            type = UIBasicSprite.Type.Sliced;

        if(isMakePixelPerfect)
        {
            MakePixelPerfect();
            // Restores the scale given to SetLocScale after the pixel-perfect resize.
            if (isScale)
                transform.localScale = scale;
        }
    }

    public override void MakePixelPerfect()
    {
        base.MakePixelPerfect();
        isMakePixelPerfect = true;
    }

    public void SetLocScale(float x, float y, float z)
    {
        isScale = true;
        scale = new Vector3(x, y, z);
        transform.localScale = scale;

    }

    public virtual void Unload()
    {
        gameObject.SetActive(false);        
        _url = "";
    }

    /// <summary>
    /// Clears the atlas and sprite, then destroys the GameObject, so the component cannot be
    /// reused.
    /// </summary>
    public virtual void Clean()
    {
        Unload();
        atlas = null;
        spriteName = "";
        mSprite = null;
        GameObject.Destroy(gameObject);
    }

    public GameObject owner
    {
        get
        {
            return this.gameObject;
        }
    }

    int INewBieButton.width
    {
        get => width;
        set => width = value;
    }

    int INewBieButton.height
    {
        get => height;
        set => height = value;
    }
}
