/*
 * Routes golden egg notifications to the SmashEggWindow it wraps. The open and all-open updates
 * redraw the data view, while free-refresh and all-activity updates redraw the other parts. Hit
 * results start the single or full smash effects, the broadcast update refreshes the history, and
 * the hit request shards the view.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using PureMVC.Interfaces;
using msg;
namespace AssemblyCSharp
{
    public class SmashEggMediaor : PureMVC.Patterns.Mediator
    {
        /// <summary>
        /// The name of this Mediator
        /// </summary>
        public new const string NAME = "SmashEggMediaor";
        #region 构造函数
        /// <summary>
        /// Constructor.
        /// </summary>
        public SmashEggMediaor(System.Object viewComponent)
            : base(NAME, viewComponent)
        {
        }
        /// <summary>
        /// Cast with as, so a view component of another type yields null.
        /// </summary>
        public SmashEggWindow getView()
        {
            return (ViewComponent as SmashEggWindow);
        }
        #endregion
        #region 处理事件
        /// <summary>
        /// List the Notifications this Mediator is interested in.
        /// </summary>
        public override IList<string> ListNotificationInterests()
        {
            List<string> lst = new List<string>();
            lst.Add("sFashionInfo");
            lst.Add("r_hitOneEgg");
            lst.Add("r_hitAllEgg");
            lst.Add("r_smashCDfree");
            lst.Add("r_smashCDMoney");

            lst.Add("u_smashEggOpen");
            lst.Add("u_smashEggClose");
            lst.Add("u_smashEggAllOpen");
            lst.Add("u_smashEggAllClose");
            lst.Add("u_smashEggFree");
            lst.Add("u_smashEggAllActivity");
            lst.Add("u_broadEgg");

            lst.Add("s_hitOneEgg");
            return lst;
        }
        /// <summary>
        /// Handle Notifications.
        /// </summary>
        public override void HandleNotification(INotification notification)
        {
            string name = notification.Name;

            object body = notification.Body;

            switch (name)
            {
                case "u_smashEggOpen":
                    getView().UpdateData();
                    break;
                case "u_smashEggAllOpen":
                    getView().UpdateData();
                    break;
                case "u_smashEggFree":
                    getView().UpdateOther();
                    break;
                case "u_smashEggAllActivity":
                    getView().UpdateOther();
                    break;
                case "r_hitOneEgg":
                    // The body is converted with Convert.ToInt32, which gives 0 for a null body
                    // and throws for a value it cannot convert.
                    getView().PlayerOneEffect(Convert.ToInt32(body));
                    break;
                case "r_hitAllEgg":
                    getView().PlayerALLEffect();
                    break;
                case "u_broadEgg":
                    getView().UpdateHistory();
                    break;          
                case "s_hitOneEgg":
                     getView().ShardeGo();
                    break;
            }
        }
        #endregion
    }
}
