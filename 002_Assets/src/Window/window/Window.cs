/*
 * Base class for framed windows: it builds or reuses the frame decorations around the window, lays
 * them out from the size w and h, and hides them on close. Start runs createChildren, then the
 * subclass hook OnStart, and treats any side under 200 as unset, using 1000 by 570 instead. It
 * then places the window and runs OnLaterStart for the layout. Decorations are looked up by name
 * among the objects under the window's parent and created only when missing, so windows under one
 * parent share them. setSize resizes at once when the background exists; otherwise it leaves abm
 * set so that Update resizes later.
 */
using System;
using AssemblyCSharp;
using UnityEngine;

public class Window : Popup
{
    protected const string styleType = "WindowActvity";
    //窗口的页: 商城的页同 MallWindow.SetOpenData 的页号 (本商城没有VIP/积分/成就兑换页, 它们是变强页 3)
    public enum windowsType { Mall_普通 = 2, Mall_VIP = 3, Mall_积分兑换 = 3, Mall_成就兑换 = 3 }
    protected UISlicedSprite abu; //背景图
    protected UISprite abv; //标题

    protected Button btnClose;

    protected UISprite RightlampSprite;//标题右边图

    protected UISprite buttonlistbgSprite;

    protected GameObject content;
    protected GameObject imageContain;

    protected GameObject frameGo;
    protected GameObject interlayer;

    protected UISprite leftinterSprite;

    protected UISprite RightinterSprite;

    protected UISprite lightinterSprite;

    protected UISprite bottomtitleSprite;

    protected UISprite titlenamediSprite;

    protected UILabel titlenameUILabel;

    protected UISprite bottomtitlefly;

    protected UISprite leftlampSprite;

    private int titleSpriteHeight = 71;

    protected string styleName = "window";

    public bool isStatic = true;

    private Vector2 bgPos = Vector2.zero;

    void Start()
    {
        // Stores the real time at which this window started.
        MainWinUtil.startTime = Time.realtimeSinceStartup;

        isModel = false;
        resetReaderQ();
        createChildren();
        OnStart();
        // OnStart may have set the size; a side under 200 counts as unset and gets the default.
        if (w < 200) w = 1000;
        if (h < 200) h = 570;

        // For the default size this passes (-500, 285); setLocation then subtracts 55 from y for
        // the window itself.
        setLocation(-w / 2, h / 2, -10f);
        OnLaterStart();
        transform.localScale = Vector3.one;
    }
    protected override void OnLaterStart()
    {
        base.OnLaterStart();

        int temp = 0;

        // bgPos must be set before the setLocation call below, which offsets the background by it.
        bgPos = new Vector2(0, -74);

        // For 1000 by 570, y is 355: the window lands at 300, the background at 281 and the frame
        // at 353.
        setLocation(-w / 2, h / 2 + 70, -10f);

        titlenameUILabel.text = titleRes;

        // Sprite names come from the style table for styleName, and each atlas is looked up from
        // its sprite name.
        abu.spriteName = Style.getValue(styleName, "bg");
        abu.atlas = UIUtil.GetAtlas(abu.spriteName);

        btnClose.SetStyleName(Style.getValue(styleName, "closeStyle"));
        btnClose.setSize(57, 57);
        btnClose.setColliderSize(73, 73);

        abv.spriteName = Style.getValue(styleName, "bgTitle");
        abv.atlas = UIUtil.GetAtlas(abv.spriteName);

        abv.SetDimensions(w + 110, 40);

        temp = -34;
        // With the title height of 40 set above, -74 + 20 + 24 - 34 gives y = -64.
        float y = (bgPos.y) + abv.height / 2 + 24 + temp;

        abv.transform.localPosition = new Vector3(w / 2, y, -0.01f);

        // Pins the right ornament 100 left of the title's right end, for example x 1010 for a
        // 1110-wide title when w is 1000.
        RightlampSprite.transform.localPosition = new Vector3(abv.localSize.x - 100, -60f, -0.01f);

        buttonlistbgSprite.SetDimensions(w - 18, 57);

        buttonlistbgSprite.transform.localPosition = new Vector3(0, h / 2 - 5, -0.01f);

        titlenamediSprite.transform.localPosition = new Vector3(w / 2, -60f, -0.01f);

        leftinterSprite.transform.localPosition = new Vector3(-w / 2 + 10, -h / 2, -0.01f);

        RightinterSprite.transform.localPosition = new Vector3(w / 2 - 10, -h / 2, -0.01f);

        lightinterSprite.transform.localPosition = new Vector3(0, -h / 2, -0.01f);

        bottomtitleSprite.SetDimensions(w + 40, 20);

        bottomtitleSprite.transform.localPosition = new Vector3(0, -h / 2 + 2, -0.01f);

        // bottomtitlefly is a child of bottomtitleSprite when created here, so this puts it 5 in
        // from that bar's left edge, for example x -515 for a 1040-wide bar.
        bottomtitlefly.transform.localPosition = new Vector3(-bottomtitleSprite.width / 2 + 5, 20);

        setCloseBtnDepth(getParentDepth() + 2);

        abv.gameObject.SetActive(true);
    }

    public override void show()
    {
        base.show();
        setCloseBtnDepth(getParentDepth() + 2);
    }
    /// <summary>
    /// 重绘窗口中的背景图片,改变窗口中的 Sprite
    /// </summary>
    /// <returns>void</returns>
    public void refreshBg()
    {
        // setSize runs changeSize first when the background exists, then OnLaterStart redoes the
        // layout, so its 40-high title replaces changeSize's 71.
        setSize(w, h);
        OnLaterStart();
        if (abu != null)
            abu.gameObject.SetActive(true);
    }
    /// <summary>
    /// Turning the background off and on fires its disable and enable callbacks, so NGUI rebuilds
    /// and redraws it.
    /// </summary>
    public void _refreshBg()
    {
        if (abu != null)
        {
            abu.gameObject.SetActive(false);
            abu.gameObject.SetActive(true);
        }
    }
    /// <summary>
    /// 窗口区别深度
    /// </summary>
    public void setCloseBtnDepth(int d)
    {
        if (btnClose != null)
        {
            // Fixed depths: the close button is drawn above the title sprite, which sits at -2.
            btnClose.setDepth(2);
        }
        if (abv != null)
        {
            abv.depth = -2;
        }
    }

    protected virtual void OnStart()
    {

    }

    protected virtual void OnUpdate()
    {

    }

    /// <summary>
    /// Every lookup goes through the window's parent, and each create branch also parents new
    /// objects to it, so the window must already have a parent before Start.
    /// </summary>
    protected void createChildren()
    {
        GameObject gameObject = base.gameObject;
        base.gameObject.transform.localScale = new Vector3(1f, 1f, 1f);
        base.gameObject.transform.localPosition = Vector3.zero;
        // A frameGo already under the parent is reused along with its title, right ornament and
        // close button; destroy only hid it, so it is turned back on here.
        if (gameObject.transform.parent != null && base.gameObject.transform.parent.FindChild("frameGo") != null)
        {
            frameGo = base.gameObject.transform.parent.FindChild("frameGo").gameObject;
            frameGo.gameObject.SetActive(true);
            abv = frameGo.transform.FindChild("titleSprite").gameObject.GetComponent<UISprite>();
            RightlampSprite = frameGo.transform.FindChild("RightlampSprite").gameObject.GetComponent<UISprite>();
            btnClose = RightlampSprite.transform.FindChild("closeButton").gameObject.GetComponent<Button>();
        }

        else
        {
            frameGo = UICreate.createGameObject(gameObject.transform.parent.gameObject, 0f, 0f, 0f);
            frameGo.transform.localPosition = new Vector3(0f, 0f, -2f);
            frameGo.name = "frameGo";

            abv = UICreate.createUISprite(frameGo, "window_title1");
            abv.type = UIBasicSprite.Type.Sliced;
            abv.name = "titleSprite";
            abv.transform.localScale = new Vector3(1, 1, 1);

            RightlampSprite = UICreate.createUISprite(frameGo, "window_tittle_right");
            RightlampSprite.pivot = UIWidget.Pivot.Top;
            RightlampSprite.name = "RightlampSprite";

            UICreate.createUISprite(RightlampSprite.gameObject, "window_butterfly1", 30f, -28f);

            btnClose = UICreate.createButton(RightlampSprite.gameObject, "", 0, 0, 154, 56, 28);

            btnClose.transform.localPosition = new Vector3(0, -46);
            btnClose.gameObject.name = "closeButton";
            btnClose.isClickSound = true;
            btnClose.styleName = "closeButton";
        }
        // Depth order behind the content: background -3, title and button bar -2, ornaments and
        // interlayer -1, title plate 0, title label 1.
        this.abv.depth = -2;
        this.RightlampSprite.depth = -1;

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

        this.titlenamediSprite.depth = 0;

        if (titlenamediSprite.transform.FindChild("titlenameUILabel") != null)
        {
            titlenameUILabel = titlenamediSprite.transform.FindChild("titlenameUILabel").gameObject.GetComponent<UILabel>();
            titlenameUILabel.gameObject.SetActive(true);
        }
        else
        {
            titlenameUILabel = UICreate.createLabelType(titlenamediSprite.gameObject, "", 123024, 0, 0);
            titlenameUILabel.name = "titlenameUILabel";
        }
        this.titlenameUILabel.depth = 1;

        if (gameObject.transform.parent != null && base.gameObject.transform.parent.FindChild("interlayer") != null)
        {
            interlayer = base.gameObject.transform.parent.FindChild("interlayer").gameObject;
            interlayer.gameObject.SetActive(true);
            leftinterSprite = interlayer.transform.FindChild("leftinterSprite").gameObject.GetComponent<UISprite>();
            RightinterSprite = interlayer.transform.FindChild("RightinterSprite").gameObject.GetComponent<UISprite>();
            lightinterSprite = interlayer.transform.FindChild("lightinterSprite").gameObject.GetComponent<UISprite>();
            bottomtitleSprite = interlayer.transform.FindChild("bottomtitleSprite").gameObject.GetComponent<UISprite>();
        }
        else
        {
            // The interlayer holds the two bottom corner pieces, a centre piece and the bottom
            // title bar.
            interlayer = UICreate.createGameObject(gameObject.transform.parent.gameObject, 0f, 0f, 0f);
            interlayer.transform.localPosition = new Vector3(0f, 0f, -2f);
            interlayer.name = "interlayer";

            leftinterSprite = UICreate.createUISprite(interlayer, "window_bg3_1");
            leftinterSprite.name = "leftinterSprite";
            leftinterSprite.pivot = UIWidget.Pivot.BottomLeft;
            leftinterSprite.transform.localScale = new Vector3(1, 1, 1);

            RightinterSprite = UICreate.createUISprite(interlayer, "window_bg3_1");
            RightinterSprite.name = "RightinterSprite";
            RightinterSprite.pivot = UIWidget.Pivot.BottomLeft;

            // The right corner uses the same sprite as the left, turned 180 degrees about y so it
            // mirrors it.
            RightinterSprite.transform.localEulerAngles = new Vector3(0, 180, 0);
            RightinterSprite.transform.localScale = new Vector3(1, 1, 1);

            lightinterSprite = UICreate.createUISprite(interlayer, "window_bg3_2");
            lightinterSprite.name = "lightinterSprite";
            lightinterSprite.pivot = UIWidget.Pivot.Bottom;
            lightinterSprite.transform.localScale = new Vector3(1, 1, 1);

            bottomtitleSprite = UICreate.createUISprite(interlayer, "window_title2", 0, 0, null, MyUISettings.atlas4);
            bottomtitleSprite.type = UIBasicSprite.Type.Sliced;
            bottomtitleSprite.name = "bottomtitleSprite";
            bottomtitleSprite.pivot = UIWidget.Pivot.Top;
        }
        this.leftinterSprite.depth = -1;
        this.RightinterSprite.depth = -1;
        this.lightinterSprite.depth = -1;
        this.bottomtitleSprite.depth = -1;

        if (gameObject.transform.parent != null && base.gameObject.transform.parent.FindChild("interlayer/bottomtitleSprite/bottomtitlefly") != null)
        {
            bottomtitlefly = base.gameObject.transform.parent.FindChild("interlayer/bottomtitleSprite/bottomtitlefly").gameObject.GetComponent<UISprite>();
            bottomtitlefly.gameObject.SetActive(true);
        }
        else
        {
            bottomtitlefly = UICreate.createUISprite(bottomtitleSprite.gameObject, "window_butterfly2");
            bottomtitlefly.name = "bottomtitlefly";
            bottomtitlefly.pivot = UIWidget.Pivot.Bottom;
        }
        this.bottomtitlefly.depth = -1;

        if (gameObject.transform.parent != null && base.gameObject.transform.parent.FindChild("frameGo/leftlampSprite") != null)
        {
            leftlampSprite = base.gameObject.transform.parent.FindChild("frameGo/leftlampSprite").gameObject.GetComponent<UISprite>();
            leftlampSprite.gameObject.SetActive(true);
        }
        else
        {
            leftlampSprite = UICreate.createUISprite(frameGo, "window_tittle_left");
            leftlampSprite.pivot = UIWidget.Pivot.Top;
            leftlampSprite.name = "leftlampSprite";

            leftlampSprite.transform.localPosition = new Vector3(-7, -60);
        }
        this.leftlampSprite.depth = -1;

        // A reused close button was hidden by destroy; onClick is assigned again so that it closes
        // this window and not the one that first created the button.
        btnClose.gameObject.SetActive(true);

        btnClose.onClick = onClose;

        //声明与创建 window 中的垂直空间
        content = new GameObject("content");
        content.layer = gameObject.layer;
        content.transform.parent = gameObject.transform;
        // Content starts below the title strip, titleSpriteHeight (71) down.
        content.transform.localPosition = new Vector3(0f, -(float)titleSpriteHeight, 0f);

        content.transform.localScale = new Vector3(1f, 1f, 1f);

        imageContain = UICreate.createGameObject(base.gameObject, 0f, 0f, 0f);
        imageContain.name = "bgImagePanel";
        imageContain.transform.localPosition = new Vector3(0, 0, 0.3f);
        imageContain.transform.localScale = Vector3.one;

        if (gameObject.transform.parent != null && base.gameObject.transform.parent.FindChild("Background") != null)
        {
            abu = base.gameObject.transform.parent.FindChild("Background").gameObject.GetComponent<UISlicedSprite>();
        }
        else
        {
            // AddWidget on the parent makes the background a sibling of the window, so the next
            // window finds it by the name Background.
            abu = NGUITools.AddWidget<UISlicedSprite>(gameObject.transform.parent.gameObject);
            abu.name = "Background";
        }

        abu.depth = -3;

        if (gameObject.transform.parent != null && base.gameObject.transform.parent.FindChild("buttonlistbgSprite") != null)
        {
            buttonlistbgSprite = base.gameObject.transform.parent.FindChild("buttonlistbgSprite").gameObject.GetComponent<UISprite>();
            buttonlistbgSprite.gameObject.SetActive(true);
        }
        else
        {
            buttonlistbgSprite = UICreate.createUISprite(gameObject.transform.parent.gameObject, "window_bgBtn");
            buttonlistbgSprite.type = UIBasicSprite.Type.Sliced;
            buttonlistbgSprite.name = "buttonlistbgSprite";
            buttonlistbgSprite.pivot = UIWidget.Pivot.Top;
            buttonlistbgSprite.transform.localScale = new Vector3(1, 1, 1);
        }

        this.buttonlistbgSprite.depth = -2;

        this.abu.pivot = UIWidget.Pivot.TopLeft;
        this.abu.atlas = MyUISettings.atlas;
        this.abu.gameObject.SetActive(true);
    }

    public void setWidgetsAreStatic(bool isSta)
    {

    }

    public void setBglistbgActive(bool isactive)
    {
        if (buttonlistbgSprite != null)
            buttonlistbgSprite.gameObject.SetActive(isactive);
    }
    /// <summary>
    /// //设置整个窗口大小 除了头标UI框（标题UI框、左、下）
    /// </summary>
    /// <param name="w"></param>
    /// <param name="h"></param>
    public void setSize(int w, int h)
    {
        this.w = w;
        // Heights from 501 to 599 snap to 570: setSize(800, 550) stores h as 570, while 500 or 600
        // stay as given.
        this.h = (h > 500 && h < 600) ? 570 : h;

        // Until createChildren has made the background, abm defers the resize to the next Update.
        if (abu != null)
            changeSize();
        else
            abm = true;
    }
    public virtual void setLocation(float x, float y, float z = -10f)
    {
        // The window sits 55 below y, the background at y plus bgPos, and the frame 2 below y at z
        // -2.
        transform.localPosition = new Vector3(x, y - 55f, z);
        if (abu != null)
        {
            abu.transform.localPosition = new Vector3(x + bgPos.x, y + bgPos.y, z);
        }
        if (frameGo != null)
        {
            frameGo.transform.localPosition = new Vector3(x, y - 2f, -2f);
        }
    }
    public void SetBGLocation(float x, float y, float z = -10f)
    {
        if (abu != null)
        {
            abu.transform.localPosition = new Vector3(x, y, z);
        }
    }
    public void setBGStyle(string name)
    {
        if (abu != null)
        {
            // The atlas is looked up under the same name as the sprite.
            abu.atlas = UIUtil.GetAtlas(name);
            abu.spriteName = name;
        }
    }
    protected void changeSize()
    {
        abu.SetDimensions(w, h);//窗口背景
        abv.transform.localPosition = new Vector3(w / 2, -48f, 0f);//title精灵
        abv.SetDimensions(w + 110, titleSpriteHeight);
        // Clearing abm stops Update from resizing again on every frame.
        abm = false;
    }

    protected void ChangeSprTitleTxt(string sprName)
    {
        titlenameUILabel.text = sprName;
    }

    public virtual void onClose(GameObject gameobject)
    {
        destroy();
        AudioUtil.playClickBtnSound();
    }
    //只消息灭（虚的）不删除  消除框
    public override void destroy()
    {
        // Returns early when the window isn't shown, so a second close neither notifies
        // MainWinUtil again nor reruns base.destroy.
        if (!isShow)
            return;
        MainWinUtil.closeWin(base.gameObject.name);
        base.destroy();

        // These decorations are shared with other windows under the same parent, so they are only
        // hidden here; createChildren turns them back on.
        if (abv != null)
            abv.gameObject.SetActive(false);
        if (btnClose != null)
            btnClose.gameObject.SetActive(false);
        if (abu != null)
            abu.gameObject.SetActive(false);
        if (bottomtitlefly != null)
            bottomtitlefly.gameObject.SetActive(false);
        if (leftlampSprite != null)
            leftlampSprite.gameObject.SetActive(false);
        if (interlayer != null)
            interlayer.gameObject.SetActive(false);
        if (frameGo != null)
            frameGo.gameObject.SetActive(false);
        if (buttonlistbgSprite != null)
            buttonlistbgSprite.gameObject.SetActive(false);
        if (titlenamediSprite != null)
            titlenamediSprite.gameObject.SetActive(false);

        // Resets the style, so OnLaterStart looks up window again unless a subclass changes it.
        styleName = "window";
    }



    public virtual void Update()
    {
        // Applies a resize that setSize deferred before the background existed, then runs the
        // subclass hook.
        if (abm)
        {
            changeSize();
        }
        OnUpdate();
    }
}
