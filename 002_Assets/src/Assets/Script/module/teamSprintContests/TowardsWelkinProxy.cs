using AssemblyCSharp;
using PureMVC.Patterns;

public class TowardsWelkinProxy : Proxy
{
    public new static string NAME = "TowardsWelkinProxy";
    IConnection con;

    public TowardsWelkinProxy()
        : base(NAME)
    {
        con = ConnectionManager.getConnection("default");
    }
}
