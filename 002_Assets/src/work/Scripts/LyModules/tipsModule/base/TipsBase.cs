/*
 * Base NGUI panel for an item tooltip. Start names the object "Tips", calls OnStart, then builds
 * the shared widgets: the name label, the icon with a hidden time-limit label, two separators, and
 * a vertical scroll view with its bar inside a content holder. Subclasses fill the widget
 * container, set containMAXHeight, and call IsShowScrollbar. That call reads bgSprite, so
 * SetTipsBG must have run first. Widgets are drawn at fixed depth offsets above
 * Base_ItemDetailWindow.depth.
 */
using UnityEngine;
using System;

public class TipsBase : BasePanel {

    #region 时装参加器
    public AssemblyCSharp.NumTextInput inputBuyCount;
    #endregion
    //==========================保护变量===========================
    /// <summary>
    /// 窗口是否已经创建过
    /// </summary>
    protected bool isCreate = false;

    /// <summary>
    /// 是否等待服务器返回
    /// </summary>
    protected bool isWaiting = false;

    /// <summary>
    /// 物品名称
    /// </summary>
    protected UILabel itemNameText;

    /// <summary>
    /// 物品图标
    /// </summary>
    protected PackImage itemImage;

    /// <summary>
    /// 分隔线
    /// </summary>
    protected UISprite separator_up;

    /// <summary>
    /// 分割线
    /// </summary>
    protected UISprite separator_down;

    /// <summary>
    /// UIScrollview
    /// </summary>
    protected UIScrollView myScrollView;

    /// <summary>
    /// 滚动条
    /// </summary>
    protected UIScrollBar bar;

    protected UISprite barForeg;
    protected UISprite barBG;
   

    /// <summary>
    /// 弹出层
    /// </summary>
    protected UISprite bgSprite;

    /// <summary>
    /// Height of the filled content. IsShowScrollbar uses its absolute value, so a negative,
    /// downward-growing height works the same way.
    /// </summary>
    protected int containMAXHeight = 0;

    protected GameObject widget;

    /// <summary>
    /// 道具限时的时间
    /// </summary>
    protected UILabel limitTime;

    private UIWidget content;

    protected GameObject go;
	
    /// <summary>
    /// 设置背景
    /// </summary>
    public virtual void SetTipsBG()
    {
        // Makes the tooltip a child of the shared detail-window background; IsShowScrollbar later
        // sizes the drag area from that background's width.
        bgSprite = Base_ItemDetailWindow.bg_Click;
        this.transform.parent = bgSprite.transform;
    }

    void Start()
    {
        this.gameObject.name = "Tips";
        this.OnStart();
        // The widgets exist only after this runs, so SetContentHeight and the separator setters
        // must not be called before Start.
        initComponet();
    }

    public void SetContentHeight(int height)
    {
        // Moves only the y position of the content holder; its initial value is -160.
        content.transform.localPosition = new Vector2(content.transform.localPosition.x, height);
    }
    /// <summary>
    /// 添加组件
    /// </summary>
    protected virtual void initComponet()
    {
        itemNameText = UICreate.createLabel(gameObject, "", 0, 0, 100, 30, 20);
        itemNameText.alignment = NGUIText.Alignment.Center;
        itemNameText.pivot = UIWidget.Pivot.Left;

        itemNameText.transform.localPosition = new Vector3(110, -25, 0);
        itemNameText.gameObject.name = "itemNameText";
        itemNameText.depth = Base_ItemDetailWindow.depth+2;
        itemNameText.bitmapFont = MyUISettings.font;
        
		go = UICreate.createGameObject(gameObject, 0, 0, 0);
        itemImage = go.AddComponent<PackImage>();
        itemImage.setSize(PackUtil.packImageWidth, PackUtil.packImageHeight);
        itemImage.setLocation(56, -55, 0);
        go.name = "itemImage";
        itemImage.setPackImageDepth(Base_ItemDetailWindow.depth + 2);
        itemImage.showItemCount = false;
        itemImage.enable = false;
        // Created with a default text and hidden; SetItemLimitTime replaces the text, and callers
        // decide whether to show it.
        limitTime = UICreate.createLabel(go, LanUtil.getValue("110087"), 20, -108, 100, 30, 15);
        limitTime.depth = Base_ItemDetailWindow.depth + 3;
        limitTime.pivot = UIWidget.Pivot.Center;
        limitTime.transform.localPosition = new Vector3(0, -55, 0);
        limitTime.gameObject.SetActive(false);
        //首横线
        separator_up = UICreate.createUISprite(gameObject, "tipsj", 0, 0, null, null);
        separator_up.name = "separator_up";
        separator_up.pivot = UIWidget.Pivot.TopLeft;
        separator_up.transform.localPosition = new Vector3(0, -115, 0);
        separator_up.SetDimensions(305, 40);
        separator_up.depth = Base_ItemDetailWindow.depth + 2;
        //尾横线
        separator_down = UICreate.createUISprite(gameObject, "tipsline", 0, 0, null, null);
        separator_down.SetDimensions(305, 2);
        separator_down.pivot = UIWidget.Pivot.BottomLeft;
        separator_down.name = "separator_down";
        separator_down.transform.localPosition = Vector2.zero;
        separator_down.depth = Base_ItemDetailWindow.depth + 2;

        // Holds the scroll view, so moving it with SetContentHeight moves the whole scrolling
        // area.
        content = NGUITools.AddChild<UIWidget>(gameObject);
        content.name = "content";
        content.pivot = UIWidget.Pivot.TopLeft;
        content.transform.localPosition = new Vector2(0, -160);


        //滚动容器
        myScrollView = NGUITools.AddChild<UIScrollView>(content.gameObject);
        UIPanel scrollViewPanel = myScrollView.GetComponent<UIPanel>();
        // The clipping panel sits three depth steps above the label and icon, and the bar sits two
        // steps above the panel.
        scrollViewPanel.depth = Base_ItemDetailWindow.depth+5;
        scrollViewPanel.clipping = UIDrawCall.Clipping.SoftClip;
        myScrollView.movement = UIScrollView.Movement.Vertical;
        myScrollView.showScrollBars = UIScrollView.ShowCondition.WhenDragging;

        #region 滚动条相关
        barBG = UICreate.createUISprite(gameObject, "ScrollBar_verticalBGImage", 0, 0, null, null);
        bar = barBG.gameObject.AddComponent<UIScrollBar>();
        barForeg = UICreate.createUISprite(barBG.gameObject, "ScrollBar_thumbVertical_defaultImage", 0, 0, null, null);
        bar.backgroundWidget = barBG;
        bar.foregroundWidget = barForeg;
        bar.fillDirection = UIProgressBar.FillDirection.TopToBottom;
        myScrollView.verticalScrollBar = bar;
        //发现写死的数字，边界比较模糊
        barBG.transform.localPosition = new Vector2(300, -305);
        barBG.depth = scrollViewPanel.depth + 2;

        // Container that subclasses fill with rows; it is offset 10 units right inside the scroll
        // view.
        widget = UICreate.createGameObject(myScrollView.gameObject);
        widget.transform.localPosition = new Vector2(10, 0);

        barBG.SetDimensions(3, 330);
        barForeg.SetDimensions(3, 330);
        // The bar stays hidden until IsShowScrollbar finds content taller than the visible height.
        bar.gameObject.SetActive(false);


        #endregion
        

    }

    protected virtual void SetData()
    { 
        
    }

    protected void SetItemLimitTime(long tick)
    {
        // Shows only the largest non-zero unit. Example: 1 day 5 hours shows the days text with 1.
        // Under one minute, the label keeps its earlier text. The formatted string is then passed
        // to LanUtil.getValue again.
        TimeSpan time = TimeUtil.getLimitTime(tick);
        if (time.Days > 0)
        {
            limitTime.text = LanUtil.getValue(string.Format(LanUtil.getValue(110088), time.Days));
        }
        else if (time.Hours > 0)
        {
            limitTime.text = LanUtil.getValue(string.Format(LanUtil.getValue(110089), time.Hours));
        }
        else if (time.Minutes > 0)
        {
            limitTime.text = LanUtil.getValue(string.Format(LanUtil.getValue(110090), time.Minutes));
        }

    }

    protected void SetSeparator_downHight(int y)
    {
        separator_down.transform.localPosition = new Vector2(separator_down.transform.localPosition.x, y);
    }
    protected void SetSeparator_upHight(int y)
    {
        separator_up.transform.localPosition = new Vector2(separator_up.transform.localPosition.x, y);
    }

    protected void IsShowScrollbar(int height = 300)
    {
        myScrollView.transform.localPosition = Vector2.zero;
        // Scrolling turns on only when the content is taller than height, which defaults to 300.
        // Example: containMAXHeight -450 with a background width of 305 gives a collider of 285 by
        // 450, centered at (142, -225).
        if (Math.Abs(containMAXHeight) > height)
        {
            bar.gameObject.SetActive(true);
            BoxCollider boxColl = widget.AddComponent<BoxCollider>();
            //让滚动区域显示
            //考虑到缩小维度，所以在算一遍
            boxColl.center = new Vector2((bgSprite.width - 20) / 2, containMAXHeight / 2);
            boxColl.size = new Vector2(bgSprite.width - 20, Math.Abs(containMAXHeight));
            // The collider together with UIDragScrollView lets a drag anywhere over the rows
            // scroll the view.
            widget.transform.gameObject.AddComponent<UIDragScrollView>();
        }
        //要reset两次，在这两次之间设置位置
        myScrollView.ResetPosition();
        // The view is put back at local origin before the second reset, so the final reset starts
        // from a zero offset.
        myScrollView.transform.localPosition = Vector2.zero;
        myScrollView.ResetPosition();
    }
}
