/*
 * Shows a small pop-up that displays a text. When a target time is given, a live countdown is
 * appended to that text. getInstance reuses one shared component, stores the content and time, and
 * calls setData. setData returns early until initUI has built the label, and initUI then calls it
 * again with the stored values. A near-invisible full-screen sprite and a screen-sized collider on
 * the content catch any press, and a press closes the pop-up. destroy stops the countdown and
 * restores the hall salary display.
 */
using System;
using UnityEngine;
using msg;
using AssemblyCSharp;

public class IntroduceWindow : Window
{
    private long time = -1L;
    private UILabel descLabel;
    private UIAtlasSimpleBg titleLabel;
    private int containHeight;
    private int tempTime = 0;
    private static IntroduceWindow instance;
    private string myContent;
    private UISprite transparentBg;
    private BoxCollider boxCollider;
    private bool isClick = false;
    private UISprite myBg;
    RaycastHit hit;

    public IntroduceWindow()
    {


    }
    /// <summary>
    /// Creates the GameObject and component on first use only; later calls overwrite the content
    /// and time of the same instance. A negative time means no countdown.
    /// </summary>
    public static IntroduceWindow getInstance(string con, long time = -1L)
    {
        if (instance == null)
        {
            GameObject go = new GameObject();
            instance = go.AddComponent<IntroduceWindow>();
            go.name = "introduceWindow";
        }
        AudioUtil.playClickBtnSound();
        instance.myContent = con;
        instance.time = time;
        instance.setData(instance.myContent, instance.time);
        return instance;
    }
    protected override void OnLaterStart()
    {
        base.OnLaterStart();
        // Moves the window so its centre sits at the origin, and disables the parent's collider.
        setLocation(-w / 2, h / 2, -200);
        getParent().GetComponent<BoxCollider>().enabled = false;

    }
    protected override void OnStart()
    {
        setSize(300, 50);

        btnClose.gameObject.SetActive(false);
        abu.gameObject.SetActive(false);
        setBGStyle("cellbg1");

        initUI();
        // Rendering-order value passed to the window; its meaning is defined by the Window base
        // class.
        updateReaderQ(3410);
    }
    protected void initUI()
    {
        descLabel = UICreate.createLabel(content, "label", 0, 0, 100, 30, 20);
        descLabel.depth = NGUITools.CalculateNextDepth(content);
        descLabel.name = "descLabel";
        descLabel.text = "";
        descLabel.pivot = UIWidget.Pivot.TopLeft;
        descLabel.lineWidth = 270;
        // ResizeHeight together with a fixed lineWidth of 270 lets long text wrap and grow
        // downward, so setData can measure the resulting height.
        descLabel.overflowMethod = UILabel.Overflow.ResizeHeight;
        descLabel.transform.localPosition = new Vector3(20, 17, 0);
        descLabel.SetDimensions(378, 126);
        descLabel.spacingY = 4;
        descLabel.depth = 2;

        myBg = UICreate.createUISprite(content, "cellbg1", 480, -320);
        myBg.name = "myBg";
        myBg.type = UISprite.Type.Sliced;
        myBg.spriteName = "cellbg1";
        myBg.pivot = UIWidget.Pivot.TopLeft;
        myBg.depth = 1;
        myBg.SetDimensions(335, 100);

        transparentBg = UICreate.createUISprite(content, "black_bg", 480, -320);
        transparentBg.name = "transparentBg";
        transparentBg.atlas = MyUISettings.atlas;
        transparentBg.type = UISprite.Type.Sliced;
        transparentBg.spriteName = "black_bg";
        transparentBg.pivot = UIWidget.Pivot.TopLeft;
        // Alpha 0.01 makes the sprite almost invisible while it still covers the screen plus 500
        // pixels in each dimension, so presses outside the text land on the pop-up.
        transparentBg.color = new Color(0.01f, 0.01f, 0.01f, 0.01f);
        transparentBg.depth = 0;
        transparentBg.SetDimensions(Screen.width + 500, Screen.height + 500);

        // The content gets its own panel, drawn two levels above the parent's depth so it renders
        // over the window beneath.
        UIPanel uip = content.AddComponent<UIPanel>();
        uip.depth = getParentDepth() + 2;

        //添加碰撞体
        boxCollider = NGUITools.AddWidgetCollider(content);
        boxCollider.center = Vector3.zero;
        boxCollider.size = new Vector3(Screen.width, Screen.height, 0);
        UIEventListener listen = UIEventListener.Get(content);
        listen.onPress = onPress;

        // Fills the label with content that was stored before the UI existed.
        setData(myContent, time);

    }
    /// <summary>
    /// Any press on the content closes the pop-up; releases are ignored.
    /// </summary>
    void onPress(GameObject go, bool isPress)
    {
        if (isPress)
        {
            destroy();

        }
    }

    /// <summary>
    /// Measures the label's rendered height and sizes the window to 410 wide and that height plus
    /// 50. For example, a label 100 units tall gives a 410×150 window. The backgrounds and collider
    /// are then placed to match.
    /// </summary>
    protected void setData(string con, long time)
    {
        myContent = con;
        if (descLabel == null) return;
        descLabel.text = myContent;
        descLabel.effectStyle = UILabel.Effect.None;
        descLabel.color = Color.black;
        Vector2 bounds = descLabel.printedSize;
        float prevHeight = NGUIMath.CalculateRelativeWidgetBounds(descLabel.transform).size.y * descLabel.transform.localScale.y;
        this.setSize(410, (int)prevHeight + 50);
        setLocation(-w / 2, h / 2, -10);
        if (time >= 0)
        {
            descLabel.alignment = NGUIText.Alignment.Center;
            descLabel.pivot = UIWidget.Pivot.Center;
            // The remaining seconds are the target time minus the current tick. The timer is
            // removed before it is added so that repeated calls leave one registration.
            descLabel.text = myContent + TimeTransform.getInstance().transSeconds6((int)(time - GlobalVar.cur_tick));
            TimeManager.remove(onTimeCount);
            TimeManager.add(onTimeCount);
        }
        else
        {
            descLabel.text = myContent;
        }

        myBg.SetDimensions(w, h);
        myBg.transform.localPosition = new Vector3(0, 50, 0);
        transparentBg.transform.localPosition = new Vector3(-(Screen.width / 2 - w / 2), Screen.height / 2 - h / 2, 0);
        boxCollider.center = new Vector3(w / 2, -h / 2, 0);
        boxCollider.size = new Vector3(Screen.width, Screen.height, 0);
        if (HallPanel.instance != null) HallPanel.instance.ShowSalary(false);
    }

    /// <summary>
    /// Once the target time has passed, the remaining time is clamped to 0 and the timer
    /// unregisters itself, so the text stays at the zero display.
    /// </summary>
    private void onTimeCount()
    {
        tempTime = (int)(time - GlobalVar.cur_tick);
        if (tempTime < 0)
        {
            tempTime = 0;
            CancelInvoke("onTimeCount");
            TimeManager.remove(onTimeCount);
        }
        descLabel.text = myContent + TimeTransform.getInstance().transSeconds6(tempTime);
    }


    private void onFrame()
    {
        if (Input.GetMouseButton(0) && !isClick)
        {
            isClick = true;
            Ray ray = UICamera.mainCamera.ScreenPointToRay(Input.mousePosition);
			
            if (Physics.Raycast(ray, out hit, 100))
            {
                if (hit.collider != null && (hit.transform.parent!=null && hit.transform.parent.name == "IntroduceWindow" || hit.collider.name == "IntroduceWindow"))
                {
                    destroy();
                }
                else
                {
                    destroy();
                }
            }
        }
    }

    public override void destroy()
    {
        // Returns early when the window is not showing, so a second call does nothing.
        if (!isShow) return;
        isClick = false;
        TimeManager.remove(onTimeCount);
        FrameTimerManager.getInstance().remove(onFrame);

        if (HallPanel.instance != null) HallPanel.instance.ShowSalary(true);
        base.destroy();


    }
}
