/*
 * Per-skill data; isCanUse is true with no skillCDList entry, else when the current tick divided
 * by 1000 exceeds that entry plus 0.05.
 */
using msg;

public class SkillListVO
{
    public int skillID;
    public int skillLvl = 0;
    public int maxLvl = 41;
    public int mp;

    public int attackDistance = 180;//有效攻击距离

    public bool isCanUse {
        get{
            if(SkillDataCenter.skillCDList.ContainsKey(skillID)){
                return TimeUtil.getNowTick() / 1000 > (SkillDataCenter.skillCDList[skillID] + 0.05);
            }else{
                return true; 
            }
        }
    }

    public bool IsMaxLevel {
        get { return skillLvl == maxLvl; }
    }

}
