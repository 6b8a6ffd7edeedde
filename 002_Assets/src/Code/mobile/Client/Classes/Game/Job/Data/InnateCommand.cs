/*
 * A PureMVC command that sends three notification names to matching InnateProxy calls, using the
 * proxy looked up once in the constructor. Only "s_AddSkillPoint" passes the notification body on,
 * and any other name does nothing.
 */
using UnityEngine;
using System;
using PureMVC.Interfaces;
using PureMVC.Patterns;


public class InnateCommand : SimpleCommand
{
    InnateProxy proxy;
    public InnateCommand()
    {
        proxy = Facade.RetrieveProxy(InnateProxy.NAME) as InnateProxy;
    }


    public override void Execute(INotification notification)
    {
        object body = notification.Body;
        String name = notification.Name;
		switch(name)
		{
            case "s_GetInnateInfo":
                proxy.sGetInnateInfo();
                break;
            case "s_ReSetPoint":
                proxy.sResetInnate();
                break;
            case "s_AddSkillPoint":
                proxy.sAddSkillLevel(body);
                break;
          
		}

    }    

}
