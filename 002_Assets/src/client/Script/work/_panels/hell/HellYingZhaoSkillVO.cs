/*
 * Skill and level data for YingZhao. A skill counts as open while its openLevel is at most the
 * manager's current level, so it changes as the level rises. Setting level to a new value
 * recomputes the current and next stats and the cost; _level starts at -1, so the first real level
 * always triggers this. The skill list is fetched once and cached.
 */
using System.Collections.Generic;

public class HellYingZhaoSkillVO {
	public int skillID;
	public string name;
	public int openLevel;
	public bool isOpen {
		get {
			return openLevel <= HellManager.GetInstance().dataYingZhao.level;
		}
	}
}

public class HellYingZhaoVO {
	private List<HellYingZhaoSkillVO> _skillList;
	public List<HellYingZhaoSkillVO> skillList {
		get {
			if(_skillList == null)
				_skillList = HellUtil.GetYingZhaoSkillList();
			return _skillList;
		}
	}
	
	public HellState state;
	
	private int _level = -1;
	public int level {
		get {
			return _level;
		}
		set {
			if(value != _level) {
				_level = value;
				LevelChange();
			} else _level = value;
		}
	}
	
	private int[] _propertyCur = new int[3];
	public int[] propertyCur {
		get {
			return _propertyCur;
		}
	}
	public int[] _propertyNext = new int[3];
	public int[] propertyNext {
		get {
			return _propertyNext;
		}
	}
	
	public int[] _costCur = new int[2];
	public int[] costCur {
		get {
			return _costCur;
		}
	}

	public int[] levelUpItems = new int[2];
	
	public int skillCount {
		get {
			return skillList.Count;
		}
	}
	
	private void LevelChange() {
		_propertyCur = HellUtil.GetPropertyYingZhao(level);
		_propertyNext = HellUtil.GetPropertyYingZhao(level+1);
		_costCur = HellUtil.GetCostYingZhao(level);
	}
}
