using System.Collections.Generic;
using UnityEngine;
using Proto;

/// <summary>
/// 宠物吞噬技能: 技能背包, 选中的技能和被吞噬的技能
/// </summary>
public class EatUtil
{
    /// <summary>宠物的技能背包 (PetSkill 收到时填)</summary>
    public static List<ProtoBeastSkill> listSkill = new List<ProtoBeastSkill>();
    /// <summary>勾选了要被吞噬的技能</summary>
    public static List<ProtoBeastSkill> selectSkillList = new List<ProtoBeastSkill>();
    /// <summary>吞噬的技能</summary>
    public static PetSkillInfoVO selectSkillVo;
    /// <summary>要移除的技能</summary>
    public static PetSkillInfoVO removeSkillVo;
    /// <summary>打开吞噬窗口时隐藏的宠物信息面板, 关闭时再显示</summary>
    public static GameObject petWindow;
}
