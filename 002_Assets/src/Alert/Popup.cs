/*
 * Base popup window for NGUI that drives the parent transform carrying the window's UIPanel,
 * setting its scale, position and render queue, and runs the show and close lifecycle. show
 * registers the window with MainWinUtil, sends notifications, may close the previously open window
 * and schedules changez through FrameTimerManager. destroy resets the render queue, then either
 * tweens the parent toward targetPos and disposes when the scale tween ends, or disposes at once.
 * The static maxRenderQ is shared by all popups, so alert layers stack above one another.
 */
using UnityEngine;
using AssemblyCSharp;

public class Popup : MonoBehaviour, IWindow
{

    public int z = 0;							//坐标
    protected bool abm = false;					//强制重新布局
    private bool _isShow = false;				//显示标识
    protected bool isDispose = true;			//关闭的时候销毁
    public bool isModel = true;				    //是否是模态窗口
    public bool isHaveModel = false;            //是否已经有模态窗口
    public bool isScale = true;                 //是否适用于所有界面
    public Vector3 targetPos = Vector3.zero;    //目标坐标
    private int alertRenderQ = 0;				//提示层级
    /// <summary>
    /// Shared by every popup; AddReaderQ raises it by a layer offset and resetReaderQ lowers it by
    /// the same amount.
    /// </summary>
    public static int maxRenderQ = 3410;			//最大层级
    public int currentRenderQ = 3400;
    private int _w = 1;							//面板宽
    private int _h = 1;							//面板高
    private static float scale;				    //缩放比例
    public static float Scale
    {
        // Falls back to GlobalVar.winScale until OnLaterStart has assigned a scale.
        get { return scale == 0 ? GlobalVar.winScale : scale; }
    }
    protected string titleRes;

    /// <summary>
    /// 窗口设置完成
    /// </summary>
    protected virtual void OnLaterStart()
    {
        // The parent is first reset to scale 1 at the origin. When isScale is set it is then
        // scaled uniformly, using the full-screen scale only for a 1136 by 640 window.
        Transform p = getParent();
        if (p != null)
        {
            resetParentScale();

            if (!isScale) return;

            if (w == 1136 && h == 640)
            {
                scale = GlobalVar.fullScreenWinScale;
            }
            else
            {
                scale = GlobalVar.winScale;
            }



            if (targetPos != Vector3.zero)
            {
                p.localPosition = Vector3.zero;
                p.localScale = new Vector3(scale, scale, scale);
            }
            else
            {
                p.localPosition = Vector3.zero;
                p.localScale = new Vector3(scale, scale, scale);
            }

        }
    }



    /// <summary>
    /// 添加提示层级
    /// </summary>
    /// <param name="d"></param>
    public void AddReaderQ(int d)
    {
        // Example: with maxRenderQ at 3410 and d of 5, the parent panel's queue starts at 3415,
        // and resetReaderQ later subtracts the stored 5 again. With no parent, only the offset is
        // stored.
        alertRenderQ = d;
        if (transform.parent == null) return;
        maxRenderQ += d;
        Transform p = transform.parent;
        if (p != null)
        {
            UIPanel parentPanel = p.GetComponent<UIPanel>();
            if (parentPanel != null)
            {
                parentPanel.renderQueue = UIPanel.RenderQueue.StartAt;
                parentPanel.startingRenderQueue = maxRenderQ;
                currentRenderQ = maxRenderQ;
            }
            // Moves the parent to z -100 while the raised queue applies; resetReaderQ moves it
            // back to the origin.
            p.localPosition = new Vector3(0, 0, -100);
        }
    }

    public void updateReaderQ(int d = 3400)
    {
        if (transform.parent == null) return;
        // Clamps to at least 3450, so the default of 3400 gives 3450; unlike AddReaderQ, this
        // leaves maxRenderQ untouched.
        d = d >= 3450 ? d : 3450;
        Transform p = transform.parent;
        if (p != null)
        {
            UIPanel parentPanel = p.GetComponent<UIPanel>();
            if (parentPanel != null)
            {
                parentPanel.renderQueue = UIPanel.RenderQueue.StartAt;
                parentPanel.startingRenderQueue = d;
                currentRenderQ = d;
            }
            p.localPosition = new Vector3(0, 0, -100);
        }
    }

    /// <summary>
    /// Raises maxRenderQ to the highest startingRenderQueue found on the parent's panel and all
    /// panels beneath it, then returns it; the parent must have a UIPanel.
    /// </summary>
    public int GetMaxRenderQ()
    {
        if (getParent().GetComponent<UIPanel>().startingRenderQueue > maxRenderQ)
        {
            maxRenderQ = getParent().GetComponent<UIPanel>().startingRenderQueue;
        }
        UIPanel[] tempPanels = getParent().GetComponentsInChildren<UIPanel>();
        for (int i = 0; i < tempPanels.Length; ++i)
        {
            if (tempPanels[i].startingRenderQueue > maxRenderQ)
            {
                maxRenderQ = tempPanels[i].startingRenderQueue;
            }
        }
        return maxRenderQ;
    }

    public static void SetMaxRenderQ(int renderQ)
    {
        // Only raises the shared maximum, never lowers it.
        if (maxRenderQ < renderQ)
        {
            maxRenderQ = renderQ;
        }
    }

    /// <summary>
    /// 重置提示层
    /// </summary>
    public void resetReaderQ()
    {
        Transform p = transform.parent;
        if (p != null)
        {
            UIPanel up = p.GetComponent<UIPanel>();
            if (up != null)
            {
                // Puts the panel back on automatic ordering and removes this window's offset from
                // the shared maximum.
                up.renderQueue = UIPanel.RenderQueue.Automatic;
                maxRenderQ -= alertRenderQ;
                alertRenderQ = 0;
            }
            p.localPosition = Vector3.zero;
        }
    }

    /// <summary>
    /// 关闭窗口
    /// </summary>
    public void hideWinByScale()
    {
        // Runs once per target: targetPos is cleared afterward, so a later call does nothing.
        if (targetPos != Vector3.zero)
        {
            Transform p = getParent();
            if (p != null)
            {
                // The scale tween's finish callback, onDisposeFinish, is what finally disposes the
                // window.
                TweenScale.Begin(p.gameObject, MainWinUtil.showWinTime, new Vector3(0.1f, 0.1f, 0.1f)).AddOnFinished(new EventDelegate.Callback(onDisposeFinish));
                TweenPosition.Begin(p.gameObject, MainWinUtil.showWinTime, targetPos);
            }
            targetPos = Vector3.zero;
        }
    }

    /// <summary>
    /// 关闭完成
    /// </summary>
    public void onDisposeFinish()
    {
        Transform p = getParent();
        // The tween components are removed so they don't keep driving the parent after it is reset
        // to full scale.
        TweenScale ts = p.gameObject.GetComponent<TweenScale>();
        TweenPosition tp = p.gameObject.GetComponent<TweenPosition>();
        if (ts != null)
        {
            Destroy(ts);
        }
        if (tp != null)
        {
            Destroy(tp);
        }
        resetParentScale();
        disposeWin();
    }

    /// <summary>
    /// dispose
    /// </summary>
    private void disposeWin()
    {
        MainWinUtil.removeIcon(gameObject.name);
        // Stops the changez timer that show registered, then closes through PopupUtil, passing
        // isDispose.
        FrameTimerManager.getInstance().remove(changez);
        PopupUtil.close(gameObject, isDispose);
    }


    /// <summary>
    /// 重置父
    /// </summary>
    public void resetParentScale()
    {
        Transform p = getParent();
        if (p != null)
        {
            p.localScale = new Vector3(1, 1, 1);
            p.localPosition = Vector3.zero;
        }
    }

    /// <summary>
    /// 设置宽
    /// </summary>
    public int w
    {
        get
        {
            return _w;
        }
        set
        {
            _w = value;
            // Setting either size marks abm, the forced-relayout flag.
            abm = true;
        }
    }

    /// <summary>
    /// 设置高
    /// </summary>
    public int h
    {
        get
        {
            return _h;
        }
        set
        {
            _h = value;
            abm = true;
        }
    }

    /// <summary>
    /// 显示
    /// </summary>
    public virtual void show()
    {
        // Showing twice does nothing until destroy clears isShow.
        if (isShow)
        {
            return;
        }

        isShow = true;
        AppFacade.getInstance().SendNotification("hideTaskTishi", false);
        PopupUtil.show(this.gameObject);
        FrameTimerManager.getInstance().add(2, 1, changez);
        // The title resource is looked up in the module config under the window name plus .0.
        titleRes = JsonUtil.getString(MainWinUtil.GetModuleConfig(), gameObject.name + ".0");
        if (!MainWinUtil.isContainIconPanel(gameObject.name))
        {
            AppFacade.getInstance().SendNotification("hideAllMainPanel", 2);
        }
        // Windows in either exp list track the current and previous window names. When a different
        // previous window exists and this one is not in the no-close list, the previous one is
        // closed. The close is deferred through FrameTimerManager if both names are in
        // LuaButtonList, and happens at once otherwise.
        if (MainWinUtil.isContainExpNoClosePanel(gameObject.name) || MainWinUtil.isContainExpPanel(gameObject.name))
        {
            if (MainWinUtil.isContainExpPanel(MainWinUtil.windowName)) MainWinUtil.preWindowName = MainWinUtil.windowName;
            if (MainWinUtil.isContainExpPanel(gameObject.name)) MainWinUtil.windowName = gameObject.name;
            MainWinUtil.AddPanel(gameObject.name);
            if (!MainWinUtil.isContainExpNoClosePanel(gameObject.name) && MainWinUtil.preWindowName != "" && MainWinUtil.preWindowName != MainWinUtil.windowName)
            {
                if (LuaButtonList.instance != null)
                {
                    if (LuaButtonList.instance.isContain(MainWinUtil.windowName) && LuaButtonList.instance.isContain(MainWinUtil.preWindowName))
                    {
                        FrameTimerManager.getInstance().add(1, 1, closeWindow);
                    }
                    else
                    {
                        closeWindow();
                    }
                }
                else
                {
                    closeWindow();
                }
            }
        }
        else
        {
            // Any other window is registered as an icon panel.
            MainWinUtil.AddIconPanel(gameObject.name);
        }
    }

    public int getParentDepth()
    {
        // Assumes a parent with a UIPanel; otherwise this throws.
        return transform.parent.GetComponent<UIPanel>().depth;
    }

    protected void setParentDepth(int depth)
    {
        UIPanel uip = transform.parent.GetComponent<UIPanel>();
        if (uip != null) uip.depth = depth;
    }

    protected UIPanel GetParentUIPanel()
    {
        return transform.parent.GetComponent<UIPanel>();
    }

    /// <summary>
    /// 获取父
    /// </summary>
    /// <returns></returns>
    public Transform getParent()
    {
        return transform.parent;
    }

    /// <summary>
    /// 链接面板
    /// </summary>
    /// <param name="v"></param>
    public void setPanelLocation(Vector3 v)
    {
        transform.parent.transform.localPosition = v;
    }

    private void closeWindow()
    {
        // Unregisters itself so that a deferred call runs only once.
        FrameTimerManager.getInstance().remove(closeWindow);
        // destroy compares against this name, so the window closed here skips the tween and
        // disposes at once.
        MainWinUtil.currentCloseingWindowName = MainWinUtil.preWindowName;
        AppFacade.getInstance().SendNotification("menuOpen", new ModuleParam(MainWinUtil.preWindowName, -1, 2));
    }

    /// <summary>
    /// 显示
    /// </summary>
    /// <param name="index"></param>
    public virtual void show(int index)
    {
        show();
    }

    /// <summary>
    /// 设置目标坐标
    /// </summary>
    /// <param name="pos"></param>
    public void setTargetPos(Vector3 pos)
    {
        targetPos = pos;
    }

    /// <summary>
    /// 设置是否为false
    /// </summary>
    public virtual void destroy()
    {
        isShow = false;
        resetReaderQ();
        // Tweens out toward targetPos unless this window is the one closeWindow is closing.
        if (targetPos != Vector3.zero && MainWinUtil.currentCloseingWindowName != gameObject.name)
        {
            hideWinByScale();
        }
        else
        {
            resetParentScale();
            disposeWin();
        }

    }

    private void changez()
    {
        // Places the parent at depth z; show schedules this through FrameTimerManager.
        if (transform.parent != null) transform.parent.localPosition = new Vector3(0, 0, z);
    }

    public bool isShow
    {
        get
        {
            return _isShow;
        }
        set
        {
            _isShow = value;
        }
    }

    /// <summary>
    /// Hook with no default behavior; LuaWindow overrides it to keep the data for its Lua content.
    /// </summary>
    public virtual void SetOpenData(object data)
    {

    }


}
