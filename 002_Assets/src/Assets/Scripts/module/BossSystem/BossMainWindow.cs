/*
 * Builds the boss window with six tab pages and one hidden red-dot sprite per tab, then selects
 * tab currentSelect on open. The static instance lets BossProxy call RefreshPage when boss data
 * arrives. destroy clears instance and resets currentSelect to 0, so the next open starts on the
 * first tab.
 */
using System.Collections.Generic;
using UnityEngine;
using AssemblyCSharp;

/// <summary>
/// 首领(BOSS)窗口: 六个页签 (ItemOne..ItemSix), 打开时选 currentSelect 页, 每页签一个红点
/// </summary>
public class BossMainWindow : Window
{
    public static BossMainWindow instance;
    /// <summary>打开时选中的页签</summary>
    public static int currentSelect = 0;
    /// <summary>页里列表的深度</summary>
    public static int depth = 0;
    /// <summary>各页签上的红点</summary>
    public List<UISprite> point_list = new List<UISprite>();

    private TabbedPane tabbed;

    public BossMainWindow()
    {
        instance = this;
    }

    protected override void OnStart()
    {
        setSize(1000, 570);
        gameObject.name = "BossMainWindow";
        depth = getParentDepth() + 1;
        tabbed = UICreate.createTabbedPane(content);
        tabbed.setLocation(0, 0);
        tabbed.setSize(980, 520);
        tabbed.needDispose = false;
        tabbed.appendTab<ItemOne>();
        tabbed.appendTab<ItemTwo>();
        tabbed.appendTab<ItemThree>();
        tabbed.appendTab<ItemFour>();
        tabbed.appendTab<ItemFive>();
        tabbed.appendTab<ItemSix>();
        for (int i = 0; i < 6; i++)
        {
            // Each dot sits 100 units in and moves one tab pitch (tabWidth + tabGap) further right
            // per index, so dot 2 is at 100 + 2 * pitch.
            UISprite point = UICreate.createUISprite(content, "hongdian", 100 + i * (tabbed.tabWidth + tabbed.tabGap), 10);
            point.depth = depth + 2;
            point.gameObject.SetActive(false);
            point_list.Add(point);
        }
        tabbed.selectedIndex = currentSelect;
    }

    /// <summary>首领数据到了 (BossProxy): 当前页重新显示</summary>
    public void RefreshPage()
    {
        BossBasePanel page = tabbed.getPanelByIndex(tabbed.selectedIndex).GetComponent<BossBasePanel>();
        // The selected tab's panel refreshes itself with its own index.
        page.Refresh(page.getIndex());
    }

    public override void destroy()
    {
        instance = null;
        currentSelect = 0;
        base.destroy();
    }
}
