/*
 * Builds the hell-feature config objects from mini-JSON tables named "hell_jingshi", "hell_daluo",
 * "hell_yuling", "hell_huzhu", "hell_model" and "hell_baize", through ConfigManager and JsonUtil.
 * Each of the four list getters fills its static cache on first call, choosing per-career columns
 * from the player's current career, and returns the same list after that. Lookup helpers filter or
 * search those cached lists by id, chapter or skill. Model data is read from "hell_model" by
 * career and attached to each entry while its list is built. dispose drops all four caches, so the
 * next getter call rebuilds from the tables with the career current at that moment.
 */
using UnityEngine;
using System.Collections.Generic;
using AssemblyCSharp;

/*=============================================================================
* 类名: HellConfig
* 描述: 配置表映射
*==============================================================================
*/
public class HellConfig
{
    public static int ID_YING_ZHAO = 2008;			//鹰爪坐骑

    /// <summary>
    /// Lazily filled caches: null means not built yet; each getter builds its list once and keeps
    /// it until dispose.
    /// </summary>
    static List<HellTelvarelShiVO> config_jingshi;
    static List<HellDaLuoVO> config_daluo;
    static List<HellYuLingVO> config_yuling;
    static List<HellHuZhuVO> config_huzhu;


    //精石
    public static List<HellTelvarelShiVO> GetTelvarelShi()
    {
        // The career is read only while the list is being built, so the cached list keeps the
        // columns of the career in effect at the first call until dispose clears it.
        if (config_jingshi == null)
        {
            config_jingshi = new List<HellTelvarelShiVO>();
            List<object> datas = ConfigManager.getInstance().getMiniJson("hell_jingshi") as List<object>;
            // Per-career columns are indexed from zero, so career 1 reads keys such as "summary.0"
            // and "icon.0".
            int career = PlayerData.getInstance().data.career - 1;
            for (int i = 0; i < datas.Count; i++)
            {
                HellTelvarelShiVO vo = new HellTelvarelShiVO();
                object obj = datas[i];
                vo.id = JsonUtil.getInt(obj, "id");
                vo.type = 1;
                vo.chapter = JsonUtil.getInt(obj, "chapter");
                vo.title = JsonUtil.getString(obj, "title");
                vo.summary = JsonUtil.getString(obj, "summary." + career);
                vo.getWay = JsonUtil.getString(obj, "get_way");
                vo.desc = JsonUtil.getString(obj, "desc");
                vo.icon = JsonUtil.getString(obj, "icon." + career);
                vo.iconTxt = JsonUtil.getString(obj, "iconTxt." + career);
                vo.targetDesc = JsonUtil.getString(obj, "target_desc." + career);
                vo.skillMain = JsonUtil.getInt(obj, "skill_main." + career);
                // Always exactly three sub-skill slots, read from "skill_sub.<career>.0" to ".2";
                // GetSubSkillRedPoint and HellTelvarelShiDescPanel rely on this fixed length.
                vo.skillSub = new int[3];
                vo.award = JsonUtil.getString(obj, "award");
                vo.taskID = JsonUtil.getString(obj, "condition.task_id");
                // The model data is built here, inside the loop, so each entry carries its own
                // HellModelVO read from the current career's jingshi model config.
                vo.modelVO = GetTelvarelShiModelVO(vo.id);
                vo.size = JsonUtil.getFloat(obj, "size");
                vo.modelName = JsonUtil.getString(obj, "modelName");


                for (int j = 0; j < vo.skillSub.Length; j++)
                {
                    vo.skillSub[j] = JsonUtil.getInt(obj, "skill_sub." + career + "." + j);
                }

                vo.fuben = new List<int>();
                // Always two dungeon ids, "fuben.0" and "fuben.1"; the description panels index
                // fuben[0] and fuben[1] directly and send the whole list when the player
                // challenges.
                for (int j = 0; j < 2; j++)
                {
                    int fubenid = JsonUtil.getInt(obj, "fuben." + j);
                    vo.fuben.Add(fubenid);
                }
                
                config_jingshi.Add(vo);
            }
        }
        return config_jingshi;
    }

    /// <summary>
    /// Copies one id's model data out of a career model config: the ban, target and show lists are
    /// keyed by the id, while the lock list is shared by every id in that config.
    /// </summary>
    private static HellModelVO GetModelVO(int id, object modelConfig)
    {
        HellModelVO vo = new HellModelVO();
        vo.id = id;
        vo.modelName = JsonUtil.getString(modelConfig, "model_name");

        List<string> banList = new List<string>();
        List<object> list = JsonUtil.getMiniObject(modelConfig, "ban." + id) as List<object>;
        // The null test in the loop condition means a missing key yields an empty list rather than
        // a null one, and each element is cast straight to string.
        for (int i = 0; list != null && i < list.Count; i++)
        {
            banList.Add((string)list[i]);
        }
        vo.banList = banList;


        List<string> targetList = new List<string>();
        list = JsonUtil.getMiniObject(modelConfig, "target." + id) as List<object>;
        for (int i = 0; list != null && i < list.Count; i++)
        {
            targetList.Add((string)list[i]);
        }
        vo.targetList = targetList;

        List<string> showList = new List<string>();
        list = JsonUtil.getMiniObject(modelConfig, "show." + id) as List<object>;
        for (int i = 0; list != null && i < list.Count; i++)
        {
            showList.Add((string)list[i]);
        }
        vo.showList = showList;

        List<string> lockList = new List<string>();
        // Unlike the three lists above, "lock" has no id suffix, so every model built from the
        // same config gets the same lock list.
        list = JsonUtil.getMiniObject(modelConfig, "lock") as List<object>;
        for (int i = 0; list != null && i < list.Count; i++)
        {
            lockList.Add((string)list[i]);
        }
        vo.lockList = lockList;

        return vo;
    }

    //开启的效果模型，显示要闪光，最后闪光替换模型
    public static List<string> GetModelOpenEffect(int id)
    {
        List<string> effectList = new List<string>();
        
        object modelConfig=null;
        // Only the jingshi and daluo types pick a model config here; for any other type
        // modelConfig stays null when it is handed to getMiniObject.
        HellType hellType = HellUtil.GetType(id);
        if (hellType == HellType.TELVAREL_SHI)
        {
            modelConfig = GetTelvarelShiModelConfig();
        }
        else if (hellType == HellType.DA_LUO)
        {
            modelConfig = GetDaLuoModelConfig();
        }
        // Effect names are read from "openEffect.<id>"; a missing entry returns an empty list,
        // which HellDaLuoPanel takes as the signal to skip straight to the list-cell effect.
        List<object> list = JsonUtil.getMiniObject(modelConfig, "openEffect." + id) as List<object>;
        for (int i = 0; list != null && i < list.Count; i++)
        {
            effectList.Add((string)list[i]);
        }
       
        return effectList;
    }

    static HellModelVO GetTelvarelShiModelVO(int id)
    {
        object modelConfig = GetTelvarelShiModelConfig();
        return GetModelVO(id,  modelConfig);
    }

    public static HellModelVO GetDaLuoModelVO(int id)
    {
        object modelConfig = GetDaLuoModelConfig();
        return GetModelVO(id, modelConfig);
    }

    //精石模型配置
    public static object GetTelvarelShiModelConfig()
    {
        // The model table is keyed by the raw career value, without the minus one used by the list
        // builders, so career 1 reads "jingshi.1".
        int career = PlayerData.getInstance().data.career;
        object modelConfig = JsonUtil.getMiniObject(ConfigManager.getInstance().getMiniJson("hell_model"), "jingshi." + career);
        return modelConfig;
    }

    //大洛模型配置
    public static object GetDaLuoModelConfig()
    {
        int career = PlayerData.getInstance().data.career;
        object modelConfig = JsonUtil.getMiniObject(ConfigManager.getInstance().getMiniJson("hell_model"), "daluo." + career);
        return modelConfig;
    }

    /// <summary>
    /// Maps each non-zero sub-skill id to a red-point id computed from the entry's id and the slot
    /// index; a skill id that occurs twice keeps the value written last.
    /// </summary>
    public static Dictionary<int, int> GetSubSkillRedPoint()
    {
        List<HellTelvarelShiVO> list = GetTelvarelShi();

        Dictionary<int, int> dic = new Dictionary<int, int>();
        // Each entry takes three consecutive ids from this base, for example vo.id 1 gives 154,
        // 155 and 156, and vo.id 2 gives 157, 158 and 159.
        int idStart = 145 + 9;

        for (int i = 0; i < list.Count; i++)
        {
            HellTelvarelShiVO vo = list[i];

            int start = idStart + (vo.id - 1) * 3;

            for (int j = 0; j < vo.skillSub.Length; j++)
            {
                int id = start + j;

                int skillID = vo.skillSub[j];
                // A zero in a sub-skill slot is left out of the map, so that slot's computed id is
                // not used.
                if(skillID!=0)
                dic[skillID] = id;
            }
        }
        return dic;
    }

    //大洛
    public static List<HellDaLuoVO> GetDaLuo()
    {
        if (config_daluo == null)
        {
            config_daluo = new List<HellDaLuoVO>();
            List<object> datas = ConfigManager.getInstance().getMiniJson("hell_daluo") as List<object>;
            // The daluo and jingshi lists use the same zero-based career index, but daluo also
            // reads "get_way" and "skill_ID" per career.
            int career = PlayerData.getInstance().data.career - 1;
            for (int i = 0; i < datas.Count; i++)
            {
                HellDaLuoVO vo = new HellDaLuoVO();
                object obj = datas[i];
                vo.id = JsonUtil.getInt(obj, "id");
                vo.type = 2;
                vo.chapter = JsonUtil.getInt(obj, "chapter");
                vo.title = JsonUtil.getString(obj, "title");
                vo.summary = JsonUtil.getString(obj, "summary." + career);
                vo.getWay = JsonUtil.getString(obj, "get_way." + career);
                vo.desc = JsonUtil.getString(obj, "desc");
                vo.icon = JsonUtil.getString(obj, "icon." + career);
                vo.skillID = JsonUtil.getInt(obj, "skill_ID." + career);
                vo.modelVO = GetDaLuoModelVO(vo.id);
                vo.taskID = JsonUtil.getString(obj, "condition.task_id");

                vo.fuben = new List<int>();
                for (int j = 0; j < 2; j++)
                {
                    int fubenid = JsonUtil.getInt(obj, "fuben." + j);
                    vo.fuben.Add(fubenid);
                }

                config_daluo.Add(vo);
            }
        }
        return config_daluo;
    }
    //御灵
    public static List<HellYuLingVO> GetYuLing()
    {
        if (config_yuling == null)
        {
            config_yuling = new List<HellYuLingVO>();
            List<object> datas = ConfigManager.getInstance().getMiniJson("hell_yuling") as List<object>;
            int career = PlayerData.getInstance().data.career - 1;
            for (int i = 0; i < datas.Count; i++)
            {
                HellYuLingVO vo = new HellYuLingVO();
                object obj = datas[i];
                vo.id = JsonUtil.getInt(obj, "id");
                vo.type = 3;
                vo.chapter = JsonUtil.getInt(obj, "chapter");
                vo.title = JsonUtil.getString(obj, "title");
                // Yuling reads summary and get_way as single values; only icon and skillID depend
                // on career.
                vo.summary = JsonUtil.getString(obj, "summary");
                vo.getWay = JsonUtil.getString(obj, "get_way");
                vo.desc = JsonUtil.getString(obj, "desc");
                vo.icon = JsonUtil.getString(obj, "icon." + career);
                vo.skillID = JsonUtil.getInt(obj, "skillID." + career);
                vo.modelSort = JsonUtil.getInt(obj, "modelSort");

                string resSign = JsonUtil.getString(obj, "modelRes");
                // The model resource name is turned into a load path under "roles" once, here, and
                // stored as modelUrl; the same is done for huzhu below.
                string url = UrlManager.ModelPath(resSign, "roles");
                vo.modelUrl = url;

                vo.fuben = new List<int>();
                for (int j = 0; j < 2; j++)
                {
                    int fubenid = JsonUtil.getInt(obj, "fuben." + j);
                    vo.fuben.Add(fubenid);
                }
                
                config_yuling.Add(vo);
            }
        }
        return config_yuling;
    }
    //护主
    public static List<HellHuZhuVO> GetHuZhu()
    {
        if (config_huzhu == null)
        {
            config_huzhu = new List<HellHuZhuVO>();
            List<object> datas = ConfigManager.getInstance().getMiniJson("hell_huzhu") as List<object>;
            int career = PlayerData.getInstance().data.career - 1;
            for (int i = 0; i < datas.Count; i++)
            {
                HellHuZhuVO vo = new HellHuZhuVO();
                object obj = datas[i];
                vo.id = JsonUtil.getInt(obj, "id");
                vo.type = 4;
                vo.chapter = JsonUtil.getInt(obj, "chapter");
                vo.title = JsonUtil.getString(obj, "title");
                vo.summary = JsonUtil.getString(obj, "summary");
                vo.getWay = JsonUtil.getString(obj, "get_way");
                vo.desc = JsonUtil.getString(obj, "desc");
                vo.icon = JsonUtil.getString(obj, "icon." + career);
                vo.skillID = JsonUtil.getInt(obj, "skillID." + career);
                vo.modelSort = JsonUtil.getInt(obj, "modelSort");

                string resSign = JsonUtil.getString(obj, "modelRes");
                string url = UrlManager.ModelPath(resSign, "roles");
                vo.modelUrl = url;
              
                vo.fuben = new List<int>();
                for (int j = 0; j < 2; j++)
                {
                    int fubenid = JsonUtil.getInt(obj, "fuben." + j);
                    vo.fuben.Add(fubenid);
                }
             
                config_huzhu.Add(vo);
            }
        }
        return config_huzhu;
    }

    /// <summary>
    /// The chapter filters return a new list from FindAll, which is empty when no entry has that
    /// chapter.
    /// </summary>
    public static List<HellTelvarelShiVO> GetTelvarelShi(int chapter)
    {
        return GetTelvarelShi().FindAll(delegate(HellTelvarelShiVO h)
        {
            return h.chapter == chapter;
        });
    }
    public static List<HellDaLuoVO> GetDaLuo(int chapter)
    {
        return GetDaLuo().FindAll(delegate(HellDaLuoVO h)
        {
            return h.chapter == chapter;
        });
    }
    public static List<HellYuLingVO> GetYuLing(int chapter)
    {
        return GetYuLing().FindAll(delegate(HellYuLingVO h)
        {
            return h.chapter == chapter;
        });
    }

    //通过ID得到VO
    public static HellTelvarelShiVO GetVOTelvarelShi(int id)
    {
        // Find returns null when no entry has this id; callers such as GetChapterTelvarelShi read
        // fields from the result straight away.
        return GetTelvarelShi().Find(delegate(HellTelvarelShiVO h)
        {
            return h.id == id;
        });
    }

    /// <summary>
    /// True when any jingshi entry uses this id as its main skill.
    /// </summary>
    public static bool IsSkillMain(int skillID)
    {
        HellTelvarelShiVO vo = GetTelvarelShi().Find(delegate(HellTelvarelShiVO h)
        {
            return h.skillMain == skillID;
        });
        return vo != null;
    }
    /// <summary>
    /// Returns the skillSub array of the first entry whose main skill matches, which is the cached
    /// array itself, not a copy.
    /// </summary>
    public static int[] GetSkillSub(int skillMain)
    {
        HellTelvarelShiVO vo = GetTelvarelShi().Find(delegate(HellTelvarelShiVO h)
        {
            return h.skillMain == skillMain;
        });
        return vo.skillSub;
    }
    public static HellDaLuoVO GetVODaLuo(int id)
    {
        return GetDaLuo().Find(delegate(HellDaLuoVO h)
        {
            return h.id == id;
        });
    }
    public static HellYuLingVO GetVOYuLing(int id)
    {
        return GetYuLing().Find(delegate(HellYuLingVO h)
        {
            return h.id == id;
        });
    }
    public static HellHuZhuVO GetVOHuZhu(int id)
    {
        return GetHuZhu().Find(delegate(HellHuZhuVO h)
        {
            return h.id == id;
        });
    }

    /// <summary>
    /// Expects the id to exist in the table, since the result of the lookup is dereferenced without
    /// a check; the same holds for the other two chapter getters.
    /// </summary>
    public static int GetChapterTelvarelShi(int id)
    {
        HellTelvarelShiVO vo = GetVOTelvarelShi(id);
        return vo.chapter;
    }
    public static int GetChapterDaLuo(int id)
    {
        HellDaLuoVO vo = GetVODaLuo(id);
        return vo.chapter;
    }
    public static int GetChapterYuLing(int id)
    {
        HellYuLingVO vo = GetVOYuLing(id);
        return vo.chapter;
    }

    /// <summary>
    /// Builds a new rank VO on every call from "baizeList.&lt;rank&gt;" in "hell_baize"; no result
    /// is cached.
    /// </summary>
    public static HellBaizeRankVO GetBaizeRank(int rank)
    {
        HellBaizeRankVO vo = new HellBaizeRankVO();
        object config = ConfigManager.getInstance().getMiniJson("hell_baize");
        object obj = JsonUtil.getMiniObject(config, "baizeList." + rank);
        // A missing rank is logged and a VO with its fields left at their defaults is returned,
        // not null.
        if (obj == null)
        {
            DebugManager.LogError("策划没配hell_baize该等级对应数据：" + rank);
        }
        else
        {
            vo.name = JsonUtil.getString(obj, "name");
            vo.icon = JsonUtil.getString(obj, "icon");
            vo.score = JsonUtil.getInt(obj, "score");

            List<object> list = JsonUtil.getMiniObject(obj, "attr") as List<object>;
            for (int i = 0; i < list.Count; i++)
            {
                object one = list[i];
                float num = 0;
                // Each attribute is parsed from its text form; a value that does not parse stays 0
                // and, like a real 0, is skipped.
                float.TryParse(one.ToString(), out num);
                if (num == 0)
                {
                    continue;
                }
                HellBaizeRankPropertyVO pvo = new HellBaizeRankPropertyVO();

                // The index keeps the original position, so attribute names still line up after
                // zeros are skipped; for attr [0, 12.5] one property is added with index 1, value
                // 12.5 and the name from "attrName.1".
                pvo.index = i;
                pvo.name = JsonUtil.getString(config, "attrName." + i);
                pvo.value = num;
                vo.propertyList.Add(pvo);
            }
        }
        return vo;
    }

    /// <summary>
    /// Clears all four list caches; the next getter call rebuilds its list from the tables and the
    /// career in effect at that time.
    /// </summary>
    public static void dispose()
    {
        config_jingshi = null;
        config_daluo = null;
        config_yuling = null;
        config_huzhu = null;
    }

}
