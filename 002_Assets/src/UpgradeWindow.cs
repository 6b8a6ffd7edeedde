/*
 * Shows a window listing upgrade entries in a horizontal drag list, highlighting one entry that is
 * currently worth doing. On start it registers an UpgradeMediator and loads the module atlas; the
 * load callback builds the frame, then calls UpdateData. UpdateData reads the upgrade config, has
 * FindEffectIndex evaluate each entry's conditions against game state, sorts the results and
 * rebuilds every cell. The refresh handlers also rerun UpdateData, and destroy removes the
 * mediator again.
 */
using System;
using UnityEngine;
using System.Collections.Generic;
/// <summary>
/// 破阵入口(强化突破)
/// </summary>
public class UpgradeWindow : Window
{
    /// <summary>
    /// Created and registered in OnStart; destroy removes it by the string "UpgradeMediator".
    /// </summary>
    private UpgradeMediator UpgradeMediator;

    /// <summary>
    /// Cells now shown in the drag list; every UpdateData destroys them and creates new ones.
    /// </summary>
    private List<UpgradeCell> listCell = new List<UpgradeCell>();

    private UISprite closeBtn;                                 //关闭按钮

    public DragList m_draglist;                             //拖拽列表

    public UIAtlas Atlas;

    private UIPanel m_panelM;

    public static UpgradeWindow instance;

    private UIGrid grid;

    public float time = 0.1f;

    public override void destroy()
    {
        // Unloads assets and removes the mediator before the base window is torn down.
        LoadManager.UnloadUnusedAssets();
        AppFacade.getInstance().RemoveMediator("UpgradeMediator");
        base.destroy();
    }

    protected override void OnStart()
    {
        instance = this;
        // Registered before the atlas has loaded, so refresh calls can arrive before InitUI;
        // UpdateData then builds no cells because m_draglist is still null.
        UpgradeMediator = new UpgradeMediator(this);
        AppFacade.getInstance().RegisterMediator(UpgradeMediator);

        // The window draws its own background sprites, so the default frame is shrunk and hidden.
        setSize(0, 0);
        frameGo.gameObject.SetActive(false);
        // Question marks are stripped from the atlas path; InitUI runs once loading finishes and
        // receives the atlas in its LoadParam.
        LoadManager.getInstance().LoadModuleResource(UrlManager.ModuleAtlasPath("strongUpgrade", "").Replace("?", ""), InitUI, null, null, null, 2);
    }

    protected void InitUI(LoadParam param)
    {
        Atlas = param.uiatlas;
        gameObject.name = "UpgradeWindow";
        UISprite bg = UICreate.createUISprite(content, "viptq_title", 0, 34, null, Atlas);
        bg.SetDimensions(920, 564);
        // The negative depths keep both backgrounds behind the other widgets.
        bg.depth = -3;
        UISprite bg2 = UICreate.createUISprite(bg.gameObject, "viptq_bgz", 4, -29, null, Atlas);
        bg2.depth = -2;
        closeBtn = UICreate.createUISprite(content, "btn_close", 436, 263, onCloseClick);
        UISprite npc1 = UICreate.createUISprite(bg.gameObject,"NPC1",-390,-254);
        // A separate panel with its own starting render queue controls the drawing order of the
        // NPC sprite on its own.
        m_panelM = npc1.gameObject.AddComponent<UIPanel>();
        m_panelM.renderQueue = UIPanel.RenderQueue.StartAt;
        m_panelM.startingRenderQueue = 3300;
        m_panelM.depth = getParentDepth() + 6;
        m_draglist = new DragList(content, new Vector4(0, -180, 930, 445), DragList.Horizontal, "dragList");
        m_draglist.setLocation(0, 183, 0);
        // The 80 here matches the 80-unit vertical step UpdateData uses to place cells.
        m_draglist.setCell<UpgradeCell>(80, 860, 1, 1, 0f,0);
        m_draglist.setBarVisible(false);
        m_draglist.depth = PopupUtil.getNewDepth();
        UpdateData();
    }
    /// <summary>
    /// The data is ignored; any refresh rebuilds the whole list.
    /// </summary>
    public void updateLeftnum(object data)
    {
        UpdateData();
    }
    public void gameCopyInfo(object body)
    {
        UpdateData();
    }

    /// <summary>
    /// One record per condition key of a config entry: index is the entry id, indexCondition is the
    /// numeric key used for sorting, and showEffect marks the entry as highlighted.
    /// </summary>
    public struct EffectObj
    {
        public string index;
        public int indexCondition;
        public bool showEffect;
    }

    List<EffectObj> effectList;

    public void UpdateData()
    {
        // The "list" array holds entry ids; each id is also a top-level key in the same config,
        // where FindEffectIndex reads it.
        List<object> indexList = JsonUtil.getMiniObject(UpgradeConfig.getConfig(), "list") as List<object>;
        effectList = new List<EffectObj>();
        for (int i = 0; i < indexList.Count; i++)
        {
            FindEffectIndex(indexList[i].ToString());
        }
        // Sorts ascending by condition key; List.Sort is not stable, so records with equal keys
        // may swap places.
        effectList.Sort(SortIndex);

        //由于排序规则是：特效的排到最前面
        //特效是队列前面的，一旦特效消失，重新排序，特效出现影响计算
        //当点击了任务之后，可以保证被删除的一定是第一个
        //在这个基础上，以排序后的效果为准
        EffectObj obj = new EffectObj();
        // Moves the first highlighted record to the front and leaves the rest in sorted order,
        // e.g. keys 1 (off), 2 (on), 3 (on) become 2, 1, 3, and only key 2 gets the effect.
        bool hasEffect = false;
        for (int i = 0; i < effectList.Count; i++)
        {
            if (effectList[i].showEffect == true)
            {
                obj = effectList[i];
                hasEffect = true;
                effectList.RemoveAt(i);
                break;
            }
        }
        if (hasEffect)
        {
            effectList.Insert(0, obj);
        }
        // An entry with several condition keys is listed once per key, because each key produced
        // its own record.
        indexList = new List<object>();
        for (int i = 0; i < effectList.Count; i++)
        {
            indexList.Add(effectList[i].index);
        }

        // Old cell objects are destroyed before new ones are created for the rebuilt list.
        if (listCell.Count > 0)
        {
            for (int i = 0; i < listCell.Count; i++)
            {
                UnityEngine.Object.Destroy(listCell[i].gameObject);
            }
            listCell.Clear();
        }
        if (m_draglist != null)
        {
            for (int i = 0; i < indexList.Count; i++)
            {
                // Cells go 80 units lower each step, e.g. the third cell (i = 2) sits at y = -160.
                UpgradeCell cell = UICreate.create<UpgradeCell>(m_draglist.myDragScrollList.gameObject, 0, -i * 80);
                cell.initData(indexList[i]); 
                // Only the front cell gets the effect, and only when some record was highlighted.
                if (i == 0 && hasEffect)
                {
                    cell.CreateEffect();
                }
               
                listCell.Add(cell);
            }
        }
    }
    void SetEffect()
    {
        
    }
    /// <summary>
    /// 关闭
    /// </summary>
    /// <param name="obj"></param>
    private void onCloseClick(GameObject obj)
    {
        destroy();
    }

    /// <summary>
    /// 查找index
    /// </summary>
    public void FindEffectIndex(string index)
    {
        // The entry's "condition" dictionary maps numeric string keys, which int.Parse turns into
        // sort keys, to lists of condition names.
        Dictionary<string, object> dic = JsonUtil.getMiniObject(UpgradeConfig.getConfig(), index) as Dictionary<string, object>;
        Dictionary<string, object> conditionList = JsonUtil.getMiniObject(dic, "condition") as Dictionary<string, object>;
        foreach (KeyValuePair<string, object> de in conditionList)
        {
            UpgradeWindow.EffectObj effectobj = new EffectObj();
            effectobj.indexCondition = int.Parse(de.Key);
            effectobj.index = index;
            // Starts highlighted; each condition name may clear the flag, while Player_PK,
            // GiveCoin and RedOrYellowEquip first clear it and may set it back, so for those the
            // last matching name decides.
            effectobj.showEffect = true;
            List<object> conditions = de.Value as List<object>;
            for (int i = 0; i < conditions.Count; i++)
            {
                // A continue inside this switch moves on to the next condition name in the for
                // loop.
                switch (conditions[i].ToString())
                {
                    case "Player_PK":
                        effectobj.showEffect = false;
                        if (FunctionManager.GetInstance().IsOpenedFunction("Artifact") == false)
                        {
                            continue;
                        }
                        // The flag stays on only when limit5 is open, active, and has uses left,
                        // e.g. 2 of 3 used keeps it on, 3 of 3 does not.
                        DailyLimiteData live1 = TaskDailyManager.GetInstance().GetLimiteData("limit5");
                        if (live1.m_limiteSeverData.open == 1 && live1.m_limiteSeverData.active != 0)
                        {
                            if (live1.m_limiteSeverData.useTimes < live1.m_maxTime)
                            {
                                effectobj.showEffect = true;
                            }
                        }
                        continue;
                    case "chaosFighting":
                    case "LimitTimeGetBonus":
                        bool show1 = false;
                        bool show2 = false;
                        if (FunctionManager.GetInstance().IsOpenedFunction("Artifact") == false)
                        {
                            effectobj.showEffect = false;
                            continue;
                        }
                        // Cleared only when neither limit6 nor limit7 is open, active and below
                        // its use limit; this case never turns the flag on.
                        DailyLimiteData live2 = TaskDailyManager.GetInstance().GetLimiteData("limit6");
                        if (live2.m_limiteSeverData.open == 1 && live2.m_limiteSeverData.active != 0)
                        {
                            if (live2.m_limiteSeverData.useTimes < live2.m_maxTime)
                            {
                                show1 = true;
                            }
                        }
                        DailyLimiteData live3 = TaskDailyManager.GetInstance().GetLimiteData("limit7");
                        if (live3.m_limiteSeverData.open == 1 && live3.m_limiteSeverData.active != 0)
                        {
                            if (live3.m_limiteSeverData.useTimes < live3.m_maxTime)
                            {
                                show2 = true;
                            }
                        }
                        if (show1 == false && show2 == false)
                        {
                            effectobj.showEffect = false;
                        }
                        continue;
                    case "FaQiCopyCount":
                        if (FunctionManager.GetInstance().IsOpenedFunction("FaqiFuben") == false)
                        {
                            effectobj.showEffect = false;
                            continue;
                        }
                        // Cleared when there is no remaining state for this daily id.
                        if (TaskDailyManager.GetInstance().GetRemainingstatebyid("3006000") == false)
                        {
                            effectobj.showEffect = false;
                        }
                        continue;
                    case "GetExpCount":
                        if (FunctionManager.GetInstance().IsOpenedFunction("JingyanFuben") == false)
                        {
                            effectobj.showEffect = false;
                            continue;
                        }
                        if (TaskDailyManager.GetInstance().GetRemainingstatebyid("3007000") == false)
                        {
                            effectobj.showEffect = false;
                        }
                        continue;
                    case "FayinTower":
                        if (FunctionManager.GetInstance().IsOpenedFunction("Fayinta") == false)
                        {
                            effectobj.showEffect = false;
                            continue;
                        }
                        int haveLvl = GameCopyManager.getInstance().getFayinTowerMonsterLevel(GameCopyManager.getInstance().nextFayinTower);
                        // The flag survives only when the next tower's monster level is less than
                        // 10 above the player's level, e.g. 55 against 50 keeps it, 62 against 50
                        // clears it.
                        if (!((haveLvl - PlayerData.getInstance().data.lvl) < 10))
                        {
                            effectobj.showEffect = false;
                        }
                        continue;
                    case "GiveCoin":
                        effectobj.showEffect = false;
                        if (FunctionManager.GetInstance().IsOpenedFunction("Shangjin") == false)
                        {
                            continue;
                        }
                        // Highlighted when no bounty task exists, when steps remain, or when on
                        // the last step with a state strictly between UNACCEPT and FINISH.
                        TaskVO taskVo = TaskManager.GetInstance().GetTaskVO(TaskType.BOUNTY);
                        if (taskVo == null)
                        {
                            effectobj.showEffect = true;
                            continue;
                        }
                        if (taskVo.curStep < taskVo.totalStep)
                        {
                            effectobj.showEffect = true;
                            continue;
                        }
                        else if (taskVo.curStep == taskVo.totalStep&&(taskVo.state > TaskState.UNACCEPT && taskVo.state < TaskState.FINISH))
                        {
                            effectobj.showEffect = true;
                            continue;
                        }
                        continue;
                    case "RedOrYellowEquip":
                        effectobj.showEffect = false;
                        Dictionary<int, EquipVO> equipList = PlayerInfoUtil.equipList;
                        foreach (KeyValuePair<int, EquipVO> ei in equipList)
                        {
                            // Highlighted if any equipped item has a color below 4 in a part below
                            // 3 or from 6 to 10; the break leaves only the foreach.
                            if (ei.Value.color < 4)
                            {
                                if (ei.Value.part < 3 || (ei.Value.part > 5 && ei.Value.part < 11))
                                {
                                    effectobj.showEffect = true;
                                    break;
                                }
                                
                            }
                        }
                        continue;
                    // These names leave the flag as it is.
                    case "other":
                        continue;
                    default:
                        continue;
                }
            }
            // The record is added only after all of its condition names have been checked.
            effectList.Add(effectobj);
        }
    }
    /// <summary>
    /// Orders records by condition key from low to high and treats equal keys as equal.
    /// </summary>
    int SortIndex(EffectObj x, EffectObj y)
    {
        if (x.indexCondition > y.indexCondition)
        {
            return 1;
        }
        else if (x.indexCondition < y.indexCondition)
        {
            return -1;
        }
        return 0;
    }
}
