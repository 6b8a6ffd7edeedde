/*
 * Maps settings notifications onto SettingProxy calls. The constructor looks up the registered
 * proxy once, and Execute switches on the notification name, passing the body through only for the
 * save request.
 */
using PureMVC.Interfaces;
using PureMVC.Patterns;

public class SettingCommand : SimpleCommand
{
    SettingProxy proxy;

    public SettingCommand()
    {
        // SettingProxy must already be registered with the facade; otherwise proxy stays null and
        // Execute fails on the first matched name.
        proxy = (base.Facade.RetrieveProxy(SettingProxy.NAME) as SettingProxy);
    }

    public override void Execute(INotification notification)
    {
        object arg = notification.Body;
        string name = notification.Name;

        switch (name)
        {
            case "sGetHookingInfo":
                proxy.sGetHookingInfo();
                break;
            case "sEditHookingInfo":
                proxy.sEditHookingInfo(arg);
                break;
            case "sHookingInfo":
                proxy.sGetOffLineHookData();
                break;
            case "sStopHooking":
                break;
            case "sGetHookExe":
                proxy.SendGetHookExe();  //挂机经验领取
                break;
        }
    }
}
