/*
 * Binds a DivineWindow to the divine notifications. Each name listed in ListNotificationInterests
 * is forwarded to one window method, and only the item-effect index is passed on as data. The four
 * plain-string names must match their senders exactly, because no constant ties them together.
 */
using System.Collections.Generic;
using PureMVC.Patterns;

namespace AssemblyCSharp
{
    public class DivineMediator : Mediator
    {
        public new const string NAME = "DivineMediator";
        public DivineMediator(object viewComponent)
            : base(NAME, viewComponent)
        { 
        }

        public DivineWindow getView
        {
            // The view component must be a DivineWindow; otherwise this returns null and the
            // handlers have nothing to call.
            get { return ViewComponent as DivineWindow; }
        }

        public override IList<string> ListNotificationInterests()
        {
            return new List<string>
            {   
                NotiConst.REFRESH_PANEL_LIST,			//刷新整个面板列表信息
                NotiConst.REFRESH_PANEL_COST,			//刷新整个面板金钱消耗信息
                NotiConst.DIVINE_OPEN_MODE,				//进入渡劫界面选择界面
                "refreshChallengeList",		//刷新挑战信息
                NotiConst.REFRESH_MESSAGE_LIST,			//刷新获得信息列表
                "refreshUnusualList",		//刷新拥有道具列表
                NotiConst.SHOW_OWN_ITEM_EFFECT,			//展示获得道具效果
                "showOwnItemEffectFirstTime",   //第一次默认展示获得道具效果
                NotiConst.DISABLE_DIVINE_BUTTONS,		//禁用渡劫按钮
                NotiConst.ENABLE_DIVINE_BUTTONS,        //启用渡劫按钮
                NotiConst.UPDATE_MONEY,
            };
        }

        public override void HandleNotification(PureMVC.Interfaces.INotification notification)
        {
            string name = notification.Name;
            object body = notification.Body;
            switch (name)
            {
                case NotiConst.DIVINE_OPEN_MODE:
                    // DivineProxy sends this once the panel data is stored in DivineUtil, so the
                    // window builds from current values.
                    getView.InitUIByMode();
                    break;

                case NotiConst.REFRESH_PANEL_LIST:
                    getView.setPanelData();
                    break;

                case NotiConst.REFRESH_PANEL_COST:
                // A money update redraws the same cost display as a cost refresh.
                case NotiConst.UPDATE_MONEY:
                    getView.setPanelCostData();
                    break;

                case "refreshChallengeList":
                    getView.setChallengeData();
                    break;

                case NotiConst.REFRESH_MESSAGE_LIST:
                    getView.refreshMessageList();
                    break;

                case "refreshUnusualList":
                    getView.setUnusualPanelData();
                    break;

                case NotiConst.SHOW_OWN_ITEM_EFFECT:
                    // The body must be a boxed int, or the cast throws.
                    getView.showOwnItemEffect((int)body);
                    break;

                // DivineProxy.rDivine sends this after each successful divine result.
                case "showOwnItemEffectFirstTime":
                    getView.showOwnItemEffectFirstTime();
                    break;

                // DivineProxy.sDivine disables the buttons before sending a request, and rDivine
                // enables them again on any reply.
                case NotiConst.DISABLE_DIVINE_BUTTONS:
                    getView.disableDivineButtons();
                    break;

                case NotiConst.ENABLE_DIVINE_BUTTONS:
                    getView.enableDivineButtons();
                    break;
            }
        }
    }
}
