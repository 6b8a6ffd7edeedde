/*
 * A lazily created singleton that holds the player's Hell progress data and answers lookups
 * against the HellConfig tables. Setting either finish-ID property broadcasts an
 * UpdateHellEffectState notification that carries isShowFinish. The three skill lookups scan a
 * config list for a matching skill and return a dictionary with the keys Type and id. Both keys
 * are 0 when nothing matches. The Baize helpers rank finished entries by their own sort order,
 * look only at the top two, and drive the wear red point. dispose clears the finish IDs and the
 * instance, so the next GetInstance call builds a fresh manager.
 */
using UnityEngine;
using System.Collections.Generic;
using System;
using AssemblyCSharp;

public class HellManager
{
	/// <summary>
	/// Set to true by the constructor and back to false by dispose.
	/// </summary>
	public static bool isInit = false;

    static HellManager instance;

    public HellDataVO dataTelvarelShi;
    public HellDataVO dataDaLuo;
    public List<HellDataVO> dataYuLing;
    public List<HellBaizeVO> dataBaize;
    public HellYingZhaoVO dataYingZhao;
	public int setlectid = 0;

    private int _finishTelvarelShiID;
    public int finishTelvarelShiID
    {
        get { return _finishTelvarelShiID; }
        // The notification is sent on every set, even when the value does not change.
        set { _finishTelvarelShiID = value; AppFacade.getInstance().SendNotification("UpdateHellEffectState", isShowFinish); }
    }
    private int _finishDaLuoID;
    public int finishDaLuoID
    {
        get { return _finishDaLuoID; }
        set { _finishDaLuoID = value; AppFacade.getInstance().SendNotification("UpdateHellEffectState", isShowFinish); }
    }

    public bool isShowFinish
    {
        // True while either finish ID is nonzero.
        get { return finishTelvarelShiID != 0 || finishDaLuoID != 0; }
    }

    public HellManager()
    {
        isInit = true;
    }

    public static HellManager GetInstance()
    {
        if (instance == null)
        {
            instance = new HellManager();
        }
        return instance;
    }

    public HellTelvarelShiVO GetCurTelvarelShiVO()
    {
        // Requires dataTelvarelShi to be set, because its id is dereferenced for the config
        // lookup.
        HellTelvarelShiVO vo = HellConfig.GetVOTelvarelShi(dataTelvarelShi.id);
        return vo;
    }

    /// <summary>
    /// Defaults to the model of config entry 2001. Among YuLing entries in the FINISH state, it
    /// then takes the one with the smallest modelSort. For example, finished entries with sorts 5
    /// and 3 yield the sort-3 URL. On a tie the earlier entry wins, because the comparison is
    /// strict.
    /// </summary>
    public string GetYuLingShowModelUrl()
    {
        HellYuLingVO vo = HellConfig.GetVOYuLing(2001);

        string url = vo.modelUrl;
        if (dataYuLing == null || dataYuLing.Count == 0) return url;
        int minSort = int.MaxValue;
        for (int i = 0; i < dataYuLing.Count; i++)
        {
            HellDataVO data = dataYuLing[i];
            if (data.state == HellState.FINISH)
            {
                vo = HellConfig.GetVOYuLing(data.id);
                if (vo.modelSort < minSort)
                {
                    minSort = vo.modelSort;
                    url = vo.modelUrl;
                }
            }
        }
        return url;
    }

	/// <summary>
	/// Returns the first TelvarelShi config whose skillMain equals skillid. A null or empty config
	/// and a miss all give Type 0 and id 0.
	/// </summary>
	public Dictionary<string,int> getIdbySkill(int skillid){
		List<HellTelvarelShiVO> jingshi = HellConfig.GetTelvarelShi();
		if(jingshi == null || jingshi.Count == 0){
			Dictionary<string, int> emptydic = new Dictionary<string, int>();
			emptydic.Add("Type", 0);
			emptydic.Add("id", 0);
			return emptydic;
		}
		for(int i = 0;i<jingshi.Count;i++){
			HellTelvarelShiVO hellTelvarelShiVO = jingshi[i];
			if(hellTelvarelShiVO.skillMain == skillid){
				Dictionary<string,int> dic = new Dictionary<string, int>();
				dic.Add("Type",hellTelvarelShiVO.type);
				dic.Add("id",hellTelvarelShiVO.id);
				return dic;
			}
		}
		Dictionary<string,int> emptydic1 = new Dictionary<string, int>();
		emptydic1.Add("Type", 0);
		emptydic1.Add("id", 0);
		return emptydic1;
	}

	/// <summary>
	/// Same lookup as getIdbySkill, matching skillID in the DaLuo config.
	/// </summary>
	public Dictionary<string,int> getdlIdbySkill(int skillid){
		List<HellDaLuoVO> daluo = HellConfig.GetDaLuo();
		if(daluo == null || daluo.Count == 0){
			Dictionary<string, int> emptydic = new Dictionary<string, int>();
			emptydic.Add("Type", 0);
			emptydic.Add("id", 0);
			return emptydic;
		}
		for(int i = 0;i<daluo.Count;i++){
			HellDaLuoVO hellDaluoVO = daluo[i];
			if(hellDaluoVO.skillID == skillid){
				Dictionary<string,int> dic = new Dictionary<string, int>();
				dic.Add("Type",hellDaluoVO.type);
				dic.Add("id",hellDaluoVO.id);
				return dic;
			}
		}
		Dictionary<string,int> emptydic1 = new Dictionary<string, int>();
		emptydic1.Add("Type", 0);
		emptydic1.Add("id", 0);
		return emptydic1;
	}
	/// <summary>
	/// Same lookup as getIdbySkill, matching skillID in the YuLing config.
	/// </summary>
	public Dictionary<string,int> getylIdbySkill(int skillid){
		List<HellYuLingVO> yuling = HellConfig.GetYuLing();
		if(yuling == null || yuling.Count == 0){
			Dictionary<string, int> emptydic = new Dictionary<string, int>();
			emptydic.Add("Type", 0);
			emptydic.Add("id", 0);
			return emptydic;
		}
		for(int i = 0;i<yuling.Count;i++){
			HellYuLingVO hellYulingVO = yuling[i];
			if(hellYulingVO.skillID == skillid){
				Dictionary<string,int> dic = new Dictionary<string, int>();
				dic.Add("Type",hellYulingVO.type);
				dic.Add("id",hellYulingVO.id);
				return dic;
			}
		}
		Dictionary<string,int> emptydic1 = new Dictionary<string, int>();
		emptydic1.Add("Type", 0);
		emptydic1.Add("id", 0);
		return emptydic1;
	}
    /// <summary>
    /// Lights the wear red point whenever HasBaizeBetter finds an unworn entry among the top two.
    /// </summary>
    public void UpdateRedPoint()
    {
        bool red = HasBaizeBetter();
        RedPointManager.GetInstance().SetState(RedPointType.HellBaizeWear, red);
    }

    /// <summary>
    /// Returns finished Baize entries sorted by HellBaizeVO's own comparison, so the ranking
    /// depends on how that type compares. dataBaize must not be null.
    /// </summary>
    public List<HellBaizeVO> GetBaizeBest()
    {
        List<HellBaizeVO> list = new List<HellBaizeVO>();
        List<HellBaizeVO> vo5 = dataBaize.FindAll(vo => vo.state == HellState.FINISH);
        list.AddRange(vo5);
        list.Sort();
        return list;
    }

    public HellBaizeVO GetBaizeVO(int seasonId)
    {
        return dataBaize.Find(d => d.seasonId == seasonId);
    }

    /// <summary>
    /// True while fewer than two entries have isWear set to 1.
    /// </summary>
    public bool CanWearBaize()
    {
        return dataBaize.FindAll(d => d.isWear == 1).Count < 2;
    }

    /// <summary>
    /// True if either of the two top-ranked entries is unworn. For example, ranks [A worn, B
    /// unworn, C] give true, while [A worn, B worn, C unworn] give false because the loop stops at
    /// index 2.
    /// </summary>
    public bool HasBaizeBetter()
    {
        List<HellBaizeVO> list = GetBaizeBest();
        for (int i = 0; i < list.Count; i++)
        {
            if (i == 2) return false;
            if (list[i].isWear == 0) return true;
        }
        return false;
    }

    /// <summary>
    /// True only when vo's seasonId belongs to one of the two top-ranked finished entries.
    /// </summary>
    public bool IsBetterBaize(HellBaizeVO vo)
    {
        List<HellBaizeVO> list = GetBaizeBest();
        for (int i = 0; i < list.Count; i++)
        {
            if (i == 2) return false;
            if (list[i].seasonId == vo.seasonId) return true;
        }
        return false;
    }

    /// <summary>
    /// After this call, GetInstance creates a new manager and isInit stays false until it does.
    /// </summary>
    public void dispose()
    {
        _finishTelvarelShiID = 0;
        _finishDaLuoID = 0;
        instance = null;
        isInit = false;
    }
}
