/// <summary>
/// Fashion unlock record: id, level and experience toward the next level.
/// </summary>
public class RideFashionVO
{
    public double exp;

    public int id;

    public int level;

    public double nextExp;

    public double totalExp;
}
