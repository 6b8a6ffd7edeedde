/// <summary>
///  加点数据
/// </summary>
public class ChangeoccSkillAttrLevelVO
{
    /// <summary>
    /// Matches ChangeoccSkillAttrCellVO.id. point is how many points to add to it.
    /// </summary>
    public int id;

    public int point;
}
