/// <summary>
/// Static login settings: a gateway host and port, and two flags; ServerProxy reads isChargeRole.
/// </summary>
public class RoleUtil
{
    public RoleUtil()
    {
    }

    public static string gatewayIP = "192.168.8.163";
    public static int gatewayPort = 10511;
    public static bool isChargeRole = false;
    public static bool isShowNotice = true;
}
