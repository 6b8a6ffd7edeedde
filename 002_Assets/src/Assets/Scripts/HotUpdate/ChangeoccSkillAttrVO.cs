using System.Collections.Generic;

/// <summary>
///  技能属性
/// </summary>
public class ChangeoccSkillAttrVO
{
    /// <summary>
    /// 属性点数
    /// </summary>
    public int point;

    /// <summary>
    /// 使用点数
    /// </summary>
    public int usePoint;

    /// <summary>
    /// 参数集合
    /// </summary>
    public List<ChangeoccSkillAttrCellVO> skillAttrList = new List<ChangeoccSkillAttrCellVO>();
}
