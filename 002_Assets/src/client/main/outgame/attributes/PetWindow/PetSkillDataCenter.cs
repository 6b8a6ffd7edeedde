/*
 * Holds the pet skills in two static views, a list and a dictionary keyed by skill_index, which
 * upgradeData and deleteSkill keep in step. Both must be assigned before either method is called.
 */
using System;
using System.Collections.Generic;
using UnityEngine;



public class PetSkillDataCenter : MonoBehaviour
{
    public static List<System.Object> allSkillList;
    public static Dictionary<int, System.Object> skillDic;//0-9

    /// <summary>
    /// 当前宠物技能锁定操作状态标记(true-锁定操作，false-普通操作)
    /// </summary>
    public static bool isLockState;

    public static void upgradeData(Proto.ProtoBeastSkill vo)
    {
        // Overwrites or inserts the dictionary entry, then replaces every list entry with the same
        // index, and appends only when none matched.
        skillDic[vo.skill_index] = vo;
        int len = allSkillList.Count;
        bool isExist = false; //在allSkillList找到有相同的skill_index的时更新
        for (var i = 0; i < len; i++)
        {
            if (vo.skill_index == (allSkillList[i] as Proto.ProtoBeastSkill).skill_index)
            {
                allSkillList[i] = vo;
                isExist = true;
            }
        }
        if (!isExist) //新增skill_index时append
        {
            allSkillList.Add(vo);
        }
    }

    public static void deleteSkill(int index)
    {
        allSkillList.RemoveAll(s => s is Proto.ProtoBeastSkill && ((Proto.ProtoBeastSkill)s).skill_index == index);

        if (skillDic.ContainsKey(index) == true)
        {
            skillDic.Remove(index);
        }
    }





}
