/*
 * Routes mail notifications to MailProxy, one request method per recognized name. Only
 * sMailDetailInfo passes its body, converted with ToString, as the mail id, and names not listed
 * are ignored.
 */
using PureMVC.Patterns;
using PureMVC.Interfaces;

public class MailCommand : SimpleCommand
{

    private MailProxy proxy;

    public override void Execute(PureMVC.Interfaces.INotification notification)
    {
        object res = notification.Body;
        string name = notification.Name;

        // The proxy is looked up on first execution and reused, so it must be registered under
        // MailProxy.NAME before the first notification.
        if (proxy == null)
        {
            proxy = Facade.RetrieveProxy(MailProxy.NAME) as MailProxy;
        }
        switch (name)
        {
            case "sMailList":                                               //邮件列表
                proxy.SgetEmailList();
                break;
            case "sMailDetailInfo":                                         //读取邮件
                proxy.SreadEmail(res.ToString());
                break;
            case "sSubmitAttachment":                                       //拾取单封邮件的附件
                proxy.SgetAttach();
                break;
            case "sDeleteMail":                                             //删除某个邮件
                proxy.SdeleteEmail();
                break;
            case "sALLDeleteMail":                                          //删除所有已读邮件
                proxy.SdelAllEmail();
                break;
        }
    }
}
