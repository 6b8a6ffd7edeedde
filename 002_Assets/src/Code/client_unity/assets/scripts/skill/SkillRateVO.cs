/// <summary>
/// Holds a group, an id, a count and an add rate.
/// </summary>
public class SkillRateVO
{
    public int group;
    public string id;
    public int count;
    public float addRate;
}
