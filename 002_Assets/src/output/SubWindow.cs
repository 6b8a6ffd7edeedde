/*
 * Provides the shared frame for pop-up windows: background, title bar with name label, close
 * button, a decorative lower layer, and a content node that subclasses fill in. Start builds or
 * reuses these pieces, then calls the OnStart hook, positions the window and applies style and
 * size in OnLaterStart. The frame pieces are siblings under the window's parent, found by name and
 * reactivated if present, so windows sharing a parent reuse one frame. destroy hides these pieces
 * instead of deleting them. Update closes the window when a left click lands on the parent object
 * or on the map collider.
 */
using System;
using UnityEngine;
using AssemblyCSharp;

public class SubWindow : Popup
{
    public const String styleType = "SubWindowActvity";

    protected UISlicedSprite bg;
    protected UISprite titleSprite;
    protected Button btnClose;
    protected GameObject content;
    protected GameObject imageContain;
    protected GameObject frameGo;
    private BoxCollider boxTitle = null;
    private BoxCollider boxBg = null;
    /// <summary>
    /// Height of the title area. The content node is shifted down by this amount so that subclass
    /// widgets start below the title.
    /// </summary>
    private int titleSpriteHeight = 71;
    /// <summary>
    /// Text shown in the title label by OnLaterStart. Subclasses may replace it in OnStart, and
    /// destroy clears it.
    /// </summary>
    protected string abt = LanUtil.getValue(103007);
    protected string styleName = "SubWindow";

    /// <summary>
    /// Extra offset for the background relative to the window origin, added in setLocation.
    /// </summary>
    private Vector2 bgPos = Vector2.zero;
    private UIPanel frameUIpanel;
    protected UISprite RightlampSprite;
    protected UISprite titlenamediSprite;
    protected UILabel titlenameUILabel;
    protected GameObject interlayer;
    protected UISprite leftinterSprite;
    protected UISprite RightinterSprite;
    protected UISprite lightinterSprite;
    protected UISprite bottomtitleSprite;
    /// <summary>
    /// Lets a subclass turn off closing on outside clicks in Update.
    /// </summary>
    public bool isClickClose = true;


    /// <summary>
    /// The order matters. createChildren must build the frame and content before the subclass
    /// OnStart adds widgets to them, and OnLaterStart then styles the frame using the w and h that
    /// OnStart may have set.
    /// </summary>
    void Start()
    {
        MainWinUtil.startTime = Time.realtimeSinceStartup;
        isModel = false;
        resetReaderQ();
        createChildren();
        OnStart();
        setLocation(-w / 2, h / 2, -10f);
        OnLaterStart();
        transform.localScale = Vector3.one;
    }

    /// <summary>
    /// Sizes and places the frame parts from w and h. For example, with w 400 and h 250 the title
    /// sprite is 510×40 at x 200, y 15, and the lower decorations sit at y -143 with the bottom bar
    /// 440 wide.
    /// </summary>
    protected override void OnLaterStart()
    {
        base.OnLaterStart();
        setLocation(-w / 2, h / 2 + 0, -10f);
        bg.spriteName = Style.getValue(styleName, "bg");
        bg.atlas = UIUtil.GetAtlas(bg.spriteName);
        btnClose.setSize(60, 60);
        btnClose.setColliderSize(70, 70);

        btnClose.SetStyleName(Style.getValue(styleName, "closeStyle"));
        setCloseBtnDepth(getParentDepth() + 2);
        if (btnClose != null && btnClose.gameObject.activeSelf)
        {
            // Records the visible close button in NewBieUtil, so other code can reach it.
            NewBieUtil.closeBtn = btnClose;
        }
        titleSprite.SetDimensions(w + 110, 40);
        float lastPY = titleSprite.height / 2 - 5;
        titleSprite.transform.localPosition = new Vector3(w / 2, (float)lastPY, -0.01f);
        titleSprite.spriteName = Style.getValue(styleName, "bgTitle");
        titleSprite.atlas = UIUtil.GetAtlas(titleSprite.spriteName);

        RightlampSprite.transform.localPosition = new Vector3(titleSprite.localSize.x - 100, titleSprite.transform.localPosition.y - 0 + 1, -0.01f);
        titlenamediSprite.transform.localPosition = new Vector3(w / 2, titleSprite.transform.localPosition.y, -0.01f);
        leftinterSprite.transform.localPosition = new Vector3(-w / 2 + 10, -h / 2 - 18, -0.01f);
        RightinterSprite.transform.localPosition = new Vector3(w / 2 - 10, -h / 2 - 18, -0.01f);
        lightinterSprite.transform.localPosition = new Vector3(0, -h / 2 - 18, -0.01f);
        bottomtitleSprite.SetDimensions(w + 40, 20);
        bottomtitleSprite.transform.localPosition = new Vector3(0, -h / 2 - 18, -0.01f);

        titlenameUILabel.text = abt;

    }

    /// <summary>
    /// Raises the close button after the base class shows the window.
    /// </summary>
    public override void show()
    {
        base.show();
        setCloseBtnDepth(getParentDepth() + 2);
    }
    /// <summary>
    /// Looks for frameGo, interlayer and Background under the parent and reuses them when found.
    /// Otherwise it creates them there. The create path uses the parent object, so the window must
    /// already have one.
    /// </summary>
    protected void createChildren()
    {
        GameObject go = this.gameObject;
        this.gameObject.transform.localScale = new Vector3(1f, 1f, 1f);
        this.gameObject.transform.localPosition = Vector3.zero;

        // Reuse path: the pieces were deactivated by an earlier destroy and are switched back on
        // here.
        if (go.transform.parent != null && this.gameObject.transform.parent.FindChild("frameGo") != null)
        {
            frameGo = this.gameObject.transform.parent.FindChild("frameGo").gameObject;
            frameGo.gameObject.SetActive(true);
            titleSprite = frameGo.transform.FindChild("titleSprite").gameObject.GetComponent<UISprite>();
            RightlampSprite = frameGo.transform.FindChild("RightlampSprite").gameObject.GetComponent<UISprite>();
            btnClose = RightlampSprite.transform.FindChild("closeButton").gameObject.GetComponent<Button>();
        }
        else
        {
            frameGo = UICreate.createGameObject(go.transform.parent.gameObject, 0, 0, 0);
            frameGo.transform.localPosition = new Vector3(0, 0, -2);
            frameGo.name = "frameGo";
            titleSprite = NGUITools.AddWidget<UISprite>(frameGo);
            titleSprite.type = UISprite.Type.Sliced;
            titleSprite.name = "titleSprite";
            titleSprite.atlas = MyUISettings.atlas;
            titleSprite.transform.localScale = new Vector3(1f, 1f, 1f);

            RightlampSprite = UICreate.createUISprite(frameGo, "window_tittle_right");
            RightlampSprite.pivot = UIWidget.Pivot.Top;
            RightlampSprite.name = "RightlampSprite";
            btnClose = UICreate.createButton(RightlampSprite.gameObject, "", 0, 00, 154, 56, 28);
            btnClose.transform.localPosition = new Vector3(0f, -46f);
            btnClose.gameObject.name = "closeButton";
            btnClose.isClickSound = true;
            btnClose.styleName = "closeButton";
        }
        // Draw order within the frame: background -3, title -2, right lamp -1, name plate 0, name
        // label 1.
        RightlampSprite.depth = -1;
        titleSprite.depth = -2;

        if (frameGo.transform.FindChild("titlenamediSprite") != null)
        {
            titlenamediSprite = frameGo.transform.FindChild("titlenamediSprite").gameObject.GetComponent<UISprite>();
            titlenamediSprite.gameObject.SetActive(true);
        }
        else
        {
            titlenamediSprite = UICreate.createUISprite(frameGo, "window_title1_1");
            titlenamediSprite.name = "titlenamediSprite";
            titlenamediSprite.SetDimensions(330, 40);
        }
        titlenamediSprite.depth = 0;


        if (titlenamediSprite.transform.FindChild("titlenameUILabel") != null)
        {
            titlenameUILabel = titlenamediSprite.transform.FindChild("titlenameUILabel").gameObject.GetComponent<UILabel>();
            titlenameUILabel.gameObject.SetActive(true);
        }
        else
        {
            titlenameUILabel = UICreate.createLabelType(titlenamediSprite.gameObject, "", 123024, 0, 0, 1, 1, 20);
            titlenameUILabel.name = "titlenameUILabel";
        }
        titlenameUILabel.depth = 1;






        // Same reuse-or-create pattern for the decorative layer below the window. The right sprite
        // is the left image turned 180° about Y.
        BoxCollider col;
        if (go.transform.parent != null && this.gameObject.transform.parent.FindChild("interlayer") != null)
        {
            interlayer = this.gameObject.transform.parent.FindChild("interlayer").gameObject;
            interlayer.gameObject.SetActive(true);
            leftinterSprite = interlayer.transform.FindChild("leftinterSprite").gameObject.GetComponent<UISprite>();
            RightinterSprite = interlayer.transform.FindChild("RightinterSprite").gameObject.GetComponent<UISprite>();
            lightinterSprite = interlayer.transform.FindChild("lightinterSprite").gameObject.GetComponent<UISprite>();
            bottomtitleSprite = interlayer.transform.FindChild("bottomtitleSprite").gameObject.GetComponent<UISprite>();
        }
        else
        {
            interlayer = UICreate.createGameObject(go.transform.parent.gameObject, 0, 0, 0);
            interlayer.transform.localPosition = new Vector3(0, 0, -2);
            interlayer.name = "interlayer";

            leftinterSprite = UICreate.createUISprite(interlayer, "window_bg3_1");
            leftinterSprite.name = "leftinterSprite";
            leftinterSprite.pivot = UIWidget.Pivot.BottomLeft;
            leftinterSprite.transform.localScale = new Vector3(1f, 1f, 1f);

            RightinterSprite = UICreate.createUISprite(interlayer, "window_bg3_1");
            RightinterSprite.name = "RightinterSprite";
            RightinterSprite.pivot = UIWidget.Pivot.BottomLeft;
            RightinterSprite.transform.localEulerAngles = new Vector3(0, 180, 0);
            RightinterSprite.transform.localScale = new Vector3(1f, 1f, 1f);

            lightinterSprite = UICreate.createUISprite(interlayer, "window_bg3_2");
            lightinterSprite.name = "lightinterSprite";
            lightinterSprite.pivot = UIWidget.Pivot.Bottom;
            lightinterSprite.transform.localScale = new Vector3(1f, 1f, 1f);

            // Gives the light sprite a 500×150 collider centred 75 up, created only when the layer
            // is first built.
            lightinterSprite.autoResizeBoxCollider = true;
            col = lightinterSprite.gameObject.AddComponent<BoxCollider>();
            col.center = new Vector3(0, 75, 0);
            col.size = new Vector3(500, 150);

            bottomtitleSprite = UICreate.createUISprite(interlayer, "window_title2", 0.0f, 0.0f, null, MyUISettings.atlas4);
            bottomtitleSprite.type = UISprite.Type.Sliced;
            bottomtitleSprite.name = "bottomtitleSprite";
            bottomtitleSprite.pivot = UIWidget.Pivot.Top;
        }
        leftinterSprite.depth = -1;
        RightinterSprite.depth = -1;
        lightinterSprite.depth = -1;
        bottomtitleSprite.depth = -1;


        // The button was hidden by a previous destroy, so it is reactivated and rewired to onClose
        // each time.
        btnClose.gameObject.SetActive(true);
        btnClose.onClick = onClose;


        //content
        content = new GameObject("content");
        // content is a child of the window itself, not of the parent, so it moves and hides with
        // the window.
        content.layer = go.layer;
        content.transform.parent = go.transform;
        content.transform.localPosition = new Vector3(0, -titleSpriteHeight, 0);
        content.transform.localScale = new Vector3(1, 1, 1);

        // Holds background images slightly behind (z 0.3) the rest of the window's children.
        imageContain = UICreate.createGameObject(base.gameObject, 0, 0, 0);
        imageContain.name = "bgImagePanel";
        imageContain.transform.localPosition = new Vector3(0, 0, 0.3f);
        imageContain.transform.localScale = new Vector3(1, 1, 1);

        // Reuses or creates the sliced background next to the window under the parent.
        // OnLaterStart later replaces its sprite from the style table.
        if (go.transform.parent != null && this.gameObject.transform.parent.FindChild("Background") != null)
        {
            bg = this.gameObject.transform.parent.FindChild("Background").gameObject.GetComponent<UISlicedSprite>();
        }
        else
        {
            bg = NGUITools.AddWidget<UISlicedSprite>(go.transform.parent.gameObject);
            bg.name = "Background";
        }
        bg.depth = -3;
        bg.pivot = UIWidget.Pivot.TopLeft;
        bg.atlas = MyUISettings.atlas4;
        bg.gameObject.SetActive(true);

        titleSprite.gameObject.SetActive(true);
        // Dragging the window object moves the window's own transform, with no easing.
        UIDragObject drag = base.gameObject.AddComponent<UIDragObject>();
        drag.target = this.gameObject.transform;
        drag.dragEffect = UIDragObject.DragEffect.None;

        // Adds colliders only if missing. Enabling them again here reverses the disabling done in
        // destroy.
        boxTitle = titleSprite.gameObject.GetComponent<BoxCollider>();
        if (boxTitle == null) boxTitle = titleSprite.gameObject.AddComponent<BoxCollider>();
        boxBg = bg.gameObject.GetComponent<BoxCollider>();
        if (boxBg == null) boxBg = bg.gameObject.AddComponent<BoxCollider>();

        boxTitle.enabled = true;
        titleSprite.autoResizeBoxCollider = true;
        boxBg.enabled = true;
        bg.autoResizeBoxCollider = true;
    }


    /// <summary>
    /// Hook for subclasses to build their content. It runs inside Start after the frame exists.
    /// </summary>
    protected virtual void OnStart()
    {

    }

    /// <summary>
    /// Hook that runs at the end of every Update.
    /// </summary>
    protected virtual void OnUpdate()
    {

    }

    /// <summary>
    /// Shared by the close button and outside clicks: it destroys the window, then plays the click
    /// sound.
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

    public void setCloseBtnSize(int wide, int high)
    {
        if (btnClose != null)
        {
            btnClose.setSize(wide, high);
        }
    }

    /// <summary>
    /// Uses btnClose directly, so it must be called after createChildren.
    /// </summary>
    public void setCloseBtnPositon(float x, float y, float z)
    {
        btnClose.transform.localPosition = new Vector3(x, y, z);
    }
    public void setBgnameactive(bool isactive)
    {
        if (titlenamediSprite != null) titlenamediSprite.gameObject.SetActive(isactive);
    }
    /// <summary>
    /// Shifts y down by 28, then places the background 8 above the window (plus bgPos) and frameGo
    /// at the same x and y with z -2. For example, with w 400 and h 250, Start gives (-200, 97) for
    /// the window and (-200, 105) for bg.
    /// </summary>
    public virtual void setLocation(float x, float y, float z = -10f)
    {
        y = y - 28;
        base.transform.localPosition = new Vector3(x, y, z);

        if (bg != null)
        {
            bg.transform.localPosition = new Vector3(x + bgPos.x, y + bgPos.y + 8, z);
        }
        if (frameGo != null)
        {
            frameGo.transform.localPosition = new Vector3(x, y, -2);
        }
    }

    /// <summary>
    /// The atlas is looked up from the sprite name, so the name must exist in some atlas UIUtil
    /// knows.
    /// </summary>
    public void setBGStyle(String name)
    {
        if (bg != null)
        {
            bg.atlas = UIUtil.GetAtlas(name);
            bg.spriteName = name;
        }
    }

    /**
     * 设置窗口大小
	 * @param w
	 * @param h
	 */
    public void setSize(int w, int h)
    {
        // If bg does not exist yet, the abm flag is set so Update applies the size once it does.
        this.w = w;
        this.h = h;
        if (bg != null) changeSize(); else
        {
            abm = true;
        }
    }

    /// <summary>
    /// Clears the pending flag even if the resize is skipped because btnClose or bg is still null.
    /// </summary>
    protected void changeSize()
    {
        abm = false;

        if (btnClose != null) if (bg != null) bg.SetDimensions(w, h);
    }

    /// <summary>
    /// Does nothing unless the window is shown. It closes the window by its GameObject name, then
    /// hides the shared frame pieces and disables their colliders so createChildren can reuse them.
    /// </summary>
    public override void destroy()
    {
        if (!isShow) return;
        MainWinUtil.closeWin(gameObject.name);


        base.destroy();
        if (btnClose != null) btnClose.gameObject.SetActive(false);
        if (bg != null) bg.gameObject.SetActive(false);
        if (titleSprite != null) titleSprite.gameObject.SetActive(false);
        if (boxBg != null) boxBg.enabled = false;
        if (boxTitle != null) boxTitle.enabled = false;
        if (interlayer != null) interlayer.gameObject.SetActive(false);
        if (titlenamediSprite != null) titlenamediSprite.gameObject.SetActive(false);
        if (frameGo != null) frameGo.gameObject.SetActive(false);
        abt = "";
    }

    /// <summary>
    /// Returns false during a guide, or while a detail tip is shown. Otherwise it casts a ray from
    /// the mouse 100 units and is true only if the first hit is the map click collider or the
    /// window's parent object.
    /// </summary>
    private bool HitOther()
    {
        if (NewBieManager.GetInstance().isGuiding) return false;

        if (UICamera.mainCamera != null && !Base_ItemDetailWindow.isShowTips)
        {
            RaycastHit hitInfo;
            Ray ray = UICamera.mainCamera.ScreenPointToRay(Input.mousePosition);

            if (Physics.Raycast(ray, out hitInfo, 100f))
            {
                if (hitInfo.collider != null && (GlobalVar.mapClickCollider == hitInfo.collider || hitInfo.collider.gameObject == gameObject.transform.parent.gameObject))
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
        }
        return false;
    }

    /// <summary>
    /// Applies a pending resize, then closes on a left-button press that HitOther accepts while
    /// isClickClose is set. The subclass OnUpdate runs after both.
    /// </summary>
    public virtual void Update()
    {
        if (abm) {
            changeSize();
        }
        if (Input.GetMouseButtonDown(0) && HitOther() && isClickClose)
        {
            onClose(gameObject);
        }
        OnUpdate();
    }
}
