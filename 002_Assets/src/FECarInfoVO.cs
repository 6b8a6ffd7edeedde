/// <summary>
/// A car on the map: type, id, world x/y and name, read by FECarMapIcon.
/// </summary>
public class FECarInfoVO
{
    public int type;
    public long id;
    public int x;
    public int y;
    public string name;
}
