/*
 * Decides whether a named game function is available to the player and drives what happens when
 * functions open. The open state combines three sources in IsOpenedFunction: the server list
 * actionList refreshed by UpdateFunction, client overrides in actionListClient set through
 * SetOpenState, and local conditions read from the functionOpen section of the functions config,
 * with per-type config lookups cached in dictionaries. Newly opened functions, skills and guide
 * steps arrive through AddFunction and are either handled at once or queued in playList.
 * TryPlayOpenEffect drains that queue one entry at a time through FunctionOpenPanel unless paused,
 * outside a normal scene, or during a guide. DoFunction checks the open state and then routes a
 * function type to its window with menuOpen notifications, while GetCurPreviewConfig picks the
 * preview entry for the player's level.
 */
using System.Collections.Generic;
using System;
using AssemblyCSharp;
using UnityEngine;

/// <summary>
/// 方法管理器
/// </summary>
public class FunctionManager
{
    private Dictionary<string, string> nameList;
    /// <summary>
    /// Server-reported open state per function name; UpdateFunction replaces entries by name or
    /// appends them, and IsOpenedFunction scans it linearly for the first entry with a matching
    /// name.
    /// </summary>
    public List<FunctionVO> actionList;
    // 客户端功能开关
    public Dictionary<string, bool> actionListClient;
    /// <summary>
    /// Queue of opening effects waiting to play; TryPlayOpenEffect always looks at index 0 only, so
    /// entries play in the order AddFunction appended them (actions, then skills, then guide
    /// steps).
    /// </summary>
    public List<PlayFunctionVO> playList = new List<PlayFunctionVO>();
    public List<int> sceneList;
    public List<int> skillList;
    private List<object> previreConfig;
    /// <summary>
    /// The functionOpen config section; every per-type lookup here uses a dotted path of the form
    /// "type.field", for example "Skill.warn" or "Skill.condition".
    /// </summary>
    public object functionOpenList;
    /// <summary>
    /// Cache of each type's SubFunction list, filled lazily by GetSubFunction; a type without sub
    /// functions is cached as an empty array so the config is not queried again.
    /// </summary>
    private Dictionary<string, string[]> subFunctionDic = new Dictionary<string, string[]>();

    /// <summary>
    /// 当前正在播放的开启动画类型,和FunctionOpenType一致,为FunctionOpenPanel所使用
    /// </summary>
    public int playingOpenEffectType = 0;
    /// <summary>
    /// Maps module names registered through AddModule to function types, so module-based callers
    /// can reuse the function open checks.
    /// </summary>
    private Dictionary<string, string> paramDic;
    /// <summary>
    /// Per-type cache of the local opening conditions (level, main task, guild) parsed from config;
    /// only the config is cached, the player checks rerun on every call.
    /// </summary>
    private Dictionary<string, ConditionConfigVO> conditionDic = new Dictionary<string, ConditionConfigVO>();
    /// <summary>
    /// Per-type cache of the conditionType value that selects how local and server state are
    /// combined in IsOpenedFunction.
    /// </summary>
    private Dictionary<string, int> conditionTypeDic = new Dictionary<string, int>();
    private static FunctionManager instance;
    private List<object> tabfunlist;
    public object functionmodeleffectList;

    /// <summary>
    /// Reads the functions config once and keeps its preview, functionOpen, tabfunlist and
    /// modeeffects sections; the private constructor means the instance is only created through
    /// GetInstance.
    /// </summary>
    private FunctionManager()
    {
        object json = ConfigManager.getInstance().getMiniJson("functions");
        this.previreConfig = JsonUtil.getMiniObject(json, "preview") as List<object>;
        this.functionOpenList = JsonUtil.getMiniObject(json, "functionOpen");
        this.tabfunlist = JsonUtil.getMiniObject(json, "tabfunlist") as List<object>;
        this.functionmodeleffectList = JsonUtil.getMiniObject(json, "modeeffects");
        this.paramDic = new Dictionary<string, string>();
        this.actionListClient = new Dictionary<string, bool>();
        this.actionList = new List<FunctionVO>();
    }

    /// <summary>
    /// Lazily creates the single shared instance on first call; every later call returns that same
    /// object, so state such as playList and the caches lives for the whole session unless
    /// ClearData resets part of it.
    /// </summary>
    public static FunctionManager GetInstance()
    {
        if (instance == null)
        {
            instance = new FunctionManager();
        }
        return instance;
    }

    // 是否不能打开worldmap
    public bool isCantOpenMapPanel(string parm)
    {
        // Only the "mapWorld" key consults WorldMapManager; any other parameter reports the map as
        // openable.
        if (parm == "mapWorld" && WorldMapManager.GetInstance().isCantOpenMapPanel())
        {
            return true;
        }
        return false;
    }

    /// <summary>
    /// 功能是否开启了
    /// </summary>
    public bool IsOpenedFunction(string type)
    {
        // Shorthand for the strict check, where a function that is open locally but closed on the
        // server (CLOSED_OPENED) does not count as open.
        return this.IsOpenedFunction(type, false);
    }

    /// <summary>
    /// 功能是否开启了
    /// </summary>
    /// <param name="type"></param>
    /// <param name="ignoreClose"></param>
    /// <returns></returns>
    public bool IsOpenedFunction(string type, bool ignoreClose)
    {
        // Nothing is treated as open until the server list exists.
        if (this.actionList == null)
        {
            return false;
        }
        // A type with configured sub functions is open when any one of them is open, checked
        // recursively with the same ignoreClose flag; the type's own conditions are then not
        // consulted at all.
        string[] subFunction = GetSubFunction(type);
        if (subFunction.Length > 0)
        {
            for (int i = 0; i < subFunction.Length; i++)
            {
                if (IsOpenedFunction(subFunction[i], ignoreClose))
                {
                    return true;
                }
            }
            return false;
        }
        else if (type == "Xianshihuodong")
        {
            // 特殊判断子功能是否有开启
            bool[] types = new bool[] {
                ActivityProxy.firstRechargeGroup,
                ActivityProxy.rechargeUnit,
                ActivityProxy.addChargeActivit,
                GetInstance().IsOpenedFunction("JianBao"),
                GetInstance().IsOpenedFunction("SmashEgg"),
                GetInstance().IsOpenedFunction("OpenCard"),
                GetInstance().IsOpenedFunction("WritheEgg"),
                GetInstance().IsOpenedFunction("JuHuaSuan"),
            };
            // Returns true as soon as one of the activity flags or listed sub functions is open;
            // false only when all eight are off.
            for (int i = 0; i < types.Length; i++)
            {
                if (types[i])
                {
                    return true;
                }
            }
            return false;
        }
        else if (type == "ExtractEquip")
        {
            // Gated purely on the player's currentCharge: a value of 1 or more opens it, for
            // example 0 gives false and 1 gives true, ignoring config and server state.
            int charge = PlayerData.getInstance().data.currentCharge;
            return charge >= 1;
        }
        else if (type == "ZhuangbeiXilian")
        {
            // Same charge gate with a higher bar: currentCharge 2 gives false, 3 gives true.
            int charge = PlayerData.getInstance().data.currentCharge;
            return charge >= 3;
        }
        else if (actionListClient.ContainsKey(type))
        {
            // A client override set through SetOpenState wins over both config and server state
            // for every type not handled by the cases above.
            return actionListClient[type];
        }
        // Local config conditions are evaluated before the server lookup so both results are ready
        // for the conditionType rules below.
        bool isShowHuodong = IsOpenedLocal(type);
        bool isOpened = false;
        // 选择的目标功能开启信息
        FunctionVO functionVO = null;
        // Linear search for the server entry; if none matches, isOpened stays false for the strict
        // check.
        int len = actionList.Count;
        for (int i = 0; i < len; i++)
        {
            if (actionList[i].name == type)
            {
                functionVO = actionList[i];
                break;
            }
        }
        if (functionVO != null)
        {
            // 只有OPENED才算开启，CLOSED_OPENED不算
            isOpened = functionVO.state == FunctionState.OPENED;
        }

        // With ignoreClose, a function locally closed (CLOSED_OPENED) still counts as open; only
        // UNOPEN or a missing entry stays closed.
        if (ignoreClose && functionVO != null && !isOpened)
        {
            // 忽略关闭时，只要服务器状态不是UNOPEN都算开启
            isOpened = (functionVO.state != FunctionState.UNOPEN);
        }

        // 功能开启条件
        int conditionType = GetConditionType(type);
        // Type 0 is an OR of the two sources: local config true gives true regardless of server,
        // otherwise the server decides; for example a level-met type the server marks UNOPEN still
        // returns true here, while under type 1 it would return false.
        if (conditionType == 0)
        {   
            // 内外平衡类型
            if (isShowHuodong)
            {
                // 1.如果配置表开放
                return isShowHuodong;
            }
            else
            {
                // 2.如果配置表不开放，但是和后端判断是开了，那也可以开放
                return isOpened;
            }
        }
        else if (conditionType == 1)
        {
            // 配置和开启
            return isShowHuodong && isOpened;
        }
        else if (conditionType == 2)
        {
            // 配置是一定开启的
            return isShowHuodong;
        }
        else if (conditionType == 3)
        {
            // 完全按照后端返回结果来操作
            return isOpened;
        }
        else
        {
            // 完全按照后端返回结果来操作
            return isOpened;
        }
    }

    // 获取子功能列表
    private string[] GetSubFunction(string type)
    {
        
        // Served from cache after the first lookup, so config changes after that are not picked up
        // for this type.
        if (this.subFunctionDic.ContainsKey(type))
        {
            return this.subFunctionDic[type];
        }
        object json = JsonUtil.getMiniObject(this.functionOpenList, type + ".SubFunction");
        string[] subTypeList;
        if (json == null)
        {
            subTypeList = new string[] { };
        }
        else
        {
            // Each sub function name is taken with ToString so numeric config entries become type
            // strings as well.
            List<object> jsonList = json as List<object>;
            subTypeList = new string[jsonList.Count];
            for (int i = 0; i < jsonList.Count; i++)
            {
                subTypeList[i] = jsonList[i].ToString();
            }
        }
        // Add is safe here because the ContainsKey check above returned early for cached types.
        this.subFunctionDic.Add(type, subTypeList);
        return subTypeList;
    }

    // 展示开启中信息
    public void ShowWarn(string type)
    {
        // 是否开启了功能
        FunctionVO functionVO = actionList.Find(a => a.name == type.ToString());

        // Warning text starts empty so the fallback below can fill it when neither branch applies.
        string warn = "";
        if (functionVO == null)
            warn = GetWarn(type);
        // 本地独占关闭
        else if (functionVO.state == FunctionState.CLOSED_OPENED)  
            warn = LanUtil.getValue(LanUtil.getValue(310397)); ;

        // 提示表里少的给上
        if (string.IsNullOrEmpty(warn))
            warn = GetWarn(type);
        // Shows whatever text was resolved; for a server entry that is simply OPENED or UNOPEN the
        // text comes from the config warn field.
        FloatTextControl.Show(warn);
    }

    public string GetWarn(string type)
    {
        // Reads the "warn" field of the type's functionOpen entry, shown when the function is not
        // available.
        string warn = JsonUtil.getString(this.functionOpenList, type + ".warn");
        return warn;
    }

    public string GetFunctionName(string type)
    {
        // Reads the display name configured for the type in functionOpen.
        string name = JsonUtil.getString(this.functionOpenList, type.ToString() + ".name");
        return name;
    }

    /// <summary>
    /// Evaluates the config conditions for a type against the current player; each failing check
    /// returns false at once, and a type with no condition entry passes unless its parsed values
    /// demand otherwise.
    /// </summary>
    private bool IsOpenedLocal(string type)
    {
        bool isOpen = true;
        ConditionConfigVO vo;
        if (this.conditionDic.ContainsKey(type))
        {
            vo = this.conditionDic[type];
        }
        else
        {
            // First use of a type parses its condition block once and stores it; later calls reuse
            // this object.
            vo = new ConditionConfigVO();
            object config = JsonUtil.getMiniObject(this.functionOpenList, type + ".condition");
            vo.level = JsonUtil.getInt(config, "level");
            vo.task = JsonUtil.getString(config, "task");
            vo.guild = JsonUtil.getBool(config, "guild");
            this.conditionDic.Add(type, vo);
        }
        int level = PlayerData.getInstance().data.lvl;
        // Level gate: with a configured level of 25, a player at level 24 fails and one at 25
        // passes.
        if (level < vo.level)
        {
            return false;
        }
        if (!string.IsNullOrEmpty(vo.task))
        {
            // A configured main task must have reached TaskState.END; any other state keeps the
            // function closed.
            TaskState ts = TaskManager.GetInstance().GetMainTaskState(vo.task);
            if (ts != TaskState.END)
            {
                return false;
            }
        }
        if (vo.guild)
        {
            // When guild membership is required, the result is whatever the faction check returns,
            // since it is the last condition.
            return FactionManager.GetInstance().Isinfaction();
        }
        return isOpen;
    }

    /// <summary>
    /// Looks up and caches the conditionType that IsOpenedFunction uses to combine local and server
    /// state.
    /// </summary>
    private int GetConditionType(string type)
    {
        if (this.conditionTypeDic.ContainsKey(type))
        {
            return this.conditionTypeDic[type];
        }
        int conditionType = JsonUtil.getInt(this.functionOpenList, type + ".conditionType");
        this.conditionTypeDic.Add(type, conditionType);
        return conditionType;
    }

    /// <summary>
    /// 是否在播放列表中
    /// </summary>
    public bool IsInPlayList(string id)
    {
        // Matches on key only, so a skill id and a guide id with the same text both count as
        // present regardless of entry type.
        for (int i = 0; i < this.playList.Count; i++)
        {
            if (this.playList[i].key == id)
            {
                return true;
            }
        }
        return false;
    }

    ////////////////////////////////////// 兼容二改模块
    public bool IsOpenedModule(string param, bool isShowWarn = false)
    {
        bool isOpen = true;
        if (this.paramDic.ContainsKey(param))
        {
            isOpen = this.IsOpenedFunction(this.paramDic[param]);
            if (!isOpen && isShowWarn)
            {
                // The warning is shown for the mapped function type, not the module name, so the
                // text comes from that type's config.
                this.ShowWarn(this.paramDic[param]);
            }
        }
        return isOpen;
    }

    public void AddModule(string moduleName, string type)
    {
        // The first registration for a module name wins; later calls with the same name and a
        // different type are ignored.
        if (!this.paramDic.ContainsKey(moduleName))
        {
            this.paramDic.Add(moduleName, type);
        }
    }
    /////////////////////////////////////

    /// <summary>
    /// 正式由消息驱动的增加功能开启的方法
    /// </summary>
    /// <param name="functionAddVO"></param>
    public void AddFunction(FunctionAddVO functionAddVO)
    {
        // When FuBenUtil.isZhuangBiFuBen reports true, the whole message is dropped, including its
        // skill and guide entries.
        if (FuBenUtil.isZhuangBiFuBen())
        {
            return;
        }
        List<string> action = functionAddVO.actionList;
        int len = action.Count;
        for (int i = 0; i < len; i++)
        {
            PlayFunctionVO vo = new PlayFunctionVO();
            vo.type = FunctionOpenType.FUNCTION;
            vo.key = action[i].ToString();

            // Functions flagged isFly in config are queued for the opening animation; all others
            // refresh the top-right icons and preview at once and run the open event immediately.
            if (HasOpenEffect(vo.key))
                this.playList.Add(vo);
            else
            {
                // 刷新右上角图标
                AppFacade.getInstance().SendNotification("toprightUpdateIcon");
                // 刷新推荐面板
                AppFacade.getInstance().SendNotification("functionPreviewUpdate");

                // 播放开启功能动画和建筑特效
                DoOpenFunctionEvent(vo.key);
            }
        }

        // Every new skill is queued for the opening animation and its skill icon effect is
        // switched on right away.
        List<int> skill = functionAddVO.skillList;
        len = skill.Count;
        for (int i = 0; i < len; i++)
        {
            PlayFunctionVO vo = new PlayFunctionVO();
            vo.type = FunctionOpenType.SKILL;
            vo.key = skill[i].ToString();
            this.playList.Add(vo);

            // 刷新技能特效
            SkillIconPanel.getInstance().ShowNewSkillEffectState(skill[i], true);
        }

        // Guide steps are queued with the guide id as key; TryPlayOpenEffect starts them through
        // NewBieManager instead of FunctionOpenPanel.
        List<int> newBieList = functionAddVO.newBieList;
        len = newBieList.Count;
        for (int i = 0; i < len; i++)
        {
            PlayFunctionVO vo = new PlayFunctionVO();
            vo.type = FunctionOpenType.NEWBIE;
            vo.key = newBieList[i].ToString();
            this.playList.Add(vo);
        }
    }

    /// <summary>
    /// 播放功能开放的动画
    /// </summary>
    public void DoOpenFunctionEvent(string key)
    {
        // The guide manager is told about the key before the config lookup, so it is notified even
        // when the type has no functionOpen entry.
        NewBieManager.GetInstance().ShowFunction(key);
        FunctionOpenVO vo = GetInstance().GetFunctionOpenVO(key);
        if (vo == null)
        {
            DebugManager.Log("不存在功能开启：" + key);
            return;
        }
        // Red points are refreshed using the type name, which GetFunctionOpenVO sets equal to the
        // key.
        RedPointManager.GetInstance().FunctionChange(vo.type);

        // The matching top-right icon, if present, is made visible and its SuoLian child is
        // destroyed so it no longer shows as locked.
        GameObject icon = TopRightManager.GetInstance().GetIcon(vo.resName);
        if (icon != null)
        {
            // 表现
            icon.gameObject.SetActive(true);
            Transform suo = icon.transform.FindChild("SuoLian");
            if (suo != null)
            {
                GameObject.Destroy(suo.gameObject);
            }
        }
        if (vo.type == "Supplicate")
        {   // 祈福开启红点
            RedPointManager.GetInstance().SetState(27, true);
        }
        else if (vo.type == "LevelPack")
        {   // 冲级大礼包
            RedPointManager.GetInstance().SetState(26, true);
        }
        else if (vo.type == "Fayin")
        {// 法印开启红点
            RedPointManager.GetInstance().SetState(24, true);
        }
        else if (vo.type == "Xianmeng")
        {   // 仙盟开启，请求数据
            AppFacade.getInstance().SendNotification("sFactionList");
        }
        else if (vo.type == "NationRedPacket")
        {   // 全服红包
            ChatManager.GetInstance().RefreshMiniChatIcon();
        }
        else if (vo.type == "Soul")
        {   // 三魂功能开启,出现红点,请求数据;
            SoulManager.GetInstance().UndateRedPointItem();
            SoulManager.GetInstance().UpdateRedPointEquip();
        }

    }

    /// <summary>
    /// 当某功能开启时，将这个东西保存起来
    /// </summary>
    public void SetOpenState(string type, bool isOpen)
    {
        // A change is flagged when the key is new or its stored value differs; for example setting
        // "X" to true twice refreshes the panels only on the first call.
        bool isChange = false;
        string key = type.ToString();
        if (!actionListClient.ContainsKey(key))
            isChange = true;
        if (actionListClient.ContainsKey(key) && actionListClient[key] != isOpen)
            isChange = true;
        actionListClient[type.ToString()] = isOpen;
        if (isChange)
        {
            UpdatePanel();
        }
    }

    // 创建未开锁的图片
    public UISprite CreateLock(GameObject go, int x = 0, int y = 0)
    {
        // Creates a sprite named "suo" under the given object at the given offset.
        return UICreate.createUISprite(go, "suo", x, y, null);
    }

    /// <summary>
    /// 从配置拿到的数据转为类数据
    /// </summary>
    public FunctionOpenVO GetFunctionOpenVO(string typeName)
    {
        // Builds a fresh value object from config on every call without caching; returns null when
        // the type has no functionOpen entry.
        FunctionOpenVO vo = null;
        object resultObj = JsonUtil.getMiniObject(this.functionOpenList, typeName);
        if (resultObj != null)
        {
            vo = new FunctionOpenVO();
            vo.id = typeName;
            try
            {
                vo.type = typeName;
            }
            catch
            {
                DebugManager.LogWarning("找不到功能开启类型id： " + typeName);
            }
            vo.target = JsonUtil.getInt(resultObj, "target");
            vo.resName = JsonUtil.getString(resultObj, "resName");
            vo.targetResName = JsonUtil.getString(resultObj, "targetResName");
            vo.name = JsonUtil.getString(resultObj, "name");
            vo.isFly = JsonUtil.getBool(resultObj, "isFly");
            vo.condition.level = JsonUtil.getInt(resultObj, "condition.level");
            vo.condition.taskid = JsonUtil.getString(resultObj, "condition.task");
            // The mode field is an array: index 0 holds the open mode and index 1 holds per-career
            // parameters.
            vo.openMode = (FunctionOpenMode)JsonUtil.getInt(resultObj, "mode.0");
            // Careers are numbered from 1 while config arrays start at 0, so career 2 reads
            // "mode.1.1".
            int resultType = PlayerData.getInstance().data.career - 1;
            vo.modeParam = JsonUtil.getMiniObject(resultObj, "mode.1." + resultType);
        }
        return vo;
    }

    /// <summary>
    /// 开启一个功能开启动画
    /// </summary>
    public void TryPlayOpenEffect()
    {
        // Each guard returns without touching the queue, so pending entries stay in playList until
        // a later call succeeds.
        if (this.playList.Count == 0)
        {
            return;
        }
        if (!FuBenUtil.isNormalScene())
        {
            return;
        }
        if (this.isPauseOpenEffect)
        {
            return;
        }
        // 新手引导中不播放
        if (NewBieManager.GetInstance().isGuiding)
        {
            return;
        }
        // Nothing plays while the opening panel does not exist.
        if (FunctionOpenPanel.instance != null)
        {
            PlayFunctionVO vo = this.playList[0];
            if (vo.type == FunctionOpenType.NEWBIE)
            {
                // Guide entries are removed here as soon as they start; other entry types stay in
                // playList while FunctionOpenPanel.Play handles them.
                NewBieManager.GetInstance().Show(int.Parse(vo.key));
                this.playList.Remove(vo);
            }
            else
                FunctionOpenPanel.instance.Play(vo);
        }
    }

    /// <summary>
    /// 新手引导能直接播放过了，在引导开启的时候将这个东西移除
    /// </summary>
    public void RemovePlayNewBie(int gid)
    {
        // Removes every queued guide entry whose key equals the given id, so a guide started
        // elsewhere is not started again from the queue.
        this.playList.RemoveAll(v => (v.type == FunctionOpenType.NEWBIE && v.key == gid.ToString()));
    }

    /// <summary>
    /// 打开动画是否暂停
    /// </summary>
    public void SetOpenEffectState(bool isPause)
    {
        // Pausing while an effect is playing (playingOpenEffectType not 0) finishes that effect at
        // once; resuming immediately retries the queue.
        this.isPauseOpenEffect = isPause;
        // 暂停变更，如果正在播放，则直接终止
        if (FunctionOpenPanel.instance && playingOpenEffectType != 0 && isPause)
            FunctionOpenPanel.instance.FinishEffectNow();

        // 暂停变更为打开，则继续查看动画列表是否有中断的
        if (!isPause)
        {
            this.TryPlayOpenEffect();
        }
    }

    public void OpenEffectFinish()
    {
    }
    /// <summary>
    /// Set only through SetOpenEffectState; while true, TryPlayOpenEffect leaves the queue
    /// untouched.
    /// </summary>
    private bool isPauseOpenEffect = false;

    /// <summary>
    /// 右上角icon是否在位移
    /// </summary>
    public bool IsInTopRightTween(string type)
    {
        // Reports false for every type.
        return false;
    }

    public bool HasOpenEffect(string key)
    {
        // The isFly config flag decides whether AddFunction queues the function for an animation
        // or opens it at once.
        bool isFly = JsonUtil.getBool(this.functionOpenList, key + ".isFly");

        return isFly;
    }

    /// <summary>
    /// 按当前等级获取对应功能预览
    /// </summary>
    public FunctionPreviewVO GetCurPreviewConfig()
    {
        // Walks the preview entries in config order and returns the first that matches, or null
        // when none does.
        FunctionPreviewVO vo = new FunctionPreviewVO();
        int fighter = PlayerData.getInstance().data.lvl;
        object resultO = null;
        for (int i = 0; i < previreConfig.Count; i++)
        {
            object tempO = previreConfig[i];
            // 策划要预览并且预览需要满足功能开启的特殊功能
            string openKey = JsonUtil.getString(tempO, "functionOpen");
            bool isOpen = true;
            if (!string.IsNullOrEmpty(openKey))
            {
                // Uses the lenient check, so an entry is blocked only while its function is UNOPEN
                // on the server or its other conditions fail.
                isOpen = FunctionManager.GetInstance().IsOpenedFunction(openKey, true);
            }
            // An entry whose required function is not yet open is chosen at once, taking
            // precedence over level ranges of later entries.
            if (!isOpen)
            { 
                resultO = tempO;
                break;
            }

            int min = JsonUtil.getInt(tempO, "level.0");
            int max = JsonUtil.getInt(tempO, "level.1");
            // Level range is inclusive on both ends: with level.0 = 30 and level.1 = 40, players
            // at 30, 35 and 40 all match.
            if (fighter >= min && max >= fighter)
            {
                resultO = tempO;
                break;
            }
        }
        if (resultO == null)
            return null;

        int playerType = PlayerData.getInstance().data.career;
        vo.name = JsonUtil.getString(resultO, "name");
        vo.functionOpen = JsonUtil.getString(resultO, "functionOpen");
        vo.levelMin = JsonUtil.getInt(resultO, "level.0");
        vo.levelMax = JsonUtil.getInt(resultO, "level.1");
        // Model placement arrays are per career, indexed by career minus one, like the mode
        // parameters in GetFunctionOpenVO.
        vo.modelPos = JsonUtil.getVector3(resultO, "modelPos." + (playerType - 1));
        vo.modelScale = JsonUtil.getVector3(resultO, "modelScale." + (playerType - 1));
        vo.modelRote = JsonUtil.getVector3(resultO, "modelRote." + (playerType - 1));
        vo.resName = JsonUtil.getString(resultO, "resName");
        vo.modelName = JsonUtil.getString(resultO, "modelName." + (playerType - 1));
        vo.modelFolder = JsonUtil.getString(resultO, "modelFolder");
        vo.desc = JsonUtil.getString(resultO, "desc");
        vo.open = JsonUtil.getString(resultO, "open");
        vo.resType = JsonUtil.getInt(resultO, "resType");
        vo.openType = JsonUtil.getInt(resultO, "openType.0");
        vo.openCondition = JsonUtil.getInt(resultO, "openType.1");
        vo.openLevel = JsonUtil.getInt(resultO, "openLevel");
        return vo;
    }

    /// <summary>
    /// 快捷打开某功能，如果没有开启功能，显示不能开启原因，如果开启功能，进入功能
    /// </summary>
    public void DoFunction(string type, object data = null)
    {
        // The "NONE" type means no function and does nothing, not even a warning.
        if (type == "NONE")
        {
            return;
        }
        // 先判断功能开启
        if (!IsOpenedFunction(type))
        {
            ShowWarn(type);
            return;
        }
        // This menuOpen for FunctionQuilkWindow is sent for every open type before dispatch, so
        // types with empty cases below send only this notification.
        AppFacade.getInstance().SendNotification("menuOpen", new ModuleParam("FunctionQuilkWindow", 0, 2));
        switch (type)
        {
            case "Beast":   // 异兽占卜
                AppFacade.getInstance().SendNotification("menuOpen", new ModuleParam("BeastWindow"));
                break;
            case "Achievement":
                AppFacade.getInstance().SendNotification("menuOpen", new ModuleParam("achievement"));
                break;
            case "Role":
                AppFacade.getInstance().SendNotification("menuOpen", new ModuleParam("playerInfo"));
                break;
            case "Skill":
                AppFacade.getInstance().SendNotification("menuOpen", new ModuleParam("skillActive"));
                break;
            case "Pet":
                AppFacade.getInstance().SendNotification("menuOpen", new ModuleParam("PetInfomationsPanel"));
                break;
            case "Bag":
                AppFacade.getInstance().SendNotification("menuOpen", new ModuleParam("pack"));
                break;
            case "Xianmeng":
                AppFacade.getInstance().SendNotification("menuOpen", new ModuleParam("faction"));
                break;
            case "HeCheng":
                AppFacade.getInstance().SendNotification("menuOpen", new ModuleParam("MaterialCompoundWindow"));
                break;
            case "HapptyActivityFight":
                AppFacade.getInstance().SendNotification("menuOpen", new ModuleParam("Lua_FightShopActivityWindow"));
                break;
            case "Task":
                break;
            case "Team":
                break;
            case "Setting":
                AppFacade.getInstance().SendNotification("menuOpen", new ModuleParam("SettingWindow"));
                break;
            case "Friend":
                AppFacade.getInstance().SendNotification("menuOpen", new ModuleParam("friend"));
                break;
            case "Ride":
                AppFacade.getInstance().SendNotification("menuOpen", new ModuleParam("ride"));
                break;
            case "ZizhuJiadian":
                AppFacade.getInstance().SendNotification("menuOpen", new ModuleParam("propertySetting"));
                break;
            case "Hook":    // 挂机
                DoHook();
                break;
            case "Supplicate":
                AppFacade.getInstance().SendNotification("menuOpen", new ModuleParam("PrayWindow"));
                break;
            case "SignIn":
                AppFacade.getInstance().SendNotification("menuOpen", new ModuleParam("DaySignWindow"));
                break;
            case "LibaoDuihuan":
                AppFacade.getInstance().SendNotification("menuOpen", new ModuleParam("ExchangePackageWindow"));
                break;
            case "LevelPack":
                AppFacade.getInstance().SendNotification("menuOpen", new ModuleParam("GradeRewarWindow"));
                break;
            case "OnlineBonus":
                AppFacade.getInstance().SendNotification("menuOpen", new ModuleParam("OnLineBounsWindow"));
                break;
            case "Shangjin":
                DoTaskBounty();
                break;
            case "JingyanFuben":
                DoExpCopy();
                break;
            case "LoginActivity":
                ActivityManager.GetInstance().OpenActivitybytype(2);
                break;
            case "RankHelper":
                AppFacade.getInstance().SendNotification("menuOpen", new ModuleParam("RestrictedgiftWindow"));
                break;
            case "ServerRankActivity":
                ActivityManager.GetInstance().OpenActivitybytype(3);
                break;
            case "HappyActivity":  // 团队活动
                AppFacade.getInstance().SendNotification("menuOpen", new ModuleParam("Lua_GuildCreateActivityWindow"));
                break;
            case "Yuling":
                ActivityManager.GetInstance().OpenYulin();
                break;
            case "TongqianQianghua":
                AppFacade.getInstance().SendNotification("menuOpen", new ModuleParam("equipintensify"));
                break;
            case "Fayin":     // 法印镶嵌
                AppFacade.getInstance().SendNotification("menuOpen", new ModuleParam("FayinInlayWindow"));
                break;
            case "Dabao":     // 夺宝
                AppFacade.getInstance().SendNotification("menuOpen", new ModuleParam("ObtainTreasure"));
                break;
            case "FaqiFuben":
                // 法器副本
                AppFacade.getInstance().SendNotification("menuOpen", new ModuleParam("ListGameCopy", 0, 0, null, "faqi"));
                break;
            case "Title":
                AppFacade.getInstance().SendNotification("menuOpen", new ModuleParam("PlayerTitleWindow"));
                break;
            case "BaoshiQiangqian":    // 宝石镶嵌
                AppFacade.getInstance().SendNotification("menuOpen", new ModuleParam("EquipInlay"));
                break;
            case "Wing":    // 翅膀
                AppFacade.getInstance().SendNotification("menuOpen", new ModuleParam("Lua_WingMainWindow"));
                break;
            case "Motouzhijia":
                break;
            case "TaozhuangDazao":  // 套装打造
                AppFacade.getInstance().SendNotification("menuOpen", new ModuleParam("SuitWindow"));
                break;
            case "ZhuangbeiXilian":    // 装备洗炼
                AppFacade.getInstance().SendNotification("menuOpen", new ModuleParam("equipwash"));
                break;
            case "ChangeOcc":  // 转职
                break;
            case "XuwuJingdi": // 虚无镜底
                AppFacade.getInstance().SendNotification("menuOpen", new ModuleParam("ObtainTreasure", 0, 0, null, 4));
                break;
            case "LingShouDaBao":  // 灵兽大宝
                AppFacade.getInstance().SendNotification("menuOpen", new ModuleParam("ObtainTreasure", 0, 0, null, 5));
                break;
            case "Daily":   // 日常
                AppFacade.getInstance().SendNotification("menuOpen", new ModuleParam("DailyTask"));
                break;
            case "OfflineHook":    // 离线挂机, 不允许快捷开启
                break;
            case "GuildTask":      // 仙盟任务，不允许快捷开启
                break;
            case "Mall":
                AppFacade.getInstance().SendNotification("menuOpen", new ModuleParam("Mall", 0, 0, null, GameCopyManager.getInstance().isCopyChargeEnter ? "1" : "2"));
                break;
            case "Map":     // 打开地图，不允许快捷开启
                break;
            case "Exchange":    // 拍卖
                AppFacade.getInstance().SendNotification("menuOpen", new ModuleParam("auction"));
                break;
            case "Welfare":
                break;
            case "ServerOpenActivity":   // 开服活动
                break;
            case "Treasure":    //宝物藏宝图之发现宝物
                break;
            case "EquipTreasure":   //宝物之挖土装备
                AppFacade.getInstance().SendNotification("menuOpen", new ModuleParam("EquipTreasureWindow"));
                break;
            case "FayinTreasure":   //法印
                AppFacade.getInstance().SendNotification("menuOpen", new ModuleParam("FayinTreasureWindow"));
                break;
            case "Artifact":    //圣器入口
                AppFacade.getInstance().SendNotification("menuOpen", new ModuleParam("artifact"));
                break;
            case "WorldServer":      //跨服仙盟战
                AppFacade.getInstance().SendNotification("menuOpen", new ModuleParam("SpanMapWindow"));
                break;
            case "limit11":      //跨服BOSS
                AppFacade.getInstance().SendNotification("menuOpen", new ModuleParam("SpaninvadeWindow"));
                break;
            case "Crosspvp":      //跨服竞技
                AppFacade.getInstance().SendNotification("menuOpen", new ModuleParam("SkyStairWindow"));
                break;
            case "task16":      //乱斗
                AppFacade.getInstance().SendNotification("menuOpen", new ModuleParam("ArenaPKWindow"));
                break;
            case "PkArena":      //pk竞技场
                AppFacade.getInstance().SendNotification("menuOpen", new ModuleParam("ArenaWindow"));
                break;
            case "limit6":      //大乱斗
                AppFacade.getInstance().SendNotification("menuOpen", new ModuleParam("MeleeWindow"));
                break;
            case "limit12":   //赏金3
                TaskManager.GetInstance().getBountyInfo_lua(3030000, 3030001);
                break;
            case "Fayinta":
                break;
            case "XianmengZhengba":
                //仙盟争霸
                AppFacade.getInstance().SendNotification("menuOpen", new ModuleParam("FactionBattleMain"));
                break;
            case "WorldLevel":
                break;
            case "cailiaohecheng":     //  材料合成
                AppFacade.getInstance().SendNotification("menuOpen", new ModuleParam("MaterialCompoundWindow"));
                break;
            case "DaluoXianli":    // 大罗前期
                AppFacade.getInstance().SendNotification("menuOpen", new ModuleParam("HellWindow", 0, 0, null, 1));
                break;
            case "XilianFuben":     //  洗练副本
                // Besides the open check, this dungeon requires currentCharge of at least 3; below
                // that a text is shown instead of opening the window.
                if (PlayerData.getInstance().data != null && PlayerData.getInstance().data.currentCharge < 3)
                    FloatTextControl.Show(LanUtil.getValue(LanUtil.getValue(310398)));
                else
                    AppFacade.getInstance().SendNotification("menuOpen", new ModuleParam("GameCopy", 0, 0, null, 3008001));
                break;
            case "FightStrong":        // 战力排行
                AppFacade.getInstance().SendNotification("menuOpen", new ModuleParam("StrongWindow"));
                break;
            case "ZuduiDabao":
                break;
            case "JinengFuben":       // 技能副本
                AppFacade.getInstance().SendNotification("menuOpen", new ModuleParam("GameCopy", 0, 0, null, 3010001));
                break;
            case "GuildWarehouse":     // 行会仓库
                AppFacade.getInstance().SendNotification("menuOpen", new ModuleParam("FactionBagPanel"));
                break;
            case "FinishTask":          // 公会任务直接完成
                // Quick-finishes the current guild task through TaskManager.
                TaskVO task = TaskManager.GetInstance().GetTaskVO(TaskType.GUILD);
                TaskManager.GetInstance().QuickFinish(task);
                break;
            case "GoldPoint":           // 提交金魂
                AppFacade.getInstance().SendNotification("menuOpen", new ModuleParam("GoldPointWindow"));
                break;
            case "ReplaceEquip":       // 快速替换装备
                StrongManager.GetInstance().m_strongFuntionType = type;
                AppFacade.getInstance().SendNotification("menuOpen", new ModuleParam("pack"));
                break;
            case "Limite":
                AppFacade.getInstance().SendNotification("menuOpen", new ModuleParam("Lua_DailyLimitActivityWindow"));
                break;
            case "PayRepeat":       // 连续充值
                AppFacade.getInstance().SendNotification("menuOpen", new ModuleParam("ContinueRechargeWindow"));
                break;
            case "FirstPayAward":     // 首冲
                AppFacade.getInstance().SendNotification("menuOpen", new ModuleParam("FirstChargeWindow"));
                break;
            case "ReCharge":    // 充值
                AppFacade.getInstance().SendNotification("menuOpen", new ModuleParam("ChargeWindow"));
                break;
            case "TelvarelShiShenKai":     // 天榜神恺
                AppFacade.getInstance().SendNotification("menuOpen", new ModuleParam("HellWindow", 0, 0, null, 0));
                break;
            // These item-related types all set the strong function type before opening the bag, so
            // the bag can tell which entry point was used.
            case "OffLineIncome":    // 离线收益
            case "ExcBook":    // 巨兽降临
            case "FubenJuanZhou":      // 副本卷轴
            case "UpLevelBook":   // 升级培养
            case "CopperCard":     // 铜钱技能卡
            case "SkillCard":      // 技能加成卡
            case "GradeBox":       // 战备宝箱
            case "OtherUse":       // 其它道具
            case "OtherUseBox":   // 其它道具中的宝箱
                StrongManager.GetInstance().m_strongFuntionType = type;
                AppFacade.getInstance().SendNotification("menuOpen", new ModuleParam("pack"));
                break;
            case "Fashion":  // 时装
                AppFacade.getInstance().SendNotification("menuOpen", new ModuleParam("fashion"));
                break;
            case "RideStone":    // 坐骑进阶石
                AppFacade.getInstance().SendNotification("menuOpen", new ModuleParam("ride"));
                break;
            case "PetStone":     // 宠物进阶石
                AppFacade.getInstance().SendNotification("menuOpen", new ModuleParam("PetStone"));
                break;
            case "Soul":
                AppFacade.getInstance().SendNotification("menuOpen", new ModuleParam("SoulWindow"));
                break;
            case "Spirit":
                AppFacade.getInstance().SendNotification("menuOpen", LuaUtil.getModuleParam("Lua_girlGodWindow"));
                break;
            case "BountyCopy":
                AppFacade.getInstance().SendNotification("menuOpen", new ModuleParam("Lua_TaskBountyWindow"));
                break;
            case "Feedback": // 意见反馈
                AppFacade.getInstance().SendNotification("menuOpen", new ModuleParam("opinionPanel"));
                break;
            default:
                break;
        }
    }



    private void QuickFinish(GameObject go)
    {
        // Sends the guild task's id for a quick finish.
        TaskVO task = TaskManager.GetInstance().GetTaskVO(TaskType.GUILD);
        AppFacade.getInstance().SendNotification("sTaskQuickFinish", task.id);
    }

    // 经验副本
    private void DoExpCopy()
    {
        AppFacade.getInstance().SendNotification("menuOpen", new ModuleParam("GameCopy", 0, 0, null, "jingyan"));
    }

    // 赏金任务
    private void DoTaskBounty()
    {
        AppFacade.getInstance().SendNotification("menuOpen", new ModuleParam("Lua_TaskBountyWindow"));
    }

    // 挂机，打开世界地图，并且默认推荐挂机
    private void DoHook()
    {
        // Sets the recommend-hang flag before opening the world map, so the map can read it when
        // it opens.
        WorldMapManager.GetInstance().showRecommendHang = true;
        AppFacade.getInstance().SendNotification("menuOpen", new ModuleParam("mapWorld"));
    }

    /// <summary>
    /// 功能变化时，触发上方的icon动作，和刷新功能开启状态之类的
    /// </summary>
    private void UpdatePanel()
    {
        // Sent when a client override changes, so icons, top-right state and the preview reflect
        // the new open state.
        AppFacade.getInstance().SendNotification("toprightUpdateIcon");
        AppFacade.getInstance().SendNotification("toprightStateNow", false);
        AppFacade.getInstance().SendNotification("functionPreviewUpdate");
    }

    /// <summary>
    /// Logs every functionOpen config key that has no matching name in the FunctionType enum, one
    /// log line per missing key.
    /// </summary>
    public void CheckEnum()
    {
        var collect = functionOpenList as Dictionary<string, object>;
        string[] names = Enum.GetNames(typeof(FunctionType));
        List<string> lack = new List<string>();
        bool has;
        foreach (var item in collect)
        {
            has = Array.Exists<string>(names, s => s == item.Key);
            if (!has)
            {
                DebugManager.Log("检查functionOpen表哪些字段没加到枚举里面 : " + item.Key);
            }
        }
    }

    /// <summary>
    /// 由functionQuickEnter消息引发的刷新面板
    /// </summary>
    internal void UpdateFunction(List<FunctionVO> funcList)
    {
        // Collects names that became open in this update; only these are forwarded for opening
        // effects.
        FunctionAddVO functionAdd = new FunctionAddVO();
        functionAdd.actionList = new List<string>();
        bool debug = false;
        for (int i = 0; i < funcList.Count; i++)
        {
            FunctionVO vo = funcList[i];
            FunctionOpenVO resultVo = GetFunctionOpenVO(vo.name);
            if (resultVo == null)
            {
                OutLog.Log("functions 表找不到这个功能：" + vo.name);
                continue;
            }

            // A target of 1 in any updated entry makes the top-right icons refresh after the loop;
            // the preview is refreshed in every case.
            if (resultVo.target == 1)
                debug = true;

            // Existing entries are replaced in place, so actionList keeps at most one entry per
            // name as long as it is updated only here.
            int index = this.actionList.FindIndex(a => a.name == vo.name);
            if (index >= 0)
            {
                // 更新开启状态
                if (this.actionList[index].state == FunctionState.UNOPEN && vo.state == FunctionState.OPENED)
                    functionAdd.actionList.Add(vo.name);
                // The stored entry is replaced even when nothing changed, so the latest server
                // state always wins.
                this.actionList[index] = vo;
            }
            else
            {
                // 增加开启状态
                this.actionList.Add(vo);
                // 客户端开启状态会发生变化
                if (vo.state == FunctionState.OPENED)
                    functionAdd.actionList.Add(vo.name);
            }
        }
        if (debug)
        {
            AppFacade.getInstance().SendNotification("toprightUpdateIcon");
            AppFacade.getInstance().SendNotification("toprightStateNow", false);
        }
        AppFacade.getInstance().SendNotification("functionPreviewUpdate");

        // 开放以后直接播放开启动画,如果仅仅是显示，而不是开启的话，则不会播放
        if (functionAdd.actionList.Count > 0)
            AppFacade.getInstance().SendNotification("rFunctionAdd", functionAdd);
    }

    /// <summary>
    /// Returns the tabfunlist config section as read in the constructor.
    /// </summary>
    public List<object> Gettabfunlist()
    {
        return tabfunlist;
    }

    /// <summary>
    /// Resets the server list and client overrides only; playList, the config caches and module
    /// registrations are kept.
    /// </summary>
    public void ClearData()
    {
        actionListClient = new Dictionary<string, bool>();
        actionList = new List<FunctionVO>();
    }
}
