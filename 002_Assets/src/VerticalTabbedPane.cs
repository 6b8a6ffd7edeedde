/*
 * Vertical tab control. Each appended type becomes a content panel under the "contents" child and
 * a clickable tab under "tabContent", both at the same child index as the type's entry in list.
 * Types appended before Start are only queued; Start builds the two containers and replays the
 * queue. Clicking a tab, or setting selectedIndex and waiting for the next Update, activates and
 * inits the matching panel and disposes and hides the others. Layout, size and selection changes
 * are flagged and applied in Update.
 */
using UnityEngine;
using System;
using System.Collections.Generic;


public class VerticalTabbedPane : MonoBehaviour
{
    /// <summary>
    /// 标签UI的容器GameObject
    /// </summary>
    protected GameObject tabContent;
    /// <summary>
    /// 内容容器
    /// </summary>
    protected GameObject content;
    /// <summary>
    /// 标签预制
    /// </summary>
    private GameObject TabbedPaneIconPrab;
    /// <summary>
    /// 背景
    /// </summary>
    public UISlicedSprite bg;

    public string styleName = "TabbedPane";
    private int w, h;
    protected int tabGap = 10;
    private bool isChange = false;
    private int tabHeight = 60;
    private int tabOffset = 10;
    private bool isLayout = false;
    /// <summary>
    /// Component types in tab order; index i here matches child i of both tabContent and content,
    /// which onChange relies on.
    /// </summary>
    private List<Type> list = new List<Type>();
    /// <summary>
    /// -1 means nothing is selected yet.
    /// </summary>
    private int _selectedIndex = -1;
    /// <summary>
    /// false表没初始化，true表已经初始化
    /// </summary>
    private bool isCreate = false;
    private bool selectedChange = false;
    /// <summary>
    /// Counts selections handled by onChange; it is used only to silence the click sound at first.
    /// </summary>
    private  int isAlreadyClickCount = 0;
    private int depth = 1;

    // Use this for initialization
    void Start()
    {
        createChildren();
    }
    /// <summary>
    /// 构造标签和内容容器,创建标签UI
    /// </summary>
    protected void createChildren()
    {
        GameObject go = gameObject;
        gameObject.transform.localScale = new Vector3(1.0f, 1.0f, 1.0f);
        go.transform.localScale = new Vector3(1.0f, 1.0f, 1.0f);
        tabContent = new GameObject("tabContent");
        tabContent.layer = go.layer;
        tabContent.transform.parent = go.transform;
        tabContent.transform.localPosition = new Vector3(-16, -80, 0);
        tabContent.transform.localScale = new Vector3(1.0f, 1.0f, 1.0f);
        content = new GameObject("contents");
        content.layer = go.layer;
        content.transform.parent = go.transform;
        content.transform.localPosition = new Vector3(0, 30, 0);
        content.transform.localScale = new Vector3(1.0f, 1.0f, 1.0f);

        // isCreate must be set before the replay so that later appendTab<T> calls build the tab
        // immediately instead of only queuing it.
        isCreate = true;
        for (int i = 0; i < list.Count; i++) appendTab(list[i]);

    }
    /// <summary>
    /// 创造一个标签对应类型的组件,为面签添加数据
    /// </summary>
    /// <typeparam name="T"></typeparam>
    /// <param name="type"></param>
    public void appendTab<T>() where T : Component
    {
        if (!isCreate)
        {
            // Before Start only the type is recorded; createChildren builds it later.
            list.Add(typeof(T)); return;
        }
        else
        {
            list.Add(typeof(T));
            appendTab(typeof(T));
        }
    }
    /// <summary>
    /// 创造一个type类型的组件,为面签添加标签数据
    /// </summary>
    /// <typeparam name="T"></typeparam>
    /// <param name="type"></param>
    public void appendTab(Type type)
    {
        // Needs createChildren to have run, since content and tabContent are used; the new
        // component is expected to implement ITabbed, because its titles are read through that
        // interface.
        GameObject obj = new GameObject();
        Component c = obj.AddComponent(type);
        obj.name = "content";
        obj.layer = content.layer;
        obj.transform.parent = content.transform;
        c.transform.localScale = Vector3.one;
        obj.transform.localPosition = new Vector3(0, 0, 0);


        //初始化标签游戏对象，存储到预制中
        TabbedPaneIconPrab = new GameObject();
        // 创建碰撞盒
        BoxCollider bc = TabbedPaneIconPrab.AddComponent<BoxCollider>();
        //碰撞盒的大小
        bc.size = new Vector3(80, 40, 1);
        // The collider is 80 by 40 and centred at (70, -20), covering the area where the
        // background and label are placed.
        bc.center = new Vector3(70, -20f, 0);
        TabbedPaneIconPrab.AddComponent<UIEventListener>();
        UIPanel tempPanel = TabbedPaneIconPrab.AddComponent<UIPanel>();
        //层级
        tempPanel.depth = 2;
        //创建背景
        UISprite tabBg = UICreate.createUISprite(TabbedPaneIconPrab,"buttonListNormal", 74, -21, null, MyUISettings.atlas);
        tabBg.SetDimensions(71,45,1);
        tabBg.name = "bg";
        tabBg.pivot = UIWidget.Pivot.BottomRight;
        //创建文本
        UILabel tempLabel = UICreate.createLabel(TabbedPaneIconPrab, "", 70, -25, 72, 30, 20);
        tempLabel.name = "tabName";
        tempLabel.font = MyUISettings.font;
        tempLabel.effectStyle = UILabel.Effect.Outline;
        tempLabel.effectColor = new Color(0, 0, 0, 1);
        tempLabel.effectDistance = new Vector2(1, 1);
        tempLabel.alignment = NGUIText.Alignment.Automatic;
        tempLabel.multiLine = false;
        tempLabel.overflowMethod = UILabel.Overflow.ShrinkContent;
        tempLabel.SetDimensions(72, 30);
        tempLabel.depth = 3;
        tempLabel.fontSize = 18;
        tempLabel.pivot = UIWidget.Pivot.Center;
        tempLabel.transform.localPosition = new Vector3(70, -15f, 0);
        //将标签预制的游戏对象添加到内容容器
        TabbedPaneIconPrab.transform.parent = tabContent.transform;
        // The start position is temporary; layoutTitle moves each tab on the next Update because
        // isLayout is set below.
        TabbedPaneIconPrab.transform.localPosition = new Vector3(0, 300, -1);
        TabbedPaneIconPrab.transform.localScale = Vector3.one;
        // A freshly created GameObject has no VerticalTabIcon, so one is added; setData then finds
        // the "bg" and "tabName" children created above.
        VerticalTabIcon VerticalTabIcon = TabbedPaneIconPrab.GetComponent<VerticalTabIcon>();

        if (VerticalTabIcon == null)
        {
            VerticalTabIcon = TabbedPaneIconPrab.AddComponent<VerticalTabIcon>();
        }
        VerticalTabIcon.setData((c as ITabbed).getTitle(), (c as ITabbed).getEnglishTitle());
        //得到UIEvent的唯一实例域，并绑定回调函数
        UIEventListener.Get(TabbedPaneIconPrab).onClick = onChange;
        isLayout = true;
        // Each new tab's panel gets a new depth; setDepth only reaches the most recently appended
        // tab because TabbedPaneIconPrab is overwritten on each call.
        setDepth(PopupUtil.getNewDepth());
    }
    public void setTabNoticeSHow(int index, bool isSHow, int countNum)
    {
        if (tabContent == null) return;
        // Out-of-range indices and calls before Start are ignored.
        if (index >= 0 && index < tabContent.transform.childCount)
        {
            GameObject go = tabContent.transform.GetChild(index).gameObject;
            VerticalTabIcon icon = go.GetComponent<VerticalTabIcon>();
            icon.noticeShowOrHide(isSHow, countNum);
        }
    }
    /// <summary>
    /// 查找指定按钮对应内容容器的内容面板
    /// </summary>
    public GameObject getPanelByIndex(int index)
    {
        if (content == null) return null;
        if (index >= 0 && index < content.transform.childCount)
        {
            GameObject go = content.transform.GetChild(index).gameObject;
            return go;
        }
        return null;
    }
    /// <summary>
    ///  标签被点击时触发的回调
    /// </summary>
    private void onChange(GameObject go)
    {
        VerticalTabIcon icon = go.GetComponent<VerticalTabIcon>();
        icon.changeBg(true);
        //设置按钮的状态
        for (int i = 0; i < tabContent.transform.childCount; i++)
        {
            // Every panel is visited: panels that are not selected get dispose and are hidden, and
            // the clicked one gets init and is shown.
            GameObject childGo = tabContent.transform.GetChild(i).gameObject;

            Component componentTemp = content.transform.GetChild(i).GetComponent(list[i]);

            if (childGo != go)
            {
                VerticalTabIcon icon1 = childGo.GetComponent<VerticalTabIcon>();
                icon1.changeBg(false);
                (componentTemp as ITabbed).dispose();
                content.transform.GetChild(i).gameObject.SetActive(false);
            }
            else
            {
                _selectedIndex = i;
                (componentTemp as ITabbed).init();
                content.transform.GetChild(i).gameObject.SetActive(true);
                // && binds tighter than ||, so any tab from index 1 up plays the sound, while tab
                // 0 stays silent until the count exceeds 1; e.g. the first two selections of tab 0
                // are silent and the third plays.
                if (_selectedIndex == 0 && isAlreadyClickCount > 1 || _selectedIndex >= 1)
                {
                    AudioUtil.biaoqianClickBtnSound();
                }
                isAlreadyClickCount++;//第一次进去显示第一个卡牌界面不播放声音 
            }
        }
    }
    /// <summary>
    /// 查找对应index的内容，设置为被选择的状态
    /// 只是切换状态
    /// </summary>
    private void setSelected(int index)
    {
        // Out-of-range indices, including -1, select nothing but still clear the pending flag.
        if (index >= 0 && index < tabContent.transform.childCount)
        {
            onChange(tabContent.transform.GetChild(index).gameObject);
        }
        selectedChange = false;
    }
    /// <summary>
    /// 设置标签面板的选择状态
    /// </summary>
    public int selectedIndex
    {
        set
        {
            // Setting the current value is ignored; the switch happens in the next Update through
            // setSelected.
            if (value != _selectedIndex)
            {
                _selectedIndex = value;
                selectedChange = true;
            }
        }
        get
        {
            return _selectedIndex;
        }
    }
    /// <summary>
    /// overwrite
    /// </summary>
    protected void changeSize()
    {
        // The stored w and h are not applied to any child here; only the flag is cleared.
        isChange = false;
    }
    /// <summary>
    /// 设置位置
    /// </summary>
    /// <param name="x"></param>
    /// <param name="y"></param>
    public void setLocation(int x, int y)
    {
        this.gameObject.transform.localPosition = new Vector3(x, y, 0);
    }
    # region [SubPanel]
    /// <summary>
    /// 设置容器的大小
    /// </summary>
    /// <param name="w"></param>
    /// <param name="h"></param>
    public void setSize(int w, int h)
    {
        this.w = w;
        this.h = h;
        isChange = true;
    }

    public void setDepth(int d)
    {
        depth = d;
        if (TabbedPaneIconPrab != null)
        {
            TabbedPaneIconPrab.GetComponent<UIPanel>().depth = depth;
             
        }
    }
    #endregion
    /// <summary>
    /// 布局标签的位置
    /// </summary>
    private void layoutTitle()
    {
        float x = tabOffset;
        for (int i = 0; i < tabContent.transform.childCount; i++)
        {
            GameObject go = tabContent.transform.GetChild(i).gameObject;
            // Tabs stack downward 80 units apart at x -72, e.g. the third tab sits at y -160.
            go.transform.localPosition = new Vector3(-72, -i * 80, 0);


        }
        isLayout = false;
    }

    // Update is called once per frame
    void Update()
    {
        // Flags set by setSize, appendTab and the selectedIndex setter are acted on once per
        // frame, and each handler clears its own flag.
        if (isChange)
        {
            changeSize();
        }
        if (isLayout)
        {
            layoutTitle();
        }
        if (selectedChange)
        {
            setSelected(_selectedIndex);
        }
    }
}
