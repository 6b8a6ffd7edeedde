using System;
using System.Collections.Generic;

/// <summary>
/// 晶片升级消耗的相关数据
/// </summary>
public class GodSoulLevelVO{
	
}

/// <summary>
/// 晶片升级的一个属性
/// </summary>
public class GodSoulPropertyVO
{
	
	/// <summary>
	/// 属性类型
	/// </summary>
	public string type;
	
	/// <summary>
	/// 属性数值
	/// </summary>
	public float value;
	
	/// <summary>
	/// 属性名称
	/// </summary>
	public string name
	{
		get{
			return GodSoulUtil.GetPropertyName(type);
		}
	}
	
	/// <summary>
	/// 属性数值
	/// </summary>
	public string valueP
	{
		get{
			return GodSoulUtil.GetPropertyValue(type,value);
		}
	}
	
	public override string ToString ()
	{
		return name + "[00ff00] +"+valueP;
	}
}

/// <summary>
/// 晶片数据对象
/// </summary>
public class GodSoulVO : IComparable<GodSoulVO>
{
	/// <summary>
	/// 晶片的唯一标识,只有放在背包或者是装备上的晶片才有值
	/// </summary>
    public string uuid;
	
	/// <summary>
    /// 晶片id
	/// </summary>
    public int id;
	
	/// <summary>
	/// 晶片名称
	/// </summary>
    public string name;
	
	/// <summary>
	/// 晶片排序ID
	/// </summary>
	public int index;
	
	/// <summary>
	/// 晶片类型，战斗类，还是...其它
	/// </summary>
	public GodSoulKind kind;
	
	/// <summary>
	/// 图标
	/// </summary>
	public string icon;//资源包 对应id
	
    /// <summary>
    /// 晶片所属的类别，“火魂”之类的分类，用来判断是否能装备到装备槽
    /// </summary>
    public int type;
	
	/// <summary>
	/// 晶片的品质
	/// </summary>
    public GodSoulQuality quality;
	
	/// <summary>
	/// 等级
	/// </summary>
    public int level;
	
	/// <summary>
	/// 获取方式
	/// </summary>
	public string getWay;
	
	/// <summary>
	/// 是否关联推荐
	/// </summary>
	public bool isRare;

	/// <summary>
	/// 排序
	/// </summary>
	public int sort;
	
	/// <summary>
	/// 互斥的晶片类型列表,正常情况下排除自己,互斥晶片只能同时镶嵌一个,例如防具:疾风 飓风 旋风 道具:小伤药 大伤药
	/// </summary>
	public List<int> excludeTypes;
	
	/// <summary>
	/// 升到每一级需要的经验
	/// </summary>
	public List<int> exps;
	
	/// <summary>
	/// 晶片属性列表
	/// </summary>
	public List<string> propertyType;
	
	/// <summary>
	/// 根据等级分段的属性数值
	/// </summary>
	public Dictionary<string,List<float>> propertyValue;
	
	/// <summary> 
	/// 镶嵌在装备上之后,身上这个晶片消耗的经验,也就是用来获取晶片材料的经验
	/// 背包中的晶片或者可用来镶嵌材料的晶片这个值为0
	/// </summary>
	public long exp;
	
	/// <summary>
	/// 晶片的带有品质颜色的名称
	/// </summary>
	public string colorName
	{
		get{
			return LanUtil.StringProfile(GodSoulUtil.GetQualityColor(quality),name,"[-]");
		}
	}
	
	///<summary> 晶片的最大等级</summary>
	public int maxLevel
	{
		get{
			// Levels run from 0 to exps.Count, so the last entry is the cost of the top level.
			return exps.Count;
		}
	}
	
	/// <summary>
	/// 用来进行背包中排序的值
	/// </summary>
	public int sortBag
	{
		get{
			bool isBetter = GodSoulManager.GetInstance().IsCellBetter(this);
			// Cells that IsCellBetter reports get a 10000000 offset so they rank above all others.
			// Otherwise the value is sort*1000 + level, e.g. sort 3, level 5 gives 3005, or
			// 10003005 when better. The ordering holds only while level stays below 1000 and sort
			// below 10000.
			if(isBetter)return 10000000 + sort*1000 + level;
			else return sort*1000 + level;
		}
	}
	
	///<summary>晶片的属性信息 </summary>
	public GodSoulPropertyVO[] PropertyVOs
	{
		get{
			return GodSoulUtil.GetProperty(id,level);
		}
	}

    public LuaInterface.LuaTable GetPropertyVOs()
    {
        return LuaUtil.createLuaTable(GodSoulUtil.GetProperty(id, level));
    }

	///<summary>
    /// 晶片分解时能获得的经验,分解时此值在exp之前,所以需要使用此值
	/// </summary>
    public long expDescompose{
		get{
			long count = 0;
			// Sums the exps of every level reached so far, e.g. exps {10,20,40} at level 2 gives
			// 30. A level above exps.Count throws.
			for(int i=0;i<level;i++){
				count += exps[i];
			}
			return count;
		}set{
			
		}
	}
	
	/// <summary>
	/// 经验够用时,此晶片是否已经满级
	/// </summary>
	/// <returns></returns>
	public bool IsMaxLevel(){
		return level>= maxLevel;
	}
	
	///<summary> 是否是该晶片的互斥类型, 如果是自己是返回是(自己不能镶嵌在自己身上) 如果不是自己而是互斥类型,返回是 , 都不是返回否 </summary>
	///<Param id="type">晶片类型</Param>
	///<Param id="includeSelf">是否包含自己</Param>
	///<returns>晶片类型是否匹配 ture:匹配 false:不匹配</returns>
	public bool IsExcludeType(int type,bool includeSelf = true){
		// With includeSelf false, only excludeTypes is checked. excludeTypes must not be null.
		if(includeSelf && this.type==type)return true;
		for (int i=0;i<excludeTypes.Count;i++) {
			if(excludeTypes[i] == type)return true;
		}
		return false;
	}
	
	public int CompareTo(GodSoulVO vo){
		// Subtracting in this order sorts by descending sortBag. Each comparison queries the
		// manager twice through sortBag.
		return vo.sortBag- sortBag;
	}
}
