/*
 * Builds a tabbed panel. A row of tab buttons goes under "tabContent", one content object per tab
 * goes under "contents", and an optional sliced-sprite background sits behind them. Tab types
 * added with appendTab<T> before Start are queued in list, and createChildren instantiates them.
 * Tab types added later are built at once. Each tab's component is used through ITabbed for its
 * object name, button title, init and dispose. Selection, layout and resizing only set flags, and
 * Update acts on them in the next frame. Index i in list, in the tabContent children and in the
 * contents children must all refer to the same tab.
 */
using UnityEngine;
using AssemblyCSharp;
using System.Collections.Generic;

/// <summary>
/// 多标签页面
/// </summary>
public class TabbedPane : MonoBehaviour
{

    /// <summary>    
	/// 标签页面组件(内含标签内各组件)
	/// </summary>
    protected GameObject tabContent;

    /// <summary>    
	/// 标签内容(各自标签页的内容在同一层)---若标签数为2,content的子组件为2
	/// </summary>
    protected GameObject content;

    /// <summary>
    /// 主体视图背景
    /// </summary>
	protected UISlicedSprite bg;

	/// <summary>
	/// 标签按钮列表
	/// </summary>
	public List<TabButton> titleList;

    /// <summary>
    /// 是否已经创建
    /// </summary>
	private bool isCreate = false;

    /// <summary>
    /// 样式名
    /// </summary>
    public string styleName = "TabbedPane";

    /// <summary>    
	/// 标签宽度
	/// </summary>
    public int tabWidth = 114;

    /// <summary>    
	/// 标签高度
	/// </summary>
    private int tabHeight = 53;

	/// <summary>    
	/// 标签宽度
	/// </summary>
	public int tabNormalWidth = 114;
	
	/// <summary>    
	/// 标签高度
	/// </summary>
	public int tabNormalHeight = 44;

    /// <summary>    
	/// 标签组之间间隔
	/// </summary>
    public int tabOffset = 60;

    /// <summary>    
	/// 背景是否显示
	/// </summary>
    private bool bgVisible = false;

    /// <summary>
    /// Background size stored by setSize and applied by changeSize on the next Update.
    /// </summary>
    private int w;
    private int h;
    private bool isChange;
    /// <summary>
    /// Tab component types in creation order. onChange pairs list[i] with the i-th button and the
    /// i-th content child, so these must stay aligned.
    /// </summary>
    public List<System.Type> list = new List<System.Type>();
    /// <summary>
    /// -1 means nothing is selected yet; createChildren sets it to 0 when it is still -1.
    /// </summary>
    private int _selectedIndex = -1;


    /// <summary>
    /// Counts tab selections. Selecting tab 0 plays the sound only once this count is above 1, so
    /// the first automatic selection of tab 0 is silent.
    /// </summary>
    private int isAlreadyClickCount = 0;

    /// <summary>    
	/// 全局深度，影响控件深度
	/// </summary>
    private int _depth = -1;

    /// <summary>
    /// 切换标签时是否需要销毁
    /// </summary>
    public bool needDispose = true;

    /// <summary>    
	/// 标签间隔宽度
	/// </summary>
    public int tabGap = 20;

	/// <summary>    
	/// 是否需要重新布局标签
	/// </summary>
    private bool isLayout = false;

    /// <summary>    
	/// 标签选中切换标记
	/// </summary>
    private bool selectedChange = false;

    /// <summary>
	/// 开始时调用
	/// </summary>
    void Start()
    {
        // titleList must exist before createChildren, because appendTab adds every new button to
        // it.
        titleList = new List<TabButton>();
        createChildren();
    }

    /// <summary>     
	/// 创建子组件--标签组--创建对应标签内的内容并设置
	/// </summary>
    protected void createChildren()
    {
        GameObject myGo = this.gameObject;
        this.gameObject.transform.localScale = new Vector3(1,1,1);
        myGo.transform.localScale = new Vector3(1, 1, 1);

        tabContent = new GameObject("tabContent");
        tabContent.layer = myGo.layer;
        tabContent.transform.parent = myGo.transform;
        tabContent.transform.localPosition = new Vector3(0,0,0);
        tabContent.transform.localScale = new Vector3(1, 1, 1);


		//标签组中每个标签的内容主容器
		content = new GameObject("contents");
        content.layer = myGo.layer;
        content.transform.parent = myGo.transform;
        // With tabHeight 53 the content sits at y = -36, below the button row.
        content.transform.localPosition = new Vector3(0, -tabHeight+17, 0);
        content.transform.localScale = new Vector3(1,1,1);


        // The background is placed at (-8, -40) for tabHeight 53. It is enabled only if
        // setBgVisible(true) ran earlier.
        bg = NGUITools.AddWidget<UISlicedSprite>(myGo);
        bg.depth = _depth;
        bg.pivot = UIWidget.Pivot.TopLeft;
        bg.name = "Background";
        bg.atlas = MyUISettings.atlas;
        bg.spriteName = Style.getValue(styleName, "contentRoundImage");
		bg.transform.localScale = Vector3.one;
        bg.transform.localPosition = new Vector3(-8,-tabHeight+13,0);
        bg.enabled = bgVisible;

		//是否创建组
        isCreate = true;

		//创建n标签组(标签内容面板)
		for (int i = 0; i < list.Count; i++)appendTab(list[i]);

		//设选中标签索引是第一个(从零开始)
		if (selectedIndex == -1) selectedIndex = 0;
    }

    /// <summary>
    /// 增加标签页
    /// </summary>
    public void appendTab<T>() where T : Component
    {
        // Before Start the type is only queued, and createChildren later builds every queued type
        // in order. After Start the type is recorded and built at once, which keeps list aligned
        // with the children.
        if (!isCreate)
        {
            //如果没有进行创建,那么就保存到列表中，等待后边进行创建
            list.Add(typeof(T));
            return;
        }
        list.Add(typeof(T));
        appendTab(typeof(T));
    }

    /// <summary>
    /// Linear search on each type's short Name. Returns the first match, or -1 when there is no
    /// match or list is null.
    /// </summary>
    public int  GetTabIndexByName(string tabName)
    {
        if (list != null)
        {
            for (int i = 0; i < list.Count; i++)
            {
                if (list[i].Name == tabName)
                {
                    return i;
                }
            }
        }
        return -1;
    }

	public void setBgVisible(bool v)
    {
        bgVisible = v;
        if (bg != null)
        {
            bg.enabled = v;
        }
    }

    /// <summary>
    /// 添加标签
    /// </summary>
    public void appendTab(System.Type type)
    {
		// The new object becomes a child of contents. The component is read through ITabbed for
		// the object name and for the button text.
		GameObject item = new GameObject();
		Component tabInstance = item.AddComponent(type);
		item.name = (tabInstance as ITabbed).getEnglishTitle();

		//标签内容物体(标签组中每个标签的内容主容器content的子组件)
		item.layer = content.layer;
        item.transform.parent = content.transform;
        item.transform.localPosition = new Vector3(0, 0, 0);
        item.transform.localScale = Vector3.one;

        // The button is created at 104x50 and then given the selected size. onChange shrinks it to
        // tabNormalWidth x tabNormalHeight when another tab is selected.
        TabButton title = UICreate.createTabButton(tabContent, "button", 0, 0, 104, 50);
        title.setSize(tabWidth, tabHeight);
        title.onClick = this.onChange;
        title.isClickSound = false;
        // Buttons sit two depth levels above the background so they draw over it.
        title.setDepth(_depth + 2);
        title.setText((tabInstance as ITabbed).getTitle());
        //添加标签
        titleList.Add(title);
        // Layout waits for the next Update, so several appends in one frame cause a single layout
        // pass.
        isLayout = true;
    }

    /// <summary>
    /// 更改标签
    /// </summary>
    /// <param name="go"></param>
    private void onChange(GameObject go)
    {
        // Visits every tab by index and compares each button's GameObject with go, the one that
        // was clicked.
        for (int i = 0; i < tabContent.transform.childCount; i++)
        {
            Transform tab = tabContent.transform.GetChild(i);
			Component panel = content.transform.GetChild(i).GetComponent(list[i]);//获取当前选择的子物体下的组件

			TabButton button = tab.GetComponent<TabButton>();
            // Tabs that are not chosen get the smaller button size and hidden content. Their
            // component is disposed only when needDispose is true.
            if (button.gameObject != go)
            {
                button.Selected = false;

				button.setSize(tabNormalWidth,tabNormalHeight);
                content.transform.GetChild(i).gameObject.SetActive(false);
                //如果组件里实现了ITabbed接口,并继承了MonoBehaviour
                if (needDispose)
                {
                    (panel as ITabbed).dispose();
                }
            }
            else
            {
                // The chosen tab gets the full button size and is shown. Its init runs on every
                // selection, including when the same tab is selected again.
                _selectedIndex = i;
                button.Selected = true;

                button.setSize(tabWidth,tabHeight);
                content.transform.GetChild(i).gameObject.SetActive(true);
                (panel as ITabbed).init();

                if ((_selectedIndex == 0 && isAlreadyClickCount > 1) || (_selectedIndex >= 1))
                {
                    AudioUtil.biaoqianClickBtnSound();
                }
                isAlreadyClickCount++;
            }
        }
        // Button sizes changed, so the row is laid out again on the next Update.
        isLayout = true;
    }

    public void setDepth(int d)
    {
        _depth = d;
    }


    /// <summary>
    /// Out-of-range indices are ignored. This includes -1, which selectedTabName stores for an
    /// unknown name.
    /// </summary>
    private void setSelected(int index)
    {
        if (index >= 0 && index < tabContent.transform.childCount)
        {
            onChange(tabContent.transform.GetChild(index).gameObject);
        }
    }

    public int selectedIndex
    {
        get
        {
            return _selectedIndex;
        }
        set
        {
            // Only records the index and raises selectedChange; Update calls onChange in the next
            // frame.
            if (value == _selectedIndex)
            {
                //相同标签不进行更改
                return;
            }
            _selectedIndex = value;
            selectedChange = true;
        }
    }

    public string selectedTabName
    {
        get
        {
            // Returns null when no valid tab is selected.
            if (list == null || selectedIndex < 0 || selectedIndex >= list.Count) return null;
            else return list[selectedIndex].Name;
        }
        set
        {
            selectedIndex = GetTabIndexByName(value);
        }
    }

    /// <summary>
    /// 获取子组件
    /// </summary>
    /// <param name="index"></param>
    /// <returns></returns>
    public GameObject getPanelByIndex(int index)
    {
        // content exists only after Start, so this returns null before then.
        if (content == null)
        {
            //如果还没有添加标签或者没有初化
            return null;
        }
        if (index >= 0 && index < content.transform.childCount)
        {
            GameObject panel = content.transform.GetChild(index).gameObject;
            return panel;
        }
        return null;
    }

    /// <summary>
    /// 获取子组件
    /// </summary>
    /// <param name="tabName"></param>
    /// <returns></returns>
    public GameObject getPanelByName(string tabName)
    {
        return this.getPanelByIndex(GetTabIndexByName(tabName));
    }

	/// <summary>
	/// Runs only from Update, which Unity calls after Start, so bg already exists.
	/// </summary>
	protected void changeSize()
	{
		bg.SetDimensions(w,h);
		isChange = false;
	}

    /// <summary>
    /// 设置位置
    /// </summary>
    /// <param name="x"></param>
    /// <param name="y"></param>
    public void setLocation(int x, int y)
    {
        this.gameObject.transform.localPosition = new Vector3(x,y,0);
    }

    /// <summary>
    /// 设置大小
    /// </summary>
    /// <param name="w">Width.</param>
    /// <param name="h">Height.</param>
    public void setSize(int w,int h)
    {
        this.w = w;
        this.h = h;
        isChange = true;
    }

    private void layoutTitle()
    {
        float x = 0;
        x = tabOffset;
        for (int i = 0; i < tabContent.transform.childCount; i++)
        {
            Transform title = tabContent.transform.GetChild(i);
            TabButton button = title.GetComponent<TabButton>();

            // Tab i sits at x = (tabGap + tabWidth) * i + tabOffset, which is 328 for tab 2 with
            // the defaults. Integer division makes -tabHeight/2 equal -26, so the selected button
            // sits at y -17 and the others at -18.
            if (selectedIndex != i)
            {
                button.setLocation((tabGap + tabWidth) * i + tabOffset, -tabHeight / 2 + 8, 0,-9);
            }
            else
            {
                button.setLocation((tabGap + tabWidth) * i + tabOffset, -tabHeight / 2 + 9, 0,-7);
            }
        }
    }
   
    /// <summary>
    /// 设置tab按钮变灰
    /// </summary>
    /// <param name="grayList"> 需要设置变灰的tab下标列表</param>
    public void SetTabBtnGray(List<bool> grayList)
    {
        // Stops at the shorter of the two lists, passing each bool to the matching button.
        for (int i = 0, count = titleList.Count; i < count; i++)
        {
            if (i > grayList.Count -1)
            {
                return;
            }
            titleList[i].SetBtnGray(grayList[i]);
        }
    }
    
    /// <summary>
    /// The order is resize, then layout, then the pending selection. The selection's onChange sets
    /// isLayout, so the row is laid out again one frame later with the new sizes.
    /// </summary>
    void Update()
    {
        if (isChange)
        {
            changeSize();
        }
        if (this.isLayout)
        {
            this.isLayout = false;
            this.layoutTitle();
        }
        if (this.selectedChange)
        {
            setSelected(_selectedIndex);
            this.selectedChange = false;
        }
    }
}
