/*
 * Per-system record for the strengthen panel, filled by StrongManager from config and server data;
 * m_levelList holds every tier by unlock level, and m_leveData holds the tier SetLevelData chose.
 */
using System.Collections.Generic;

public class StrongPanelData {
	public int m_id;
	public string m_name;
	public string m_icon;
	public string m_desDo;
	public bool m_isShowProgress;
	public int m_shorId;
	public int currentFight;
	public int currentProgress;
	public string showProgress;
	public bool m_finished = false;
	public bool isOpen;
	public string m_toType;
	public levelData m_leveData;
	public Dictionary<int, levelData> m_levelList;
	public class levelData
	{
		public string m_des;
		public string m_fReplace;
		public List<int> m_goal;
		public List<int> m_fight;
	}
}
