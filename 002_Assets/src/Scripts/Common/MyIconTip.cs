/*
 * Shows a confirm dialog with a description and the icon of one item. showWindow stores the text,
 * callbacks and an optional ToolVO, and initUI builds the label, icon and buttons from them. The
 * icon is filled in initUI, and also in showWindow when it already exists, so a reused window
 * shows the new item. Confirm and cancel invoke their static callbacks and end in destroy, which
 * may run closeBack, resets the shared options and sets the transparent background depth to 14.
 */
using UnityEngine;

public class MyIconTip : SubWindow
{
    /// <summary>
    /// These static options are shared by all callers and restored in destroy, so settings made
    /// before showWindow last for one showing.
    /// </summary>
    public static string OK_STR = LanUtil.getValue(103004);
    public static string CANCEL_STR = LanUtil.getValue(103005);
    public static int spaceY = 4;
    public static int buttonWidth = 85;
    public static bool showClose = true;
    public static int txtHeight = 106;
    public static int txtYOffset = 0;    	//在原位置基础上要偏移的坐标
    public static NGUIText.Alignment align = NGUIText.Alignment.Center;
    public delegate void ConfirmCallback();

    private static UILabel desLabel;

    public static ConfirmCallback callback;
    public static ConfirmCallback closeBack;

    private static MyIconTip instance;

    static string descString = "";
    static string titleStr = "";
    public static bool isWinShow = false;
    public static bool cancelEnable = false;
    public static bool okBtnLeft = false;

    Button okBtn;
    bool _isColor;


    int fontSize;

    int ReaderQValue = 0;

    int windowDepth = 0;
    /// <summary>
    /// Built in initUI and null before then, which is why showWindow checks it before filling it.
    /// </summary>
    private ToolImage m_tooleImage;
    private ToolVO m_vo;

    /// <summary>
    /// Seconds for the auto-close countdown, used only without a callback; destroy sets it to 8.
    /// </summary>
    public int closeTime = 0;
    public MyIconTip()
    {

    }

    protected override void OnStart()
    {
        if (string.IsNullOrEmpty(OK_STR)) OK_STR = LanUtil.getValue(103004);

        if (string.IsNullOrEmpty(CANCEL_STR)) CANCEL_STR = LanUtil.getValue(103005);

        z = -900;
        initUI();

        setBGStyle("window_bg");
    }

    /// <summary>
    /// Builds the window from w, h, fontSize, descString, callback, cancelEnable and m_vo as stored
    /// by showWindow.
    /// </summary>
    private void initUI()
    {
        btnClose.gameObject.SetActive(showClose);
        name = "MyIconTip";
        setSize(w, h);
        UISprite board = UICreate.createUISprite(content, "board9", 200, -40, null, null);
        bg.atlas = board.atlas;
        board.SetDimensions(w - 50, h - 100);
        desLabel = UICreate.createLabel(board.gameObject, "label", 0, 0, 100, 30, 20);
        if (_isColor)
        {
            desLabel.effectStyle = UILabel.Effect.None;
        }
        desLabel.gameObject.AddComponent<HreflLabel>();
        desLabel.text = descString;
        desLabel.name = "desLabel";
        desLabel.pivot = UIWidget.Pivot.Center;
        desLabel.transform.localPosition = new Vector3(0, 55);
        desLabel.alignment = align;
        desLabel.fontSize = fontSize;
        desLabel.multiLine = true;
        desLabel.spacingY = spaceY;
        desLabel.overflowMethod = UILabel.Overflow.ShrinkContent;
        desLabel.SetDimensions(w - 65, txtHeight);
        okBtn = UICreate.createButton(content, "button", 0, 0, 154, 56, 28);
        okBtn.styleName = "ButtonSure";
        okBtn.name = "okBtn";
        okBtn.setText(MyAlert.OK_STR);
        okBtn.setLocation(w / 2, -185, -10);
        okBtn.setDepth(1);
        okBtn.setSize(154, 56);
        okBtn.isClickSound = true;
        okBtn.onClick = onBtnClick;
        // The confirm button appears only when a callback was supplied.
        okBtn.gameObject.SetActive(callback != null);

        Button btn_cancel = UICreate.createButton(content, "button", 0, 0, 154, 56, 28);
        btn_cancel.setText(MyAlert.CANCEL_STR);
        btn_cancel.name = "cancelBtn";
        btn_cancel.setLocation(w / 2, -185, -10);
        btn_cancel.setDepth(1);
        btn_cancel.setSize(154, 56);
        btn_cancel.isClickSound = true;
        btn_cancel.onClick = onCancelBtnClick;
        btn_cancel.gameObject.SetActive(cancelEnable);
        m_tooleImage = UICreate.create<ToolImage>(board.gameObject, 11, -37,0);
        m_tooleImage.setDepth(2);
        if (m_vo != null)
        {
            m_tooleImage.Value = m_vo;
            m_tooleImage.cellType = PackConfig.cellClickType.DEFAULT;
            // The first argument is the counts from PackListUtil's drag info for this item id, and
            // the second is the counts carried by the given ToolVO.
            m_tooleImage.SetNeedCount((int)PackListUtil.getInstance().getDragInfoVO(m_vo.id, true).counts, m_vo.counts);
        }

        // When cancel is shown, the buttons split to w/4 and w*3/4 (100 and 300 for w=400), and
        // okBtnLeft puts confirm at the left one.
        if (cancelEnable)
        {
            if (okBtnLeft)
            {
                okBtn.setLocation(w / 4, -185, -10);
                btn_cancel.setLocation(w * 3 / 4, -185, -10);
            }
            else
            {
                okBtn.setLocation(w * 3 / 4, -185, -10);
                btn_cancel.setLocation(w / 4, -185, -10);
            }

        }
    }

    /// <summary>
    /// Raises the parent depth by 5, then puts the transparent background one below the parent
    /// depth read back, so the backdrop sits under this dialog.
    /// </summary>
    protected override void OnLaterStart()
    {
        base.OnLaterStart();
        if (ReaderQValue == 0) updateReaderQ(3500);
        okBtn.updateLabelZ(0);
        setParentDepth(getParentDepth()+5);
        PopupUtil.updateTransparentBgDepth(getParentDepth()-1);
        titlenameUILabel.text = titleStr;
    }

    /// <summary>
    /// Calls show() and then stores the arguments. The title follows the same rule as other
    /// dialogs: with isShowTitle, an empty title becomes text 103007.
    /// </summary>
    public void showWindow(string desc, ConfirmCallback _callback = null, string title = "", ConfirmCallback _closeBack = null, int ReaderQValue = 0, bool isColor = false, int fontsize = 24, int w = 400, int h = 300, int depth = 480, bool isShowTitle = true, ToolVO vo = null)
    {
        show();

        this.ReaderQValue = ReaderQValue;
        windowDepth = depth;
        MyIconTip.isWinShow = true;

        callback = _callback;
        closeBack = _closeBack;
        descString = desc;
        _isColor = isColor;
        m_vo = vo;
        if (isShowTitle)
        {
            if (title == "")
            {
                title = LanUtil.getValue(103007);
            }
            titleStr = title;
        }
        else
        {
            titleStr = title;
        }
        fontSize = fontsize;

        if (desLabel != null) desLabel.text = descString;

        // Refreshes the icon only if initUI has already built it; otherwise initUI applies m_vo
        // when it runs.
        if (m_vo != null && m_tooleImage != null)
        {
            m_tooleImage.Value = m_vo;
            m_tooleImage.cellType = PackConfig.cellClickType.DEFAULT;
            m_tooleImage.SetNeedCount((int)PackListUtil.getInstance().getDragInfoVO(m_vo.id, true).counts, m_vo.counts);
        }

        // The countdown starts only with no callback and a positive closeTime, and never twice at
        // once.
        if (_callback == null) {
            if (closeTime > 0 && !IsInvoking("CloseCountDown")) InvokeRepeating("CloseCountDown", 1f, 1f);
        }
        this.h = h;
        this.w = w;
    }
    
    /// <summary>
    /// Ticks every second; closeTime 3 closes on the fourth tick.
    /// </summary>
    private void CloseCountDown()
    {
        if (--closeTime < 0){
            if (IsInvoking("CloseCountDown")) CancelInvoke("CloseCountDown");
            destroy();
        }
    }

    /// <summary>
    /// Clears closeBack after confirming with a callback, so destroy does not also run it.
    /// </summary>
    void onBtnClick(GameObject gameObject)
    {
        if (callback != null)
        {
            callback();
            closeBack = null;
        }
        destroy();
    }

    /// <summary>
    /// Clears closeBack after calling it, so destroy does not repeat it.
    /// </summary>
    void onCancelBtnClick(GameObject gameObject)
    {
        if (closeBack != null)
        {
            closeBack();
            closeBack = null;
        }
        destroy();
    }


    /// <summary>
    /// Does nothing if the window is not showing. A leftover closeBack runs only while CANCEL_STR
    /// equals text 103005. After that the shared options, m_vo and the callbacks are cleared, and
    /// the backdrop depth is set to 14.
    /// </summary>
    public override void destroy()
    {
        if (!isShow)
        {
            return;
        }
        if (closeBack != null)
        {
            if (CANCEL_STR == LanUtil.getValue(103005))
            {
                closeBack();
            }
        }
        closeTime = 8;
        CancelInvoke("CloseCountDown");
        
        spaceY = 4;
        buttonWidth = 85;
        isWinShow = false;
        showClose = true;
        align = NGUIText.Alignment.Center;
        OK_STR = LanUtil.getValue(103004);
        CANCEL_STR = LanUtil.getValue(103005);
        cancelEnable = false;
        okBtnLeft = false;
        txtHeight = 106;
        txtYOffset = 0;
        if (desLabel != null) desLabel.text = "";
        descString = "";
        m_vo = null;
        titleStr = "";
        callback = null;
        closeBack = null;
        PopupUtil.updateTransparentBgDepth(14);
        base.destroy();
    }

    public void setDesc(string desc)
    {
        descString = desc;

        if (desLabel != null) desLabel.text = descString;
    }

    /// <summary>
    /// Creates the host GameObject on first use; a destroyed instance counts as null in Unity, so a
    /// new one is made.
    /// </summary>
    public static MyIconTip getInstance()
    {
        if (instance == null)
        {
            GameObject gameObject = new GameObject();
            instance = gameObject.AddComponent<MyIconTip>();
            gameObject.name = "MyIconTip";
        }
        return instance;
    }
}
