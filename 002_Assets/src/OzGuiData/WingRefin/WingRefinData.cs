/*
 * Keeps one lazily created shared record of the wing being advanced and its upgrade data, and
 * works out that wing's current grade and next-grade wing from the "gradeWing" table returned by
 * ReadWingConfig, whose rows hold one column per career.
 */
using AssemblyCSharp;
using System.Collections.Generic;
using System;
using msg;

public class WingRefinData {

	private static WingRefinData instance;

	public  EquipVO 					Nowwingdata;		// 保存当前进化的羽翼
	public  msg.SingleItem				RefinwingData;		// 保存当前进化的羽翼升级数据

	public  WingRefinindexCell			_WingRefinindexCell;
	public Dictionary<string, object> WingData;
	public Dictionary<string, object> refinData;

	public static WingRefinData getInstance()
	{
		if (instance == null) {
			instance = new WingRefinData();		
		}
		return instance;		
	}

	private WingRefinData()
	{}

	public List<object> ReadWingConfig(string key)
	{
		return null;
	}


	// 共用按钮是否显示红点
	public bool checkred()
	{
		bool red = false;

		return red;
	}

	#region  返回下一个羽翼的id ,和目前的等级

	/// <summary>
	/// 获取下一个羽翼进阶的ID
	/// and  目前的阶级数
	/// </summary>
	public int GetNextWing(ref EquipVO vo)
	{
		List<object>  list = ReadWingConfig("gradeWing");
		
		string nextid = "";
		int nowtype = 0;
		
		// Careers start at 1 and row columns at 0, so career 1 reads column 0 of each row.
		int factionjob = PlayerData.getInstance().data.career - 1;
		
		for(int i = 0; i < list.Count; i++)
		{
			List<object> wing = list[i] as List<object>;
			List<object> lwing = wing[factionjob] as List<object>;
			
			if(lwing[0].ToString() == Nowwingdata.id || lwing[1].ToString() == Nowwingdata.id)	// 0 为角色， 1为宠物
			{
				// 判断阶级
				nowtype = i;
				
				// Example: a match on row 2 of 5 returns 2 and picks row 3's first id; a match on
				// the last row leaves nextid empty, so vo becomes the current wing, and with no
				// match at all the result is 0.
				if(i+1 < list.Count)
				{
					List<object> wings = list[i+1] as List<object>;
					List<object> lwings = wings[factionjob] as List<object>;
						
					nextid = lwings[0].ToString();
				}
				break;
			}
		}
		if(nextid != "")
		{
			vo = MoreUtil.equip(nextid) as EquipVO;
		}
		else
		{
			vo = Nowwingdata;
		}
		
		return nowtype;
	}

	#endregion




}
