/*
 * Connects a BaseCompoundWindow view to four facade notifications: item data refresh, main
 * category switch, progress display, and the effect playback that CompoundProxy sends after a
 * successful compound. HandleNotification forwards each one to the matching view method, passing
 * the body only for the category switch.
 */
using PureMVC.Patterns;
using PureMVC.Interfaces;
using Proto;
using System.Collections;
using System.Collections.Generic;

public class CompoundMediator : Mediator
{
    public CompoundMediator(object viewComponent, string NAME) : base(NAME,viewComponent)
    {
    }

    public BaseCompoundWindow view
    {
        // The view component is cast with as, so a component of another type yields null, and any
        // of the handled notifications would then throw.
        get { return ViewComponent as BaseCompoundWindow; }
    }


	public override IList<string> ListNotificationInterests()
	{
        return new List<string>() 
        { 
            "GetCompoundInfo",
            "CLICK_CompoundMAINTYPE",
            "showsue",
            "playeffe",
            
        };
	}

    public override void HandleNotification(INotification notification)
    {
        string name = notification.Name;
        object body = notification.Body;
        switch (name)
        {
            //显示道具
            case "GetCompoundInfo":
                view.InitShowdata();
                break;
            //大类切换
            case "CLICK_CompoundMAINTYPE":
                view.OnChangeMainType(body);
                break;
            //进度
            case "showsue":
                view.Initsueshow();
                break;
            //特效
            case "playeffe":
                view.PlayEffe();
                break;
        }
    }
   

}
