/// <summary>
/// Current and next intensify-level attack, defense and hp, filled by EquipVO.SetEquipInfo.
/// </summary>
public class IntensifyVO
{
    public int maxLevel;
    public double Curhp;
    public int Curdefense;
    public double Curattack;
    public double Nexthp;
    public int Nextdefense;
    public double Nextattack;
}
