/*
 * Proxy registered under NAME that gets the "default" connection from ConnectionManager when it is
 * constructed.
 */
using AssemblyCSharp;

public class OtherPlayerInforProxy : PureMVC.Patterns.Proxy
{
    public static string NAME = "otherPlayerInforProxy";

    private IConnection con;

    public OtherPlayerInforProxy()
        : base(NAME)
    {
        con = ConnectionManager.getConnection("default");
    }
}
