/*
 * Holds the client-side state for the feature as a lazily created singleton: grid and bag
 * contents, the telvarelHua and piece values, the unlocked type ids, and the parsed "fayin"
 * config. Server messages arrive through the parse methods, which turn each server item into a
 * FayinVO filled from config and refresh red points 23 and 39. Config lookups build FayinConfVO
 * objects on demand by id, each with property lists keyed by level. These feed the exchange list,
 * the show groups and the ToolVO detail data. The constructor needs the config, including its
 * color list, to be loaded.
 */
using System.Collections.Generic;
using UnityEngine;
using AssemblyCSharp;



public class FayinManager{
	
	public FayinBagData bagData;
	public FayinData data;
	public FayinShowData m_showData;
	
	public double telvarelHua;
	public double piece;

	public List<int> openFayinTypes;

    private static FayinManager instance;
	private object config;

	/// <summary>
	/// Color tag strings, indexed by quality minus one.
	/// </summary>
	private string[] colors;

	/// <summary>
	/// Set when a full info reply has been parsed; ClearData clears it.
	/// </summary>
	public bool m_isSendProxy = false ;
    
    public FayinManager(){
        data = new FayinData();
        bagData = FayinBagData.getInstance();
        m_showData = new FayinShowData();
		config = ConfigManager.getInstance().getMiniJson("fayin");
		List<object> colorList = JsonUtil.getMiniObject(config , "color") as List<object> ;
		colors = new string[colorList.Count];		
		for ( int i = 0 ; i < colorList.Count ; i ++) {
			colors[i] = colorList[i].ToString();
		}

    }

	public void ClearData(){
		m_isSendProxy = false ;
	}


	public bool m_isShowRed(){
		// True when either the level-up check or the empty-slot check passes.
		if(m_isShowLeve() || m_isIndestyRed() ){
			return true;
		}
		return false;
	}

	public bool m_isIndestyRed(){
		// True only when data.isHaveNull() and bagData.isHave() both return true.
		if(data.isHaveNull())
        {
			if(bagData.isHave() )
            {
				return true;
			}
        }
		return false;
	}

	public bool m_isShowLeve(){
		return data.IsCanLevel();
	}

    public static FayinManager GetInstance(){
        if(instance==null)
            instance = new FayinManager();
        return instance;
    }

	public void parseFayinInfo(msg.FayinInfo msg){
		// Parses the bag before the grid and the unlocks, and each step refreshes red point 23, so
		// the final state reflects all three.
		m_isSendProxy = true ;
		telvarelHua = msg.curExp;
		piece = msg.piece;
		parseFayinBag(msg.fayinBag);
		parseFayin(msg.fayinGrids);
		parseUnlockFayin(msg.unlockFayin);
	}

	public void parseUnlockFayin(msg.UnlockFayin unlockFayin){
		// This must run before GetAllUnlockFayin, which reads openFayinTypes.
		openFayinTypes = unlockFayin.ids;
		RedPointManager.GetInstance().SetState(23,GetInstance().m_isIndestyRed());
	}

	public List<FayinConfVO> GetAllUnlockFayin(){
		// Works on a copy of the config dictionary, so removals here leave the loaded config
		// unchanged.
		Dictionary<string, object> tempFayins = new Dictionary<string, object>(JsonUtil.getMiniObject(config , "fayins") as Dictionary<string , object>);
		Dictionary<string, object> fayins = new Dictionary<string, object>();

		List<string> kes = new List<string>();
		List<object> values = new List<object>();
		int keyCount = 0;
		int valueCount = 0;
		foreach (string key in tempFayins.Keys ){
			kes.Add(key);
			keyCount ++;
		}
		// Keys and Values of one unchanged Dictionary enumerate in the same order, so kes[i] and
		// values[i] belong to the same entry.
		foreach (object val in tempFayins.Values){
			values.Add(val);
			valueCount ++;
		}

		for( int t = 0 ; t < kes.Count ; t++){
			fayins.Add(kes[t] , values[t]);
		}

		// Removes every entry whose type is not in openFayinTypes; with open types [1, 3], an
		// entry of type 2 is dropped.
		for(int i = 0; i < values.Count ; ++ i){
			bool isTypeOpen = false;
			int type = JsonUtil.getInt(values[i], "type");

			for(int index = 0; index < openFayinTypes.Count; ++ index){
				if(type == openFayinTypes[index]){
					isTypeOpen = true;
					break;
				}
			}

			if(!isTypeOpen){
				tempFayins.Remove(kes[i]);
			}

			
		}

		List<FayinConfVO> listNew = new List<FayinConfVO>();
		// Remaining keys are parsed as ints and rebuilt from config through GetFayinConfVO.
		foreach (string key in tempFayins.Keys){
			FayinConfVO confVO= GetFayinConfVO(int.Parse(key));
			listNew.Add(confVO);
		}

		return listNew;
	}

	public void parseFayinBag(msg.FayinBag msg){
		List<msg.Fayin> fayins = msg.fayins;
        List<FayinVO> t_fayinArr = new List<FayinVO>();
		
        for(int i=0;i<fayins.Count;i++){
            FayinVO t_fayinVO = GetFayinVO(fayins[i]);
			t_fayinArr.Add(t_fayinVO);
		}
		
        bagData.maxSize = msg.maxSize;
        bagData.SetData(t_fayinArr);
		RedPointManager.GetInstance().SetState(23,GetInstance().m_isIndestyRed());
	}
	
	public void parseFayin(msg.FayinGrids msg){
		data.size = msg.size;
		data.maxSize = msg.maxSize;
		
		List<msg.Fayin> fayins = msg.fayins;
        List<FayinVO> t_fayinArr = new List<FayinVO>();
		
        for(int i=0;i<fayins.Count;i++){
            FayinVO t_fayinVO = GetFayinVO(fayins[i]);
			t_fayinArr.Add(t_fayinVO);
		}
		data.SetData(t_fayinArr);

        RedPointManager.GetInstance().SetState(23,GetInstance().m_isIndestyRed());
        RedPointManager.GetInstance().SetState(39, GetInstance().m_isShowLeve());
	}
	
	/// <summary>
	/// Takes quality and type from the server item, derives the config id, and fills display fields
	/// from config. It then sets the per-instance level, index, experience and uuid.
	/// </summary>
	private FayinVO GetFayinVO(msg.Fayin fayin){
		FayinVO t_fayinVO = new FayinVO();
		
		t_fayinVO.quality = fayin.color;
		t_fayinVO.type = fayin.id ;
        // Config id is the quality followed by the type padded to two digits: quality 3 and type 5
        // give "305", parsed as 305.
        string confID = string.Format("{0}{1:00}", t_fayinVO.quality, t_fayinVO.type);
        FayinConfVO t_fayinConfVO = GetFayinConfVO(int.Parse(confID));
        // If the config entry is missing, GetFayinConfVO returns null and nothing is copied, so
        // only the server fields are set.
        ConfVOChangeVO(t_fayinVO, t_fayinConfVO);
		t_fayinVO.level = fayin.level;
		t_fayinVO.index = fayin.index;
        t_fayinVO.levelExp = fayin.levelExp;
		t_fayinVO.recycleExp = fayin.totalExp;
		t_fayinVO.uuid = fayin.uuid;
		
		return t_fayinVO;
	}

	public FayinConfVO SerVerToConfigVO(msg.Fayin fayin) {
		FayinVO confVO = new FayinVO();
		confVO.quality = fayin.color;
		confVO.type = fayin.id ;
		string confID = string.Format("{0}{1:00}", confVO.quality, confVO.type);
		FayinConfVO t_fayinConfVO = GetFayinConfVO(int.Parse(confID));
		
		return t_fayinConfVO;
	}
    
    private static void ConfVOChangeVO(FayinVO fayinVO, FayinConfVO fayinConfVO) {
        if (fayinVO == null || fayinConfVO == null) {
            return;
        }
        fayinVO.id = fayinConfVO.id;
        fayinVO.name = fayinConfVO.name;
        fayinVO.colorName = fayinConfVO.colorName;
        fayinVO.fullLevel = fayinConfVO.fullLevel;
        fayinVO.propertys = fayinConfVO.propertys;
        fayinVO.exchange = fayinConfVO.exchange;
        fayinVO.getWay = fayinConfVO.getWay;
        fayinVO.colorStr = fayinConfVO.colorStr;
        fayinVO.getWayDes = fayinConfVO.getWayDes;
        // The list is copied, so changing this VO's list does not alter the config VO's, but the
        // string arrays inside are shared.
        fayinVO.gainList = new List<string[]>(fayinConfVO.gainList);
    }

    public FayinConfVO GetFayinConfVO(int fayinID){
        object fayinobj = JsonUtil.getMiniObject(config , "fayins." + fayinID);
        
        // A missing id logs an error and returns null, which callers pass on.
        if(fayinobj == null) {
            DebugManager.LogError("法印表没有" + fayinID);
            return null;
        }
        object propertyConfig = JsonUtil.getMiniObject(config , "property");
        FayinConfVO t_fayinConfVO = new FayinConfVO();
        t_fayinConfVO.id = fayinID;
		t_fayinConfVO.quality = JsonUtil.getInt(fayinobj , "quality");
		t_fayinConfVO.type = JsonUtil.getInt(fayinobj , "type");
		t_fayinConfVO.name = JsonUtil.getString(fayinobj , "name");       
		t_fayinConfVO.exchange = JsonUtil.getInt(fayinobj , "exchange");
		t_fayinConfVO.getWay = JsonUtil.getString(fayinobj , "getWay");      
		t_fayinConfVO.getWayDes = JsonUtil.getString(fayinobj , "getWayDes"); 
        // Quality indexes colors from 1, so quality 1 uses colors[0]; colorName wraps the name in
        // that tag followed by the closing [-].
        t_fayinConfVO.colorName = string.Format("{0}{1}[-]" , colors[t_fayinConfVO.quality-1], t_fayinConfVO.name);
        t_fayinConfVO.colorStr = colors[t_fayinConfVO.quality - 1];
      
		List<object> gainWay = JsonUtil.getMiniObject(fayinobj , "getWayGoTo") as List<object>;	
		t_fayinConfVO.gainList = new List<string[]>();
		for( int w = 0 ; w < gainWay.Count ; w++){
			List<object> subGain =  gainWay[w] as List<object>;
			string[] subGains = new string[subGain.Count];			
			for( int i = 0 ; i < subGain.Count ; i++){				
				subGains[i] = subGain[i].ToString();
			}
			t_fayinConfVO.gainList.Add(subGains);
		}

		Dictionary<int ,List<FayinPropertyVO>> propertys = new Dictionary<int, List<FayinPropertyVO>>();
		Dictionary<string , object> tempPropertys = JsonUtil.getMiniObject(fayinobj , "proerty") as Dictionary<string , object>;
		// Levels are keyed 1 through the number of entries under proerty, and fullLevel is that
		// count.
		t_fayinConfVO.fullLevel  =  tempPropertys.Count;

        for(int i=0;i< tempPropertys.Count;i++){
			// Each level is read by its string key ("1", "2" and so on), so the config must number
			// levels consecutively from 1.
			Dictionary<string , object> propertyInfo = tempPropertys[(i+1).ToString()] as  Dictionary<string , object>;
			List<FayinPropertyVO> propertyVOs = new List<FayinPropertyVO>();
			foreach (string key in propertyInfo.Keys){
				float value = 0;
				// Values that fail to parse or equal zero are skipped, so each level's list holds
				// only nonzero stats.
				float.TryParse(propertyInfo[key].ToString(), out value);
				if (value == 0){
					continue;
				}
				string desc = 	JsonUtil.getString(propertyConfig,key+".desc");
				string name = 	JsonUtil.getString(propertyConfig,key+".name");
				string format = JsonUtil.getString(propertyConfig,key+".format");

                FayinPropertyVO fayinPropertyVO = new FayinPropertyVO();


				fayinPropertyVO.type = key;
				fayinPropertyVO.value  = value;
                
				fayinPropertyVO.name = name;
                // format and desc are composite format strings that receive the value in place of
                // {0}.
                fayinPropertyVO.formatValue = string.Format(format, value);
                
                fayinPropertyVO.desc = string.Format(desc, value);

                propertyVOs.Add(fayinPropertyVO);
			}
			propertys[(i+1)] = propertyVOs;
		}

        t_fayinConfVO.propertys = propertys;
		
		return t_fayinConfVO;
	}

    // 获取cell提示信息
    public string[] GetCellTips(int index){
        List<object> fayinCell = JsonUtil.getMiniObject(config , "fayinCell." + index) as List<object>;
        // Returns the first three entries of the fayinCell list for this index.
        string[] t_cellTips = {fayinCell[0].ToString(), fayinCell[1].ToString(), fayinCell[2].ToString()};

		return t_cellTips;
    }
    
    public List<FayinConfVO> GetExchangeList(){
        List<FayinConfVO> resultList = new List<FayinConfVO>();
        // Builds config VOs in exchange-list order; an id missing from config adds a null entry.
        List<object> exchangeList = JsonUtil.getMiniObject(config, "exchange") as List<object>;
        for(int i = 0;i<exchangeList.Count;i++){
            int fayinID = int.Parse(exchangeList[i].ToString());
            FayinConfVO confVO = GetFayinConfVO(fayinID);
            resultList.Add(confVO);
        }
        
        return resultList;
    }

	public void RetrunDataFayinShowData(){
		
		// Rebuilds the group list from scratch on each call, with one group per fayinShow entry.
		m_showData.m_showListFayin = new List<FayinShowData.GroupOneFayin>();
		object fayinObjShow =  JsonUtil.getMiniObject(config , "fayinShow");
		Dictionary<string , object> t_fayinShowGo =  fayinObjShow as Dictionary<string , object>;
		
		m_showData.m_coutGroup = t_fayinShowGo.Count;

		FayinShowData.GroupOneFayin t_groupOne = null;

		foreach(KeyValuePair<string , object> t_key in t_fayinShowGo){
			object t_valueInfo = t_key.Value;
			
			t_groupOne = new FayinShowData.GroupOneFayin();

			t_groupOne.m_showGroup = int.Parse(t_key.Key);
			
			t_groupOne.m_name = JsonUtil.getString(t_valueInfo , "name");
			
			List<object> t_showItemList =  JsonUtil.getMiniObject(t_valueInfo , "showItem") as List<object>;

			t_groupOne.m_showGroup = 0 ;

			t_groupOne.m_fayinShowList = new List<FayinConfVO>();

			for( int i = 0 ; i < t_showItemList.Count ; i ++){
				t_groupOne.m_fayinShowList.Add( GetFayinConfVO(t_showItemList[i].GetHashCode()) );
			}
            
            m_showData.m_showListFayin.Add(t_groupOne);
		}
	}

    public ToolVO getToolVOByID(int id) {
        FayinConfVO fayinConfVO = GetFayinConfVO(id);
        ToolVO vo = new ToolVO();
        vo.id = id.ToString();
        vo.name = fayinConfVO.name;
        vo.color = fayinConfVO.quality;
        vo.use_lvl = 1;
        vo.des = "";
        // Writes one line per level-1 stat, followed by the same stat at the highest level.
        // propertys keys run from 1 to fullLevel, so propertys.Count is the top level.
        for (int i = 0; i < fayinConfVO.propertys[1].Count; i++) {
            FayinPropertyVO fayinVO = fayinConfVO.propertys[1][i];
            vo.des += fayinVO.name;
            vo.des += "[41ff00]" + fayinVO.formatValue;
            vo.des += "  [ffffff](" + LanUtil.getValue("151031");
            vo.des += "[-][41ff00]" + fayinConfVO.propertys[fayinConfVO.propertys.Count][i].formatValue + "[ffffff])\n";
        }
        vo.des += fayinConfVO.getWay;
        vo.iconId = fayinConfVO.id.ToString();
        vo.iconId = fayinConfVO.id.ToString();
        vo.gainDes = fayinConfVO.getWayDes;
        vo.gainList = new List<string[]>(fayinConfVO.gainList);
        vo.type = 9001;
        vo.url = UrlManager.ModuleAtlasPath("fayin", id.ToString());

        return vo;
    }

}
/// <summary>
/// One stat of an item at one level: its config key, raw value, display name, formatted value and
/// description.
/// </summary>
public class FayinPropertyVO {
    public string type;
    public string formatValue;
    public string name; //属性名
    public float value;
    public string desc;
}
