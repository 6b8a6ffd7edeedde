/*
 * Links the settings window to PureMVC notifications. The mediator is registered under NAME with
 * the window as its view component and subscribes to four names. It forwards two of them to the
 * window: one asks it to refresh performance settings, and the other passes the notification body
 * on as announcement data.
 */
using System.Collections.Generic;
using msg;
using PureMVC.Interfaces;
using PureMVC.Patterns;
/**
 * 基本配置界面调用方法
 */
public class SettingMediator : Mediator
{
    public new const string NAME = "SettingMediator";

    public SettingMediator(object settingComponent) : base(SettingMediator.NAME, settingComponent) { }

    public SettingWindow getView()
    {
        // The as cast yields null when the view component is not a SettingWindow, and the handlers
        // below call through the result without a check.
        return base.ViewComponent as SettingWindow;
    }
    
    public override IList<string> ListNotificationInterests()
    {
        var notiList = new List<string>();
        notiList.Add("rEditSetting");
        notiList.Add("rHookingInfo");
        notiList.Add("SettingNotice");
        notiList.Add("rGetAnnouncement");
        return notiList;
    }

    public override void HandleNotification(INotification notification)
    {
        string name = notification.Name;
        object vo = notification.Body;
        switch (name)
        {
            // These two names are subscribed but fall through to break with no action.
            case "rHookingInfo":
            case "rEditSetting":
                break;
            case "SettingNotice":
                getView().GetPerformaceSet();
                break;
            case "rGetAnnouncement":
                getView().rGetAnnouncement(vo);
                break;
        }
    } 
}
