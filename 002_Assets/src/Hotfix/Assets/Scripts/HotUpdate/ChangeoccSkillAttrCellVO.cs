using System;

/// <summary>
///  技能属性单元
/// </summary>
public class ChangeoccSkillAttrCellVO
{
    /// <summary>
    ///  id
    /// </summary>
    public int id;

    /// <summary>
    ///  技能名称
    /// </summary>
    public string name;

    /// <summary>
    /// 技能id
    /// </summary>
    public int skillID;

    /// <summary>
    /// 技能最大等级
    /// </summary>
    public int maxLevel;

    /// <summary>
    /// 等级
    /// </summary>
    public int level;

    /// <summary>
    /// 解锁条件描述
    /// </summary>
    public string lockDesc;

    /// <summary>
    /// 提升值
    /// </summary>
    public float value;

    /// <summary>
    /// 原文
    /// </summary>
    public string originDesc;

    /// <summary>
    /// xml
    /// </summary>
    public string origin;

    /// <summary>
    /// desc
    /// </summary>
    public string desc { get { return String.Format(originDesc, level * value); } }

}
