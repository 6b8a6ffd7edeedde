/// <summary>
/// Plain data record holding an experience amount with its type, ratio and sp values.
/// </summary>
public class ExpAddVO
{
    public long exp;
    public int type;
    public double ratio;
    public double sp;
}
