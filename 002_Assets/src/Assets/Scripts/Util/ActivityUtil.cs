/*
 * Static helpers for game activities: they turn day numbers and condition names into localized
 * text through LanUtil, test the player's level from the PlayerData singleton against ranges or
 * per-activity config, and route an activity id to the window or AppFacade notification that
 * starts it. Nothing needs setting up first, since each method reads the singletons on call.
 * Windows get their starting data through static fields on the window class, which are set just
 * before the menuOpen notification is sent.
 */
using System.Collections.Generic;
using AssemblyCSharp;

public class ActivityUtil
{
    public static bool isSelfDouble = false;
    public static Dictionary<int, ActivityListVO> actList = new Dictionary<int, ActivityListVO>();
    public static bool isFirstOpen = false;
    public ActivityUtil()
    {
        return;
    }

    /// <summary>
    /// Day 7 maps to the base key 101105 itself and every other num is added to it, so num 3 reads
    /// key "101108".
    /// </summary>
    public static string switchNumToDay(int num)
    {
        if (num == 7)
        {
            return LanUtil.getValue(101105.ToString());
        }
        return LanUtil.getValue((101105 + num).ToString());
    }

    /// <summary>
    /// Only "level" and "team" get text; any other condition returns an empty string.
    /// </summary>
    public static string switchConditionToString(string condition)
    {
        var loc1 = "";
        var loc2 = condition;
        if (loc2 == "level")
        {
            loc1 = LanUtil.getValue("101116");
        }
        else
        {
            if (loc2 == "team")
            {
                loc1 = LanUtil.getValue("101117");
            }
        }
        return loc1;
    }

    /// <summary>
    /// For "level", both bounds are inclusive: with min 30 and max 50, a level of 50 gives true and
    /// 51 gives false.
    /// </summary>
    public static bool switchConditionEnough(string condition, int min, int max)
    {
        var loc1 = false;
        var loc2 = condition;
        if (loc2 == "level")
        {
            if ((PlayerData.getInstance().data.lvl >= min) && (PlayerData.getInstance().data.lvl <= max))
            {
                loc1 = true;
            }
        }
        else
        {
            if (loc2 == "team")
            {
            }
        }
        return loc1;
    }

    /// <summary>
    /// Ids that match no case do nothing.
    /// </summary>
    public static void openActivity(string actId)
    {
        switch (actId)
        {
            case "100000004":
            {
                // 阵营战
                if (PlayerData.getInstance().data.sceneId == 30101)
                {
                    FactionFightingWindow obj = FactionFightingWindow.getInstance();
                    obj.showWindow();
                }
                else
                {
                    AppFacade.getInstance().SendNotification("sEnterFactionFighting", null);
                    AppFacade.getInstance().SendNotification("menuOpen", new ModuleParam("faction", 0, 2, null, null));
                }
                break;
            }
            case "100000007":
            {
                // 新霸主战
                HegemontUtil.enterHegemont();
                break;
            }
            case "100000005":
            {
                // 边境守护
                AppFacade.getInstance().SendNotification("sEnterFactionProtect", null);
                break;
            }
            case "100000006":
            {
                // 堡垒之战
                AppFacade.getInstance().SendNotification("sEnterFactionBorFire", null);
                break;
            }
            case "100000001":
            {
                // 世界BOSS
                AppFacade.getInstance().SendNotification("sEnterWorldBoss", null);
                break;
            }
            case "100000002":
            {
                // 冲榜赛
                AppFacade.getInstance().SendNotification("sJoinFactionWar", null);
                break;
            }
            case "100000022":
            {
                // 每日充值翻倍
                openBoxPanel(100000022);
                break;
            }
            case "100000032":
            {
                // 每日消耗翻倍
                openBoxPanel(100000032);
                break;
            }
            case "100000040":
            {
                // Outside the main city, the player is transferred to scene 10400 at (2100, 5050);
                // inside it, an alert with text key 110557 is shown instead.
                if (FuBenUtil.isMainCity() == false)
                {
                    BaseVo vo = new BaseVo();
                    vo.sceneId = 10400;
                    vo.posX = 2100;
                    vo.posY = 5050;
                    AppFacade.getInstance().SendNotification("sTransferNewBie", vo);
                }
                else
                {
                    OperateAlert.getInstance().show(LanUtil.getValue("110557"));
                }
                break;
            }
            case "100000038":	// 三国战场
            {
                // The selection is set on the static field before the menu is opened.
                BossMainWindow.currentSelect = 4;
                AppFacade.getInstance().SendNotification("menuOpen", new ModuleParam(typeof(BossMainWindow).Name, 0, 0, null, null));
                break;
            }
            case "100000035":	// 九州战场
            {
                BossMainWindow.currentSelect = 1;
                AppFacade.getInstance().SendNotification("menuOpen", new ModuleParam(typeof(BossMainWindow).Name, 0, 0, null, null));
                break;
            }
        }
    }

    /// <summary>
    /// Reads the "&lt;act_id&gt;.display_lvl_low" entry from the activity config, for example
    /// "100000022.display_lvl_low", and allows the jump when the player's level is at least that
    /// value.
    /// </summary>
    public static bool canJumpToActivityWindow(int act_id)
    {
        var config = ActivityConfig.getConfig();
        int display_lvl_low = JsonUtil.getInt(config, act_id + ".display_lvl_low");
        if (PlayerData.getInstance().data.lvl >= display_lvl_low)
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// The id is stored on OpenBoxWindow's static field first, then the OPENBOX menu is requested.
    /// </summary>
    public static void openBoxPanel(int activity_id)
    {
        OpenBoxWindow.activity_id = activity_id;
        AppFacade.getInstance().SendNotification("menuOpen", new ModuleParam("OPENBOX", 0, 0, null, null));
    }
}
