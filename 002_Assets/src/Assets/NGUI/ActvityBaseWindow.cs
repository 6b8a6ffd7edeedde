/*
 * Base for activity-style popup windows: on Start it registers an ActvityBaseMediator with
 * AppFacade, builds the shared chrome (lantern sprite with close button, full-screen background
 * image, title label), then runs the subclass hook OnStart and lays itself out in OnLaterStart.
 * The chrome objects are created as siblings under the window's parent and found again by name, so
 * a later activity window under the same parent reuses them instead of creating duplicates.
 * destroy only deactivates that chrome, and refreshBg lays it out again when a window is shown
 * again. Sizing goes through setSize, which defers to Update through the abm flag while the
 * background does not exist yet.
 */
using UnityEngine;

public class ActvityBaseWindow : Popup {

    #region 窗口切换优化变量
    AssemblyCSharp.ActvityBaseMediator mediator = null;
    #endregion

    protected const string styleType = "WindowActvity";   //窗口样式
    protected Image bg;
    protected Button btnClose;//右上角关闭按钮
    protected UISprite RightlampSprite;//右上角大灯笼样式

    //崖柏属性
    protected DragonPowerPanel dragonPowerPanel;
    //仙师属性
    protected RosefinchPowerPanel rosefinchPowerPanel;
    //猛虎属性
    protected TigerPowerPanel TigerPowerPanel;

    private int titleSpriteHeight = 71;    //头部样式长度
    protected string styleName = "window";    //默认样式

    public bool isStatic = true;    //背景是否是静止的

    private Vector2 bgPos = Vector2.zero;

    protected GameObject content;
    protected GameObject imageContain;
    protected GameObject frameGo;

    protected UILabel titlenameUILabel;

    private void Start()
    {
        // The mediator is registered before any children are built, so it is already registered by
        // the time subclass OnStart code runs.
        mediator = new AssemblyCSharp.ActvityBaseMediator(this);
        AssemblyCSharp.AppFacade.getInstance().RegisterMediator(mediator);
        //优化时加入开始运行时间
        AssemblyCSharp.MainWinUtil.startTime = Time.realtimeSinceStartup;

        isModel = false;
        resetReaderQ();
        // Order matters: createChildren must run first because OnStart hooks and OnLaterStart use
        // content, bg, btnClose and titlenameUILabel; the setLocation here is overridden by the
        // one in OnLaterStart.
        createChildren();
        OnStart();
        this.setLocation(-w / 2, h / 2, -10);
        OnLaterStart();
        transform.localScale = Vector3.one;
    }

    protected override void OnLaterStart()
    {
        base.OnLaterStart();
        int index = 0;
        bgPos = new Vector2(0, 10);
        // Raises the window 70 units above the plain centred position, and setLocation then
        // subtracts 55. Example: w=800, h=570 gives x=-400 and y=355, so the final local y is 300.
        this.setLocation(-w / 2, h / 2 + 60+10, -10);
        titlenameUILabel.text = titleRes;
        btnClose.setSize(76, 60);
        btnClose.setColliderSize(73,73);
        setCloseBtnDepth(getParentDepth() + 2);

		bool ddd=string.IsNullOrEmpty (titleRes);
    }

    public override void show()
    {
        base.show();
        setCloseBtnDepth(getParentDepth() + 2);
    }

    //刷新背景（当关闭window再打开时）
    public void refreshBg()
    {
        // Runs setSize again with the current size so the 500–600 height rule and the deferred
        // resize apply again, then repeats the OnLaterStart layout and reshows the background that
        // destroy hid.
        setSize(w, h);
        OnLaterStart();
        if (bg != null) bg.gameObject.SetActive(true);
    }

    
    public void _refreshBg()
    {
        // Deactivates and then reactivates the background in one step, so its disable and enable
        // handlers run again; does nothing if there is no background.
        if (bg != null) 
        {
            bg.gameObject.SetActive(false);
            bg.gameObject.SetActive(true);
        }
    }

    public void setCloseBtnDepth(int d)
    {
        // Only acts when the close button exists; it is given depth 2 whatever value is passed.
        if (btnClose != null)
        {
            btnClose.setDepth(2);
        }
    }

    protected virtual void OnStart()
    {

    }

    protected virtual void OnUpdate()
    {
    }

    /// <summary>
    /// 创建基本子元素
    /// </summary>
    protected void createChildren()
    {
		GameObject parent = gameObject;
		gameObject.transform.localScale = new Vector3(1, 1, 1);
		gameObject.transform.localPosition = Vector3.zero;
		
		// Reuse path: if an earlier activity window left the lantern sprite under the same parent,
		// it is reactivated and its child closeButton is reused; otherwise both are created under
		// the parent and named so they can be found next time.
		if(gameObject.transform.parent != null && gameObject.transform.parent.FindChild("ActivityRightlampSprite")!=null)
		{
			RightlampSprite=gameObject.transform.parent.FindChild("ActivityRightlampSprite").gameObject.GetComponent<UISprite>();
			RightlampSprite.transform.localPosition = new Vector3(515, 200);
			RightlampSprite.gameObject.SetActive(true);
			btnClose=RightlampSprite.transform.FindChild("closeButton").gameObject.GetComponent<Button>();
			
		}else{
			RightlampSprite = UICreate.createUISprite(gameObject.transform.parent.gameObject, "bghd_4", 515, 200, null, null);
			RightlampSprite.pivot = UIWidget.Pivot.Top;
			RightlampSprite.name = "ActivityRightlampSprite";
			RightlampSprite.depth = -1;
			RightlampSprite.transform.localPosition = new Vector3(515, 200);
			
			UICreate.createUISprite(RightlampSprite.gameObject, "bghd_3", 0, 60, null, null);
			
			btnClose = UICreate.createButton(RightlampSprite.gameObject, "", 0, 0, 154, 56, 28);
			btnClose.name = "closeButton";
			btnClose.isClickSound = true;
			btnClose.styleName = "ActvityBasecloseButton";
		}
        

		// Both paths end with the close button at the same local offset, active, and wired to
		// onClose, which replaces any earlier onClick.
		btnClose.transform.localPosition = new Vector3 (0, 28);
        btnClose.gameObject.SetActive(true);
        btnClose.onClick = onClose;
		
        content = new GameObject("content");
        content.layer = parent.layer;
        content.transform.parent = parent.transform;
        // content is shifted down by titleSpriteHeight (71) so subclass widgets start below the
        // header strip.
        content.transform.localPosition = new Vector3(0, -titleSpriteHeight, 0);
		
        content.transform.localScale = new Vector3(1, 1, 1);
		
        imageContain = UICreate.createGameObject(gameObject, 0, 0, 0);
        imageContain.name = "bgImagePanel";
        imageContain.transform.localPosition = new Vector3(0, 0, 0.3f);
        imageContain.transform.localScale =Vector3.one;
		
		

		//设置背景底图
		if(gameObject.transform.parent != null && gameObject.transform.parent.FindChild("ActvityBaseBackground")!=null)
		{
			// A background found by name is reused as it is; only a newly created one gets depth
			// -3, the 1136×634 size and the name used for lookup.
			bg =gameObject.transform.parent.FindChild("ActvityBaseBackground").gameObject.GetComponent<Image>();
			
			
		}else{
			bg = UICreate.createImage(gameObject.transform.parent.gameObject, UrlManager.GetImagesPath("bg/bghd_1.png"), 0, 0, 1136, 634);
			bg.setDepth(-3);
			bg.setEnable(true, false);
			bg.isChangeColor = false;
			bg.name = "ActvityBaseBackground";
		}
        // Activated on both paths because destroy deactivates it.
        bg.gameObject.SetActive(true);

		if(gameObject.transform.parent != null && gameObject.transform.parent.FindChild("ActivitytitlenameUILabel")!=null)
		{
			titlenameUILabel = gameObject.transform.parent.FindChild("ActivitytitlenameUILabel").gameObject.GetComponent<UILabel>();
			titlenameUILabel.transform.localPosition = new Vector3(0, 242);
			titlenameUILabel.gameObject.SetActive(true);
		}else{
			// A new title label is made a child of the background image, at y 242.
			titlenameUILabel = UICreate.createLabelType(bg.gameObject, "", 133024, 0, 242, 1, 1, 20);
			titlenameUILabel.depth = 1;
			titlenameUILabel.name = "ActivitytitlenameUILabel";
		}

    }
    
    /// <summary>
    /// 按需要控制子元素
    /// </summary>
    /// <param name="isSta"></param>
    public void setWidgetsAreStatic(bool isSta)
    {
    }

    /// <summary>
    /// 设置窗口大小
    /// </summary>
    /// <param name="w"></param>
    /// <param name="h"></param>
    public void setSize(int w, int h)
    {

        this.w = w;
        // Any height strictly between 500 and 600 is snapped to 570. For example, 550 becomes 570,
        // while 500 and 600 stay as given.
        this.h = (h > 500 && h < 600) ? 570 : h;

        // Without a background yet, abm is set so that Update calls changeSize on a later frame;
        // changeSize itself only clears the flag.
        if (bg != null)
            changeSize();
        else
        {
            abm = true;
        }

    }

    /// <summary>
    /// 设置位置
    /// </summary>
    /// <param name="x"></param>
    /// <param name="y"></param>
    public virtual void setLocation(float x, float y, float z = -10)
    {
        // The window itself sits 55 units below the requested y. The background is placed at
        // bgPos, which OnLaterStart sets to (0,10), and frameGo, when present, at the unshifted x
        // and y.
        transform.localPosition = new Vector3(x, y-55, z);
        if (bg != null)
        {
            bg.setLocation(bgPos.x, bgPos.y, z);
        }
        if(frameGo!=null )
        {
            frameGo.transform.localPosition = new Vector3(x, y, -2);
        }
    }

    //设置BG位置
    public void SetBGLocation(float x, float y, float z = -10)
    {
        if (bg != null)
        {
            bg.setLocation(x, y, z);
        }
    }


    /// <summary>
    /// 调整大小
    /// </summary>
    protected void changeSize()
    {
        abm = false;
    }

    //关闭窗口
    public virtual void onClose(GameObject gameobject)
    {
        
        destroy();
        AudioUtil.playClickBtnSound();
    }

    public override void destroy()
    {
        // Returns early when the window is already hidden, so repeated calls do nothing.
        if (!isShow) return;
        AssemblyCSharp.MainWinUtil.closeWin(base.gameObject.name);
        base.destroy();
        // The shared chrome is only deactivated, not destroyed, so the next activity window under
        // the same parent finds and reuses it; styleName then returns to the default.
        if (btnClose != null) btnClose.gameObject.SetActive(false);
        if (bg != null) bg.gameObject.SetActive(false);
        if(RightlampSprite!=null)RightlampSprite.gameObject.SetActive(false);
		if(titlenameUILabel!=null)titlenameUILabel.gameObject.SetActive(false);
        styleName = "window";
    }

    public virtual void Update()
    {
        // Retries the deferred resize each frame until abm is cleared, then runs the subclass
        // per-frame hook.
        if (abm)
        {
            changeSize();
        }
        OnUpdate();
    }

    public void SetPowerdata()
    {
        // If the list is not loaded yet, this sends the S_getYuling notification instead of
        // filling the panels, so panels are only initialised by a call made after the list exists.
        // The tiger panel is not touched here.
        if (ActivityManager.GetInstance().YulingList==null)
        {
            AssemblyCSharp.AppFacade.getInstance().SendNotification("S_getYuling");
        }
        else
        {
            if (dragonPowerPanel != null)
                dragonPowerPanel.Initdata();

            if (rosefinchPowerPanel != null)
                rosefinchPowerPanel.Initdata();
        }
      
    }

    
}
