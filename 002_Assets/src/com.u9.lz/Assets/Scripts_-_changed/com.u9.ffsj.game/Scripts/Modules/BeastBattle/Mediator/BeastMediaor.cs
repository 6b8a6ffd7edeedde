/*
 * Routes beast-panel notifications to a BeastWindow view. PureMVC calls ListNotificationInterests
 * when the mediator is registered, then calls HandleNotification for each matching name. The "r"
 * and "u" names are sent by BeastProxy after it has stored server data in BeastManager, and
 * "gOpenBeastSkill" comes from BeastSkillCel clicks. Each case only calls into the view, which
 * then reads the data it needs itself.
 */
using System.Collections.Generic;
using PureMVC.Patterns;
using PureMVC.Interfaces;
using UnityEngine;
using AssemblyCSharp;
using idlrpc;
using msg;

namespace AssemblyCSharp
{


    public class BeastMediaor : Mediator
    {
        public new const string NAME = "BeastMediaor";

        public BeastMediaor(object viewComponent)
            : base("BeastMediaor", viewComponent)
        {

        }

        /// <summary>
        /// Returns null when the view component is not a BeastWindow, and every case below would
        /// then throw a NullReferenceException.
        /// </summary>
        public BeastWindow getView()
        {
            return (ViewComponent as BeastWindow);
        }
		/// <summary>
		/// 监听消息
		/// </summary>
		/// <returns>The notification interests.</returns>
        public override IList<string> ListNotificationInterests()
        {
            // A name missing from this list never reaches HandleNotification, even if the switch
            // has a case for it.
            return new List<string>()
			{
				"rBeastInfo",
                "gChooseBeast",
				"rOpenBeastCount",
				"uBeastInfo",
				"uBeastOneInfo",
				"uBeastBag",
                "gOpenBeastSkill",
                "uCloseBagBeast",
                "uOpenBagBeast"
			};
        }

		/// <summary>
		/// 处理通知
		/// </summary>
		/// <param name="notification">Notification.</param>
        public override void HandleNotification(INotification notification)
        {
            string eventName = notification.Name;
            object data = notification.Body;

            switch (eventName)
            {
                case "rBeastInfo":
                    {
                        getView().UpdateData();
                    }
                    break;
                case "gChooseBeast":
                    {
                        // This is a direct cast, so the body must be a BeastListInfo or an
                        // InvalidCastException is thrown.
                        getView().ChargeChoose((BeastListInfo)data);
                    }break;
				case "rOpenBeastCount":
					{
                        getView().UpdataFight();
					} break;
				case "uBeastInfo":
					{
						// A full refresh and a single-beast refresh run the same two view updates,
						// info first and fight second.
						getView().UpdataInfoNow();
                        getView().UpdataFight();
					} break;
				case "uBeastOneInfo":
					{
						//只有一个战兽更新了
						getView().UpdataInfoNow();
                        getView().UpdataFight();
					} break;
				case "uBeastBag":
					{
						//背包道具更新了
					} break;
                case "gOpenBeastSkill":
                    {
                        getView().OpenSkillPane((BeastSkillData)data);
                    } break;
                case "uCloseBagBeast":
                    {
                        getView().ReturnUpdataEffect();
                    } break;
                case "uOpenBagBeast":
                    {
                        getView().OpenHideEffect();
                    } break;
            }
        }

    }
}
