/*
 * Puts short text messages on screen in one of six styles: a scrolling bar at the top, two bottom
 * scrolling bars, stacked lines in the centre, a single fading centre line, or stacked lines on
 * the left. Callers go through the static Show or add* methods, and each chosen style is built
 * lazily the first time it is used. The style's GameObject is then kept in a static field and
 * reused, and every later message is queued onto that same component. MultiTextAlert and
 * SingleTextAlert own their queues and switch themselves off when nothing is left to show; addText
 * switches them back on.
 */
using UnityEngine;
using System.Collections.Generic;
/// <summary>
/// 提示框类型
/// </summary>

public class FloatType
{
    /*
     * Context是顶部滚动 type1
     * */
    public const int TYPE_1 = 1;

    /* Context是中央飘动文字 type2
     * */
    public const int TYPE_2 = 2;

    /* Context是中央单行消失文字 type3
     * */
    public const int TYPE_3 = 3;

    /* Context是左侧飘动文字 type4
     * */
    public const int TYPE_4 = 4;

    /* Context是左侧底部滚动 type5
     * */
    public const int TYPE_5 = 5;
    /* Context是底部滚动 type6
     * */
    public const int TYPE_6 = 6;
}

/// <summary>
/// 飘字
/// </summary>
public class FloatTextControl
{

    /// <summary>
    /// Each display is built only once and then reused, so every message for a style goes into the
    /// same component's queue; nothing in this class ever sets these fields back to null.
    /// </summary>
    private static Broadcast topBroadcast;//顶部走马灯
    private static Broadcast bottomBroadcast;//底部走马灯
    private static BroadcastOther newBroadcast;
    private static MultiTextAlert centerMulti;//屏幕中间层叠飘文
    private static SingleTextAlert centerSingle;//屏幕中间单行飘文
    private static SingleTextAlertRight centerSingleright;//屏幕中间单行飘文
    private static LeftMultiAlert leftMulti;//屏幕左边飘文

    /// <summary>
    /// 添加消息
    /// </summary>
    /// <param name="text"></param>
    public static void Show(string text)
    {
        // A call without a type goes to the stacked centre display.
        Show(text, FloatType.TYPE_2);
    }

    /// <summary>
    /// 添加消息
    /// </summary>
    /// <param name="text"></param>
    public static void Show(string text, int type)
    {
        // A type outside 1–6 matches no case, so the text is silently dropped.
        switch (type)
        {
            case FloatType.TYPE_1:
                addTopRoll(text);
                break;
            case FloatType.TYPE_2:
                addCenterMulti(text);
                break;
            case FloatType.TYPE_3:
                addCenterSingle(text);
                break;
            case FloatType.TYPE_4:
                addLeftMulti(text);
                break;
            case FloatType.TYPE_5:
                addBottomRoll(text);
                break;
            case FloatType.TYPE_6:
                addBottomNewRoll(text);
                break;
        }
    }


    /// <summary>
    /// 添加顶部滚动消息
    /// </summary>
    /// <param name="text"></param>
    public static void addTopRoll(string text, bool iseffect = false)
    {
        // When ServerConfig.rvtype is non-zero the message is dropped before anything is created;
        // the same guard is in every add* method except addCenterSingleright.
        if (ServerConfig.rvtype != 0) return;
        if (topBroadcast == null)
        {
            // The top bar is 604 by 30, and createBroadcast uses those same numbers for its
            // soft-clip rectangle.
            topBroadcast = createBroadcast(604, 30);

            float y = 221f;
            topBroadcast.gameObject.transform.localPosition = new Vector3(0, y, -600f);
        }
        // The iseffect flag is passed straight through to Broadcast.AddBroadcast.
        topBroadcast.AddBroadcast(text, 1, null, iseffect);
    }

    /// <summary>
    /// An empty callback, needed only because createEffect takes a load-finished handler.
    /// </summary>
    static void loadfinish(GameObject go) { }

    public static void showTopBroadcase(bool isShow)
    {
    }

    /// <summary>
    /// 添加底部滚动消息
    /// </summary>
    /// <param name="text"></param>
    public static void addBottomRoll(string text)
    {
        if (ServerConfig.rvtype != 0) return;
        if (bottomBroadcast == null)
        {
            bottomBroadcast = createHornBroadcast(650, 36);

            float y = 250f;
            bottomBroadcast.gameObject.transform.localPosition = new Vector3(0, y, -600f);
        }
        // "[ffe600]" is an NGUI colour tag, so the whole bar message shows in that colour.
        bottomBroadcast.AddBroadcast("[ffe600]" + text, 1);
    }
    public static void addBottomNewRoll(string text)
    {
        if (ServerConfig.rvtype != 0) return;
        if (newBroadcast == null)
        {
            // The factory already places the bar at (0, 125, 0); the next lines move it to z =
            // -600 and keep the same y.
            newBroadcast = createHornBnewroadcast(650, 36);
            float y = 125f;
            newBroadcast.gameObject.transform.localPosition = new Vector3(0, y, -600f);
        }

        // This bar uses BroadcastOther rather than Broadcast and is always called with the effect
        // flag set to true.
        newBroadcast.AddBroadcast("[ffe600]" + text, 3, null, true);
    }
    public static void showBottomBroadcase(bool isShow)
    {
    }

    /// <summary>
    /// 添加居中层叠消息
    /// </summary>
    /// <param name="text"></param>
    public static void addCenterMulti(string text)
    {
        if (ServerConfig.rvtype != 0) return;
        if (centerMulti == null)
        {
            // The object initializer sets properties on the new object's existing Transform, in
            // the order written; parent is assigned first, so localPosition and localScale are
            // taken relative to TopCamera.
            centerMulti = new GameObject("CenterMulti")
            { 
				transform = 
				{ 
					parent=DataUtils.TopCamera.transform, 
					localPosition = new Vector3(0, 0, -900), 
					localScale = Vector3.one
				}
		    }.AddComponent<MultiTextAlert>();
        }
        centerMulti.addText(text);
    }

    /// <summary>
    /// 添加居中消失消息
    /// </summary>
    /// <param name="text"></param>
    public static void addCenterSingle(string text)
    {
        if (ServerConfig.rvtype != 0) return;
        if (centerSingle == null)
        {
            centerSingle = new GameObject("CenterSingle")
            { 
				transform = 
				{ 
					parent=DataUtils.TopCamera.transform, 
					localPosition = new Vector3(0, 0, -600), 
					localScale = Vector3.one
				}
		    }.AddComponent<SingleTextAlert>();
        }
        centerSingle.addText(text);
    }

    /// <summary>
    /// Unlike the other add* methods, this one has no rvtype guard. It sits lower right at (287,
    /// -195) and uses the same object name as the single centre display.
    /// </summary>
    public static void addCenterSingleright(string text)
    {
        if (centerSingleright == null)
        {
            centerSingleright = new GameObject("CenterSingle")
            { 
				transform = 
				{ 
					parent=DataUtils.TopCamera.transform, 
					localPosition = new Vector3(287, -195, -600), 
					localScale = Vector3.one
				}
		    }.AddComponent<SingleTextAlertRight>();
        }
        centerSingleright.addText(text);
    }
    /// <summary>
    /// 是否正在播放消息
    /// </summary>
    /// <param name="text"></param>
    /// <returns></returns>
    public static bool isCenterSingleContain(string text)
    {
        // Returns false until the single centre display has been created; after that it is true if
        // the text is queued or is the message currently showing.
        return centerSingle != null && centerSingle.isTextContain(text);
    }

    /// <summary>
    /// Builds the top bar: a sliced background, a particle effect, a left-pivoted label and a
    /// UIPanel whose soft clip is width by height around the origin, so text is cut off at the
    /// bar's edges.
    /// </summary>
    private static Broadcast createBroadcast(int width, int height = 30)
    {
        GameObject go = new GameObject("broadcast");
        go.transform.parent = DataUtils.getMainUIGo.transform;
        go.transform.localEulerAngles = Vector3.zero;
        go.transform.localScale = Vector3.one;

        // With the Sliced type, SetDimensions stretches the "jianbian" sprite to the full bar size
        // without distorting its borders.
        UISprite roleIconBG = UICreate.createUISprite(go, "jianbian", 0, 0);
        roleIconBG.SetDimensions(width, height);
        roleIconBG.type = UISprite.Type.Sliced;


        UIEffect eff = UICreate.createEffect(go, UrlManager.ModelPath("GUI_guangbo", "effects/mainUI"), -70f, -211, -500f, loadfinish);

        // The label starts empty. Broadcast is added afterwards and is the only thing that can
        // fill it.
        UILabel label = UICreate.createLabel(go, "", 0, 0);
        label.pivot = UIWidget.Pivot.Left;
        label.fontSize = 18;
        label.depth = 1;

        UIPanel panl=go.AddComponent<UIPanel>();
        panl.renderQueue = UIPanel.RenderQueue.StartAt;
        panl.startingRenderQueue = 3720;
        panl.clipping = UIDrawCall.Clipping.SoftClip;
        panl.sortingOrder = 1;
        panl.depth = 600;
        // For the top bar this gives a 604 by 30 clip window centred on the GameObject.
        panl.clipRange = new Vector4(0, 0, width, height);

        return go.AddComponent<Broadcast>();
    }
    /// <summary>
    /// 添加左边飘消息
    /// </summary>
    /// <param name="text"></param>
    public static void addLeftMulti(string text)
    {
        if (ServerConfig.rvtype != 0) return;
        if (leftMulti == null)
        {
            leftMulti = new GameObject("LeftMulti")
            { 
				transform = 
				{ 
					parent=DataUtils.TopCamera.transform, 
					localPosition = new Vector3(0, 0, -600), 
					localScale = Vector3.one
				}
		    }.AddComponent<LeftMultiAlert>();
        }
        leftMulti.addText(text);
    }


    /// <summary>
    /// Builds a bottom bar. Unlike createBroadcast, the clipping panel here is a separate child
    /// object that holds the label, and the root gets an unclipped panel at depth 600.
    /// </summary>
    private static Broadcast createHornBroadcast(int width, int height = 36)
    {
        GameObject go = new GameObject("HornBroadcast");
        go.transform.parent = DataUtils.getMainUIGo.transform;
        go.transform.localEulerAngles = Vector3.zero;
        go.transform.localScale = Vector3.one;

        UIEffect eff = UICreate.createEffect(go, UrlManager.ModelPath("GUI_guangbo", "effects/mainUI"), -45f, -211f, -500f, loadfinish);

        UISprite roleIconBG = UICreate.createUISprite(go, "z_guangbo_jianbian", 0, 0);
        roleIconBG.SetDimensions(width, height);
        // The icon sits 40 units in from the left edge; with width 650 that is x = -325 + 40 =
        // -285.
        UISprite def = UICreate.createUISprite(roleIconBG.gameObject, "z_guangbo_icon", -width / 2 + 40, 0);
        def.depth = 3;
        // The icon gets its own panel at depth 603, which keeps it drawn above the clipped text
        // panel at 601.
        UIPanel defpanle = def.gameObject.AddComponent<UIPanel>();
        defpanle.depth = 603;
        UIPanel panl = UICreate.create<UIPanel>(go);
        panl.clipping = UIDrawCall.Clipping.SoftClip;
        panl.depth = 601;
        // The clip window is 30 narrower and 50 taller than the background; with 650 by 36 that is
        // 620 by 86.
        panl.clipRange = new Vector4(0, 0, width - 30, height + 50);

        UILabel label = UICreate.createLabel(panl.gameObject, "", 0, 0);
        label.pivot = UIWidget.Pivot.Left;
        label.fontSize = 22;
        label.depth = 1;
        UIPanel panl1 = go.AddComponent<UIPanel>();
        panl1.depth = 600;
        return go.AddComponent<Broadcast>();
    }

    /// <summary>
    /// Builds the same layout as createHornBroadcast. The differences are that it places the root
    /// at y = 125, shifts the label to x = -245, and returns a BroadcastOther.
    /// </summary>
    private static BroadcastOther createHornBnewroadcast(int width, int height = 36)
    {
        GameObject go = new GameObject("HornBroadcast");
        go.transform.parent = DataUtils.getMainUIGo.transform;
        go.transform.localEulerAngles = Vector3.zero;
        go.transform.localScale = Vector3.one;
        go.transform.localPosition = new Vector3(0, 125f, 0);
        UIEffect eff = UICreate.createEffect(go, UrlManager.ModelPath("GUI_guangbo", "effects/mainUI"), -45f, -211f, -500f, loadfinish);

        UISprite roleIconBG = UICreate.createUISprite(go, "z_guangbo_jianbian", 0, 0);
        roleIconBG.SetDimensions(width, height);
        UISprite def = UICreate.createUISprite(roleIconBG.gameObject, "z_guangbo_icon", -width / 2 + 40, 0);
        def.depth = 3;
        UIPanel defpanle = def.gameObject.AddComponent<UIPanel>();
        defpanle.depth = 603;
        UIPanel panl = UICreate.create<UIPanel>(go);
        panl.clipping = UIDrawCall.Clipping.SoftClip;
        panl.depth = 601;
        panl.clipRange = new Vector4(0, 0, width - 30, height + 50);

        UILabel label = UICreate.createLabel(panl.gameObject, "", 0, 0);
        label.pivot = UIWidget.Pivot.Left;
        label.fontSize = 22;
        label.depth = 1;
        label.transform.localPosition = new Vector3(-245, 0, 0);
        UIPanel panl1 = go.AddComponent<UIPanel>();
        panl1.depth = 600;
        return go.AddComponent<BroadcastOther>();
    }
}


/// <summary>
/// Shows up to three messages stacked in the centre, one row per message. Each row counts down from
/// DELAY once per Update, fades out over its last 10 frames, and is then destroyed. When a row
/// disappears, the rows below it slide up into the freed slot.
/// </summary>
class MultiTextAlert : MonoBehaviour
{
    /// <summary>
    /// Counted in Update calls (frames), not seconds.
    /// </summary>
    const float DELAY = 150f;//存活时间 该值越大存活越久
    const int MAX_COUNT = 3;//显示最大条数

    /// <summary>
    /// Set by updatePos while any row is still below its slot; while it is true, Update does not
    /// take the next queued text.
    /// </summary>
    bool isUpdatePos = false;

    List<string> textList = new List<string>();
    float flySpeed = 0.02f;

    /// <summary>
    /// Holds each visible row's remaining frames. Rows are added to txts and dic together and
    /// removed from both together.
    /// </summary>
    Dictionary<UIWidget, float> dic = new Dictionary<UIWidget, float>();//消息显示的时间
    List<UIWidget> txts = new List<UIWidget>();
    void Start()
    {
        init();
    }

    void init()
    {
        UIPanel panl = gameObject.AddComponent<UIPanel>();
        panl.renderQueue = UIPanel.RenderQueue.StartAt;
        panl.startingRenderQueue = 3720;
        panl.sortingOrder = 1;
        panl.depth = 800;
    }

    void Update()
    {
        // New text is added only when no row is sliding, so a new row never lands in a slot that
        // is still being vacated.
        if (!isUpdatePos)
            next();
        // Only one row is removed per frame, which is enough because next adds at most one row per
        // frame.
        if (txts.Count > MAX_COUNT)//如果文本条数 超过最大数目就删除最早的一条
        {
            UIWidget uiw = txts[0];
            Object.Destroy(uiw.gameObject);
            dic.Remove(uiw);
            txts.RemoveAt(0);
        }

        // Once the component is inactive, Update no longer runs; addText reactivates it.
        if (txts.Count <= 0)//如果没有飘文 就不显示
        {
            gameObject.SetActive(false);
            return;
        }
        move();
    }

    /// <summary>
    /// 往上游动
    /// </summary>
    void move()
    {
        for (int i = 0; i < txts.Count; i++)
        {
            UIWidget uiw = txts[i];
            float time = dic[uiw];
            // A row's alpha changes only once its counter drops below 10; for example, at 4 frames
            // left it is 0.4.
            time--;
            if (time < 10)//为了拖尾 这里做了淡出处理
            {
                uiw.alpha = time * (1f / 10);
            }
            dic[uiw] = time;

            if (time <= 0)
            {
                Object.Destroy(uiw.gameObject);
                dic.Remove(uiw);
                txts.RemoveAt(i);
                // Stepping i back keeps the loop from skipping the row that has just moved into
                // index i.
                i--;
                // With at most one row left, the next queued text is shown straight away instead
                // of waiting for the next Update.
                if (txts.Count < 2)//为了拖尾 当只剩一条的时候 先不移动
                {
                    next();
                    if (txts.Count <= 0)
                        gameObject.SetActive(false);
                }
            }
            // updatePos runs inside the loop, so it is called once per remaining row in every
            // frame.
            updatePos();
        }
    }

    /// <summary>
    /// 更新txt坐标
    /// </summary>
    void updatePos()
    {
        isUpdatePos = false;
        for (int i = 0; i < txts.Count; i++)
        {
            Transform mtrans = (txts[i]).gameObject.transform;
            // A row whose y is below its slot for its current index is moved up by flySpeed along
            // its up axis, then snapped to the slot once it reaches or passes it.
            int tmepY = getInitY(i);
            if (mtrans.localPosition.y < tmepY)
            {
                isUpdatePos = true;
                mtrans.Translate(mtrans.up * flySpeed);
                if (mtrans.localPosition.y >= tmepY)
                {
                    mtrans.localPosition = new Vector3(0, tmepY);
                }
            }
        }
    }

    /// <summary>
    /// Slot y positions from the top down: index 0 → 140, 1 → 102, 2 → 64, 3 → 26.
    /// </summary>
    int getInitY(int index)
    {
        return 140 - index * 38;
    }

    /// <summary>
    /// 获取下一条文本
    /// </summary>
    void next()
    {
        if (textList.Count <= 0)
            return;
        string text = textList[0];
        textList.RemoveAt(0);
        UIWidget tempTxt = createOperateAlert(this.gameObject, text, true);
        // The new row goes into the slot just below the existing rows; for example, with two rows
        // showing it is placed at y = 64.
        int mInitY = getInitY(txts.Count);
        tempTxt.transform.localPosition = new Vector3(0, mInitY);

        tempTxt.transform.parent = gameObject.transform;
        dic[tempTxt] = DELAY;
        txts.Add(tempTxt);
    }

    /// <summary>
    /// 添加图文混排
    /// </summary>
    /// <param name="text"></param>
    public void addText(string text)
    {
        this.gameObject.SetActive(true);
        textList.Add(text);
    }

    /// <summary>
    /// 创建行为反馈消息
    /// @param parent:Object 根容器
    /// @param txtContent:String 文本内容
    /// @param isNeedBg:Boolean = true
    /// @return 
    /// 
    /// </summary>

    public UIWidget createOperateAlert(GameObject parent, string txtContent, bool isNeedBg = true)
    {
        // Every alert is an empty UIWidget holding a label and, optionally, a background sprite.
        // Only the holder is returned, so destroying its GameObject removes all three.
        GameObject widget_back = UICreate.createGameObject(parent, 0, 0);
        widget_back.transform.parent = parent.transform;
        UIWidget widgetbuck = widget_back.AddComponent<UIWidget>();

        //***************文本********************
        UILabel label = UICreate.createLabel(widget_back, "label", 0, 0);

        // The label is as wide as the screen in pixels and centred; its white colour tag closes
        // with "[-]".
        label.width = Screen.width;
        label.pivot = UIWidget.Pivot.Center;
        label.text = string.Format("[ffffff]{0}[-]", txtContent);
        label.fontSize = 18;
        label.transform.localPosition = Vector3.zero;
        label.depth = 2;

        if (isNeedBg)
        {
            UISprite titlebg = UICreate.createUISprite(widget_back, "piao_bg", 0, 0);
            titlebg.pivot = UIWidget.Pivot.Center;
            titlebg.name = "txtBG";
            // The background is 120 wider and 10 taller than the label; for example, with a
            // 1280-pixel screen the sprite is 1400 wide.
            titlebg.SetDimensions(label.width + 120, label.height + 10);
            titlebg.depth = 1;
        }
        return widgetbuck;
    }
}


/// <summary>
/// Shows one centre message at a time. The next queued text appears only after the current one has
/// drifted up, faded and been destroyed.
/// </summary>
class SingleTextAlert : MonoBehaviour
{
    private const float DELAY = 150f;//存活时间 该值越大存活越久
    List<string> textList = new List<string>();//显示消息列表
    private float flySpeed = 0.002f;//飘动速度
    List<UIWidget> txts = new List<UIWidget>();
    /// <summary>
    /// Frames left for the current message. It is a single counter rather than one per row, which
    /// works because next runs only when txts is empty.
    /// </summary>
    float left = 0;
    /// <summary>
    /// Text of the message on screen, read by isTextContain. It is cleared to "" each time next
    /// runs, even when the queue is empty.
    /// </summary>
    string curMsg = "";
    void Start()
    {
        init();
    }

    void init()
    {
        UIPanel panl = gameObject.AddComponent<UIPanel>();
        panl.depth = 600;
    }

    void Update()
    {
        // Takes the next queued message only once the previous one has been removed.
        if (txts.Count == 0)
        {
            next();
        }

        if (txts.Count == 0)
        {
            gameObject.SetActive(false);
            return;
        }
        move();
    }

    void move()
    {
        for (int i = 0; i < txts.Count; i++)
        {
            UIWidget uiw = txts[i];
            left--;
            // After the decrement, left goes 149, 148, 147, and so on, so the message moves up
            // only on every other frame.
            if (left % 2 == 0)
                uiw.transform.Translate(uiw.transform.up * flySpeed);
            if (left < 10)
            {
                uiw.alpha = left * (1f / 10);
            }

            // Once a message reaches zero it is destroyed; the next Update then either shows the
            // following message or deactivates the object.
            if (left <= 0)
            {
                Object.Destroy(uiw.gameObject);
                txts.RemoveAt(i);
                i--;
            }
        }
    }


    /// <summary>
    /// 获取下一条文本
    /// </summary>
    void next()
    {
        curMsg = "";
        if (textList.Count == 0)
            return;
        curMsg = textList[0];
        textList.RemoveAt(0);
        UIWidget tempTxt = createOperateAlert(this.gameObject, curMsg, true);
        tempTxt.transform.localPosition = new Vector3(0, 0);

        tempTxt.transform.parent = gameObject.transform;
        left = DELAY;
        txts.Add(tempTxt);
    }

    /// <summary>
    /// 添加图文混排
    /// </summary>
    /// <param name="text"></param>
    public void addText(string text)
    {
        this.gameObject.SetActive(true);
        textList.Add(text);
    }


    public bool isTextContain(string text)
    {
        // Also matches the message currently on screen, so callers can skip text that is already
        // showing.
        return textList != null && (textList.Contains(text) || curMsg.Equals(text));
    }



    /// <summary>
    /// 创建行为反馈消息
    /// @param parent:Object 根容器
    /// @param txtContent:String 文本内容
    /// @param isNeedBg:Boolean = true
    /// @return 
    /// 
    /// </summary>

    public UIWidget createOperateAlert(GameObject parent, string txtContent, bool isNeedBg = true)
    {
        GameObject widget_back = UICreate.createGameObject(parent, 0, 0);
        widget_back.transform.parent = parent.transform;
        UIWidget widgetbuck = widget_back.AddComponent<UIWidget>();

        //***************文本********************
        UILabel label = UICreate.createLabel(widget_back, "label", 0, 0);
        label.width = Screen.width;
        label.pivot = UIWidget.Pivot.Center;
        label.text = string.Format("[ffffff]{0}[-]", txtContent);
        label.fontSize = 18;
        label.transform.localPosition = Vector3.zero;
        label.depth = 2;

        if (isNeedBg)
        {
            UISprite titlebg = UICreate.createUISprite(widget_back, "piao_bg", 0, 0);
            titlebg.pivot = UIWidget.Pivot.Center;
            titlebg.name = "txtBG";
            titlebg.SetDimensions(label.width + 120, label.height + 10);
            titlebg.depth = 1;
        }
        return widgetbuck;
    }
}
