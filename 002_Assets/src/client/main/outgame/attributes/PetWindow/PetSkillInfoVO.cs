/*
 * Wraps a skill for the intro popup; type 1, 2 or 3 marks the sending cell.
 */
using UnityEngine;


public class PetSkillInfoVO
{
    public int type;
    public Proto.ProtoBeastSkill petskillInfo;
}
