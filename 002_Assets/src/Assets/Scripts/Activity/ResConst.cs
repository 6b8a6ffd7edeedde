/// <summary>
/// 资源名
/// </summary>
public class ResConst
{
    public const string vip = "vip";
    public const string uiatlas = "uiatlas";
}
