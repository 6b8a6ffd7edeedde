/*
 * Routes keepsake notifications to MarriageKeepsakeProxy by name. The three parameterless requests
 * call the matching proxy method. "sMendMarry" passes its body unboxed as an int. Any other name
 * goes to the base SimpleCommand.
 */
using PureMVC.Patterns;
using PureMVC.Interfaces;

namespace AssemblyCSharp
{
public class MarriageKeepsakeCommand:SimpleCommand
{
    public MarriageKeepsakeCommand()
    {
        
    }
    public override void Execute(INotification notification)
    {
        object tData=notification.Body;
        string  name=notification.Name;
        MarriageKeepsakeProxy proxy=Facade.RetrieveProxy( MarriageKeepsakeProxy.NAME )as MarriageKeepsakeProxy;
        switch (name)
        {
        case "sJieYuanInfo":
        proxy.sJieYuanInfo();
        break;
        case "sDivorce":
        proxy.sDivorce();
        break;
        case "sUpgradeKeepsake":
        proxy.sUpgradeKeepsake();
        break;
        case "sMendMarry":
        proxy.sMendMarry((int)tData);
        break;
        default:
        base.Execute(notification);
        break;
        }
    }
}
}
