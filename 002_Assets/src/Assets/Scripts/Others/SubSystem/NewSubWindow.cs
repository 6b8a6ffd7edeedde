/*
 * Base window that builds, places and tears down a framed popup. On Start it finds or creates the
 * frame pieces as siblings under the window's parent: a title bar and close button in frameGo,
 * four bottom sprites in interlayer, and a Background sprite. It also adds a content child, which
 * subclasses fill in OnStart; OnLaterStart then sizes and places the pieces from w and h. Because
 * each piece is looked up by name before it is created, a later window under the same parent
 * reuses them, and destroy only hides them and turns off their colliders. setLocation moves the
 * window, background and frame together, and Update applies a pending resize, closes the window on
 * an outside click, then calls the OnUpdate hook.
 */
using UnityEngine;
using System;
using AssemblyCSharp;

public  class NewSubWindow : Popup {

    /// <summary>
    /// Background sprite; it is a sibling under the parent, not a child, so setLocation moves it
    /// separately.
    /// </summary>
    protected UISlicedSprite bg;//border fill
	BoxCollider boxBg;
    protected UISprite titleSprite;
	BoxCollider boxTitle;

    protected Button btnClose;
	
	/// <summary>
	/// Child that subclasses put their widgets in, offset down by titleSpriteHeight (0 here).
	/// </summary>
	protected GameObject content = null;
	
	protected GameObject  frameGo;

    protected UISprite RightlampSprite;
    protected UISprite titlenamediSprite;
    protected UILabel titleUILabel;
    protected GameObject interlayer = null;
    protected UISprite leftinterSprite;
    protected UISprite RightinterSprite;
    protected UISprite lightinterSprite;
    protected UISprite bottomtitleSprite;
    private int titleSpriteHeight = 0;


    /// <summary>
    /// Extra offset added to the background position in setLocation; it stays at zero in this
    /// class.
    /// </summary>
    private Vector2 bgPos = Vector2.zero;

    protected string title = LanUtil.getValue(103007);

	/// <summary>
	/// Key for the Style lookups that choose the background, title bar and close-button sprites.
	/// </summary>
	protected string styleName = "NewSubWindow";

    /// <summary>
    /// Lets a subclass turn off closing the window on an outside click in Update.
    /// </summary>
    public bool isClickClose = true;
	
	/// <summary>
	/// Order matters: createChildren must run before OnStart so subclasses can use content and
	/// btnClose, and OnLaterStart sizes the frame from the w and h that OnStart set.
	/// </summary>
	void Start ()
	{
        MainWinUtil.startTime = Time.realtimeSinceStartup;
        isModel = false;
		resetReaderQ();
        createChildren();
		OnStart();  
        // Centres the window on its parent: for a 500×320 window this is (-250, 160), and
        // setLocation then moves it down by 28.
        setLocation(-w / 2, h / 2, -10f);
        OnLaterStart();
		this.transform.localScale = Vector3.one;
	}
	
	protected override void OnLaterStart ()
	{
        base.OnLaterStart();

        setLocation(-w / 2, h / 2, -10f);
		
		// The background sprite and atlas come from the style, replacing the one setBGStyle set in
		// a subclass's OnStart.
		bg.spriteName = Style.getValue(styleName,"bg");
		bg.atlas = UIUtil.GetAtlas( bg.spriteName);
		btnClose.setSize(60, 60);
		btnClose.setColliderSize(70, 70);
		btnClose.SetStyleName(Style.getValue(styleName, "closeStyle"));
        // The title label lives under the shared background, so a reused background already has
        // one; it is found and shown again instead of making a duplicate.
        if (bg.transform.FindChild("titleUILabel") == null)
        {
            titleUILabel = UICreate.createLabelType(bg.gameObject,title, 123, 200, -30, 1, 1, 24);
            // Anchored to the background's top centre: left/right at ±48 from the middle (0.5)
            // give a 96-wide box, and bottom/top at -42/-10 from the top edge (1).
            titleUILabel.SetAnchor(bg.gameObject, -48, -42, 48, -10);
            titleUILabel.bottomAnchor.relative = 1f;
            titleUILabel.topAnchor.relative = 1f;
            titleUILabel.leftAnchor.relative = 0.5f;
            titleUILabel.rightAnchor.relative = 0.5f;
            titleUILabel.gameObject.name = "titleUILabel";
        }
        else {
            titleUILabel = bg.transform.FindChild("titleUILabel").gameObject.GetComponent<UILabel>();
            titleUILabel.gameObject.SetActive(true);
        }
          titleUILabel.text = title;
        setCloseBtnDepth(getParentDepth() + 2);
        // Only a visible close button is registered with NewBieUtil.
        if (btnClose != null&&btnClose.gameObject.activeSelf)
        {
            NewBieUtil.closeBtn = btnClose;
        }

       
        // The title bar is 80 wider than the window, centred at x = w/2; with height 40, y = 40/2
        // - 5 = 15.
        titleSprite.SetDimensions(w+80, 40);
       
        float y = titleSprite.height / 2 - 5;
        titleSprite.transform.localPosition = new Vector3(w / 2, y, -0.01f);
        titleSprite.spriteName = Style.getValue(styleName, "bgTitle");
        titleSprite.atlas = UIUtil.GetAtlas(titleSprite.spriteName);



        RightlampSprite.transform.localPosition = new Vector3(505, 22, -0.01f);

        // The bottom decorations sit 18 below -h/2: for h = 320 that is y = -178, with the side
        // pieces 10 inside ±w/2.
        leftinterSprite.transform.localPosition = new Vector3(-w / 2 + 10, -h / 2 - 18, -0.01f);
        RightinterSprite.transform.localPosition = new Vector3(w / 2 - 10, -h / 2 - 18, -0.01f);
        lightinterSprite.transform.localPosition = new Vector3(0, -h / 2 - 18, -0.01f);
        bottomtitleSprite.SetDimensions(w + 40, 20);
        bottomtitleSprite.transform.localPosition = new Vector3(0, -h / 2 - 18, -0.01f);
    }
	
	public override void show ()
	{
        base.show();
        setCloseBtnDepth(getParentDepth() + 2);
	}

    /// <summary>
    /// The creation branches use the parent directly, so the window needs a parent transform when
    /// Start runs.
    /// </summary>
    protected void createChildren() {
        GameObject go = gameObject;
        gameObject.transform.localScale = new Vector3(1, 1, 1);
        gameObject.transform.localPosition = new Vector3(0, 0, 0);
        // The frame is reused only when a sibling named "frameGo" exists; its titleSprite,
        // RightlampSprite and closeButton children are then expected to be there too.
        if (go.transform.parent != null && gameObject.transform.parent.FindChild("frameGo") != null)
        {
            frameGo = gameObject.transform.parent.FindChild("frameGo").gameObject;
            frameGo.gameObject.SetActive(true);
            titleSprite = frameGo.transform.FindChild("titleSprite").gameObject.GetComponent<UISprite>(); ;
            RightlampSprite = frameGo.transform.FindChild("RightlampSprite").gameObject.GetComponent<UISprite>();
            btnClose = RightlampSprite.transform.FindChild("closeButton").gameObject.GetComponent<Button>();
        }
        else {
            // New frame pieces get the names that the lookup above searches for, so the next
            // window under this parent reuses them.
            frameGo = UICreate.createGameObject(go.transform.parent.gameObject);
            frameGo.transform.localPosition = new Vector3(0, 0, -2);
            frameGo.name = "frameGo";

            titleSprite = NGUITools.AddWidget<UISprite>(frameGo);
            titleSprite.type = UISprite.Type.Sliced;
            titleSprite.name = "titleSprite";
            titleSprite.depth = -1;
            titleSprite.atlas = MyUISettings.atlas;
            titleSprite.transform.localScale = new Vector3(1, 1, 1);


            RightlampSprite = UICreate.createUISprite(frameGo, "window_tittle_right");
            RightlampSprite.pivot = UIWidget.Pivot.Top;
            RightlampSprite.name = "RightlampSprite";
            RightlampSprite.depth = -1;
            btnClose = UICreate.createButton(RightlampSprite.gameObject, "", 0, 0, 154, 56, 28);
            btnClose.transform.localPosition = new Vector3(0, -46);
            btnClose.gameObject.name = "closeButton";
            btnClose.isClickSound = true;
            btnClose.styleName = "closeButton";

        }
        // Same find-or-create scheme for the four bottom sprites under "interlayer".
        if (go.transform.parent != null && gameObject.transform.parent.FindChild("interlayer") != null)
        {
            interlayer = gameObject.transform.parent.FindChild("interlayer").gameObject;
            interlayer.gameObject.SetActive(true);
            leftinterSprite = interlayer.transform.FindChild("leftinterSprite").gameObject.GetComponent<UISprite>(); ;
            RightinterSprite = interlayer.transform.FindChild("RightinterSprite").gameObject.GetComponent<UISprite>();
            lightinterSprite = interlayer.transform.FindChild("lightinterSprite").gameObject.GetComponent<UISprite>();
            bottomtitleSprite = interlayer.transform.FindChild("bottomtitleSprite").gameObject.GetComponent<UISprite>();
        }
        else
        {
            interlayer = UICreate.createGameObject(go.transform.parent.gameObject);
            interlayer.transform.localPosition = new Vector3(0, 0, -2);
            interlayer.name = "interlayer";
            leftinterSprite = UICreate.createUISprite(interlayer, "window_bg3_1");
            leftinterSprite.name = "leftinterSprite";
            leftinterSprite.pivot = UIWidget.Pivot.BottomLeft;
            leftinterSprite.depth = -1;
            leftinterSprite.transform.localScale = new Vector3(1, 1, 1);


            RightinterSprite = UICreate.createUISprite(interlayer, "window_bg3_1");
            RightinterSprite.name = "RightinterSprite";
            RightinterSprite.pivot = UIWidget.Pivot.BottomLeft;
            // Turning the same sprite 180° about Y mirrors it for the right-hand side.
            RightinterSprite.transform.localEulerAngles = new Vector3(0, 180, 0);
            RightinterSprite.depth = -1;
            RightinterSprite.transform.localScale = new Vector3(1, 1, 1);

            lightinterSprite = UICreate.createUISprite(interlayer, "window_bg3_2");
            lightinterSprite.name = "lightinterSprite";
            lightinterSprite.pivot = UIWidget.Pivot.Bottom;
            lightinterSprite.depth = -1;
            lightinterSprite.transform.localScale = new Vector3(1, 1, 1);


            bottomtitleSprite = UICreate.createUISprite(interlayer, "window_title2", 0, 0, null, MyUISettings.atlas4);
            bottomtitleSprite.type = UISprite.Type.Sliced;
            bottomtitleSprite.name = "bottomtitleSprite";
            bottomtitleSprite.pivot = UIWidget.Pivot.Top;
            bottomtitleSprite.depth = -1;
        }
        // The close handler is set again on every start, including for a reused button that
        // destroy hid.
        btnClose.gameObject.SetActive(true);
        btnClose.onClick = onClose;

        content = new GameObject("content");
        content.layer = go.layer;
        content.transform.parent = go.transform;
        content.transform.localPosition = new Vector3(0, -titleSpriteHeight, 0);
        content.transform.localScale = new Vector3(1, 1, 1);
        // Background is found or created by name like the other shared pieces; depth -3 then keeps
        // it behind the frame sprites at -1.
        if (go.transform.parent != null && gameObject.transform.parent.FindChild("Background") != null)
        {
            bg = gameObject.transform.parent.FindChild("Background").gameObject.GetComponent<UISlicedSprite>();
        }
        else {
            bg = NGUITools.AddWidget<UISlicedSprite>(go.transform.parent.gameObject);
            bg.name = "Background";
        }
        bg.depth = -3;
        bg.pivot = UIWidget.Pivot.TopLeft;
        bg.atlas = MyUISettings.atlas4;

        bg.gameObject.SetActive(true);
        titleSprite.gameObject.SetActive(true);
		
		// The drag moves only this window's transform; the sibling background and frame do not
		// follow it.
		UIDragObject drag = gameObject.AddComponent<UIDragObject>();
        drag.target = gameObject.transform;
        drag.dragEffect = UIDragObject.DragEffect.None;

        // Colliders are reused if present and are switched back on here, because destroy turns
        // them off on the shared pieces.
        boxTitle = titleSprite.gameObject.GetComponent<BoxCollider>();
        if (boxTitle == null) boxTitle = titleSprite.gameObject.AddComponent<BoxCollider>();
        boxBg = bg.gameObject.GetComponent<BoxCollider>();
        if (boxBg == null) boxBg = bg.gameObject.AddComponent<BoxCollider>();

        boxTitle.enabled = true;
        titleSprite.autoResizeBoxCollider = true;

        boxBg.enabled = true;
        bg.autoResizeBoxCollider = true;
		
	}
	protected virtual void OnStart () {
	}
	
	protected virtual void OnUpdate() {}
	
	/// <summary>
	/// destroy runs first; subclasses that override destroy, such as one that fires a cancel
	/// callback, are reached through here.
	/// </summary>
	public virtual void onClose(GameObject gameobject)
	{
        destroy();
        AudioUtil.playClickBtnSound();
	}
	public void setCloseBtnDepth(int d)
	{
        if (btnClose != null)
        {
            btnClose.setDepth(2);
        }
	}
	
	/// <summary>
	/// The y value is shifted down 28 for every caller; the background goes 8 above the window, and
	/// the frame keeps its own z of -2.
	/// </summary>
	public virtual void setLocation (float x, float y,float z = -10f)
	{
        y -= 28 ;
		transform.localPosition = new Vector3(x, y, z);
        
		if(bg!=null) {
            bg.transform.localPosition = new Vector3(x + bgPos.x, y + bgPos.y+8, z);
		}

        if (frameGo != null) {
            frameGo.transform.localPosition = new Vector3(x, y, -2);
        }
	}
	
	public void setBGStyle (string name)
	{
		if(bg!=null)
		{
			bg.atlas = UIUtil.GetAtlas(name);
			bg.spriteName = name;
		}
	}
	
	/// <summary>
	/// Before createChildren has made bg, the resize is stored in abm and applied by the next
	/// Update.
	/// </summary>
	public void setSize(int w, int h)
	{
		this.w = w;
		this.h = h;
        if (bg != null) changeSize();
        else abm = true;
	}
	
	/// <summary>
	/// abm is cleared even when the resize is skipped because btnClose or bg is missing.
	/// </summary>
	protected void changeSize()
	{
		abm = false;
		
		if(btnClose!=null)
		if(bg!=null) bg.SetDimensions(w, h);

	}

    /// <summary>
    /// The isShow guard makes repeated closes do nothing. The window name is reported to
    /// MainWinUtil before base teardown, then the shared sibling pieces are hidden rather than
    /// destroyed, so another window can reuse them.
    /// </summary>
    public override void destroy()
    {
        if (!isShow) return;
        //发送关闭窗口的通用消息
        MainWinUtil.closeWin(gameObject.name);
        base.destroy();

        if (btnClose != null) btnClose.gameObject.SetActive(false);
        if (bg != null) bg.gameObject.SetActive(false);
        if (titleSprite != null) titleSprite.gameObject.SetActive(false);
        if (boxBg != null) boxBg.enabled = false;
        if (boxTitle != null) boxTitle.enabled = false;
        if (interlayer != null) interlayer.gameObject.SetActive(false);
        if (frameGo != null) frameGo.gameObject.SetActive(false);
        if (titleUILabel != null)
        {
            titleUILabel.gameObject.SetActive(false);
        }
        title = "";

    }
	
    /// <summary>
    /// True only when no guide is running and no item tip is showing, and a 100-unit ray from the
    /// mouse first hits the map click collider or the parent's own collider. Clicks on the
    /// background or title-bar colliders hit those instead and do not count.
    /// </summary>
    bool HitOther()
    {
        if (NewBieManager.GetInstance().isGuiding) return false;

        if (UICamera.mainCamera != null && !Base_ItemDetailWindow.isShowTips)
        {
            RaycastHit hit;
            Ray ray = UICamera.mainCamera.ScreenPointToRay(Input.mousePosition);
            if (Physics.Raycast(ray, out hit, 100))
            {
                if (hit.collider != null && (GlobalVar.mapClickCollider == hit.collider || hit.collider.gameObject == transform.parent.gameObject))
                {
                    return true;
                }

                return false;
            }
            return false;
        }
        return false;
    }
    /// <summary>
    /// Public, so a subclass can override it; the OnUpdate hook runs last each frame, after any
    /// close.
    /// </summary>
    public virtual void Update()
    {
        if (abm)
        {
            changeSize();
        }
        // Each left-button press is checked once, on the frame it goes down.
        if (Input.GetMouseButtonDown(0) && HitOther() && isClickClose)
        {
            onClose(gameObject);
        }
        OnUpdate();
    }
}
