/*
 * Fills the dropdown from OtherIconPanel with award-related icons and keeps the most recent
 * instance in a static field. RefreshIcon walks the topRightIcon config by consecutive numeric ids
 * and adds the type-3 entries that the player's level allows. The other public methods react to
 * notification data for welfare, online rewards and level awards. They add, update or remove the
 * matching icon and recompute the tip on the surface icon.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using AssemblyCSharp;
using UnityEngine;

public class AwardPanel : OtherIconPanel
{
    /// <summary>
    /// Each new panel overwrites this reference.
    /// </summary>
    public static AwardPanel instance;

    /// <summary>
    /// After the base step, the module function is opened as soon as any icon is active.
    /// </summary>
    public override void ShowSurfaceIcon()
    {
        base.ShowSurfaceIcon();
        for (int i = 0; i < iconList.Count; i++)
        {
            if (iconList[i].gameObject.activeSelf)
            {
                MainWinUtil.OpenFunction(module, true);
                break;
            }
        }
    }

    public static string module = "AwardIcon";

    /// <summary>
    /// CreatePanel calls the virtual RefreshIcon, so this class's override runs before content is
    /// renamed.
    /// </summary>
    public AwardPanel(GameObject parent, CustomInlayButton icon)
    {
        instance = this;
        CreatePanel(parent, icon);
        this.content.name = "AwardPanel";
    }

    public override void RefreshIcon()
    {
        base.RefreshIcon();
        Dictionary<string, object> item;
        // Keys are read as "1", "2" and so on up to the entry count. With keys "1", "2" and "4",
        // the count is 3, so "4" is never read.
        for (int t = 1; t <= configData.Count; t++)
        {
            string id = t.ToString();
            object obj;
            if (!configData.TryGetValue(id, out obj))
                continue;
            item = obj as Dictionary<string, object>;

            if (!isEnoughLv(Convert.ToInt32(item["lv"])))
                continue;
            string resPath = item["res"].ToString();


            // Icons already present are skipped, so repeated refreshes do not add duplicates.
            if (GetIconByName(resPath) != null)
                continue;

            if (Convert.ToInt32(item["type"]) == 3)
            {
                if (resPath == extremeVIP)
                {
                    showExtremeVIP(resPath);
                }
                else
                {
                    CustomInlayButton btn = addNewIcon(resPath);
                    if (btn.name == "")
                        btn.onClick = onClickHandler;
                }
            }
        }
    }

    void showExtremeVIP(string iconName)
    {
        // Below VIP level 104 nothing is added. Otherwise the icon is added only when
        // ServerConfig.market appears in either of the two config lists.
        if (VipInfoVO.getInstance().vipLevel < 104)
            return;
        List<object> marketLists = JsonUtil.getMiniObject(ConfigManager.getInstance().getMiniJson("sdkContact"), "49you.market") as List<object>;
        List<object> marketLists2 = JsonUtil.getMiniObject(ConfigManager.getInstance().getMiniJson("sdkContact"), "49yyb.market") as List<object>;
        if (marketLists.Contains(Convert.ToInt64(ServerConfig.market)) || marketLists2.Contains(Convert.ToInt64(ServerConfig.market)))
        {
            CustomInlayButton icon = addNewIcon(iconName);
            AppFacade.getInstance().SendNotification("rUpdateSingleIconTips", 1046);
        }
    }

    public void welfareNoti(object data)
    {
        Hashtable sData = data as Hashtable;

        CustomInlayButton btn = GetIconByName("welfare");
        if (btn == null)
        {
            btn = addNewIcon("welfare");
            MainWinUtil.OpenFunction("welfare", true);
            if (btn == null)
                return;
        }
        // The value is unboxed with (int), so award_num must hold a boxed int or the cast throws.
        int num = (int)sData["award_num"];
        btn.ShowTips(num > 0);

        SetTipsData();
    }

    public void updateWelfareIcon(object data)
    {
        CustomInlayButton btn = GetIconByName("welfare");
        if (btn == null) return;
        btn.ShowTips(WelfareUtil.notice_num > 0);
        SetTipsData();
    }

    public void onlineAwardNoti(object data)
    {
        Hashtable sData = data as Hashtable;
        CustomInlayButton btn = GetIconByName("onLineRewards");
        // When left_time and award_num are both 0, the icon is removed; RemoveIcon ignores null.
        // Otherwise it is created if missing and shows the countdown. An award_num of 0 gives the
        // disabled sprite at 66x66 with no tip; any other value gives the normal sprite at 76x74
        // with a tip.
        int count = (int)sData["left_time"];
        int num = (int)sData["award_num"];
        if (btn == null && (count != 0 || num != 0))
        {
            btn = addNewIcon("onLineRewards");
        }
        if (count == 0 && num == 0)
        {
            RemoveIcon(btn);
        }
        else
        {
            if (btn == null)
                return;

            btn.setCountDown(count);
            btn.setTextlabelPosition(new Vector3(-1, -30, 0));
            if ((int)sData["award_num"] == 0)
            {
                btn.setSpriteName("icon_onLineRewards_enable", "icon_onLineRewards_enable", "icon_onLineRewards_enable", "MyUISettings");
                btn.setSize(66, 66);
            }
            else
            {
                btn.setSpriteName("icon_onLineRewards", "icon_onLineRewards", "icon_onLineRewards", "MyUISettings");
                btn.setSize(76, 74);
            }
            btn.ShowTips((int)sData["award_num"] != 0);

            SetTipsData();
        }
    }

    public void ShowLvAwardIcon(int num)
    {
        CustomInlayButton btn = GetIconByName("LevelAward");

        // The icon exists only while the LevelAward function is open. It shows a tip when num is
        // above 0, and the icon is removed once the function is closed.
        if (MainWinUtil.IsOpenedFunction("LevelAward", false))
        {
            if (btn == null)
            {
                btn = addNewIcon("LevelAward");
                if (btn == null) return;
            }
            btn.ShowTips(num > 0);
        }
        else
        {
            if (btn != null)
            {
                RemoveIcon(btn);
            }
        }

        SetTipsData();
    }
}
