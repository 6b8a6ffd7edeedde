/*
 * Sliced-sprite button whose settings (size, text, atlas URLs, depth, gray state, onClick) are
 * held in fields and only turned into child widgets when Start calls CreateChildren. Before that,
 * setters just store values. Afterwards Url, SetText, SetBtnGray and setLabelTextEffectStyle
 * update the live widgets, while setSize and SetDepth no longer have a visible effect. Pressing
 * swaps the background between the normal and selected URLs, and graying disables the collider so
 * clicks stop.
 */
using UnityEngine;

public class AtlasButton : NewBieButton
{

	UIAtlasSimpleBg btnBg;
	
	UILabel label;

	string normalUrl;
	
	/// <summary>
	/// Subscribed to the click listener once, in CreateChildren. Because += takes the delegate's
	/// value at that moment, assigning onClick after Start does not change which handler runs.
	/// </summary>
	public UIEventListener.VoidDelegate onClick;
	
	bool isChange;

	string text;

	int _width = 1, _height = 1;

    int depth = 2;

	BoxCollider bc;

    UILabel.Effect effect = UILabel.Effect.Outline;

	public bool needStyle=true;

	string selectedUrl;
	string enableUrl;
	
	public bool _isGray=false;
	
	// Use this for initialization
	void Start ()
	{
		CreateChildren ();
	}
	
	/// <summary>
	/// 创建基本子元素
	/// </summary>
	void  CreateChildren()
	{
		btnBg = UICreate.createUIAtlasSimpleBg (gameObject,normalUrl, 0, 0,_width,_height,0);
		btnBg.SetDimensions (_width, _height);
		btnBg.name = "bg";
		btnBg.depth = depth;
		
		btnBg.type = UISprite.Type.Sliced;
		
		label = UICreate.createLabel(gameObject,"label",0,0,100,30,20);
        label.spacingX = 2;
        label.pivot = UIWidget.Pivot.Center;
		label.name = "Label";
        label.depth = depth + 2;
        label.transform.localPosition = Vector3.zero;
		// On creation the text is used as given, without the bold markup that SetText adds when
		// needStyle is true.
		if(needStyle)
		{
			label.effectStyle = UILabel.Effect.None;
			label.effectColor = Color.black;
			label.text=text;
		}else{
			label.color = Color.white;
			label.effectStyle = UILabel.Effect.Outline;
			label.effectColor = Color.black;
			label.text=text;
		}

        if (effect != UILabel.Effect.Outline) ///假如能够检测到标签无描边对象则标签不执行描边情况 ，防止出现文本框描边BUG情况
        {
            label.effectStyle = effect;
        }

		bc = gameObject.AddComponent<BoxCollider>();
		// The collider takes the size set before Start and defines the clickable area.
		bc.size = new Vector2(_width,_height);
		bc.center = Vector3.zero;

		UIEventListener listener = UIEventListener.Get(gameObject);
		listener.onClick += onClick;
        listener.onClick += OnChange;

		// Applies a gray state requested before Start, which SetBtnGray could only store while the
		// widgets did not exist.
		SetBtnGray(_isGray);
	}

    void OnChange(GameObject go)
    {
        AudioUtil.playClickBtnSound();
    }

    void OnPress(bool pressed)
    {
		// NGUI press message: shows selectedUrl while the button is held and normalUrl on release.
		if (btnBg)
	    	btnBg.Url = pressed ? selectedUrl : normalUrl;
    }

    public void setSize(int w,int h)
    {
		_width = w;
		_height = h;
    }

	public override int width
	{
		get{
			return _width;
		}
		set{
			_width = value;
		}
	}
	
	public override int height
	{
		get{
			return _height;
		}
		set{
			_height = value;
		}
	}
	
    public string Url
    {
        get { return normalUrl; }
        set
        {
            normalUrl = value;
            if(btnBg) btnBg.Url = normalUrl;
        }
    }
	
	public string SelectedUrl {
		get {
			return selectedUrl;
		}
		set {
			// An empty value falls back to the normal Url as it is at the moment of setting; later
			// Url changes are not followed.
			if (string.IsNullOrEmpty(value)) 
				selectedUrl = Url;
			else
				selectedUrl = value;
		}
	}

	public string EnableUrl {		
		set {
			if (string.IsNullOrEmpty(value)) 
				enableUrl = Url;
			else
				enableUrl = value;
		}
	}

    public void SetLocation(float x, float y, float z = 0)
    {
        gameObject.transform.localPosition = new Vector3(x, y, z);
    }

    public void SetLabelLocation(float x, float y, float z = 0)
    {
        if (label != null)
        {
            label.transform.localPosition = new Vector3(x, y, z);
        }
    }

    public void SetText(string text)
    {
        this.text = text;
        if (label != null)
        {
            if (needStyle)
            {
                // With needStyle, the text is wrapped in NGUI's [b] bold markup before display,
                // while the plain text is kept for ResetLabel.
                label.text = "[b]" + text + "[-]";
            }
            else
            {
                label.text = text;
            }
            
        }
    }

    public void ResetLabel()
    {
        if (label != null)
        {
            // Only the UILabel component is destroyed, and a fresh label is built from the stored
            // text without the colour or effect settings that CreateChildren applies.
            Destroy(label);
        }
        label = UICreate.createLabel(gameObject, text, 0, 0, 100, 30, 20);
        label.spacingX = 2;
        label.pivot = UIWidget.Pivot.Center;
        label.name = "Label";
        label.depth = depth + 2;
        label.transform.localPosition = Vector3.zero;
    }

    public void SetBtnGray(bool isGray)
    {
		_isGray =isGray;
        if (btnBg == null || label == null) return;
        if (!isGray)
        {
			btnBg.Url=normalUrl;
            btnBg.color = Color.white;
        }
        else
        {
			// With no disabled-state URL the current sprite is tinted; otherwise it is swapped to
			// enableUrl.
			if(string.IsNullOrEmpty(enableUrl))
			 btnBg.color=new Color(0,255,255,255);
			else
			btnBg.Url=enableUrl;
        }
        // Disabling the collider stops clicks and presses while the button is gray.
        bc.enabled = isGray ? false : true;
		label.color = isGray ? Color.gray : needStyle ?Color.white : Color.white;
    }

	public void SetDepth(int d)
	{
		depth = d;
	}

    void Update()
    {
        
    }

    public void Clean()
    {
        if (btnBg)
        {
            btnBg.Clean();
            // References are dropped after cleaning so later setters skip the widgets.
            btnBg =null;
        }
        if (label)
        {
            label.text = "";
            label = null;
        }
    }


    public void setLabelTextEffectStyle(UILabel.Effect e)
    {
        effect = e;
        if (label != null) label.effectStyle = effect;
    }
}
