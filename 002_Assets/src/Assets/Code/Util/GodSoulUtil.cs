/*
 * Static helpers that read the "shenhun" mini-JSON config through ConfigManager and turn it into
 * view data. They build GodSoulVO objects by id and give per-level property values, property names
 * and formats, cell unlock levels, and the decompose rule text. Every lookup goes through
 * GetConfig and uses dot-separated paths such as "list.<id>.name". The class also formats names
 * with a quality color tag and adapts a GodSoulVO to a ToolVO for the shared item UI.
 */
using System;
using System.Collections.Generic;
using AssemblyCSharp;
using msg;

public class GodSoulUtil
{
    /// <summary>
    /// Builds one property VO per configured property type for the given level. Level is 1-based,
    /// so level 1 reads index 0 of each value list. Example: type T with values [10, 20, 30] at
    /// level 2 gives 20. Level 0, or a level above the list length, throws.
    /// </summary>
    public static GodSoulPropertyVO[] GetProperty(int id,int level)
    {
        GodSoulVO vo = GodSoulUtil.CreateGodSoul(id);
        int num = vo.propertyType.Count;

        GodSoulPropertyVO[] properVOs = new GodSoulPropertyVO[num];

        for (int i = 0; i < num; i++)
        {
            GodSoulPropertyVO propertyVO = new GodSoulPropertyVO();
            propertyVO.type = vo.propertyType[i];
            propertyVO.value = vo.propertyValue[propertyVO.type][level-1];

            properVOs[i] = propertyVO;
        }

        return properVOs;
    }
    /// <summary>
    /// Entry 0 under property.&lt;type&gt; holds the display name, and entry 1 holds the value
    /// format string.
    /// </summary>
    public static string GetPropertyName(string type)
    {
        object obj = GetConfig();
        return JsonUtil.getString(obj, "property."+type+".0");
    }
    /// <summary>
    /// The value is put into the format string, and every space is then removed from the result.
    /// </summary>
    public static string GetPropertyValue(string type,float value)
    {
        object obj = GetConfig();
        string valueStr = JsonUtil.getString(obj, "property." + type + ".1");

       return string.Format(valueStr, value).Replace(" ","");
    }
	public static object GetConfig()
	{
		ConfigManager configMgr = ConfigManager.getInstance();
		return  configMgr.getMiniJson("shenhun");
	}
	/// <summary>
	/// index is 1-based while the cellOpenLevel array is 0-based, so cell 1 reads cellOpenLevel.0.
	/// GodSoulWindow asks for indices 1 to 7.
	/// </summary>
	public static int GetCellOpenLevel(int index)
	{
		object obj=  GetConfig();
		return JsonUtil.getInt(obj, "cellOpenLevel."+(index-1));
	}
    public static GodSoulVO GodSoulByS_C(msg.Shenhun shenhun)
    {
        GodSoulVO vo = CreateGodSoul(shenhun.id);
        vo.level = shenhun.level;
        vo.uuid = shenhun.uuid;
        vo.index = shenhun.index;
        vo.exp = (long)shenhun.levelExp;
        vo.expDescompose = (long)shenhun.totalExp;
        return vo;
        
    }
   
	/// <summary>
	/// Reads everything under list.&lt;id&gt;, and the icon is simply the id as text. excludeType,
	/// exp and propertyType must be JSON arrays; if one is missing, the as-cast gives null and
	/// ConvertAll throws. propertyValue is keyed by type name but filled by position, so the array
	/// at property.0 belongs to propertyType[0].
	/// </summary>
	public static GodSoulVO CreateGodSoul(int id)
	{
        GodSoulVO vo = new GodSoulVO();
       
		object obj = GetConfig();

        object configs = JsonUtil.getMiniObject(obj, "list");

        vo.id = id ;
        vo.name = JsonUtil.getString(configs, id + ".name");
        vo.icon =id.ToString();
        vo.quality = (GodSoulQuality)JsonUtil.getInt(configs,id + ".quality");
        vo.type = JsonUtil.getInt(configs,id + ".type");
        vo.kind = (GodSoulKind)JsonUtil.getInt(configs, id + ".kind");
        vo.isRare = JsonUtil.getBool(configs, id + ".isRare");
        vo.sort = JsonUtil.getInt(configs, id + ".sort");
        vo.getWay = JsonUtil.getString(configs, id + ".getWay");

        vo.excludeTypes = (JsonUtil.getMiniObject(configs, id + ".excludeType") as List<object>).ConvertAll<int>(e =>
        {
            return int.Parse(e.ToString());
        });
        vo.exps = (JsonUtil.getMiniObject(configs, id + ".exp") as List<object>).ConvertAll<int>(e =>
        {
            return int.Parse(e.ToString());

        });
        vo.propertyType = (JsonUtil.getMiniObject(configs, id + ".propertyType") as List<object>).ConvertAll<string>(e =>
        {
            return e.ToString();
        });
        
        vo.propertyValue = new Dictionary<string, List<float>>();

  

        for (int i = 0; i < vo.propertyType.Count; i++)
        {
            string key=vo.propertyType[i];

            List<float> _value = (JsonUtil.getMiniObject(configs, id + ".property."+i) as List<object>).ConvertAll<float>(e =>
            {
                return float.Parse(e.ToString());
            });

            vo.propertyValue[key] = _value;
        }

        return vo;
	}
    public static RuleData GetRule()
    {
        RuleData ruleData = new RuleData();
        object obj = GetConfig();
        ruleData.m_title = JsonUtil.getString(obj, "decomposeRule.title");
        ruleData.m_des = JsonUtil.getString(obj, "decomposeRule.content");
        return ruleData;
    }

    /// <summary>
    /// Joins the color tag, level, a localized text and the name with no separators.
    /// </summary>
    public static string GetNameLevel(GodSoulVO vo)
    {
        string str = string.Format("{0}{1}{2}{3}", GetQualityColor(vo.quality), vo.level, LanUtil.getValue(LanUtil.getValue(310099)), vo.name);

        return str;
    }

    public static string GetNameLevelNocolor(GodSoulVO vo)
    {
        string str = string.Format("{0}{1}{2}", vo.level, LanUtil.getValue(LanUtil.getValue(310099)), vo.name);

        return str;
    }

    /// <summary>
    /// Returns QuasInt[0] as it is when the quality index is outside the table. Otherwise it wraps
    /// the matching entry in brackets to form a color tag.
    /// </summary>
    public static string GetQualityColor(GodSoulQuality quality)
    {
        int i = (int)quality;
        string qus = ToolUtil.QuasInt[0];
        if (ToolUtil.QuasInt.Length > i)
        {
            qus = LanUtil.StringProfile(new string[] { "[", ToolUtil.QuasInt[i], "]" });
        }

        return qus;
    }

	/// <summary>
	/// True when the config has any value at property.&lt;type&gt;. The proxy uses this to filter
	/// reflected field names.
	/// </summary>
	internal static bool IsShowProperty (string type)
	{
		object obj = GetConfig();
		
	    var list = JsonUtil.getMiniObject(obj, "property." + type) ;

        if (list == null) return false;

		return true;
	}

    /// <summary>
    /// The original GodSoulVO is kept in godSoulVo, and the atlas url uses the icon, which is the
    /// id.
    /// </summary>
    public static ToolVO SoulVoWithToolVo(GodSoulVO soulVo)
    {
        ToolVO vo = new ToolVO() {
            name = soulVo.name,
            id = soulVo.id.ToString(),
            uuid = soulVo.uuid,
            index = soulVo.index,
            iconId = soulVo.icon,
            url = UrlManager.ModuleAtlasPath("godSoul", soulVo.icon),
            use_lvl = soulVo.level,
            color = (int)soulVo.quality,
            gainDes = soulVo.getWay,
            type=9002,
            godSoulVo=soulVo
        };
        return vo;
    }

	 
	
    public static List<GodSoulVO> SortBag(List<GodSoulVO> godSouls)
    {
       

        return godSouls;
    }
	public static List<GodSoulVO> SortBagNull(List<GodSoulVO> godSouls)
	{

		
		return godSouls;
	}

}
