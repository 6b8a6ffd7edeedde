/*
 * Shows a single shared confirmation alert. Callers set the static options, get the one instance
 * from getInstance and call showWindow, which stores the text and callbacks in static fields. When
 * the component first starts, initUI builds the message label and OK/cancel buttons from those
 * statics, so layout options must be set before that first start; after that only the label text
 * is updated. OK (or holding Space) runs callback, cancel runs closeBack, and an alert with no
 * callback can close itself on a countdown. destroy fires closeBack for the other ways of closing
 * and resets the layout and button options for the next alert.
 */
using UnityEngine;
using AssemblyCSharp;
public class MyAlert : NewSubWindow
{
    /// <summary>
    /// Parent depth given to setParentDepth, taken from showWindow's depth argument (480 by
    /// default).
    /// </summary>
    private int windowDepth = 0;
    /// <summary>
    /// Countdown ticks left for an alert without a callback; destroy sets it to 8, so later alerts
    /// of that kind close themselves after the countdown.
    /// </summary>
    public int closeTime = 0;
	
    /// <summary>
    /// Loaded from LanUtil at class load and reloaded in OnStart and destroy, so custom button text
    /// set by a caller lasts only until the window closes.
    /// </summary>
    public static string OK_STR = LanUtil.getValue(103004);
	public static string CANCEL_STR = LanUtil.getValue(103005);
	public static int spaceY = 8;
	public static int spaceX = 0;
	public static int buttonWidth = 85;
	public static bool showClose = true;
	public static int txtHeight = 150;
	public static int txtYOffset = 0;
    public static NGUIText.Alignment align = NGUIText.Alignment.Left;

    private static UILabel desLabel;
    
    private static string descString = "";
    private static string titleStr = "";
    public static bool isWinShow = false;
    /// <summary>
    /// cancelEnable and okBtnLeft are only read in initUI, so they affect the buttons built on the
    /// first start.
    /// </summary>
    public static bool cancelEnable = false;
    public static bool okBtnLeft = false;
    
    public delegate void ConfirmCallback();
    public enum Style { BUTTON2 = 2 }
	public static ConfirmCallback callback;
	public static ConfirmCallback closeBack;
	public static bool OKCloseWindow = true;
	
	/// <summary>
	/// Single shared window created by getInstance and returned for every later alert.
	/// </summary>
	private static MyAlert instance;
	
	private Button okBtn;
	
	private int fontSize;
    protected override void OnStart()
    {
        if (string.IsNullOrEmpty(OK_STR)) OK_STR = LanUtil.getValue(103004);
        if (string.IsNullOrEmpty(CANCEL_STR)) CANCEL_STR = LanUtil.getValue(103005);
        this.z = -900;
        initUI();
        setBGStyle("window_bg");
    }

    void initUI()
    {
        btnClose.gameObject.SetActive(showClose);
        this.gameObject.name = "myAlert";
        // When Start runs after the first showWindow, this fixed 500×320 size replaces the w and h
        // that showWindow stored.
        setSize(500, 320);
        UISprite borderBG = UICreate.createUISprite(content, "board2", 15, -40);
        borderBG.SetDimensions(470, 200);
        borderBG.pivot = UIWidget.Pivot.TopLeft;
        borderBG.transform.localPosition = new Vector3(15, -40, 0);
        desLabel = UICreate.createLabelType(borderBG.gameObject, "", 101, 0, 0, 1, 1, 20);
        desLabel.pivot = UIWidget.Pivot.TopLeft;
        desLabel.transform.localPosition = new Vector3(18, -26, 0);
        desLabel.effectStyle = UILabel.Effect.None;
        desLabel.gameObject.AddComponent<HreflLabel>();
        // The bracketed hex prefix is an NGUI colour tag, applied again each time the text is set.
        desLabel.text = "[3c646e]" + descString;
        desLabel.gameObject.name = "desLabel";
        desLabel.alignment = align;
        desLabel.fontSize = fontSize;
        desLabel.multiLine = true;
        desLabel.spacingX = spaceX;
        desLabel.spacingY = spaceY;
        desLabel.overflowMethod = UILabel.Overflow.ShrinkContent;
        // With w = 500 the text area is 435 wide; ShrinkContent scales long text down to fit that
        // box instead of overflowing.
        desLabel.SetDimensions(w - 65, txtHeight);
        okBtn = UICreate.createButton(content, "button", 0, 0, 154, 56, 28);
        okBtn.styleName = "ButtonSure";
        okBtn.gameObject.name = "okBtn";
        okBtn.setText(OK_STR);
        // Default single-button position, centred: with w = 500 and h = 320 it lands at (250,
        // -275).
        okBtn.setLocation(w / 2, -h + 45, -10);
        okBtn.setDepth(1);
        okBtn.setSize(154, 56);
        okBtn.isClickSound = true;
        okBtn.onClick = onBtnClick;
        // With no callback the OK button is hidden, so the alert closes only through the close
        // button, a click-away, or the countdown.
        okBtn.gameObject.SetActive(callback != null);

        Button btnCancel = UICreate.createButton(content, "button", 0, 0, 154, 56, 28);
        btnCancel.styleName = "ButtonCancel";
        btnCancel.setText(CANCEL_STR);
        btnCancel.gameObject.name = "cancelBtn";
        btnCancel.setDepth(1);
        btnCancel.setSize(154, 56);
        btnCancel.isClickSound = true;
        btnCancel.onClick = onCancelBtnClick;
        btnCancel.gameObject.SetActive(cancelEnable);

        // Two-button layout puts the buttons at x 160 and 340; okBtnLeft decides which button
        // takes the left slot.
        if (cancelEnable == true)
        {
            if (okBtnLeft == true)
            {
                okBtn.setLocation(160, -276, -10);
                btnCancel.setLocation(340, -276, -10);
            }
            else
            {
                okBtn.setLocation(340, -276, -10);
                btnCancel.setLocation(160, -276, -10);
            }
        }
    }

    protected override void OnLaterStart()
    {
        base.OnLaterStart();
        updateReaderQ(3650);
        okBtn.updateLabelZ(0);
        // Keeps the shared transparent backdrop one depth level below this window.
        PopupUtil.updateTransparentBgDepth(getParentDepth() - 1);
    }
	
    /// <summary>
    /// 显示窗口
    /// </summary>
    public void showWindow(string desc,ConfirmCallback _callback =null,string title ="",ConfirmCallback _closeBack = null,int RenderQValue = 0, bool isColor = false,int fontsize = 24,int w = 450,int h= 250,int depth = 480,bool isShowTitle = true)
	{
        // A second alert while one is showing is dropped, not queued.
        if (isWinShow)
        {
            return;
        }

        show();
        windowDepth = depth;
        setParentDepth(windowDepth);
        isWinShow = true;
        callback = _callback;
        closeBack = _closeBack;
        descString = desc;
        // An empty title is replaced by the LanUtil default only when the title is shown.
        if (isShowTitle)
        {
            if (title == "")
            {
                title = LanUtil.getValue(103007);
            }
            titleStr = title;
        }
        else {
            titleStr = title;
        }
        fontSize = fontsize;
        // On the first show the label does not exist yet; initUI applies descString when it builds
        // the label.
        if (desLabel != null)desLabel.text = "[3c646e]" + descString;
        if (_callback == null)
        {
            // The auto-close countdown starts only for alerts with no callback and a positive
            // closeTime, and IsInvoking stops a second repeating timer from being started.
            if (closeTime > 0 && !IsInvoking("CloseCountDown"))
                InvokeRepeating("CloseCountDown", 1, 1);
        }

        this.h = h;
        // Width has a floor of 450: w = 300 gives 450, w = 600 stays 600.
        this.w = w >= 450 ? w : 450;

    }

    /// <summary>
    /// Swaps the text and both callbacks on the open window without re-showing it or starting a
    /// countdown.
    /// </summary>
    public void ChangeDes(string desc, ConfirmCallback _callback = null, ConfirmCallback _closeBack = null) {
        callback = _callback;
        closeBack = _closeBack;

        setDesc(desc);
    }

	protected override void OnUpdate()
    {
        base.OnUpdate();
        // GetKey is true every frame while Space is held, so this acts like pressing OK.
        if (Input.GetKey(KeyCode.Space))
        {
            onBtnClick(null);
        }
		
	}

    void CloseCountDown() {
        // The timer first fires after 1 s and then every second, so the window closes on tick
        // closeTime + 1: with closeTime = 3 the values are 2, 1, 0, -1 and destroy runs on the
        // fourth tick.
        if ((--closeTime) < 0)
        {
            if (IsInvoking("CloseCountDown")) CancelInvoke("CloseCountDown");
            destroy();
        }
    }
	private void onBtnClick(GameObject gameObject)
	{
		// Clearing closeBack before destroy stops destroy from firing the cancel handler on an OK
		// click.
		if(OKCloseWindow)
		{
            closeBack = null;
            destroy();
		}
        // Without OKCloseWindow the window stays open and callback is kept, so OK or Space can
        // trigger it again.
        if (callback != null)
		{
		    callback();
		}
		if(OKCloseWindow)
		{
			callback = null;
		}
	}
	
	private void onCancelBtnClick(GameObject gameObject)
	{
        //如果是取消按钮，执行回调
        if (closeBack != null)
		{
			// Cleared right after running, so the destroy below does not call it a second time.
			closeBack();
			closeBack = null;
		}
        destroy();
	}
	
	public override void destroy()
    {
        // Repeated closes (countdown, click-away, buttons) do nothing once the window is hidden.
        if (!isShow) return;
        if(closeBack != null)
		{
			// Closing by the close button, countdown or click-away counts as cancel only while the
			// cancel text is still the default one.
			if(CANCEL_STR==LanUtil.getValue(103005))
			{
				closeBack();
			}
		}

        closeTime = 8;
        CancelInvoke("CloseCountDown");
		// These after-close defaults (spaceY 4, txtHeight 106) are not the field initialisers (8
		// and 150).
		spaceY = 4;
		buttonWidth = 85;
		
        isWinShow  = false;
        showClose = true;
        OK_STR = LanUtil.getValue(103004);
        CANCEL_STR = LanUtil.getValue(103005);
		cancelEnable = false;
		okBtnLeft = false;
        txtHeight = 106;
        txtYOffset = 0;
        if (desLabel != null) desLabel.text = "";
        descString = "";
        titleStr = "";
        closeBack = null;
        PopupUtil.updateTransparentBgDepth(14);
        base.destroy();
    }

    public void setDesc(string desc) {
        descString = desc;
        if (desLabel != null) desLabel.text = "[3c646e]" + descString;
    }
	
	/// <summary>
	/// Created lazily on a new GameObject; Unity's == null also treats a destroyed component as
	/// null, so a new one is made in that case.
	/// </summary>
	public static MyAlert getInstance()
	{
		if(instance==null)
		{
			GameObject gameObject = new GameObject();
			instance = gameObject.AddComponent<MyAlert>();
			gameObject.name = "myAlert";
		}
		return instance;
	}
}
