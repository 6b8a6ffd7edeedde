/*
 * Data shapes for creature configs and state. HellVO holds id, type, icon and fuben ids, and
 * HellDaLuoVO adds texts, a skill, a model URL and model data, which HellHuZhuVO inherits
 * unchanged. HellTelvarelShiVO is a separate config branch with main and sub skills and award
 * fields. HellDataVO carries the runtime state of one id, with isUsing defaulting to false.
 */
using System.Collections.Generic;
using UnityEngine;

public class HellVO {
	public int id;
	public int type;
	public string icon;
	public List<int> fuben;
}

public class HellDaLuoVO : HellVO {
	public string title;
	public int chapter;
	public string summary;
	public string desc;
	public string getWay;
	public int skillID;
	public int modelSort;
	public string modelUrl;
	public string taskID;
	public HellModelVO modelVO;
}

public class HellDataVO {
	public int id;
	public HellState state;
	public bool isUsing;
	public HellDataVO(int id, HellState state, bool isUsing=false) {
		this.id = id;
		this.state = state;
		this.isUsing = isUsing;
	}
}

public class HellHuZhuVO : HellDaLuoVO {

}

public class HellTelvarelShiVO : HellVO {
	public string title;
	public int chapter;
	public string summary;
	public string targetDesc;
	public string desc;
	public string iconTxt;
	public string getWay;
	public int skillMain;
	public int[] skillSub;
	public string itemID;
	public string award;
	public string taskID;
	public string modelName;
	public HellModelVO modelVO;
	public float size;
}

public class HellModelVO {
	public int id;
	public string modelName;
	public List<string> banList;
	public List<string> targetList;
	public List<string> showList;
	public List<string> lockList;
}
