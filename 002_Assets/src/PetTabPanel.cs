/*
 * Builds an NGUI tabbed container at runtime. One child holds a row of TabButtons and another
 * holds one page object per registered component type, and each button is matched to its page by
 * child order and by a shared "index_tab" name. Page types are queued in list until Start creates
 * the children, and then each type becomes a page plus a button. Clicks and selectedIndex changes
 * both end in onChange, which shows and inits the chosen page, hides and optionally disposes the
 * others, and resizes the buttons. Size, title layout and selection requests are only flagged, and
 * Update applies them on the next frame.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using AssemblyCSharp;

//
// NGUI 多页签面板类
// 实现功能：点击tab可以在不同的标签页面之间进行切换
//

public class PetTabPanel : MonoBehaviour {
    protected GameObject tabContent;
    protected GameObject content;
    protected UISlicedSprite bg;
    public List<TabButton> titleList;
    /// <summary>
    /// Set at the end of createChildren; until then appendTab&lt;T&gt; only queues types.
    /// </summary>
    private bool isCreate = false;
    public string styleName = "TabbedPane";
    public int tabWidth = 110;
    int tabHeight = 51;
    public int tabNormalWidth = 110;
    public int tabNormalHeight = 45;
    public int tabOffset = 60;
    /// <summary>
    /// w and h hold the requested background size; changeSize applies them when isChange is set.
    /// </summary>
    int w;
    int h;
    bool isChange = false;
    bool bgVisible = false;
    /// <summary>
    /// Counts how many times a tab has been selected; it keeps the first selections of tab 0
    /// silent.
    /// </summary>
    int isAlreadyClickCount = 0;
    /// <summary>
    /// 切换tab的时候是否需要dispose
    /// </summary>
    public bool needDispose = true;
    //标签列表项
    public List<Type> list = new List<Type>() { };
    public List<int> lvlList = new List<int>() { 12, 36, 38, 36, 37 };
    /// <summary>
    /// -1 means nothing is selected yet; createChildren replaces it with 0.
    /// </summary>
    private int _selectedIndex = -1;
    //标签间的间隔距离
    public int tabGap = 20;
    bool isLayout = false;
    bool selectedChange = false;

    void Start() {

        titleList = new List<TabButton>();
        createChildren();
    }

    protected void createChildren() {

        GameObject parent = this.gameObject;
        transform.localScale = new Vector3(1, 1, 1);
        parent.transform.localScale = new Vector3(1, 1, 1);
        tabContent = new GameObject("tabContent");
        tabContent.layer = parent.layer;
        tabContent.transform.parent = parent.transform;
        tabContent.transform.localPosition = new Vector3(0, 0, 0);
        tabContent.transform.localScale = new Vector3(1, 1, 1);

        content = new GameObject("contents");
        content.layer = parent.layer;
        content.transform.parent = parent.transform;
        content.transform.localPosition = new Vector3(0, -tabHeight + 17, 0);
        content.transform.localScale = new Vector3(1, 1, 1);

        bg = NGUITools.AddWidget<UISlicedSprite>(parent);
        bg.depth = -1;
        bg.pivot = UIWidget.Pivot.TopLeft;
        bg.name = "Background";
        bg.atlas = MyUISettings.atlas;
        bg.spriteName = Style.getValue(styleName, "contentRoundImage");
        bg.transform.localScale = Vector3.one;
        bg.transform.localPosition = new Vector3(-7, -tabHeight + 12, 0);
        bg.enabled = bgVisible;
        isCreate = true;

        // Each queued type becomes a page and a button, and its position in list is the index used
        // for their names and for onChange lookups.
        for (int i = 0; i < this.list.Count; i++) {
            appendTab(this.list[i], i);
        }
        // Setting selectedIndex here only flags the change; Update performs the actual selection
        // on the next frame.
        if (selectedIndex == -1) {
            selectedIndex = 0;
        }
    }

    public void appendTab<T>(int index) where T : Component {

        // Before Start has run, the index argument is ignored and the tab's order is its position
        // in list.
        if (!isCreate) {
            this.list.Add(typeof(T));
        }
        else {
            appendTab(typeof(T), index);
        }
    }

    /// <summary>
    /// 通过标签页面名称获得下标
    /// </summary>
    /// <param name="tabName"></param>
    /// <returns></returns>
    public int GetTabIndexByName(string tabName) {
        if (this.list != null) {
            for (int i = 0; i < this.list.Count; i++) {
                if (this.list[i].Name == tabName) {
                    return i;
                }
            }
        }
        return -1;
    }

    public void setBgVisible(bool v) {
        bgVisible = v;
        if (bg != null) {
            bg.enabled = v;
        }
    }

    /// <summary>
    /// The page and the button get the same name "index_tab", so index 2 gives "2_tab", and
    /// onChange parses that name back into the index. The added component must implement ITabbed,
    /// because its title is read through that interface.
    /// </summary>
    public void appendTab(Type type, int index) {

        GameObject obj = new GameObject();
        Component com = obj.AddComponent(type);
        obj.name = index + "_tab";
        obj.layer = content.layer;

        obj.transform.parent = content.transform;
        obj.transform.localPosition = new Vector3(0f, 0f, 0f);

        TabButton back = UICreate.createTabButton(tabContent, "button", 0, 0, 104, 50);
        back.name = obj.name;
        back.setSize(tabWidth, tabHeight);
        back.onClick = onChange;
        back.isClickSound = false;
        back.setText((com as ITabbed).getTitle());
		titleList.Add (back);
        // The first tab is never grayed; any other tab is grayed while MainWinUtil reports its
        // function as not opened.
        back.SetButtonGray(index!=0&& !MainWinUtil.IsOpenedFunction(type.ToString(),false));
        isLayout = true;
    }

    private void onChange(GameObject go) {

        // Only the first character of the name is read, so "3_tab" yields 3.
        int itemTabIndex = int.Parse(go.name.Substring(0, 1));
        // Tabs other than the first are ignored while their function is not opened.
        if (itemTabIndex != 0 && !MainWinUtil.IsOpenedFunction(list[itemTabIndex].ToString(), true)) {
            return;
        }
        // Buttons and pages are paired by child index, so both child lists and list must keep the
        // same order.
        for (int i = 0; i < tabContent.transform.childCount; i++) {

            Transform trans = tabContent.transform.GetChild(i);
            Component item = content.transform.GetChild(i).GetComponent(list[i]);

            TabButton back = trans.GetComponent<TabButton>();
            if (back.gameObject != go) {
                back.Selected = false;

                back.setSize(tabNormalWidth, tabNormalHeight);
                content.transform.GetChild(i).gameObject.SetActive(false);
                // With needDispose, leaving a page calls its dispose, and init runs again when the
                // page is shown later.
                if (needDispose) {
                    (item as ITabbed).dispose();
                }
            }
            else {
                _selectedIndex = i;

                back.Selected = true;
                back.setSize(tabWidth, tabHeight);
                content.transform.GetChild(i).gameObject.SetActive(true);
                (item as ITabbed).init();

                // Any tab other than 0 always plays the sound. Tab 0 plays it only once the count
                // exceeds 1, so the automatic first selection (count 0) and a click on tab 0 right
                // after it (count 1) are silent.
                if ((_selectedIndex == 0 && isAlreadyClickCount>1) || _selectedIndex >= 1) {
                    AudioUtil.biaoqianClickBtnSound();

                }

                isAlreadyClickCount++;
            }
        }
        isLayout = true;
        // Selecting either of these tabs hides the matching marker sprite on PetsPanel, which
        // needs PetsPanel.instance to be set.
        if (_selectedIndex == (int)PetFuncType.ShenMelverix)
        {
            PetsPanel.instance.pointGrowUp.gameObject.SetActive(false);
        }
        if (_selectedIndex == (int)PetFuncType.Xilian)
        {
            PetsPanel.instance.pointForgeSoul.gameObject.SetActive(false);
        }
    }
    private void setSelected(int index) {
        // Out-of-range indexes, including -1, are ignored.
        if (index >= 0 && index < tabContent.transform.childCount) {
            this.onChange(tabContent.transform.GetChild(index).gameObject);
          
        }
    }

    public int selectedIndex {
        get {
            return _selectedIndex;
        }
        set {
            // Assigning the current value does nothing; any other value is applied later, in
            // Update.
            if (value != _selectedIndex) {
                _selectedIndex = value;
                selectedChange = true;
            }
        }
    }

    /// <summary>
    /// 根据标签页面类型名称设置界面显示
    /// </summary>
    public string selectedTabName {
        get {

            if (list == null || selectedIndex < 0 || selectedIndex >= list.Count) return null;

            return list[selectedIndex].Name;

        }
        set {
            // An unknown name gives -1, which setSelected ignores, so the shown page stays the
            // same while selectedIndex reads -1.
            selectedIndex = GetTabIndexByName(value);
        }
    }

    public GameObject getPanelByIndex(int index) {

        if (content == null) {
            return null;
        }

        // Pages are looked up by child order, which matches the tab indexes.
        if (index >= 0 && index < content.transform.childCount) {

            GameObject trans = content.transform.GetChild(index).gameObject;
            return trans;
        }

        return null;
    }

    public GameObject getPanelByName(string tabName) {

        return getPanelByIndex(GetTabIndexByName(tabName));
    }

    protected void changeSize() {

        bg.SetDimensions(w, h);
        isChange = false;
    }

    public void setLocation(int x, int y) {

        gameObject.transform.localPosition = new Vector3(x, y, 0);
    }

    /// <summary>
    /// Only records the size; the background is resized in the next Update.
    /// </summary>
    public void setSize(int w, int h) {

        this.w = w;
        this.h = h;
        isChange = true;
    }

    /// <summary>
    /// 调整标题
    /// </summary>
    private void layoutTitle() {

        float length = tabOffset;

        // Each button's x is (tabGap + tabWidth) * i + tabOffset, so with the defaults 20, 110 and
        // 60, tab 2 sits at 320. The selected tab sits one unit higher and uses the larger size.
        for (int i = 0; i < tabContent.transform.childCount; i++) {

            Transform trans = tabContent.transform.GetChild(i);
            TabButton back = trans.GetComponent<TabButton>();
            UILabel label = back.label;
            if (selectedIndex != i) {
                back.setLabelOutline(false);
                back.setLocation((tabGap + tabWidth) * i + tabOffset, -tabHeight / 2 + 8, 0, 0);
                back.setSize(tabNormalWidth, tabNormalHeight);
            }
            else {
                back.setLabelOutline(true);
                back.setLocation((tabGap + tabWidth) * i + tabOffset, -tabHeight / 2 + 9, 0, 0);
                back.setSize(tabWidth, tabHeight);



            }
        }
    }

    public void SetTabBtnGray(List<bool> grayList) {
        var count = titleList.Count;
        for (int i = 0; i < count; i++) {
            // If grayList is shorter than titleList, the remaining buttons are left unchanged.
            if (i > grayList.Count - 1) return;
            titleList[i].SetBtnGray(grayList[i]);
        }
    }



    /// <summary>
    /// Each frame runs the background resize first, then the title layout, then any pending
    /// selection. Because onChange sets isLayout again, the layout that follows a selection runs in
    /// the next frame.
    /// </summary>
    void Update() {
        if (isChange) {
            changeSize();
        }
        if (isLayout) {
            isLayout = false;
            layoutTitle();

        }
        if (selectedChange) {
            setSelected(_selectedIndex);
            selectedChange = false;
        }
    }


}
