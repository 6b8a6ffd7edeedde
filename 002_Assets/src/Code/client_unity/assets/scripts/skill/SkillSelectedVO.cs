/// <summary>
/// Pairs a selected skill id with its cell index.
/// </summary>
public class SkillSelectedVO
{
    public int id;
    public int index;

    public SkillSelectedVO(int id, int index)
    {
        this.id = id;
        this.index = index;
    }
}
