/*
 * Static helpers for hell stages. They derive a stage's type from its id, work out a stage's state
 * from HellManager's current records, and read the hell config tables. They also give model parts
 * a light or dark colour, and supply the shared hell atlas. The type from GetType chooses the
 * branch in both GetState and GetConfig. SetModelColor combines GetState with a model's ban and
 * target part lists.
 */
using UnityEngine;
using System.Collections.Generic;
using AssemblyCSharp;
using rpc;

public class HellUtil 
{
	static int atlasCount = 0;
	public static UIAtlas hellAtlas;
	public static void CreateHellAtlas(LoadRequest.DownCompleteDelegate completeFun)
	{
		atlasCount ++;
		// The first call starts loading the atlas. Later calls, once hellAtlas is set, call
		// completeFun at once with the cached atlas.
		if (hellAtlas == null) {
			string path = UrlManager.ModuleAtlasPath("hell", "").Replace("?", "");
			LoadManager.getInstance().LoadModuleResource (path, completeFun, null, null, null, 2);
		} else {
			LoadParam o = new LoadParam ();
			o.uiatlas = hellAtlas;

			completeFun (o);
		}
	}

	public static void DelHellAtlas()
	{
		atlasCount --;
	}
	
	public static HellType GetType(int id)
	{
		// The thousands digit is the type. For example, id 1005 gives 1005 / 1000 = 1, and id 2008
		// gives 2.
		HellType type = (HellType)(id / 1000);
		
		return type;
	}
	

	public static HellState GetState(int id)
	{
		int configID = 1;
		HellType type = GetType(id);
		HellState state = HellState.ACCEPT;
		switch (type)
		{
		case HellType.TELVAREL_SHI:
			configID = HellManager.GetInstance().dataTelvarelShi.id;
			// Stages are ordered by id. With current id 1005, id 1003 is FINISH, 1007 is NOSTART,
			// and 1005 takes the stored state.
			state = (id == configID ? HellManager.GetInstance().dataTelvarelShi.state : (id > configID ? HellState.NOSTART : HellState.FINISH));
			break;
		case HellType.DA_LUO:
			configID = HellManager.GetInstance().dataDaLuo.id;
			state = (id == configID ? HellManager.GetInstance().dataDaLuo.state : (id > configID ? HellState.NOSTART : HellState.FINISH));
			break;
		case HellType.YU_LING:
			List<HellDataVO> list = HellManager.GetInstance().dataYuLing;

			// A found YU_LING entry is only FINISH or NOSTART. An id not in the list, like any
			// unknown type, falls through as ACCEPT.
			for(int i=0; i<list.Count; i++){
				HellDataVO vo = list[i];
				if(vo.id == id)
					return vo.state == HellState.FINISH? HellState.FINISH : HellState.NOSTART;
			}
			break;
		default:
			break;
		}
		
		return state;
	}
	
	public static object GetConfig(int id)
	{
		List<object> list;
		switch (GetType(id)) 
		{
		case HellType.TELVAREL_SHI:
			list = ConfigManager.getInstance().getMiniJson("hell_jingshi") as List<object>;
			// Find returns null when no row has that id. Types without a table also return null.
			return list.Find(c => JsonUtil.getInt(c, "id") == id);
		case HellType.DA_LUO:
			list = ConfigManager.getInstance().getMiniJson("hell_daluo") as List<object>;
			return list.Find(c => JsonUtil.getInt(c, "id") == id);
		case HellType.YU_LING:
			list = ConfigManager.getInstance().getMiniJson("hell_yuling") as List<object>;
			return list.Find(c => JsonUtil.getInt(c, "id") == id);
		}

		return null;
	}

	public static int GetSkillMain(int id)
	{
		return HellConfig.GetVOTelvarelShi(id).skillMain;
	}

	public static int GetPreConfigID(int id)
	{
		int preID = 0;
		List<object> list = ConfigManager.getInstance().getMiniJson("hell_jingshi") as List<object>;
		// Returns the id of the row just before id in table order, or 0 if id is first. If id is
		// absent, the last row's id is returned.
		for(int i=0; i<list.Count; i++){
			object obj = list[i];
			
			if(JsonUtil.getInt(obj, "id") == id)
				return preID;
			preID = JsonUtil.getInt(obj, "id");
		}
		return preID;
	}

	static void SetHellModelPartColor(Transform trans, HellState state){
		if(trans == null)
			return;

		Renderer[] renderers = trans.GetComponentsInChildren<Renderer>(true);
		foreach (var renderer in renderers)
		{
			if (renderer.material == null)
				continue;
			
			Material[] materials = renderer.materials;
			
			for (int i = 0; i < materials.Length; i++)
			{
				// Every material gets the Custom/Custom_Hell shader. FINISH tints it white, and
				// any other state tints it grey at 0.3.
				materials[i].shader = Shader.Find("Custom/Custom_Hell");
				if(state == HellState.FINISH)
					materials[i].SetColor("_Color", new Color(1f,1f,1f));
				else
					materials[i].SetColor("_Color", new Color(0.3f,0.3f,0.3f));
			}
		}
	}

	public static void SetModelColor(GameObject modelGO, HellModelVO modelVO){
		List<string> banList = modelVO.banList;
		List<string> targetList = modelVO.targetList;

		// With no ban list, the model keeps its colours and nothing changes.
		if(banList == null)
			return;

		Transform trans;
		Transform modelRoot = modelGO.transform;
		// Order matters, because each pass overrides the one before. All direct children are lit
		// first, banned parts are darkened next, and target parts get the model's own state last.
		// Part names that FindChild cannot find are skipped.
		for( int i= 0; i < modelRoot.childCount; i++)
		{
			trans = modelRoot.GetChild(i);
			SetHellModelPartColor(trans, HellState.FINISH);
		}

		for(int i=0; i<banList.Count; i++){
			string ban = banList[i];
			trans = modelGO.transform.FindChild(ban);
			SetHellModelPartColor(trans, HellState.ACCEPT);
		}

		HellState state = GetState(modelVO.id);
		for(int i=0; i<targetList.Count; i++){
			string target = targetList[i];
			trans = modelGO.transform.FindChild(target);
			SetHellModelPartColor(trans, state);
		}
	}

	public static object GetConfigYingZhao()
	{
		object obj = ConfigManager.getInstance().getMiniJson("hell_yingzhao");
		return obj;
	}

	public static object GetConfigHell()
	{
		object obj = ConfigManager.getInstance().getMiniJson("hell");
		return obj;
	}

	//获取影照技能列表
	public static List<HellYingZhaoSkillVO> GetYingZhaoSkillList()
	{
		object obj = GetConfigHell();
		List<object> list = JsonUtil.getMiniObject(obj, "yingzhaoSkill") as List<object>;

		List<HellYingZhaoSkillVO> listVO = new List<HellYingZhaoSkillVO>();

		for(int i=0; i<list.Count; i++){
			int a = 0;
			// Entries that do not parse as an int are skipped.
			if(int.TryParse(list[i].ToString(), out a)){
				HellYingZhaoSkillVO voSkill = new HellYingZhaoSkillVO();
				voSkill.name = SkillConfig.GetName(a);
				voSkill.openLevel = SkillConfig.GetOpenOpt(a).level;
				voSkill.skillID = a;

				listVO.Add(voSkill);
			}
		}

		return listVO;
	}

	//获取影照某一级3个属性
	public static int[] GetPropertyYingZhao(int level)
	{
		object obj = GetConfigYingZhao();
		int[] a = new int[3];
		for(int i=0; i<a.Length; i++)
		{
			// Keys are dotted paths. For example, level 3 reads "3.property.0" to "3.property.2".
			a[i] = JsonUtil.getInt(obj, level + ".property." + i);
		}

		return a;
	}

	//获取影照某一级升级条件
	public static int[] GetCostYingZhao(int level)
	{
		object obj = GetConfigYingZhao();
		int[] a = new int[2];
		for(int i=0; i<a.Length; i++)
		{
			a[i] = JsonUtil.getInt(obj, level + ".cost." + i);
		}
		
		return a;
	}

}
