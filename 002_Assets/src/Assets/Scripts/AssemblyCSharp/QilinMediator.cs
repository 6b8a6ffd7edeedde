/**
 * 麒麟助战Mediator
 * */
namespace AssemblyCSharp
{
    using System.Collections.Generic;
    using PureMVC.Interfaces;
    using PureMVC.Patterns;

    /// <summary>
    /// Mediator that reacts to the "R_showtiwindow" notification by telling its view component to
    /// reload; it is built around a QilinPowerPanel.
    /// </summary>
    public class QilinMediator : Mediator
    {
        public new const string NAME = "QilinMediator";

        public QilinMediator(object viewComponent)
            : base(NAME, viewComponent)
        {
        }

        /// <summary>
        /// Uses an "as" cast, so it returns null when the view component is not a QilinPowerPanel.
        /// </summary>
        public QilinPowerPanel view
        {
            get
            {
                return ViewComponent as QilinPowerPanel;
            }
        }

        /// <summary>
        /// 获取消息列表list
        /// </summary>
        /// <returns></returns>
        public override IList<string> ListNotificationInterests()
        {
            // PureMVC passes only the names listed here to HandleNotification, so this single
            // entry is the only message that reaches it.
            IList<string> list = new List<string>();
            list.Add("R_showtiwindow");
            return list;
        }

        public override void HandleNotification(INotification notification)
        {
            string type = notification.Name;
            object body = notification.Body;
            switch (type)
            {
                case "R_showtiwindow":
                    // The notification body is not passed on; the panel's Initdata takes no
                    // arguments and reloads on its own.
                    view.Initdata();
                    break;
            }
        }
    }
}
