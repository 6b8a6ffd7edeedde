/*
 * Shows a dialog for picking a quantity and seeing its price. showBuyWindow stores the
 * description, cost type, maximum count, unit price and callbacks, and initUI builds the labels, a
 * slider with minus and plus buttons, and the confirm and cancel buttons from those values. The
 * slider and the two small buttons share m_sellCount. The buttons move the slider, and
 * ChangeSellNumber turns each slider value back into a count and refreshes the price text through
 * ShowPrice. Confirm passes the whole count to the static callback, and confirm, cancel and the
 * countdown all end in destroy. destroy may fire closeBack and resets the shared static options
 * for the next caller.
 */
using UnityEngine;

public class MyGetChoose : NewSubWindow
{
    /// <summary>
    /// These static options are shared by every caller. destroy puts them back to fixed values, so
    /// a caller sets them before showBuyWindow and they last for one showing.
    /// </summary>
    public static string OK_STR = LanUtil.getValue(103004);
    public static string CANCEL_STR = LanUtil.getValue(103005);
    public static int spaceY = 4;
    public static int buttonWidth = 85;
    public static bool showClose = true;
    public static int txtHeight = 53;
    public static int txtYOffset = 0;    	//在原位置基础上要偏移的坐标
    public static NGUIText.Alignment align = NGUIText.Alignment.Center;
    public delegate void ConfirmCallback();
    public delegate void ConfirmSure(int cont);

    /// <summary>
    /// Static so that setDesc and showBuyWindow can change the text of a window that is already
    /// built; it stays null until initUI runs.
    /// </summary>
    private static UILabel desLabel;

    public static ConfirmSure callback;
    public static ConfirmCallback closeBack;

    private static MyGetChoose instance;

    static string descString = "";
    static string titleStr = "";
    public static bool isWinShow = false;
    public static bool cancelEnable = false;
    public static bool okBtnLeft = false;

    Button okBtn;
    bool _isColor;


    int fontSize;

    /// <summary>
    /// Zero makes OnLaterStart call updateReaderQ with 3500 instead of a caller-supplied value.
    /// </summary>
    int ReaderQValue = 0;

    int windowDepth = 0;

    private int m_costType;
    private int m_buyNum;
    private int m_currentCount;
    /// <summary>
    /// The chosen quantity, kept between 1 and m_buyNum. It is a double because ChangeSellNumber
    /// gets it by dividing the slider value by m_step and then truncating.
    /// </summary>
    private double m_sellCount = 1;
    private float m_price;

    private UILabel m_chagePLabel;
    private CustomInlayButton m_btnsub;
    private CustomInlayButton m_btnadd;
    private UISlider m_slider;
    private UILabel numLab;
    /// <summary>
    /// Slider value for one unit, equal to 1 divided by m_buyNum; for example, 5 items give 0.2.
    /// </summary>
    private double m_step;
    private string desMoney = "";
	
	/// <summary>
	/// Seconds for the auto-close countdown, used only when showBuyWindow gets no callback. destroy
	/// sets it to 8 for the next showing.
	/// </summary>
	public int closeTime = 0;

    public MyGetChoose()
    {

    }

    protected override void OnStart()
    {
        base.OnStart();
        if (string.IsNullOrEmpty(OK_STR)) OK_STR = LanUtil.getValue(103004);

        if (string.IsNullOrEmpty(CANCEL_STR)) CANCEL_STR = LanUtil.getValue(103005);
        initUI();

        setBGStyle("window_bg");
    }

    /// <summary>
    /// Reads w, h, fontSize, descString, m_buyNum, callback and cancelEnable as stored by
    /// showBuyWindow, so those hold the values wanted for this showing.
    /// </summary>
    private void initUI()
    {
        btnClose.gameObject.SetActive(showClose);
        setSize(w, h);
        UISprite board = UICreate.createUISprite(content, "board2", 223, -42, null, null);
        bg.atlas = board.atlas;
        board.SetDimensions(w - 50, h - 100);
        desLabel = UICreate.createLabel(board.gameObject, "label", 0, 0,100,30,20);
		if(_isColor){
			desLabel.effectStyle = UILabel.Effect.None;
		}
		desLabel.gameObject.AddComponent<HreflLabel>();
        desLabel.text = descString;
        desLabel.name = "desLabel";
        desLabel.pivot = UIWidget.Pivot.Center;
        desLabel.transform.localPosition = new Vector3(0, 75, 0);
        desLabel.alignment = align;
        desLabel.fontSize = fontSize;
        desLabel.multiLine = true;
        desLabel.spacingY = spaceY;
        desLabel.overflowMethod = UILabel.Overflow.ShrinkContent;
        desLabel.SetDimensions(w - 65, txtHeight);
        m_chagePLabel = UICreate.createLabel(board.gameObject, "", 0, -63, 100, 30, 20);
        m_chagePLabel.name = "totalPrice";
        m_chagePLabel.pivot = UIWidget.Pivot.Center;
        m_chagePLabel.alignment = align;
        m_chagePLabel.fontSize = fontSize;
        m_chagePLabel.multiLine = true;
        m_chagePLabel.spacingY = spaceY;
        m_chagePLabel.overflowMethod = UILabel.Overflow.ShrinkContent;
        m_chagePLabel.SetDimensions(395, 96);
        // Starts with the price of the full m_buyNum, which matches the slider being set to its
        // full end further down.
        m_chagePLabel.text = ShowPrice(m_buyNum);
        okBtn = UICreate.createButton(content, "button", 0, 0, 154, 56, 28);
        okBtn.styleName = "ButtonSure";
        okBtn.setText(MyAlert.OK_STR);
        okBtn.setLocation(w / 2, -183, -10);
        okBtn.setSize(154,56);
        okBtn.isClickSound = true;
        okBtn.onClick = onBtnClick;
        // The confirm button appears only when a callback was given. Without one the window is a
        // notice that can close through the countdown.
        okBtn.gameObject.SetActive(callback != null);
		
		Button btn_cancel = UICreate.createButton(content, "button", 0, 0, 154, 56, 28);
        btn_cancel.setText(MyAlert.CANCEL_STR);
        btn_cancel.setLocation(w / 2, -183, -10);
        btn_cancel.setSize(154, 56);
        btn_cancel.isClickSound = true;
        btn_cancel.onClick = onCancelBtnClick;
        btn_cancel.gameObject.SetActive(cancelEnable);
        // When cancel is shown, the buttons move to quarter positions; for w=450 integer division
        // gives 112 and 337, and okBtnLeft chooses which one confirm takes. Otherwise both sit at
        // w/2 and only confirm can be visible.
        if (cancelEnable)
        {
            if (okBtnLeft)
            {
                okBtn.setLocation(w / 4, -183, -10);
                btn_cancel.setLocation(w * 3 / 4, -183, -10);
            }
            else
            {
                okBtn.setLocation(w * 3 / 4, -183, -10);
                btn_cancel.setLocation(w / 4, -183, -10);
            }

        }
        m_slider = UICreate.createSlider(board.gameObject, 0, 0, 210, 32, 0.5f, "jinducao", "Set_jindutiao2", 1);
        UIAtlasImage image = UICreate.createUIAtlasImage(m_slider.thumb.gameObject,UrlManager.ModuleAtlasPath("auction", "jy_qipao"),0,30,50,50);
        m_slider.numberOfSteps = m_buyNum;
        // One slider step per unit: m_buyNum 5 gives numberOfSteps 5 and m_step 0.2, which
        // ChangeSellNumber uses to turn a value back into a count.
        m_step = 1f/m_slider.numberOfSteps;
        image.setDepth(1);
        image.setSize(60, 40);
        numLab = UICreate.createLabel(image.gameObject, "0", 0, 4, 100, 30, 20);
        numLab.pivot = UIWidget.Pivot.Center;
        numLab.transform.localPosition = new Vector2(0, 5);
        // ChangeSellNumber keeps m_sellCount, the number on the thumb and the price label matched
        // to the slider.
        m_slider.onChange.Add(new EventDelegate(ChangeSellNumber));
        m_slider.value = 1;
        m_btnsub = UICreate.createCustomInlayButton(board.gameObject, "btnSub", "btnsmall_sub", "btnsmall_sub", "", -144 , 0, SubCount);
        m_btnadd = UICreate.createCustomInlayButton(board.gameObject, "btnAdd", "btnsmall_add", "btnsmall_add", "", 144, 0, AddCount);
        // Both small buttons share the yellow tint that ButtonPress applies while they are held.
        m_btnsub.onPress = ButtonPress;
        m_btnadd.onPress = ButtonPress;
        UISprite image2 = UICreate.createUISprite(board.gameObject, "Set_jindutiao1", 0, 0, null, null);
        image2.SetDimensions(195,28);
        // image2 becomes the slider's fill sprite.
        m_slider.foregroundWidget = image2;

    }

    /// <summary>
    /// Divides the slider value by m_step, truncates, adds one and caps the result at m_buyNum; a
    /// value of zero or less gives 1. With m_buyNum 5 (m_step 0.2), 0.5 becomes 2.5 and then 3,
    /// 0.25 becomes 1.25 and then 2, and 1 becomes 5 and then 6, capped to 5.
    /// </summary>
    private void ChangeSellNumber()
    {
		this.m_sellCount = 	this.m_slider.value/this.m_step;
        if (m_slider.value <= 0)
        {
            m_sellCount = 1;
        }
        if (m_slider.value > 0)
        {
            
            int temp = (int)m_sellCount;
            m_sellCount = temp + 1;
		    if(m_sellCount > m_buyNum)
			{
		        m_sellCount = m_buyNum;
		    }
        }
	    numLab.text = m_sellCount.ToString();
	    m_chagePLabel.text = ShowPrice((int)m_sellCount);
    }

    void ButtonPress(GameObject go, bool state)
    {
        if (state)
        {
            go.GetComponent<UISprite>().color = new Color(1.0f, 1.0f, 0.5f);
        }
        else
        {
            go.GetComponent<UISprite>().color = Color.white;
        }
    }

    /// <summary>
    /// Lowers the count unless it is already 1, then sets the slider to (count-1)/(m_buyNum-1).
    /// Going from 3 of 5 gives 0.25, which ChangeSellNumber reads back as 2. With m_buyNum 1 the
    /// guard returns before that division is reached.
    /// </summary>
    void SubCount(GameObject go)
    {
        if (m_sellCount <= 1)
        {
            return;
        }
        m_sellCount--;
        m_slider.value = (float)((this.m_sellCount - 1) / ((double)this.m_buyNum - 1));
    }

    /// <summary>
    /// Works like SubCount in the other direction: going from 4 of 5 puts the slider at 1, which is
    /// read back as 5. At m_buyNum it returns early.
    /// </summary>
    void AddCount(GameObject go)
    {
        if (m_sellCount >= m_buyNum)
        {
            return;
        }
        m_sellCount++;
        m_slider.value = (float)((this.m_sellCount - 1) / ((double)this.m_buyNum - 1));
    }

    /// <summary>
    /// The total is count times m_price, formatted by MoneyConfig.GetStrNum. m_costType 1, 2 or 3
    /// picks the currency word, and any other type leaves it empty. Template 191004 receives the
    /// total, the currency, the unit price and the currency, in that order.
    /// </summary>
    string ShowPrice(int count)
    {
        string priceText = "";
        string typeStr = "";

        float currPrice = count * m_price;
        switch (m_costType)
        {
            case 1:
                typeStr = LanUtil.getValue(191005);
                break;
            case 2:
                typeStr = LanUtil.getValue(191007);
                break;
            case 3:
                typeStr = LanUtil.getValue(191006);
                break;
        }
		desMoney = MoneyConfig.GetStrNum(currPrice);
        priceText = string.Format(LanUtil.getValue(191004), desMoney, typeStr, m_price, typeStr);

        return priceText;
    }

    /// <summary>
    /// A non-zero windowDepth (480 by default from showBuyWindow) sets the depth of the
    /// background's parent panel. After that, the first UIPanel found from frameGo upward is set to
    /// depth 100.
    /// </summary>
    protected override void OnLaterStart()
    {
        base.OnLaterStart();
        if (ReaderQValue == 0) updateReaderQ(3500);
        if (windowDepth != 0)
        {
            bg.transform.parent.GetComponent<UIPanel>().depth = windowDepth;
        }

        setPanelLocation(new Vector3(0, 0, -150));
        setLocation(-w / 2, h / 2, -400);
        z = -500;
        okBtn.updateLabelZ(0);

        frameGo.GetComponentsInParent<UIPanel>()[0].depth = 100;
        titleUILabel.text = titleStr;
    }

    /// <summary>
    /// Calls show() and then stores every argument for initUI and OnLaterStart. When isShowTitle is
    /// true, an empty title becomes text 103007; otherwise the title is used as given, even if
    /// empty. The size defaults to 450 by 300.
    /// </summary>
    public void showBuyWindow(string desc, int coustType = 1, int totalCount = 1, float price = 0.0f, ConfirmSure _callback = null, string title = "", ConfirmCallback _closeBack = null, int ReaderQValue = 0, bool isColor = false, int fontsize = 24, int w = 450, int h = 300, int depth = 480,bool isShowTitle = true)
    {
        show();

        this.ReaderQValue = ReaderQValue;
        windowDepth = depth;
        MyGetChoose.isWinShow = true;

        callback = _callback;
        closeBack = _closeBack;
        descString = desc;
        _isColor = isColor;
        m_costType = coustType;
        m_buyNum = totalCount;
        m_price = price;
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
        if (_callback == null) {
            // Auto-close starts only for a window with no callback and a positive closeTime, and
            // is not started again if it is already running.
            if (closeTime > 0 && !IsInvoking("CloseCountDown")) InvokeRepeating("CloseCountDown", 1f, 1f);
        }
        // Giving a close callback turns on the cancel button; cancelEnable is static and is reset
        // in destroy.
        if(closeBack != null){
            cancelEnable = true;
        }
        this.h = h;
        this.w = w;
    }
	
	 /// <summary>
	 /// Runs once a second and closes the window after closeTime drops below zero. A closeTime of 3
	 /// closes on the fourth tick, about four seconds after the start.
	 /// </summary>
	 private void CloseCountDown()
    {
        if (--closeTime < 0){
            if (IsInvoking("CloseCountDown")) CancelInvoke("CloseCountDown");
            destroy();
        }
    }

    /// <summary>
    /// Clears closeBack after a confirm with a callback, so destroy does not run it too.
    /// </summary>
    void onBtnClick(GameObject gameObject)
    {
        if (callback != null)
        {
            callback((int)m_sellCount);
            closeBack = null;
        }
        destroy();
    }

    /// <summary>
    /// Clears closeBack after calling it, so destroy does not call it a second time.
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
    /// Does nothing if the window is not showing. A closeBack that is still set here (for example
    /// after the countdown) runs only while CANCEL_STR equals text 103005. The static options then
    /// go back to the values below, so settings made for one showing do not carry over to the next.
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
        okBtnLeft = true;
        txtHeight = 106;
        txtYOffset = 0;
        if (desLabel != null) desLabel.text = "";
        descString = "";
        titleStr = "";
        callback = null;
        closeBack = null;
        base.destroy();
    }

    public void setDesc(string desc)
    {
        descString = desc;

        if (desLabel != null) desLabel.text = descString;
    }

    /// <summary>
    /// Creates the host GameObject on first use. Unity's null check also treats a destroyed
    /// component as null, so a new one is made after the old object is destroyed.
    /// </summary>
    public static MyGetChoose getInstance()
    {
        if (instance == null)
        {
            GameObject gameObject = new GameObject();
            instance = gameObject.AddComponent<MyGetChoose>();
            gameObject.name = "MyGetChoose";
        }
        return instance;
    }
}
