using UnityEngine;


/// <summary>
/// One fuse request: the consumed skill, the inheriting skill and the pet used.
/// </summary>
public class PetSkillFuseVO
{
    public int fromIndex;//被动消耗id

    public int targetIndex;//被继承id
    public long petId;//使用的宠物id
    public int fuseFlag;//是否继承0-是，1-否
    public int fuseExps;//继承经验
    public int fromSkillTypeID; //被消耗技能的skill_id
    public int targetSkillTypeID; //被继承技能的skill_id
}
