/*
 * Passes PureMVC notifications on to the window: it subscribes to six notification names and, for
 * each, calls the matching method on the view component it was built with. Only the small-pack
 * response hands its body on. The other five make the window reread the shared manager, reset its
 * countdown or change the buy button text.
 */
using System;
using UnityEngine;
using System.Collections;
using PureMVC.Interfaces;
using System.Collections.Generic;

public class JuHuaSuanMediator : PureMVC.Patterns.Mediator {

    public new const string NAME = "JuHuaSuanMediator";

    public JuHuaSuanMediator(System.Object viewComponent)
        : base(NAME, viewComponent) {
    }

    public JuHuaSuanWindow getView() {
        // Returns null when the view component is not a JuHuaSuanWindow, and every handler below
        // would then throw on the call.
        return ViewComponent as JuHuaSuanWindow;
    }

    public override IList<string> ListNotificationInterests() {
        List<string> list = new List<string>();

        list.Add("rGetJuHuasuanInfo");
        list.Add("rJuHuaSuanBox");
        list.Add("rJuHuaSuanBigBox");
        list.Add("uCloseJuHuaSuan");
        list.Add("uClearJuHuaSuan");
        list.Add("rBuyBigPackOK");

        return list;
    }

    public override void HandleNotification(INotification notification) {
        string name = notification.Name;
        object body = notification.Body;

        switch (name) {
            case "rJuHuaSuanBox"://回应-小礼包数据
                // The body goes through unchanged; the window casts it to the gift-pack state
                // message.
                getView().UpdateSmallData(body);
                break;
            case "rJuHuaSuanBigBox"://回应-大礼包数据
                getView().UpdateBigData();
                break;

            case "rGetJuHuasuanInfo"://通知-数据发送到位
                getView().SetUIData();
                break;
            case "uCloseJuHuaSuan"://通知-清空数据
                getView().CloseActive();
                break;
            case "uClearJuHuaSuan"://通知-购买次数清零
                getView().ClearData();
                break;
            case "rBuyBigPackOK":// s2c_buygiftAck 购买
                //刷新按钮
                getView().BuyBigPackOK();
                break;
        }
    }
}
