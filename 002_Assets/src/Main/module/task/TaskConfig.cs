/*
 * Turns task IDs into display data. Static lookups map task types and states to color tags and
 * localized labels, and a set of JSON config tables supplies each task's definition. GetConfig
 * finds the first table that holds an ID. FillTaskVO then copies that entry's name, chain links,
 * tracking steps, events, execution condition and route onto a TaskVO, and calls GetAwardVO, which
 * picks a reward source by task type. Level-color, award and quick-reach helpers read the current
 * player's level, career or state, so their results follow the player rather than the task alone.
 */
using System;
using System.Collections.Generic;
using AssemblyCSharp;

public class TaskConfig
{
    /// <summary>
    /// Bracketed hex color tags in the markup that UILabel text uses; GetTaskColor picks one of
    /// them for each task type.
    /// </summary>
    public static string Color_Main = "[ff0000]"; // 红色
    public static string Color_Brance = "[00ff00]"; // 绿色
    public static string Color_Bounty = "[0000ff]"; // 蓝色
    public static string Color_Guild = "[ffff00]"; // 黄色
    public static string Color_Default = "[000000]"; // 黑色

	//主线,支线,赏金,帮派
    public static string GetTaskColor(TaskType type)
    {
        // Types outside the four handled below, such as LOVE or LIMIT, keep this default tag.
        string color = TaskConfig.Color_Default;
        switch (type)
        {
		case TaskType.MAIN:
            color = Color_Main;
            break;
		case TaskType.BRANCH:
            color = Color_Brance;
            break;
		case TaskType.BOUNTY:
            color = Color_Bounty;
            break;
		case TaskType.GUILD:
            color = Color_Guild;
            break;
        }
        return color;
    }

    //获取任务类型，主，支，赏，盟
    public static string GetTaskFlag(TaskType type)
    {
        // Any other type yields an empty label rather than null.
        string taskFlag = "";
        switch (type)
        {
            case TaskType.MAIN:
                taskFlag = LanUtil.getValue(131023);
                break;
            case TaskType.BRANCH:
                taskFlag = LanUtil.getValue(131024);
                break;
            case TaskType.BOUNTY:
                taskFlag = LanUtil.getValue(131025);
                break;
            case TaskType.GUILD:
                taskFlag = LanUtil.getValue(131026);
                break;
        }
        return taskFlag;
    }
    //获取任务状态文字颜色
    public static Dictionary<string, string> GetTaskStateColor(TaskState state)
    {
        // Every branch, including default, writes all three keys "title", "desc" and "state", so
        // callers can index any of them without a missing-key exception.
        Dictionary<string, string> textColors = new Dictionary<string, string>();

        switch (state)
        {
            case TaskState.NONE:
                textColors["title"] = "";
                textColors["desc"] = "";
                textColors["state"] = "";
                break;
            case TaskState.UNACCEPT:
                textColors["title"] = "[e61e1e]";
                textColors["desc"] = "[b4c8d2]";
                textColors["state"] = "[ff1400]";
                break;
            case TaskState.ACCEPT:
                textColors["title"] = "[32a0fa]";
                textColors["desc"] = "[b4c8d2]";
                textColors["state"] = "[00a5ff]";
                break;
            case TaskState.PROCESSING:
                textColors["title"] = "[c88700]";
                textColors["desc"] = "[b4c8d2]";
                textColors["state"] = "[ffe600]";
                break;
            case TaskState.FINISH:
                textColors["title"] = "[00be00]";
                textColors["desc"] = "[00be00]";
                textColors["state"] = "[41ff00]";
                break;
            case TaskState.END:
                textColors["title"] = "";
                textColors["desc"] = "";
                textColors["state"] = "";
                break;
            default:
                textColors["title"] = "";
                textColors["desc"] = "";
                textColors["state"] = "";
                break;
        }
        return textColors;
    }

    //获取任务状态字典，未接收，已接受，进行中，已完成
    public static string GetTaskStateText(TaskState state)
    {
        // Only the "state" tag is used here; the indexer is safe because GetTaskStateColor always
        // sets that key.
        Dictionary<string, string> textColors = GetTaskStateColor(state);
        String colorState = textColors["state"];
        String taskState = "";
        // Each handled state wraps its localized text as color tag + text + "[-]"; states not
        // listed below return an empty string.
        switch (state)
        {
            case TaskState.NONE:
                taskState = "";
                break;
            case TaskState.UNACCEPT:
                taskState = string.Format("{0}{1}[-]", colorState, LanUtil.getValue(131027));
                break;
            case TaskState.ACCEPT:
                taskState = string.Format("{0}{1}[-]", colorState, LanUtil.getValue(131028));
                break;
            case TaskState.PROCESSING:
                taskState = string.Format("{0}{1}[-]", colorState, LanUtil.getValue(131029));
                break;
            case TaskState.FINISH:
                taskState = string.Format("{0}{1}[-]", colorState, LanUtil.getValue(131030));
                break;
            // END has an empty color tag, so its text is only the localized label followed by
            // "[-]".
            case TaskState.END:
                taskState = string.Format("{0}{1}[-]", colorState, LanUtil.getValue(131031));
                break;
        }
        return taskState;
    }

    //获取任务等级文字，例如：[~35级]
    public static string GetTaskLevelText(int level)
    {
        // A level of 0 means no requirement and produces no text; otherwise the localized template
        // is filled with the level and wrapped in brackets, e.g. "[~35级]".
        if (level == 0) return "";
        int myLevel = PlayerData.getInstance().data.lvl;
        string txt = string.Format(LanUtil.getValue(131032), level);
        return string.Format("[{0}]", txt);
    }

    /// <summary>
    /// endText defaults to "[-]", which closes the color tag opened by GetTaskLevelColor; a caller
    /// can pass a different suffix to keep appending inside the same color.
    /// </summary>
    public static string GetTaskLevelColorText(int level, string endText = "[-]")
    {
        int myLevel = PlayerData.getInstance().data.lvl;
        string txt = string.Format(LanUtil.getValue(131033), level);
        return string.Format("{0}{1}{2}", GetTaskLevelColor(level), txt, endText);
    }

    /// <summary>
    /// Three tiers against the player's level: above it, at most 10 below, or more than 10 below.
    /// With player level 40, task 45 gets the first tag, 30 the second (difference exactly 10) and
    /// 25 the third.
    /// </summary>
    public static string GetTaskLevelColor(int level)
    {
        int myLevel = PlayerData.getInstance().data.lvl;
        if (level > myLevel)
        {
            return "[ff1400]";
        }
        else if (myLevel - level <= 10)
        {
            return "[ffe600]";
        }
        else
        {
            return "[41ff00]";
        }
    }

    /// <summary>
    /// These getters each return a whole config table by name; callers pull values out with
    /// JsonUtil dotted paths.
    /// </summary>
    public static object GetMainConfig()
    {
        return ConfigManager.getInstance().getMiniJson("task_main");
    }

    public static object GetBountyAwardConfig()
    {
        return ConfigManager.getInstance().getMiniJson("bounty_assist");
    }

    public static object GetCoupleAwardConfig()
    {
        return ConfigManager.getInstance().getMiniJson("couple_assist");
    }

    public static object GetGuildAwardConfig()
    {
        return ConfigManager.getInstance().getMiniJson("faction_assist");
    }

    public static object GetLimitAwardConfig()
    {
        return ConfigManager.getInstance().getMiniJson("task_limit");
    }

    /// <summary>
    /// Tables are searched in a fixed order: main, branch, bounty, couple, faction, extra, limit.
    /// The first table containing the ID wins, so an ID present in two tables resolves to the
    /// earlier one. Returns null when no table has the ID.
    /// </summary>
    public static object GetConfig(string taskID)
    {
        if (JsonUtil.getMiniObject(GetMainConfig(), taskID) != null) return JsonUtil.getMiniObject(GetMainConfig(), taskID);
        if (JsonUtil.getMiniObject(ConfigManager.getInstance().getMiniJson("task_branch"), taskID) != null) return JsonUtil.getMiniObject(ConfigManager.getInstance().getMiniJson("task_branch"), taskID);
        if (JsonUtil.getMiniObject(ConfigManager.getInstance().getMiniJson("task_bounty"), taskID) != null) return JsonUtil.getMiniObject(ConfigManager.getInstance().getMiniJson("task_bounty"), taskID);
        if (JsonUtil.getMiniObject(ConfigManager.getInstance().getMiniJson("task_couple"), taskID) != null) return JsonUtil.getMiniObject(ConfigManager.getInstance().getMiniJson("task_couple"), taskID);
        if (JsonUtil.getMiniObject(ConfigManager.getInstance().getMiniJson("task_faction"), taskID) != null) return JsonUtil.getMiniObject(ConfigManager.getInstance().getMiniJson("task_faction"), taskID);
        if (JsonUtil.getMiniObject(ConfigManager.getInstance().getMiniJson("extra_task"), taskID) != null) return JsonUtil.getMiniObject(ConfigManager.getInstance().getMiniJson("extra_task"), taskID);
        if (JsonUtil.getMiniObject(ConfigManager.getInstance().getMiniJson("task_limit"), taskID) != null) return JsonUtil.getMiniObject(ConfigManager.getInstance().getMiniJson("task_limit"), taskID);
        return null;
    }

    /// <summary>
    /// Maps a task's execution kind to the award bracket shared by bounty, guild and love tasks.
    /// FUBEN uses the dungeon subtype to choose small or boss; any other kind or subtype falls back
    /// to TALK.
    /// </summary>
    public static BountyAwardType GetBountyAwardType(TaskKind kind, TaskFuBenType fubenType) //赏金与帮派任务奖励类型
    {
        if (kind == TaskKind.KILL) return BountyAwardType.KILL;
        if (kind == TaskKind.TALK) return BountyAwardType.TALK;
        if (kind == TaskKind.GIVE_EQUIP) return BountyAwardType.GIVE_EQUIP;
        if (kind == TaskKind.FUBEN)
        {
            if (fubenType == TaskFuBenType.TALK_SMALL) return BountyAwardType.FUBEN_SMALL;
            if (fubenType == TaskFuBenType.TALK_BOSS) return BountyAwardType.FUBEN_BOSS;
        }
        return BountyAwardType.TALK;
    }

    public static TaskAwardVO GetBountyAwardVO(int acceptLevel, BountyAwardType type)
    {
        TaskAwardVO awardVO = new TaskAwardVO();
        object config = GetBountyAwardConfig();
        // Experience depends on both accept level and award type, e.g. acceptLevel 30 reads path
        // "exp.30.<type value>". Silver depends on the type alone.
        awardVO.exp = JsonUtil.getInt64(config, "exp." + acceptLevel + "." + (int)type);
        awardVO.silver = JsonUtil.getInt(config, "money." + (int)type);
        return awardVO;
    }

    public static TaskAwardVO GetLoveAwardVO(int acceptLevel, BountyAwardType type)
    {
        TaskAwardVO awardVO = new TaskAwardVO();
        object config = GetCoupleAwardConfig();
        awardVO.silver = JsonUtil.getInt(config, "money." + (int)type);
        int intimacy = JsonUtil.getInt(config, "intimacy." + (int)type);
        // The intimacy amount read above is delivered as a goods entry with a fixed item id, so it
        // appears among the reward items.
        TaskGoodVO goodVO = new TaskGoodVO(3990040000020, intimacy);
        awardVO.goods.Add(goodVO);
        return awardVO;
    }

    public static TaskAwardVO GetGuildAwardVO(BountyAwardType type)
    {
        TaskAwardVO awardVO = new TaskAwardVO();
        object config = GetGuildAwardConfig();
        awardVO.silver = JsonUtil.getInt(config, "money." + (int)type);
        // The amount under "shouliang.<type>" becomes a goods entry with a fixed item id next to
        // the silver reward.
        int count = JsonUtil.getInt(config, "shouliang." + (int)type);
        TaskGoodVO goodVO = new TaskGoodVO(4180010010001, count);
        awardVO.goods.Add(goodVO);
        return awardVO;
    }

    public static TaskAwardVO GetLimitwardVO(string taskID)
    {
        TaskAwardVO awardVO = new TaskAwardVO();
        object config = GetLimitAwardConfig();
        // Every value is keyed under the task's own ID in the limit table. money.0 is silver and
        // money.1 is gold.
        awardVO.exp = JsonUtil.getInt(config, taskID + ".award.exp");
        awardVO.silver = JsonUtil.getInt(config, taskID + ".award.money.0");
        awardVO.gold = JsonUtil.getInt(config, taskID + ".award.money.1");
        int occ = PlayerData.getInstance().data.career;
        // Career 1 reads the "d" item list; every other career reads "g".
        List<object> occList = JsonUtil.getMiniObject(config, taskID + ".award.occ." + (occ == 1 ? "d" : "g")) as List<object>;
        if (occList != null)
        {
            for (int i = 0; i < occList.Count; i++)
            {
                // Item ids are read as double and then cast to long. Each entry is addressed by
                // its index inside the chosen career list.
                double itemId = JsonUtil.getDouble(config, taskID + ".award.occ." + (occ == 1 ? "d." : "g.") + i + ".itemId");
                int count = JsonUtil.getInt(config, taskID + ".award.occ." + (occ == 1 ? "d." : "g.") + i + ".count");
                TaskGoodVO goodVO = new TaskGoodVO((long)itemId, count);
                awardVO.goods.Add(goodVO);
            }
        }

        // Common items are appended after the career items, so career rewards come first in goods.
        List<object> goods = JsonUtil.getMiniObject(config, taskID + ".award.common") as List<object>;
        if (goods != null)
        {
            for (int i = 0; i < goods.Count; i++)
            {
                double itemId = JsonUtil.getDouble(config, taskID + ".award.common." + i + ".itemId");
                int count = JsonUtil.getInt(config, taskID + ".award.common." + i + ".count");
                TaskGoodVO goodVO = new TaskGoodVO((long)itemId, count);
                awardVO.goods.Add(goodVO);
            }
        }
        return awardVO;
    }

    public static TaskAwardVO GetAwardVO(string taskID, int acceptLevel = 0)
    {
        // The task's "type" field picks the reward source below. The type-specific branches
        // replace awardVO wholesale and leave goods null; only the last two branches fill goods.
        object config = GetConfig(taskID);
        TaskType taskType = (TaskType)JsonUtil.getInt(config, "type");
        TaskAwardVO awardVO = new TaskAwardVO();
        List<object> goods = null;
        // A bounty task with acceptLevel 0 skips this branch and falls through to the generic
        // award.normal or occ_award path.
        if (taskType == TaskType.BOUNTY && acceptLevel != 0) //赏金
        {
            TaskKind kind = (TaskKind)JsonUtil.getInt(config, "exec.condition.kind");
            TaskFuBenType fubenType = (TaskFuBenType)JsonUtil.getInt(config, "exec.condition.extra.0");
            BountyAwardType bountyAwardType = GetBountyAwardType(kind, fubenType);
            awardVO = GetBountyAwardVO(acceptLevel, bountyAwardType);
        }
        else if (taskType == TaskType.GUILD) //帮派
        {
            // Guild rewards use only the award bracket derived from kind and dungeon subtype; no
            // level is passed.
            TaskKind kind = (TaskKind)JsonUtil.getInt(config, "exec.condition.kind");
            TaskFuBenType fubenType = (TaskFuBenType)JsonUtil.getInt(config, "exec.condition.extra.0");
            BountyAwardType bountyAwardType = GetBountyAwardType(kind, fubenType);
            awardVO = GetGuildAwardVO(bountyAwardType);
        }
        else if (taskType == TaskType.LOVE) //情侣
        {
            // Love tasks use the same kind-to-bracket mapping as bounty and guild, then read the
            // couple table.
            TaskKind kind = (TaskKind)JsonUtil.getInt(config, "exec.condition.kind");
            TaskFuBenType fubenType = (TaskFuBenType)JsonUtil.getInt(config, "exec.condition.extra.0");
            BountyAwardType bountyAwardType = GetBountyAwardType(kind, fubenType);
            awardVO = GetLoveAwardVO(acceptLevel, bountyAwardType);
        }
        else if (taskType == TaskType.LIMIT)
        {
            // Limit tasks take everything, goods included, from the task_limit entry with the same
            // ID.
            awardVO = GetLimitwardVO(taskID);
        }
        else if (JsonUtil.getMiniObject(config, "award.normal") != null) //通用-先放第一
        {
            // Generic rewards shared by all careers; money.0 is silver and money.1 is gold, as
            // elsewhere.
            awardVO.exp = JsonUtil.getInt64(config, "award.normal.exp");
            awardVO.silver = JsonUtil.getInt(config, "award.normal.money.0");
            awardVO.gold = JsonUtil.getInt(config, "award.normal.money.1");
            goods = JsonUtil.getMiniObject(config, "award.normal.goods") as List<object>;
        }
        else
        {
            // Career 1 maps to index 0, so exp, money and goods are each indexed by career minus
            // one.
            int occ = PlayerData.getInstance().data.career - 1; //配置中的是 0 ，1， 2 
            awardVO.exp = JsonUtil.getInt64(config, "award.occ_award.exp." + occ);
            awardVO.silver = JsonUtil.getInt(config, "award.occ_award.money." + occ + ".0");
            awardVO.gold = JsonUtil.getInt(config, "award.occ_award.money." + occ + ".1");
            goods = JsonUtil.getMiniObject(config, "award.occ_award.goods." + occ) as List<object>;
        }
        // goods stays null in the type-specific branches, so this loop adds nothing there.
        int goodsCount = goods == null ? 0 : goods.Count;
        for (int i = 0; i < goodsCount; i++)
        {
            // Each goods entry is a two-element pair: index 0 is the item id and index 1 the
            // count.
            awardVO.goods.Add(new TaskGoodVO(JsonUtil.getInt64(goods, i + ".0"), JsonUtil.getInt(goods, i + ".1")));
        }
        return awardVO;
    }

    //接受目标描述
    public static string GetOpenDesc(string taskID)
    {
        // open_desc holds one entry per career and is indexed by career minus one, as in the
        // occ_award lookup.
        string desc = "";
        object config = GetConfig(taskID);
        int occ = PlayerData.getInstance().data.career;
        desc = JsonUtil.getString(config, "open_desc." + (occ - 1));
        return desc;
    }

    public static string GetTaskName(string id)
    {
        object config = GetConfig(id);
        return JsonUtil.getString(config, "name");
    }

    public static string GetTaskdesc(string id)
    {
        object config = GetConfig(id);
        return JsonUtil.getString(config, "desc");
    }

    public static void FillTaskVO(TaskVO vo)
    {
        // vo.id must be set before the call, and vo.acceptLevel too, because GetAwardVO uses it to
        // choose bounty rewards. The helper calls below each repeat the GetConfig lookup for the
        // same ID.
        object config = GetConfig(vo.id);
        vo.type = (TaskType)JsonUtil.getInt(config, "type");
        vo.name = GetTaskName(vo.id);
        vo.preID = JsonUtil.getString(config, "precondition");
        vo.nextID = JsonUtil.getString(config, "postcondition");
        vo.desc = GetTaskdesc(vo.id);
        vo.openDesc = TaskConfig.GetOpenDesc(vo.id);
        vo.unacceptDesc = JsonUtil.getString(config, "unacceptDesc");
        vo.entryId = JsonUtil.getInt(config, "entry_id");
        // The required level is the second element of before_accept.level.
        vo.level = JsonUtil.getInt(config, "before_accept.level.1"); // 接受任务须知等级为需求等级
        vo.awardType = JsonUtil.getInt(config, "award.double_exp");
        // vo.type is already assigned above, but GetAwardVO reads the type from config again on
        // its own.
        vo.awardVO = GetAwardVO(vo.id, vo.acceptLevel);
        vo.strongerVO = new TaskStrongerVO();
        // quickStonger is read as a three-element array: progress, minimum level, maximum level.
        vo.strongerVO.progress = JsonUtil.getInt(config, "quickStonger.0");
        vo.strongerVO.levelMin = JsonUtil.getInt(config, "quickStonger.1");
        vo.strongerVO.levelMax = JsonUtil.getInt(config, "quickStonger.2");
        vo.newBieVO = new TaskNewBieVO();
        vo.newBieVO.gid = JsonUtil.getInt(config, "newbie.0");
        vo.newBieVO.progress = JsonUtil.getInt(config, "newbie.1");

        // The before_accept, after_accept and finish blocks share one schema: desc, finger,
        // auto_run, open, openParam, effect_id, tips, plus an event pair of [type, data].
        string tackAccpetDesc = JsonUtil.getString(config, "before_accept.desc");
        vo.trackAcceptVO = new TaskTrackVO(tackAccpetDesc);
        vo.trackAcceptVO.fingerType = (TaskFingerType)JsonUtil.getInt(config, "before_accept.finger");
        vo.trackAcceptVO.finishType = (TaskFinishType)JsonUtil.getInt(config, "before_accept.auto_run");
        vo.trackAcceptVO.openKey = JsonUtil.getString(config, "before_accept.open");
        vo.trackAcceptVO.openParam = JsonUtil.getMiniObject(config, "before_accept.openParam");
        vo.trackAcceptVO.effectID = JsonUtil.getInt(config, "before_accept.effect_id");
        vo.trackAcceptVO.tips = JsonUtil.getString(config, "before_accept.tips");
        vo.eventAcceptVO = new TaskEventVO();
        vo.eventAcceptVO.type = JsonUtil.getInt(config, "before_accept.event.0");
        vo.eventAcceptVO.data = JsonUtil.getMiniObject(config, "before_accept.event.1");

        string tackAcceptedDesc = JsonUtil.getString(config, "after_accept.desc");
        vo.trackAcceptedVO = new TaskTrackVO(tackAcceptedDesc);
        vo.trackAcceptedVO.fingerType = (TaskFingerType)JsonUtil.getInt(config, "after_accept.finger");
        vo.trackAcceptedVO.finishType = (TaskFinishType)JsonUtil.getInt(config, "after_accept.auto_run");
        vo.trackAcceptedVO.openKey = JsonUtil.getString(config, "after_accept.open");
        vo.trackAcceptedVO.openParam = JsonUtil.getMiniObject(config, "after_accept.openParam");
        vo.trackAcceptedVO.effectID = JsonUtil.getInt(config, "after_accept.effect_id");
        vo.trackAcceptedVO.tips = JsonUtil.getString(config, "after_accept.tips");
        vo.eventAcceptedVO = new TaskEventVO();
        vo.eventAcceptedVO.type = JsonUtil.getInt(config, "after_accept.event.0");
        vo.eventAcceptedVO.data = JsonUtil.getMiniObject(config, "after_accept.event.1");

        string trackFinishDesc = JsonUtil.getString(config, "finish.desc");
        vo.trackFinishVO = new TaskTrackVO(trackFinishDesc);
        vo.trackFinishVO.fingerType = (TaskFingerType)JsonUtil.getInt(config, "finish.finger");
        vo.trackFinishVO.finishType = (TaskFinishType)JsonUtil.getInt(config, "finish.auto_run");
        vo.trackFinishVO.openKey = JsonUtil.getString(config, "finish.open");
        vo.trackFinishVO.openParam = JsonUtil.getMiniObject(config, "finish.openParam"); 
        vo.trackFinishVO.effectID = JsonUtil.getInt(config, "finish.effect_id");
        vo.trackFinishVO.tips = JsonUtil.getString(config, "finish.tips");
        vo.eventFinishVO = new TaskEventVO();
        vo.eventFinishVO.type = JsonUtil.getInt(config, "finish.event.0");
        vo.eventFinishVO.data = JsonUtil.getMiniObject(config, "finish.event.1");

        vo.kind = (TaskKind)JsonUtil.getInt(config, "exec.condition.kind");
        // fubenType is only written for dungeon tasks; for any other kind it keeps whatever value
        // vo already had.
        if (vo.kind == TaskKind.FUBEN) vo.fubenType = (TaskFuBenType)JsonUtil.getInt(config, "exec.condition.extra.0");
        vo.extra = JsonUtil.getMiniObject(config, "exec.condition.extra");
        vo.guideid = JsonUtil.getInt(config, "exec.condition.guideid");
        vo.value = JsonUtil.getMiniObject(config, "exec.condition.value");

        // Null when the config has no open_map entry.
        vo.mapRouteVO = GetMapRouteVO(config);
        // Must run after kind and trackAcceptedVO are set above. It also reads vo.state, which
        // this method never sets, so the result reflects the state the caller stored beforehand.
        vo.quickReach = IsQuickReach(vo);
        vo.quickReachType = JsonUtil.getInt(config, "quickReachType");
    }

    private static AutoRouteVO GetMapRouteVO(object config)
    {
        // open_map is an array of [sceneId, x, y]; when it is absent the task has no route.
        object route = JsonUtil.getMiniObject(config, "open_map");
        if (route == null) return null;
        AutoRouteVO routeVO = new AutoRouteVO();
        routeVO.sceneId = JsonUtil.getInt(route, "0");
        routeVO.absolute.x = JsonUtil.getInt(route, "1");
        routeVO.absolute.y = JsonUtil.getInt(route, "2");
        return routeVO;
    }

    //返回值： 1：id1 比 id2 大， 0：一样 -1：id1 比id2小
    public static int CompareTaskID(string id1, string id2) 
    {
        // IDs must split on '_' into at least three parts, with numeric second and third parts;
        // otherwise the indexing or int.Parse throws. The first part is ignored when comparing.
        string[] vals1 = id1.Split('_');
        string[] vals2 = id2.Split('_');
        // The middle number decides first and the last number only breaks ties. "b_899_3020" vs
        // "b_899_3030" gives -1, and "p_0_100001" vs "b_899_3020" also gives -1 because 0 < 899.
        int first1 = int.Parse(vals1[1]);
        int first2 = int.Parse(vals2[1]);
        if (first1 > first2) return 1;
        if (first1 < first2) return -1;
        int last1 = int.Parse(vals1[2]);
        int last2 = int.Parse(vals2[2]);
        if (last1 > last2) return 1;
        if (last1 < last2) return -1;
        return 0;
    }

    private static bool IsQuickReach(TaskState state, TaskTrackVO trackAcceptedVO)
    {
        // ACCEPT and FINISH always allow quick travel. PROCESSING allows it only when the
        // accepted-step track names a target and carries a route. All other states return false.
        if (state == TaskState.FINISH || state == TaskState.ACCEPT) 
        {
            return true;
        }
        else if (state == TaskState.PROCESSING) 
        {
            if (!string.IsNullOrEmpty(trackAcceptedVO.thingName) && trackAcceptedVO.routeVO != null) 
            {
                return true;
            }
        }
        return false;
    }

    public static bool IsQuickReach(TaskVO vo) 
    {
        // Hand-in tasks for equipment or items never offer quick travel, whatever their state.
        if (vo.kind == TaskKind.GIVE_EQUIP || vo.kind == TaskKind.GIVE_ITEM) return false;
        return IsQuickReach(vo.state, vo.trackAcceptedVO);
    }
}
