/*
 * Connects the operations activity window to PureMVC notifications. It subscribes to a fixed set
 * of names and forwards each one to a refresh method on the OperationWindow it wraps. The window
 * creates this mediator with itself as the view component, registers it at start and removes it on
 * destroy, so forwarding only happens while the window is registered.
 */
using UnityEngine;
using System.Collections;
using PureMVC.Patterns;
using PureMVC.Interfaces;
using System.Collections.Generic;
using msg;

namespace AssemblyCSharp
{
    /// <summary>
    /// 运营活动面板
    /// </summary>
    public class OperationPanelMediaor:Mediator
    {
        public const string NAME = "OperationPanelMediaor";
        public OperationPanelMediaor(object viewComponent) : base(NAME, viewComponent)
        {
            
        }
        /// <summary>
        /// Casts with as, so a view component of another type gives null, and every case below
        /// calls straight into that result.
        /// </summary>
        public OperationWindow getView()
        {
            return (ViewComponent as OperationWindow);
        }

        /// <summary>
        /// Lists the notification interests.
        /// </summary>
        /// <returns>The notification interests.</returns>
        public override IList<string> ListNotificationInterests()
        {
            List<string> lst = new List<string>();
            lst.Add("u_high_info");
            lst.Add("u_high_oneInfo");
            lst.Add("t_fireworks");
            lst.Add("u_costRank");
            lst.Add("u_costRankInfo");
            lst.Add("u_firedOpen");
            lst.Add("u_fireAllOpen");
            lst.Add("r_fireworks_buy");//烟花买了送物品
            return lst;
        }
        /// <summary>
        /// Handles the notification.
        /// </summary>
        /// <param name="notification">Notification.</param>
        public override void HandleNotification(INotification notification)
        {
            // Each name maps to one window call. The two activity info names share a handler, as
            // do the two fireworks open names. The notification body is not read by any case, and
            // a name with no case passes through without effect.
            string name = notification.Name;
            object body = notification.Body;
            switch (name)
            {
                case "u_high_info":
                    getView().UpdataHight();
                    break;
                case "u_high_oneInfo":
                    getView().UpdataHight();
                    break;
                case "t_fireworks":
                    getView().ToFirWork();
                    break;
                case "u_costRank":
                    getView().UpdataCostMoney();
                    break;
                case "u_costRankInfo":
                    getView().UpdataCostRank();
                    break;
                case "u_firedOpen":
                    getView().UpdataFireworks();
                    break;
                case "u_fireAllOpen":
                    getView().UpdataFireworks();
                    break;
                case "r_fireworks_buy":
                    getView().OpenFireworksReword();
                    break;
            }
        }
    }
}
