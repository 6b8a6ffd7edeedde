/*
 * Registers interest in a single notification, R_showtiwindow, and answers it by having the
 * activity window recompute its power data. The window is read from the view component on every
 * access through the view property, which yields null if the component is another type.
 */
using System.Collections.Generic;
using PureMVC.Patterns;
using PureMVC.Interfaces;

namespace AssemblyCSharp
{
    /// <summary>
    /// 活动窗口的 mediator: 御灵数据到了以后刷新属性面板
    /// </summary>
    public class ActvityBaseMediator : Mediator
    {
        public new const string NAME = "ActvityBaseMediator";

        public ActvityBaseMediator(object viewComponent) : base(NAME, viewComponent)
        {
        }

        public ActvityBaseWindow view
        {
            get { return ViewComponent as ActvityBaseWindow; }
        }

        public override IList<string> ListNotificationInterests()
        {
            return new List<string>() { "R_showtiwindow" };
        }

        public override void HandleNotification(INotification notification)
        {
            switch (notification.Name)
            {
                case "R_showtiwindow":
                    view.SetPowerdata();
                    break;
            }
        }
    }
}
