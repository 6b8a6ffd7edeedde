/*
 * Holds one shared FactionManager instance that stores the player's faction state: the faction
 * list, the player's own member record and faction info, the list and member cells currently
 * selected, skills, and warehouse items and logs. Helper methods answer questions from these
 * fields: membership comes from MFactionMember being set, leadership from its position, and
 * faction name and id from MFactionInfo. ClearData drops the instance, so the next GetInstance
 * returns a fresh one with empty fields. The "faction" config is loaded on first use and then
 * cached.
 */
using System.Collections.Generic;
using AssemblyCSharp;
using msg;
public class FactionManager
{
	
	private static FactionManager instance;
	public FactionIntroduceList _FactionIntroduceList;
	public FactionMember MFactionMember;
	public FactionInfo MFactionInfo;
	public FactionlistCell NowFactionlistCell;
	public FactionMemberCell NowFactionMemberCell;
	
	public List<FactionRequest> MFactionRequestList;

	public List<FactionSkill> skillList;
	private Dictionary<string,object> FactionData;
	public FactionSkillCell _FactionSkillCell;
	
	public FactionMemberEx _FactionMemberEx;
	public bool ishaveRequest;//是否有新的请求
	public bool isshowred = true;
	//仓库
	public List<SingleItem> BagitemList;
	public List<FactionBagLog> logList;
	public FactionBagCell FactionBagCell;
	public Dictionary<string,SingleItem>Deletelist=new Dictionary<string, SingleItem>();
	public FactionItem  _FactionItem;
	public bool iswindowcreate=false;
	//联盟排名图片
	public UIAtlas atlasRank;
	private FactionManager(){}
	public static FactionManager GetInstance()
	{
		// Created on the first call; there is no locking.
		if(instance==null) instance=new FactionManager();
		return instance;
	}
	public void ClearData() {
		// Callers still holding the old instance keep its data; only later GetInstance calls see a
		// new one.
		instance = null;
	}


	/// <summary>
	/// Returns "" when there is no faction info.
	/// </summary>
	public string getFacName() {
		if (MFactionInfo != null) {
			return MFactionInfo.introduce.name;
		}
		return "";
	}
	/// <summary>
	/// Membership is judged by MFactionMember, while getFacName and GetMyfactionid use
	/// MFactionInfo, so the two can disagree if only one is set.
	/// </summary>
	public bool Isinfaction(){
		if(MFactionMember != null)
		{
			return true;
		}
		return false;
	}
	public string GetMyfactionid(){
		if(MFactionInfo != null)
		{
			return MFactionInfo.introduce.factionId;
		}
		return "";
	}
	/// <summary>
	/// Positions 0 to 3 map to text keys 108178 to 108181; any other value yields "".
	/// </summary>
	public string GetpositionName(int position)
	{
		string positionname="";
		switch(position)
		{
		case 0:
			positionname=LanUtil.getValue(108178);
			break;
		case 1:
			positionname=LanUtil.getValue(108179);
			break;
		case 2:
			positionname=LanUtil.getValue(108180);
			break;
		case 3:
			positionname=LanUtil.getValue(108181);
			break;
		}
		return positionname;
	}
	/// <summary>
	/// Position 0 or 1 counts as leader; isMainLeader accepts only 0.
	/// </summary>
	public bool isLeader() {
		return MFactionMember != null && (MFactionMember.position == 0 || MFactionMember.position == 1);
	}
	public  bool isMainLeader() {
		return MFactionMember != null && MFactionMember.position == 0;
	}

	 public List<FactionMember> lsWithoutLeader;

	/// <summary>
	/// Returns a new empty FactionSkill rather than null when no id matches. The loop does not
	/// break, so with duplicate ids the last match wins.
	/// </summary>
	public  FactionSkill GetFactionSkillbyid(int id)
	{
		FactionSkill _FactionSkill=new FactionSkill();
		 if(skillList !=null)
		 {
		 	foreach(FactionSkill skill in skillList)
		 	{
		 		if(skill.skillId == id)
		 		{
		 			_FactionSkill = skill;
		 		}
			}
		}
		return _FactionSkill;
	}

	public Dictionary<string, object> GetFactionData() {
		if (FactionData == null) {
			// Caching only takes effect once the cast yields a non-null dictionary; otherwise the
			// config is read again on the next call.
			FactionData = ConfigManager.getInstance().getMiniJson("faction") as Dictionary<string, object>;
		}
		return FactionData;
	}

	/// <summary>
	/// Checks every member's objId against ObjId with double equality, and gives false when there
	/// is no faction info.
	/// </summary>
	public bool GetisMyFactionbyid(double ObjId){
		bool ismyfaction=false;
		if(MFactionInfo== null)
		{
			ismyfaction=false;
			return ismyfaction;
		}

		foreach(FactionMember item in MFactionInfo.memList)
		{
			if(item.objId == ObjId)
			{
				ismyfaction=true;
			}
		}
		return ismyfaction;
	}

	public void checkbagred(int bagScore) {
		// The test is strictly greater: 2001 turns red point 192 on, and exactly 2000 turns it
		// off.
		if (bagScore > 2000) {
			RedPointManager.GetInstance().SetState(192, true);
		} else {
			RedPointManager.GetInstance().SetState(192, false);
		}
	}
}
