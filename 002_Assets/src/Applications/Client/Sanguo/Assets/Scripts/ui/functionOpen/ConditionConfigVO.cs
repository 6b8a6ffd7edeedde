/// <summary>
/// Plain data holder for a level, a task string and a guild flag.
/// </summary>
public class ConditionConfigVO
{
    public int level;
    public string task;
    public bool guild;
}
